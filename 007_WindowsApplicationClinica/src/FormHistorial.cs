/*
 * Shows one client's dental history in a read-only, vertically scrolling text box inside a
 * fixed-size dialog. The code in gsCodigoCliente drives everything: on Load it is used once to
 * fetch the client's name for the title bar through Cliente, and once to fetch the history text
 * through Historial. When Historial reports failure, the text box stays empty and an error box is
 * shown over the dialog. The Cerrar button only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryClinica;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Muestra el historial dental del cliente de la consulta (FormCitas lo abre con ShowDialog).
	/// </summary>
	public class FormHistorial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxHistorial;
		private System.Windows.Forms.TextBox textBoxHistorial;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.Button buttonCerrar;
		/// <summary>
		/// Stays 0 until gsCodigoCliente is set, and is read only in FormHistorial_Load, so a value
		/// set after the form has loaded changes nothing on screen.
		/// </summary>
		private int codigoCliente;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormHistorial()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormHistorial));
			this.groupBoxHistorial = new System.Windows.Forms.GroupBox();
			this.textBoxHistorial = new System.Windows.Forms.TextBox();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.groupBoxHistorial.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxHistorial
			// 
			this.groupBoxHistorial.Controls.Add(this.textBoxHistorial);
			this.groupBoxHistorial.Location = new System.Drawing.Point(8, 8);
			this.groupBoxHistorial.Name = "groupBoxHistorial";
			this.groupBoxHistorial.Size = new System.Drawing.Size(520, 296);
			this.groupBoxHistorial.TabIndex = 1;
			this.groupBoxHistorial.TabStop = false;
			this.groupBoxHistorial.Text = "Historial dental";
			// 
			// textBoxHistorial
			// 
			this.textBoxHistorial.Location = new System.Drawing.Point(8, 16);
			this.textBoxHistorial.Multiline = true;
			this.textBoxHistorial.Name = "textBoxHistorial";
			this.textBoxHistorial.ReadOnly = true;
			this.textBoxHistorial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxHistorial.Size = new System.Drawing.Size(504, 272);
			this.textBoxHistorial.TabIndex = 0;
			this.textBoxHistorial.Text = "";
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 312);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(520, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 2;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(424, 320);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(96, 40);
			this.buttonCerrar.TabIndex = 0;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// FormHistorial
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(536, 376);
			this.Controls.Add(this.buttonCerrar);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.groupBoxHistorial);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormHistorial";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Historial";
			this.Load += new System.EventHandler(this.FormHistorial_Load);
			this.groupBoxHistorial.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/*
		 * Evento Load del formulario, carga el historial dental del cliente
		 * y pone su nombre en el título
		 */
		private void FormHistorial_Load(object sender, System.EventArgs e)
		{
			Cliente cl = new Cliente();
			cl.CargarIdDB(codigoCliente);
			Text = "Historial de " + cl.gsNombre;

			Historial hs = new Historial();
			if (hs.CargarClienteDB(codigoCliente))
			{
				textBoxHistorial.Text = hs.gsHistoriaDental;
			}
			else
			{
				MessageBox.Show("Error al cargar el historial", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Código del cliente cuyo historial se muestra; se pone antes de ShowDialog.
		/// </summary>
		public int gsCodigoCliente
		{
			get { return codigoCliente; }
			set { codigoCliente = value; }
		}
	}
}
