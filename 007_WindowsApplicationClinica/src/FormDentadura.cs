using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using ClassLibraryClinica;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Piezas dentales del cliente de la consulta (FormCitas lo abre con ShowDialog): las 32 columnas
	/// de estado de historiales, s1..s16 superiores e i1..i16 inferiores, con los colores de la
	/// página web del historial (0 verde, 1 dorado, 2 rojo, 3 azul). Cada pulsación sobre una pieza
	/// pasa a su estado siguiente, y Guardar las graba.
	/// </summary>
	public class FormDentadura : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxSuperior;
		private System.Windows.Forms.GroupBox groupBoxInferior;
		private System.Windows.Forms.Label labelLeyenda;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.Button buttonAceptar;
		private System.Windows.Forms.Button buttonCancelar;
		private System.Windows.Forms.Button[] piezas;
		private int[] estados;
		private int codigoCliente;
		private static Color[] colores = { Color.Green, Color.Gold, Color.Red, Color.Blue };
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormDentadura()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			CrearPiezas();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormDentadura));
			this.groupBoxSuperior = new System.Windows.Forms.GroupBox();
			this.groupBoxInferior = new System.Windows.Forms.GroupBox();
			this.labelLeyenda = new System.Windows.Forms.Label();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.buttonAceptar = new System.Windows.Forms.Button();
			this.buttonCancelar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// groupBoxSuperior
			// 
			this.groupBoxSuperior.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSuperior.Name = "groupBoxSuperior";
			this.groupBoxSuperior.Size = new System.Drawing.Size(664, 64);
			this.groupBoxSuperior.TabIndex = 0;
			this.groupBoxSuperior.TabStop = false;
			this.groupBoxSuperior.Text = "Superiores";
			// 
			// groupBoxInferior
			// 
			this.groupBoxInferior.Location = new System.Drawing.Point(8, 80);
			this.groupBoxInferior.Name = "groupBoxInferior";
			this.groupBoxInferior.Size = new System.Drawing.Size(664, 64);
			this.groupBoxInferior.TabIndex = 1;
			this.groupBoxInferior.TabStop = false;
			this.groupBoxInferior.Text = "Inferiores";
			// 
			// labelLeyenda
			// 
			this.labelLeyenda.Location = new System.Drawing.Point(8, 152);
			this.labelLeyenda.Name = "labelLeyenda";
			this.labelLeyenda.Size = new System.Drawing.Size(664, 16);
			this.labelLeyenda.TabIndex = 2;
			this.labelLeyenda.Text = "Pulse una pieza para cambiar su estado: 0 verde, 1 dorado, 2 rojo, 3 azul.";
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 176);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(664, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 3;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// buttonAceptar
			// 
			this.buttonAceptar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAceptar.ForeColor = System.Drawing.Color.Navy;
			this.buttonAceptar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAceptar.Image")));
			this.buttonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAceptar.Location = new System.Drawing.Point(464, 184);
			this.buttonAceptar.Name = "buttonAceptar";
			this.buttonAceptar.Size = new System.Drawing.Size(96, 40);
			this.buttonAceptar.TabIndex = 4;
			this.buttonAceptar.Text = "Guardar";
			this.buttonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
			// 
			// buttonCancelar
			// 
			this.buttonCancelar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancelar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCancelar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancelar.Image")));
			this.buttonCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancelar.Location = new System.Drawing.Point(568, 184);
			this.buttonCancelar.Name = "buttonCancelar";
			this.buttonCancelar.Size = new System.Drawing.Size(96, 40);
			this.buttonCancelar.TabIndex = 5;
			this.buttonCancelar.Text = "Cancelar";
			this.buttonCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
			// 
			// FormDentadura
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(680, 240);
			this.Controls.Add(this.buttonCancelar);
			this.Controls.Add(this.buttonAceptar);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.labelLeyenda);
			this.Controls.Add(this.groupBoxInferior);
			this.Controls.Add(this.groupBoxSuperior);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDentadura";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Piezas dentales";
			this.Load += new System.EventHandler(this.FormDentadura_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/*
		 * Crea los 32 botones de las piezas: 0..15 son las superiores (s1..s16)
		 * y 16..31 las inferiores (i1..i16), numeradas de 1 a 16 en cada fila
		 */
		private void CrearPiezas()
		{
			piezas = new Button[32];
			estados = new int[32];
			for (int k = 0; k < 32; k++)
			{
				Button b = new Button();
				b.Location = new Point(8 + (k % 16) * 40, 20);
				b.Size = new Size(36, 36);
				b.Name = "buttonPieza" + Columna(k);
				b.Text = (k % 16 + 1).ToString();
				b.Tag = k;
				b.Click += new System.EventHandler(this.pieza_Click);
				if (k < 16)
					groupBoxSuperior.Controls.Add(b);
				else
					groupBoxInferior.Controls.Add(b);
				piezas[k] = b;
			}
		}

		/*
		 * Nombre de la columna de historiales de la pieza k
		 */
		private static string Columna(int k)
		{
			return k < 16 ? "s" + (k + 1) : "i" + (k - 15);
		}

		/*
		 * Colorea cada pieza según su estado
		 */
		private void Pintar()
		{
			for (int k = 0; k < 32; k++)
			{
				piezas[k].BackColor = estados[k] >= 0 && estados[k] < colores.Length ? colores[estados[k]] : SystemColors.Control;
			}
		}

		/*
		 * Evento Load del formulario, carga el estado de las piezas del cliente
		 */
		private void FormDentadura_Load(object sender, System.EventArgs e)
		{
			Cliente cl = new Cliente();
			cl.CargarIdDB(codigoCliente);
			Text = "Piezas dentales de " + cl.gsNombre;

			string sql = "SELECT ";
			for (int k = 0; k < 32; k++)
				sql += (k > 0 ? ", " : "") + Columna(k);
			sql += " FROM historiales WHERE idcliente = ?";

			Consulta cns = new Consulta();
			OdbcDataReader or = cns.ExecR(sql, codigoCliente);
			if (or.Read())
			{
				for (int k = 0; k < 32; k++)
					estados[k] = int.Parse(or[Columna(k)].ToString());
			}
			else
			{
				MessageBox.Show("Error al cargar las piezas dentales", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			or.Close();
			cns.Cierre();
			Pintar();
		}

		/*
		 * Evento click de una pieza, pasa al estado siguiente (después del 3 vuelve al 0)
		 */
		private void pieza_Click(object sender, System.EventArgs e)
		{
			int k = (int)((Button)sender).Tag;
			estados[k] = (estados[k] + 1) % colores.Length;
			Pintar();
		}

		/*
		 * Evento click del botón Guardar, graba el estado de las 32 piezas y cierra
		 */
		private void buttonAceptar_Click(object sender, System.EventArgs e)
		{
			string sql = "UPDATE historiales SET ";
			object[] valores = new object[33];
			for (int k = 0; k < 32; k++)
			{
				sql += (k > 0 ? ", " : "") + Columna(k) + " = ?";
				valores[k] = estados[k];
			}
			sql += " WHERE idcliente = ?";
			valores[32] = codigoCliente;

			Consulta cns = new Consulta();
			int resultado = cns.ExecNQ(sql, valores);
			cns.Cierre();

			if (resultado <= 0)
			{
				MessageBox.Show("Error al guardar las piezas dentales", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				Close();
			}
		}

		private void buttonCancelar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Código del cliente cuyas piezas se muestran; se pone antes de ShowDialog.
		/// </summary>
		public int gsCodigoCliente
		{
			get { return codigoCliente; }
			set { codigoCliente = value; }
		}
	}
}
