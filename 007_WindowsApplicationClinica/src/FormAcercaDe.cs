/*
 * Shows a fixed-size, screen-centered about box with an icon, title, a group of names with email
 * links and a last-update label. The constructor builds every control through InitializeComponent,
 * and the images and window icon are read from the form's embedded resources. Pressing the close
 * button closes the form.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Descripción breve de FormAcercaDe.
	/// </summary>
	public class FormAcercaDe : System.Windows.Forms.Form
	{
		/// <summary>
		/// Name labels sit in the left column of groupBoxNombres in rows 16 pixels apart, and each
		/// link label sits beside its name at x 136.
		/// </summary>
		private System.Windows.Forms.Button buttonCerrar;
		private System.Windows.Forms.PictureBox pictureBoxIcono;
		private System.Windows.Forms.Label labelTitulo;
		private System.Windows.Forms.GroupBox groupBoxNombres;
		private System.Windows.Forms.LinkLabel linkLabelWellefenEmail;
		private System.Windows.Forms.Label labelWellefen;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.LinkLabel linkLabelFedeEmail;
		private System.Windows.Forms.Label labelFede;
		private System.Windows.Forms.LinkLabel linkLabelPauEmail;
		private System.Windows.Forms.Label labelPau;
		private System.Windows.Forms.GroupBox groupBoxUltimaActualizacion;
		private System.Windows.Forms.Label labelUltimaActualizacion;
		private System.Windows.Forms.Label labelFecha;
		private System.Windows.Forms.LinkLabel linkLabelDomingoEmail;
		private System.Windows.Forms.Label labelDomingo;
		/// <summary>
		/// Requerida para la compatibilidad con el Diseñador de Windows Forms
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The form shows no controls until InitializeComponent has created and placed them.
		/// </summary>
		public FormAcercaDe()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Limpiar los recursos que se están usando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal; a finalizer call passes
			// false and skips them.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base disposal runs on both paths so the window and its child controls are freed.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormAcercaDe));
			this.pictureBoxIcono = new System.Windows.Forms.PictureBox();
			this.labelTitulo = new System.Windows.Forms.Label();
			this.groupBoxNombres = new System.Windows.Forms.GroupBox();
			this.linkLabelDomingoEmail = new System.Windows.Forms.LinkLabel();
			this.labelDomingo = new System.Windows.Forms.Label();
			this.linkLabelPauEmail = new System.Windows.Forms.LinkLabel();
			this.labelPau = new System.Windows.Forms.Label();
			this.linkLabelFedeEmail = new System.Windows.Forms.LinkLabel();
			this.labelFede = new System.Windows.Forms.Label();
			this.linkLabelWellefenEmail = new System.Windows.Forms.LinkLabel();
			this.labelWellefen = new System.Windows.Forms.Label();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.groupBoxUltimaActualizacion = new System.Windows.Forms.GroupBox();
			this.labelFecha = new System.Windows.Forms.Label();
			this.labelUltimaActualizacion = new System.Windows.Forms.Label();
			this.groupBoxNombres.SuspendLayout();
			this.groupBoxUltimaActualizacion.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxIcono
			// 
			this.pictureBoxIcono.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcono.Image")));
			this.pictureBoxIcono.Location = new System.Drawing.Point(8, 8);
			this.pictureBoxIcono.Name = "pictureBoxIcono";
			this.pictureBoxIcono.Size = new System.Drawing.Size(64, 72);
			this.pictureBoxIcono.TabIndex = 0;
			this.pictureBoxIcono.TabStop = false;
			this.pictureBoxIcono.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// labelTitulo
			// 
			this.labelTitulo.BackColor = System.Drawing.Color.Transparent;
			this.labelTitulo.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitulo.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelTitulo.Location = new System.Drawing.Point(72, 32);
			this.labelTitulo.Name = "labelTitulo";
			this.labelTitulo.Size = new System.Drawing.Size(240, 40);
			this.labelTitulo.TabIndex = 1;
			this.labelTitulo.Text = "dentalNet 2.1";
			// 
			// groupBoxNombres
			// 
			this.groupBoxNombres.Controls.Add(this.linkLabelDomingoEmail);
			this.groupBoxNombres.Controls.Add(this.labelDomingo);
			this.groupBoxNombres.Controls.Add(this.linkLabelPauEmail);
			this.groupBoxNombres.Controls.Add(this.labelPau);
			this.groupBoxNombres.Controls.Add(this.linkLabelFedeEmail);
			this.groupBoxNombres.Controls.Add(this.labelFede);
			this.groupBoxNombres.Controls.Add(this.linkLabelWellefenEmail);
			this.groupBoxNombres.Controls.Add(this.labelWellefen);
			this.groupBoxNombres.Location = new System.Drawing.Point(8, 88);
			this.groupBoxNombres.Name = "groupBoxNombres";
			this.groupBoxNombres.Size = new System.Drawing.Size(320, 88);
			this.groupBoxNombres.TabIndex = 2;
			this.groupBoxNombres.TabStop = false;
			// 
			// linkLabelDomingoEmail
			// 
			this.linkLabelDomingoEmail.Location = new System.Drawing.Point(136, 64);
			this.linkLabelDomingoEmail.Name = "linkLabelDomingoEmail";
			this.linkLabelDomingoEmail.Size = new System.Drawing.Size(176, 16);
			this.linkLabelDomingoEmail.TabIndex = 7;
			this.linkLabelDomingoEmail.TabStop = true;
			this.linkLabelDomingoEmail.Text = "jorge.ruiz@correo.example";
			// 
			// labelDomingo
			// 
			this.labelDomingo.Location = new System.Drawing.Point(8, 64);
			this.labelDomingo.Name = "labelDomingo";
			this.labelDomingo.Size = new System.Drawing.Size(120, 16);
			this.labelDomingo.TabIndex = 6;
			this.labelDomingo.Text = "Jorge Ruiz";
			// 
			// linkLabelPauEmail
			// 
			this.linkLabelPauEmail.Location = new System.Drawing.Point(136, 48);
			this.linkLabelPauEmail.Name = "linkLabelPauEmail";
			this.linkLabelPauEmail.Size = new System.Drawing.Size(176, 16);
			this.linkLabelPauEmail.TabIndex = 5;
			this.linkLabelPauEmail.TabStop = true;
			this.linkLabelPauEmail.Text = "marta.vidal@correo.example";
			// 
			// labelPau
			// 
			this.labelPau.Location = new System.Drawing.Point(8, 48);
			this.labelPau.Name = "labelPau";
			this.labelPau.Size = new System.Drawing.Size(120, 16);
			this.labelPau.TabIndex = 4;
			this.labelPau.Text = "Marta Vidal";
			// 
			// linkLabelFedeEmail
			// 
			this.linkLabelFedeEmail.Location = new System.Drawing.Point(136, 32);
			this.linkLabelFedeEmail.Name = "linkLabelFedeEmail";
			this.linkLabelFedeEmail.Size = new System.Drawing.Size(176, 16);
			this.linkLabelFedeEmail.TabIndex = 3;
			this.linkLabelFedeEmail.TabStop = true;
			this.linkLabelFedeEmail.Text = "luis.moreno@correo.example";
			// 
			// labelFede
			// 
			this.labelFede.Location = new System.Drawing.Point(8, 32);
			this.labelFede.Name = "labelFede";
			this.labelFede.Size = new System.Drawing.Size(120, 16);
			this.labelFede.TabIndex = 2;
			this.labelFede.Text = "Luis Moreno";
			// 
			// linkLabelWellefenEmail
			// 
			this.linkLabelWellefenEmail.Location = new System.Drawing.Point(136, 16);
			this.linkLabelWellefenEmail.Name = "linkLabelWellefenEmail";
			this.linkLabelWellefenEmail.Size = new System.Drawing.Size(176, 16);
			this.linkLabelWellefenEmail.TabIndex = 1;
			this.linkLabelWellefenEmail.TabStop = true;
			this.linkLabelWellefenEmail.Text = "ana.torres@correo.example";
			this.linkLabelWellefenEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// labelWellefen
			// 
			this.labelWellefen.Location = new System.Drawing.Point(8, 16);
			this.labelWellefen.Name = "labelWellefen";
			this.labelWellefen.Size = new System.Drawing.Size(120, 16);
			this.labelWellefen.TabIndex = 0;
			this.labelWellefen.Text = "Ana Torres";
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(0, 224);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(338, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 3;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(240, 232);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(88, 40);
			this.buttonCerrar.TabIndex = 4;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// groupBoxUltimaActualizacion
			// 
			this.groupBoxUltimaActualizacion.Controls.Add(this.labelFecha);
			this.groupBoxUltimaActualizacion.Controls.Add(this.labelUltimaActualizacion);
			this.groupBoxUltimaActualizacion.Location = new System.Drawing.Point(8, 176);
			this.groupBoxUltimaActualizacion.Name = "groupBoxUltimaActualizacion";
			this.groupBoxUltimaActualizacion.Size = new System.Drawing.Size(320, 40);
			this.groupBoxUltimaActualizacion.TabIndex = 5;
			this.groupBoxUltimaActualizacion.TabStop = false;
			// 
			// labelFecha
			// 
			this.labelFecha.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelFecha.Location = new System.Drawing.Point(200, 16);
			this.labelFecha.Name = "labelFecha";
			this.labelFecha.Size = new System.Drawing.Size(104, 16);
			this.labelFecha.TabIndex = 1;
			this.labelFecha.Text = "30 Mayo 2006";
			this.labelFecha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelFecha.Click += new System.EventHandler(this.labelFecha_Click);
			// 
			// labelUltimaActualizacion
			// 
			this.labelUltimaActualizacion.Location = new System.Drawing.Point(8, 16);
			this.labelUltimaActualizacion.Name = "labelUltimaActualizacion";
			this.labelUltimaActualizacion.Size = new System.Drawing.Size(104, 16);
			this.labelUltimaActualizacion.TabIndex = 0;
			this.labelUltimaActualizacion.Text = "Última actualización";
			// 
			// FormAcercaDe
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(338, 280);
			this.Controls.Add(this.groupBoxUltimaActualizacion);
			this.Controls.Add(this.buttonCerrar);
			this.Controls.Add(this.labelTitulo);
			this.Controls.Add(this.pictureBoxIcono);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.groupBoxNombres);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAcercaDe";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Acerca de dentalNet 2.1";
			this.Load += new System.EventHandler(this.FormAcercaDe_Load);
			this.groupBoxNombres.ResumeLayout(false);
			this.groupBoxUltimaActualizacion.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			
		}

		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			// A form shown with Show is also disposed by Close, while one shown with ShowDialog is
			// only hidden.
			Close();
		}

		private void FormAcercaDe_Load(object sender, System.EventArgs e)
		{
		
		}

		private void labelFecha_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
