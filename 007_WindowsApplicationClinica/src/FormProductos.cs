/*
 * Product maintenance window: a read-only grid lists each product's name and price, the search box
 * filters that list by name prefix, and the lower group box inserts or updates a product through
 * Producto. The estado field chooses what Aceptar does: 0 inserts, and 1 (set by Modificar
 * together with codigo) updates the loaded product; Aceptar and Cancelar both put it back to 0.
 * After a delete, insert or update, the grid is refilled by calling FormProductos_Load directly.
 * One Consulta object serves every query and is closed when the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryClinica;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Descripción breve de FormProductos.
	/// </summary>
	public class FormProductos : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonEliminar;
		private System.Windows.Forms.Button buttonModificar;
		private System.Windows.Forms.Button buttonAceptar;
		private System.Windows.Forms.Button buttonCancelar;
		private System.Windows.Forms.Button buttonCerrar;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.GroupBox groupBoxVista;
		private System.Windows.Forms.DataGrid dataGridVista;
		private System.Windows.Forms.GroupBox groupBoxBusqueda;
		private System.Windows.Forms.TextBox textBoxBusqueda;
		private System.Windows.Forms.GroupBox groupBoxNuevoProducto;
		private System.Windows.Forms.PictureBox pictureBoxProductos;
		private System.Windows.Forms.TextBox textBoxPuntoReposicion;
		private System.Windows.Forms.Label labelPuntoReposicion;
		private System.Windows.Forms.TextBox textBoxPrecio;
		private System.Windows.Forms.Label labelPrecio;
		private System.Windows.Forms.TextBox textBoxProducto;
		private System.Windows.Forms.Label labelProducto;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		// Instancia de la clase clinica
		private ClassLibraryClinica.Consulta cns;
		// Estado del formulario
		private int estado;
		/// <summary>
		/// Id of the product loaded by Modificar; Aceptar copies it into gsIdProducto when estado
		/// is 1, so it must be set before an update.
		/// </summary>
		public int codigo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelEuro;

		/// <summary>
		/// The single Consulta built here is shared by the load and search queries until
		/// FormProductos_Closing calls Cierre.
		/// </summary>
		public FormProductos()
		{
			// Inicialización
			InitializeComponent();
			// Instancia de la clase clinica
			cns = new Consulta();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormProductos));
			this.groupBoxVista = new System.Windows.Forms.GroupBox();
			this.dataGridVista = new System.Windows.Forms.DataGrid();
			this.groupBoxBusqueda = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxBusqueda = new System.Windows.Forms.TextBox();
			this.buttonEliminar = new System.Windows.Forms.Button();
			this.groupBoxNuevoProducto = new System.Windows.Forms.GroupBox();
			this.labelEuro = new System.Windows.Forms.Label();
			this.textBoxPuntoReposicion = new System.Windows.Forms.TextBox();
			this.labelPuntoReposicion = new System.Windows.Forms.Label();
			this.textBoxPrecio = new System.Windows.Forms.TextBox();
			this.labelPrecio = new System.Windows.Forms.Label();
			this.textBoxProducto = new System.Windows.Forms.TextBox();
			this.labelProducto = new System.Windows.Forms.Label();
			this.buttonCancelar = new System.Windows.Forms.Button();
			this.buttonAceptar = new System.Windows.Forms.Button();
			this.buttonModificar = new System.Windows.Forms.Button();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.pictureBoxProductos = new System.Windows.Forms.PictureBox();
			this.groupBoxVista.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridVista)).BeginInit();
			this.groupBoxBusqueda.SuspendLayout();
			this.groupBoxNuevoProducto.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxVista
			// 
			this.groupBoxVista.Controls.Add(this.dataGridVista);
			this.groupBoxVista.Location = new System.Drawing.Point(8, 8);
			this.groupBoxVista.Name = "groupBoxVista";
			this.groupBoxVista.Size = new System.Drawing.Size(376, 216);
			this.groupBoxVista.TabIndex = 0;
			this.groupBoxVista.TabStop = false;
			this.groupBoxVista.Text = "Vista";
			// 
			// dataGridVista
			// 
			this.dataGridVista.DataMember = "";
			this.dataGridVista.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridVista.Location = new System.Drawing.Point(8, 16);
			this.dataGridVista.Name = "dataGridVista";
			this.dataGridVista.PreferredColumnWidth = 160;
			this.dataGridVista.ReadOnly = true;
			this.dataGridVista.Size = new System.Drawing.Size(360, 192);
			this.dataGridVista.TabIndex = 0;
			// 
			// groupBoxBusqueda
			// 
			this.groupBoxBusqueda.Controls.Add(this.label1);
			this.groupBoxBusqueda.Controls.Add(this.textBoxBusqueda);
			this.groupBoxBusqueda.Location = new System.Drawing.Point(8, 224);
			this.groupBoxBusqueda.Name = "groupBoxBusqueda";
			this.groupBoxBusqueda.Size = new System.Drawing.Size(456, 48);
			this.groupBoxBusqueda.TabIndex = 3;
			this.groupBoxBusqueda.TabStop = false;
			this.groupBoxBusqueda.Text = "Búsqueda";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Producto";
			// 
			// textBoxBusqueda
			// 
			this.textBoxBusqueda.Location = new System.Drawing.Point(64, 16);
			this.textBoxBusqueda.MaxLength = 100;
			this.textBoxBusqueda.Name = "textBoxBusqueda";
			this.textBoxBusqueda.Size = new System.Drawing.Size(384, 21);
			this.textBoxBusqueda.TabIndex = 1;
			this.textBoxBusqueda.Text = "";
			this.textBoxBusqueda.TextChanged += new System.EventHandler(this.textBoxBusqueda_TextChanged);
			// 
			// buttonEliminar
			// 
			this.buttonEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonEliminar.ForeColor = System.Drawing.Color.Navy;
			this.buttonEliminar.Image = ((System.Drawing.Image)(resources.GetObject("buttonEliminar.Image")));
			this.buttonEliminar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonEliminar.Location = new System.Drawing.Point(392, 80);
			this.buttonEliminar.Name = "buttonEliminar";
			this.buttonEliminar.Size = new System.Drawing.Size(72, 56);
			this.buttonEliminar.TabIndex = 2;
			this.buttonEliminar.Text = "Eliminar";
			this.buttonEliminar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonEliminar.Click += new System.EventHandler(this.buttonEliminar_Click);
			// 
			// groupBoxNuevoProducto
			// 
			this.groupBoxNuevoProducto.Controls.Add(this.labelEuro);
			this.groupBoxNuevoProducto.Controls.Add(this.textBoxPuntoReposicion);
			this.groupBoxNuevoProducto.Controls.Add(this.labelPuntoReposicion);
			this.groupBoxNuevoProducto.Controls.Add(this.textBoxPrecio);
			this.groupBoxNuevoProducto.Controls.Add(this.labelPrecio);
			this.groupBoxNuevoProducto.Controls.Add(this.textBoxProducto);
			this.groupBoxNuevoProducto.Controls.Add(this.labelProducto);
			this.groupBoxNuevoProducto.Controls.Add(this.buttonCancelar);
			this.groupBoxNuevoProducto.Controls.Add(this.buttonAceptar);
			this.groupBoxNuevoProducto.Location = new System.Drawing.Point(8, 272);
			this.groupBoxNuevoProducto.Name = "groupBoxNuevoProducto";
			this.groupBoxNuevoProducto.Size = new System.Drawing.Size(456, 120);
			this.groupBoxNuevoProducto.TabIndex = 4;
			this.groupBoxNuevoProducto.TabStop = false;
			this.groupBoxNuevoProducto.Text = "Nuevo / Modificar";
			this.groupBoxNuevoProducto.Enter += new System.EventHandler(this.groupBoxNuevoProducto_Enter);
			// 
			// labelEuro
			// 
			this.labelEuro.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEuro.Location = new System.Drawing.Point(160, 45);
			this.labelEuro.Name = "labelEuro";
			this.labelEuro.Size = new System.Drawing.Size(24, 16);
			this.labelEuro.TabIndex = 4;
			this.labelEuro.Text = "€";
			// 
			// textBoxPuntoReposicion
			// 
			this.textBoxPuntoReposicion.Location = new System.Drawing.Point(320, 40);
			this.textBoxPuntoReposicion.MaxLength = 6;
			this.textBoxPuntoReposicion.Name = "textBoxPuntoReposicion";
			this.textBoxPuntoReposicion.Size = new System.Drawing.Size(128, 21);
			this.textBoxPuntoReposicion.TabIndex = 6;
			this.textBoxPuntoReposicion.Text = "";
			this.textBoxPuntoReposicion.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPuntoReposicion_Validating);
			// 
			// labelPuntoReposicion
			// 
			this.labelPuntoReposicion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPuntoReposicion.Location = new System.Drawing.Point(192, 45);
			this.labelPuntoReposicion.Name = "labelPuntoReposicion";
			this.labelPuntoReposicion.Size = new System.Drawing.Size(120, 16);
			this.labelPuntoReposicion.TabIndex = 5;
			this.labelPuntoReposicion.Text = "Punto de reposición";
			// 
			// textBoxPrecio
			// 
			this.textBoxPrecio.Location = new System.Drawing.Point(64, 40);
			this.textBoxPrecio.MaxLength = 10;
			this.textBoxPrecio.Name = "textBoxPrecio";
			this.textBoxPrecio.Size = new System.Drawing.Size(96, 21);
			this.textBoxPrecio.TabIndex = 3;
			this.textBoxPrecio.Text = "";
			this.textBoxPrecio.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPrecio_Validating);
			this.textBoxPrecio.Leave += new System.EventHandler(this.textBoxPrecio_Leave);
			// 
			// labelPrecio
			// 
			this.labelPrecio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPrecio.Location = new System.Drawing.Point(8, 45);
			this.labelPrecio.Name = "labelPrecio";
			this.labelPrecio.Size = new System.Drawing.Size(40, 16);
			this.labelPrecio.TabIndex = 2;
			this.labelPrecio.Text = "Precio";
			// 
			// textBoxProducto
			// 
			this.textBoxProducto.Location = new System.Drawing.Point(64, 16);
			this.textBoxProducto.MaxLength = 100;
			this.textBoxProducto.Name = "textBoxProducto";
			this.textBoxProducto.Size = new System.Drawing.Size(384, 21);
			this.textBoxProducto.TabIndex = 1;
			this.textBoxProducto.Text = "";
			// 
			// labelProducto
			// 
			this.labelProducto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelProducto.Location = new System.Drawing.Point(8, 21);
			this.labelProducto.Name = "labelProducto";
			this.labelProducto.Size = new System.Drawing.Size(56, 16);
			this.labelProducto.TabIndex = 0;
			this.labelProducto.Text = "Producto";
			// 
			// buttonCancelar
			// 
			this.buttonCancelar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancelar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCancelar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancelar.Image")));
			this.buttonCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancelar.Location = new System.Drawing.Point(352, 72);
			this.buttonCancelar.Name = "buttonCancelar";
			this.buttonCancelar.Size = new System.Drawing.Size(96, 40);
			this.buttonCancelar.TabIndex = 8;
			this.buttonCancelar.Text = "Cancelar";
			this.buttonCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
			// 
			// buttonAceptar
			// 
			this.buttonAceptar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAceptar.ForeColor = System.Drawing.Color.Navy;
			this.buttonAceptar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAceptar.Image")));
			this.buttonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAceptar.Location = new System.Drawing.Point(248, 72);
			this.buttonAceptar.Name = "buttonAceptar";
			this.buttonAceptar.Size = new System.Drawing.Size(96, 40);
			this.buttonAceptar.TabIndex = 7;
			this.buttonAceptar.Text = "Aceptar ";
			this.buttonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
			// 
			// buttonModificar
			// 
			this.buttonModificar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonModificar.ForeColor = System.Drawing.Color.Navy;
			this.buttonModificar.Image = ((System.Drawing.Image)(resources.GetObject("buttonModificar.Image")));
			this.buttonModificar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonModificar.Location = new System.Drawing.Point(392, 16);
			this.buttonModificar.Name = "buttonModificar";
			this.buttonModificar.Size = new System.Drawing.Size(72, 56);
			this.buttonModificar.TabIndex = 1;
			this.buttonModificar.Text = "Modificar";
			this.buttonModificar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonModificar.Click += new System.EventHandler(this.buttonModificar_Click);
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(368, 408);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(88, 40);
			this.buttonCerrar.TabIndex = 7;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 400);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(456, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 11;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// pictureBoxProductos
			// 
			this.pictureBoxProductos.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProductos.Image")));
			this.pictureBoxProductos.Location = new System.Drawing.Point(392, 144);
			this.pictureBoxProductos.Name = "pictureBoxProductos";
			this.pictureBoxProductos.Size = new System.Drawing.Size(72, 72);
			this.pictureBoxProductos.TabIndex = 12;
			this.pictureBoxProductos.TabStop = false;
			// 
			// FormProductos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(474, 463);
			this.Controls.Add(this.pictureBoxProductos);
			this.Controls.Add(this.buttonCerrar);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.buttonModificar);
			this.Controls.Add(this.groupBoxNuevoProducto);
			this.Controls.Add(this.buttonEliminar);
			this.Controls.Add(this.groupBoxBusqueda);
			this.Controls.Add(this.groupBoxVista);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProductos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mantenimiento de Productos";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormProductos_Closing);
			this.Load += new System.EventHandler(this.FormProductos_Load);
			this.groupBoxVista.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridVista)).EndInit();
			this.groupBoxBusqueda.ResumeLayout(false);
			this.groupBoxNuevoProducto.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Carga del formulario
		private void FormProductos_Load(object sender, System.EventArgs e)
		{
			// Atributo estado
			estado = 0;
			// Cargar la tabla productos
			string sqlCargar;
			// Only name and price are selected, and the name is column 0, which the delete and
			// modify handlers read from the current row as the product key.
			sqlCargar = "SELECT producto AS \"Producto\", ";
			sqlCargar += "precio AS \"Precio\" ";
			sqlCargar += "FROM productos ";
			// Devolver el resultado de la consulta
			System.Data.DataSet ds = cns.ExecDS(sqlCargar);
			// Si no está vacío
			if (cns.gsConsulta >= 0)
			{
				// Pintar el mantenimiento de productos
				dataGridVista.DataSource = ds;
				// The DataMember must name the table that ExecDS puts in the returned DataSet; the
				// search handler uses the same name.
				dataGridVista.DataMember = "consulta";
			}
			else
			{
				// Mensaje de error
				MessageBox.Show("Error al cargar clientes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		// Cerrar el formulario
		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			// Cerrar formulario
			this.Close();
		}

		// Eliminar un producto
		private void buttonEliminar_Click(object sender, System.EventArgs e)
		{
			// Comprobar que el puntero haya apuntado a algún producto
			if(dataGridVista.CurrentRowIndex >= 0 && BindingContext[dataGridVista.DataSource, dataGridVista.DataMember].Count>0)
			{
				// Mensaje de preguntar
				if (MessageBox.Show ("¿Quieres borrar el registro?" ,"Eliminar", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
				{
					// Instanciar la clase Producto para eliminar
					Producto producto = new Producto();
					// Obtener el nombre del producto seleccionado
					string sNombre = dataGridVista[dataGridVista.CurrentRowIndex,0].ToString();
					// Eliminar el producto con ese nombre
					if(!producto.EliminarDB(sNombre))
						MessageBox.Show("Error al eliminar el producto");
					// Recargar maantenimiento de productos
					FormProductos_Load(this, null);
				}
			}
			// Error en caso de ser inexistente
			else
			{
				// No current row, for example when the list is empty (Mono keeps
				// CurrentRowIndex at 0 then).
				MessageBox.Show("Error al eliminar el producto, producto inexistente", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Modificar un producto
		private void buttonModificar_Click(object sender, System.EventArgs e)
		{
			// Comprobar que el puntero haya apuntado a algún producto
			if(dataGridVista.CurrentRowIndex >= 0 && BindingContext[dataGridVista.DataSource, dataGridVista.DataMember].Count>0)
			{
				// Switching to estado 1 makes the next Aceptar update this product instead of
				// inserting a new one.
				estado = 1;
				// Instanciar la clase Producto para modificar
				Producto producto = new Producto();
				// Cargar los datos de ese producto seleccionado
				producto.CargarNombreDB(dataGridVista[dataGridVista.CurrentRowIndex,0].ToString());
				// Kept in a field because Aceptar builds a new Producto and needs this id to tell
				// ModificarDB which row to change.
				codigo = producto.gsIdProducto;
				textBoxProducto.Text = producto.gsNombre;
				textBoxPrecio.Text = producto.gsPrecio.ToString();
				textBoxPuntoReposicion.Text = producto.gsPuntoReposicion.ToString();
			}
			// Error en caso de ser inexistente
			else
			{
				// Reached when no row is current or the bound list is empty; the edit fields and
				// estado are left as they were.
				MessageBox.Show("Error al modificar el producto, producto inexistente", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Botón cancelar
		private void buttonCancelar_Click(object sender, System.EventArgs e)
		{
			// Limpiar campos
			this.textBoxBusqueda.Clear();
			// Clearing without saving, then setting estado back to 0, drops a pending modification
			// so the next Aceptar inserts.
			this.textBoxProducto.Clear();
			this.textBoxPrecio.Clear();
			this.textBoxPuntoReposicion.Clear();
			// Estado del formulario
			estado = 0;
		}

		// Botón aceptar
		private void buttonAceptar_Click(object sender, System.EventArgs e)
		{
			// Comprobar que no está ningún campo vacío
			if(this.textBoxProducto.Text.Equals("") || this.textBoxPrecio.Text.Equals("") || this.textBoxPuntoReposicion.Text.Equals(""))
			{
				// All three fields are required; returning here keeps the typed values and the
				// current estado so the user can complete them.
				MessageBox.Show("No ha rellenado todos los campos obligatorios", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Instanciar objeto de la clase Producto
			Producto producto = new Producto();
			// Pasar valores a las variables globales de la clase Producto
			producto.gsNombre = this.textBoxProducto.Text;
			// float.Parse reads the text with the current culture, so the comma that
			// textBoxPrecio_Leave writes is read as a decimal separator only under a culture that
			// uses one.
			producto.gsPrecio = float.Parse(this.textBoxPrecio.Text);
			producto.gsPuntoReposicion = int.Parse(this.textBoxPuntoReposicion.Text);
			// Estado insertar
			if(estado == 0)
			{
				// Valor por defecto
				producto.gsCantidad = 0;
				// Insertar el producto
				if(producto.AgregarDB() <= 0)
				{
					// A result of zero or less counts as a failed insert; the fields are still
					// cleared and the grid reloaded afterwards.
					MessageBox.Show("Error al insertar el producto", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Estado modificar
			else
			{
				// Restores the id saved by buttonModificar_Click, since this Producto was built
				// fresh from the text boxes.
				producto.gsIdProducto = codigo;
				if(!producto.ModificarDB())
				{
					MessageBox.Show("Error al modificar el producto", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Limpiar campos tras insertar / modificar
			this.textBoxBusqueda.Clear();
			this.textBoxProducto.Clear();
			this.textBoxPrecio.Clear();
			this.textBoxPuntoReposicion.Clear();
			// Estado a 0
			estado = 0;
			// Recargar el mantenimeinto de productos
			FormProductos_Load(this, null);
		}

		// Búsqueda productos
		private void textBoxBusqueda_TextChanged(object sender, System.EventArgs e)
		{
			// Variables locales 
			string sCondicion = "";
			// Cargar la sentencia sql con la condición
			sCondicion +=  (this.textBoxBusqueda.Text.Equals("")) ? "" : "lower(producto) like lower('" + this.textBoxBusqueda.Text.Replace("'", "''") + "%')";
			// Variables locales
			string sqlBuscar = "";
			// Búsqueda de productos con los campos introducidos
			sqlBuscar = "SELECT producto AS \"Producto\", ";
			sqlBuscar += "precio AS \"Precio\" ";
			sqlBuscar += "FROM productos ";
			// The WHERE clause is added only for non-empty text; typing "Asp" gives WHERE
			// lower(producto) like lower('Asp%'), a case-insensitive prefix match, and a quote
			// typed by the user is doubled so it stays inside the literal.
			sqlBuscar += (!sCondicion.Equals("")) ? "WHERE " + sCondicion : "";
			// Controlar los posibles errores de caracter
			try
			{
				// Mostrar resultado
				dataGridVista.DataSource = cns.ExecDS(sqlBuscar);
				// Binding to the same "consulta" table as the load keeps the grid's column layout
				// when the filter changes.
				dataGridVista.DataMember = "consulta";
			}
			catch
			{
				// Any exception from the query lands here and leaves the grid showing its previous
				// result.
				MessageBox.Show("Error de caracter incorrecto", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		// Campo punto de reposición
		private void textBoxPuntoReposicion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Si el campo no está vacío
			if(this.textBoxPuntoReposicion.Text != "")
			{
				// Instanciar clase ExpresionesRegulares
				ExpresionesRegulares er = new ExpresionesRegulares();
				// Comprobación de campo no númerico
				if(!er.ERNumero(this.textBoxPuntoReposicion.Text))
				{
					// An invalid value is cleared and focus sent back, rather than setting
					// e.Cancel, so an empty field can still be left and is caught by Aceptar's
					// required check.
					this.textBoxPuntoReposicion.Clear();
					MessageBox.Show("Por favor, inserta de nuevo el campo", "Expresión no válida", MessageBoxButtons.OK, MessageBoxIcon.Error);
					textBoxPuntoReposicion.Focus();
				}
			}
		}

		// Conversión de . a , en campo precio
		private void textBoxPrecio_Leave(object sender, System.EventArgs e)
		{
			// Conversión del campo
			this.textBoxPrecio.Text = this.textBoxPrecio.Text.Replace(".", ",");
		}

		// Campo precio
		private void textBoxPrecio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Si el campo no está vacío
			if(this.textBoxPrecio.Text != "")
			{
				// Instanciar clase ExpresionesRegulares
				ExpresionesRegulares er = new ExpresionesRegulares();
				// Comprobar que no es un campo no númerico decimal
				if(!er.ERNumeroDecimal(this.textBoxPrecio.Text))
				{
					// Leave runs before Validating, so a price typed as "12.5" is checked here
					// already as "12,5"; an invalid price is cleared and focus returned.
					this.textBoxPrecio.Clear();
					MessageBox.Show("Por favor, inserta de nuevo el campo", "Expresión no válida", MessageBoxButtons.OK, MessageBoxIcon.Error);
					textBoxPrecio.Focus();
				}
			}
		}

		private void groupBoxNuevoProducto_Enter(object sender, System.EventArgs e)
		{
		
		}

		// Cerrar clase consulta
		private void FormProductos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cerrar la clase Consulta
			cns.Cierre();
		}
	}
}
