/*
 * Lists the orders not yet received, joined with their laboratory name, and under them the pending
 * lines of the current order. Receiving a line adds the typed quantity to the stock of the product
 * with that name, marks the line received with that quantity and reloads the lines. It then counts
 * the order's pending lines, and at zero it marks the order received and reruns the load handler
 * to refresh both grids. Deleting a line goes through DetallePedido and reloads the same order's
 * lines. Each query uses its own Consulta, and its gsConsulta is checked before Cierre closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryClinica;
using System.Data;
using System.Data.Odbc;


namespace WindowsApplicationClinica
{
	/// <summary>
	/// Keeps no selection state of its own; the current order and line are read from the grids'
	/// current rows each time a handler runs.
	/// </summary>
	public class FormRecibirPedido : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.GroupBox groupBoxPedido;
		private System.Windows.Forms.DataGrid dataGridPedido;
		private System.Windows.Forms.GroupBox groupBoxLinPedido;
		private System.Windows.Forms.Button buttonLinPedidoEliminar;
		private System.Windows.Forms.Button buttonLinPedidoRecibir;
		private System.Windows.Forms.DataGrid dataGridLinPedido;
		private System.Windows.Forms.TextBox textBoxCantidad;
		private System.Windows.Forms.Label labelCantidad;
		private System.Windows.Forms.Button buttonCerrar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormRecibirPedido()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormRecibirPedido));
			this.groupBoxPedido = new System.Windows.Forms.GroupBox();
			this.dataGridPedido = new System.Windows.Forms.DataGrid();
			this.groupBoxLinPedido = new System.Windows.Forms.GroupBox();
			this.labelCantidad = new System.Windows.Forms.Label();
			this.textBoxCantidad = new System.Windows.Forms.TextBox();
			this.buttonLinPedidoEliminar = new System.Windows.Forms.Button();
			this.buttonLinPedidoRecibir = new System.Windows.Forms.Button();
			this.dataGridLinPedido = new System.Windows.Forms.DataGrid();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.groupBoxPedido.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridPedido)).BeginInit();
			this.groupBoxLinPedido.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridLinPedido)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxPedido
			// 
			this.groupBoxPedido.Controls.Add(this.dataGridPedido);
			this.groupBoxPedido.Location = new System.Drawing.Point(8, 8);
			this.groupBoxPedido.Name = "groupBoxPedido";
			this.groupBoxPedido.Size = new System.Drawing.Size(568, 144);
			this.groupBoxPedido.TabIndex = 0;
			this.groupBoxPedido.TabStop = false;
			this.groupBoxPedido.Text = "Pedido";
			// 
			// dataGridPedido
			// 
			this.dataGridPedido.DataMember = "";
			this.dataGridPedido.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridPedido.Location = new System.Drawing.Point(8, 16);
			this.dataGridPedido.Name = "dataGridPedido";
			this.dataGridPedido.PreferredColumnWidth = 141;
			this.dataGridPedido.ReadOnly = true;
			this.dataGridPedido.Size = new System.Drawing.Size(552, 120);
			this.dataGridPedido.TabIndex = 0;
			this.dataGridPedido.Click += new System.EventHandler(this.dataGridPedido_Click);
			this.dataGridPedido.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGridPedido_Navigate);
			// 
			// groupBoxLinPedido
			// 
			this.groupBoxLinPedido.Controls.Add(this.labelCantidad);
			this.groupBoxLinPedido.Controls.Add(this.textBoxCantidad);
			this.groupBoxLinPedido.Controls.Add(this.buttonLinPedidoEliminar);
			this.groupBoxLinPedido.Controls.Add(this.buttonLinPedidoRecibir);
			this.groupBoxLinPedido.Controls.Add(this.dataGridLinPedido);
			this.groupBoxLinPedido.Location = new System.Drawing.Point(8, 152);
			this.groupBoxLinPedido.Name = "groupBoxLinPedido";
			this.groupBoxLinPedido.Size = new System.Drawing.Size(568, 192);
			this.groupBoxLinPedido.TabIndex = 1;
			this.groupBoxLinPedido.TabStop = false;
			this.groupBoxLinPedido.Text = "Linas de Pedido";
			// 
			// labelCantidad
			// 
			this.labelCantidad.Location = new System.Drawing.Point(480, 16);
			this.labelCantidad.Name = "labelCantidad";
			this.labelCantidad.Size = new System.Drawing.Size(72, 16);
			this.labelCantidad.TabIndex = 1;
			this.labelCantidad.Text = "Cantidad";
			this.labelCantidad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxCantidad
			// 
			this.textBoxCantidad.Location = new System.Drawing.Point(480, 32);
			this.textBoxCantidad.Name = "textBoxCantidad";
			this.textBoxCantidad.Size = new System.Drawing.Size(72, 21);
			this.textBoxCantidad.TabIndex = 2;
			this.textBoxCantidad.Text = "";
			// 
			// buttonLinPedidoEliminar
			// 
			this.buttonLinPedidoEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonLinPedidoEliminar.ForeColor = System.Drawing.Color.Navy;
			this.buttonLinPedidoEliminar.Image = ((System.Drawing.Image)(resources.GetObject("buttonLinPedidoEliminar.Image")));
			this.buttonLinPedidoEliminar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonLinPedidoEliminar.Location = new System.Drawing.Point(480, 128);
			this.buttonLinPedidoEliminar.Name = "buttonLinPedidoEliminar";
			this.buttonLinPedidoEliminar.Size = new System.Drawing.Size(75, 56);
			this.buttonLinPedidoEliminar.TabIndex = 4;
			this.buttonLinPedidoEliminar.Text = "Eliminar";
			this.buttonLinPedidoEliminar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonLinPedidoEliminar.Click += new System.EventHandler(this.buttonLinPedidoEliminar_Click);
			// 
			// buttonLinPedidoRecibir
			// 
			this.buttonLinPedidoRecibir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonLinPedidoRecibir.ForeColor = System.Drawing.Color.Navy;
			this.buttonLinPedidoRecibir.Image = ((System.Drawing.Image)(resources.GetObject("buttonLinPedidoRecibir.Image")));
			this.buttonLinPedidoRecibir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonLinPedidoRecibir.Location = new System.Drawing.Point(480, 64);
			this.buttonLinPedidoRecibir.Name = "buttonLinPedidoRecibir";
			this.buttonLinPedidoRecibir.Size = new System.Drawing.Size(75, 56);
			this.buttonLinPedidoRecibir.TabIndex = 3;
			this.buttonLinPedidoRecibir.Text = "Recibir";
			this.buttonLinPedidoRecibir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonLinPedidoRecibir.Click += new System.EventHandler(this.buttonLinPedidoRecibir_Click);
			// 
			// dataGridLinPedido
			// 
			this.dataGridLinPedido.DataMember = "";
			this.dataGridLinPedido.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridLinPedido.Location = new System.Drawing.Point(8, 16);
			this.dataGridLinPedido.Name = "dataGridLinPedido";
			this.dataGridLinPedido.PreferredColumnWidth = 141;
			this.dataGridLinPedido.ReadOnly = true;
			this.dataGridLinPedido.Size = new System.Drawing.Size(464, 168);
			this.dataGridLinPedido.TabIndex = 0;
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 352);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(568, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 6;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(480, 360);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(88, 40);
			this.buttonCerrar.TabIndex = 2;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// FormRecibirPedido
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(586, 416);
			this.Controls.Add(this.buttonCerrar);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.groupBoxLinPedido);
			this.Controls.Add(this.groupBoxPedido);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRecibirPedido";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Recibir Pedido";
			this.Load += new System.EventHandler(this.FormRecibirPedido_Load);
			this.groupBoxPedido.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridPedido)).EndInit();
			this.groupBoxLinPedido.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridLinPedido)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			
			Close();
		}

		/// <summary>
		/// Also rerun from the receive handler once an order is complete, so it must stay safe to
		/// call more than once.
		/// </summary>
		private void FormRecibirPedido_Load(object sender, System.EventArgs e)
		{
			string sql;

			//Carga todos los pedidos que no han sido recibidos por la farmacia
			sql = "SELECT idpedido AS \"Pedido\", ";
			sql+= "laboratorio AS \"Laboratorio\", ";
			sql+= "fechasolicitud AS \"Fecha de Solicitud\" ";
			sql+= "FROM pedidos INNER JOIN laboratorios USING (idlaboratorio) ";
			sql+= "WHERE recibido = false";

			Consulta consulta = new Consulta();
			DataSet dataset = consulta.ExecDS(sql);
			

			// A negative gsConsulta is treated as a failed query: nothing is bound and an error is
			// shown.
			if (consulta.gsConsulta >= 0)
			{
				dataGridPedido.DataSource = dataset;
				// Binds to the table named "consulta" inside the returned DataSet; every
				// BindingContext lookup in this form uses the same source and member pair.
				dataGridPedido.DataMember = "consulta";
			
				// The list is empty when the query returned no rows (Mono's CurrentRowIndex is then 0).
				if (BindingContext[dataGridPedido.DataSource, dataGridPedido.DataMember].Count > 0)
				{
					// Column 0 of the upper grid holds the order id.
					Pedido pedido = new Pedido();
					pedido.CargarDB(int.Parse(dataGridPedido[dataGridPedido.CurrentRowIndex, 0].ToString()));
					
					cargarDetallesPedido(pedido.gsIdPedido);
				}
				else
				{
					// Also shown when there are simply no pending orders, for example right after
					// the last one has been received.
					MessageBox.Show("Error al cargar los datos del pedido, pedido inexistente","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Error al cargar pedidos","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Reached on every path, so the query is closed even after an error.
			consulta.Cierre();
		}

		private void dataGridPedido_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		}

		/// <summary>
		/// Rebinds the lower grid to the unreceived lines of order idpedido, with line id, product
		/// name and ordered quantity; the id is an int concatenated into the SQL.
		/// </summary>
		public void cargarDetallesPedido(int idpedido)
		{
			string sql;

			//Carga los detalles del pedido seleccionado que no han sido recibidos
			sql = "SELECT iddetallepedido AS \"Detalle de Pedido\", ";
			sql+= "producto AS \"Producto\", ";
			sql+= "d.cantidadpedida AS \"Cantidad\" ";
			sql+= "FROM detallespedidos d INNER JOIN productos p USING (idproducto) ";
			sql+= "WHERE recibido = false ";
			sql+= "AND idpedido = " + idpedido + " ";
			
			Consulta consulta = new Consulta();
			DataSet dataset = consulta.ExecDS(sql);
		
			// On failure the grid keeps whatever it was bound to before.
			if (consulta.gsConsulta >= 0)
			{
				dataGridLinPedido.DataSource = dataset;
				dataGridLinPedido.DataMember = "consulta";
			}
			else
			{
				MessageBox.Show("Error al cargar detalles de pedidos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
			consulta.Cierre();
		}

		/// <summary>
		/// Order of steps: stock update, then line update, then the order's completion check, which
		/// runs whether or not the two updates succeeded.
		/// </summary>
		private void buttonLinPedidoRecibir_Click(object sender, System.EventArgs e)
		{
			// The row count is checked as well because CurrentRowIndex can be 0 on an empty list.
			if (dataGridLinPedido.CurrentRowIndex >= 0 && BindingContext[dataGridLinPedido.DataSource, dataGridLinPedido.DataMember].Count > 0)
			{
				DetallePedido lindetallepedido = new DetallePedido();
				lindetallepedido.CargarDB(int.Parse(dataGridLinPedido[dataGridLinPedido.CurrentRowIndex, 0].ToString()));

				Pedido pedido = new Pedido();
				// The order is the line's own, whatever row the upper grid is on.
				pedido.CargarDB(lindetallepedido.gsIdPedido);

				string producto;
				// Column 1 is the product name; stock is matched by this name, not by a product
				// id.
				producto = dataGridLinPedido[dataGridLinPedido.CurrentRowIndex, 1].ToString();

				double cantidad;
				// Parsed with the invariant culture and no thousands separator, so "2.5" is
				// accepted while "2,5" or an empty box aborts before any update.
				if (!double.TryParse(textBoxCantidad.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out cantidad))
				{
					MessageBox.Show("Error al actualizar los productos","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Formatting back with the invariant culture keeps a dot in the SQL on any locale,
				// so 2.5 is written as "2.5".
				string textoCantidad = cantidad.ToString(System.Globalization.CultureInfo.InvariantCulture);
				
				//Se actualiza stock del producto
				string sql;
				sql = "UPDATE productos SET cantidad = cantidad + " + textoCantidad + " ";
				// Doubling single quotes keeps a name such as O'Neil inside the string literal.
				sql+= "WHERE producto = '" + producto.Replace("'", "''") + "' ";

				Consulta updatestock = new Consulta();
				updatestock.ExecDS(sql);

				// The line is marked received only after the stock update succeeds, so a failed
				// stock update leaves it pending.
				if (updatestock.gsConsulta >= 0)
				{
					// cantidadrecibida stores the typed quantity, which can differ from the
					// ordered one.
					sql = "UPDATE detallespedidos SET cantidadrecibida = " + textoCantidad + ", ";
					sql+= "recibido = true ";
					sql+= "WHERE iddetallepedido = " + lindetallepedido.gsIdDetallePedido  + " ";
					// Restricts the update to the line's own order.
					sql+= "AND idpedido = " + pedido.gsIdPedido + " ";

					Consulta recibido = new Consulta();
					recibido.ExecDS(sql);
				
					if (recibido.gsConsulta >= 0)
					{
						// Reloading by the line's own order shows that order's remaining lines.
						cargarDetallesPedido(pedido.gsIdPedido);
					}
					else
					{
						MessageBox.Show("Error al actualizar el detalle de pedido","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				
					recibido.Cierre();
				}
				else
				{
					MessageBox.Show("Error al actualizar los productos","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			
				updatestock.Cierre();
				
				//Consulta para saber si quedan detalles sin recibir
				sql = "SELECT SUM(total.cant1 - recibidos.cant2) AS cantidadSinRecibir ";
				sql+= "FROM	(SELECT iddetallepedido, 1 AS cant1 ";
				sql+= "		FROM detallespedidos ";
				sql+= "		WHERE idpedido = " + pedido.gsIdPedido + " ";
				sql+= "		ORDER BY iddetallepedido) AS total ";
				sql+= "JOIN	(SELECT iddetallepedido, case when recibido then 1 else 0 END AS cant2 ";
				sql+= "		FROM detallespedidos ";
				sql+= "		WHERE idpedido = " + pedido.gsIdPedido + " ";
				sql+= "		ORDER BY iddetallepedido) as recibidos ";
				sql+= "USING (iddetallepedido) ";
				
				Consulta existenDetalles = new Consulta();
				existenDetalles.ExecDS(sql);
				
				// The value is read from the reader returned by ExecR, while gsConsulta of the
				// same Consulta decides success.
				OdbcDataReader  registro = existenDetalles.ExecR(sql);

				if (existenDetalles.gsConsulta >= 0)
				{
					if (registro.Read())
					{
						// Only an exact zero closes the order.
						if (int.Parse(registro["cantidadSinRecibir"].ToString()) == 0)
						{
							//Si no quedan detalles sin recibir para ese pedido se actualiza el pedido a recibido 
							sql = "UPDATE pedidos SET recibido = true ";
							sql+= "WHERE idpedido = " + pedido.gsIdPedido + "";
							
							Consulta actualizapedido = new Consulta();
							actualizapedido.ExecDS(sql);
						
							if (actualizapedido.gsConsulta >= 0)
							{
								//Se recargan los pedidos
							    FormRecibirPedido_Load(this, null);
							}
							else
							{
								MessageBox.Show("Error al actualizar pedido","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							actualizapedido.Cierre();
						}
					}
				}
				else
				{
					MessageBox.Show("Error al actualizar pedido","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The reader is closed before its Consulta.
				registro.Close();
				existenDetalles.Cierre();
			}
			else
			{
				// Reached when no line is selected or the lower grid is empty.
				MessageBox.Show("Error al elminar la linea de pedido, linea inexistente","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The line is loaded first so its order id is known for the reload after deletion.
		/// </summary>
		private void buttonLinPedidoEliminar_Click(object sender, System.EventArgs e)
		{
			//Se borra de la base de datos un detalle de pedido seleccionado
			if (dataGridLinPedido.CurrentRowIndex >= 0 && BindingContext[dataGridLinPedido.DataSource, dataGridLinPedido.DataMember].Count > 0)
			{
				DetallePedido detallepedido = new DetallePedido();
				detallepedido.CargarDB(int.Parse(dataGridLinPedido[dataGridLinPedido.CurrentRowIndex, 0].ToString()));
				
				if (detallepedido.EliminarDB(detallepedido.gsIdDetallePedido))
				{
					// gsIdPedido comes from the loaded line, so the refresh shows the order it
					// belonged to.
					cargarDetallesPedido(detallepedido.gsIdPedido);
				}
				else
				{
					MessageBox.Show("Error al actualizar la linea de pedido","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Error al elminar la linea de pedido, linea inexistente","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Uses the same current row and row count guard as the line buttons.
		/// </summary>
		private void dataGridPedido_Click(object sender, System.EventArgs e)
		{
			//Carga los detalles del pedido seleccionado que no han sido recibidos
			if (dataGridPedido.CurrentRowIndex >= 0 && BindingContext[dataGridPedido.DataSource, dataGridPedido.DataMember].Count > 0)
			{
				Pedido pedido = new Pedido();
				pedido.CargarDB(int.Parse(dataGridPedido[dataGridPedido.CurrentRowIndex, 0].ToString()));
			
				cargarDetallesPedido(pedido.gsIdPedido);
			}
			else
			{
				MessageBox.Show("Error al cargar la linea de pedido, pedido inexistente","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
