/*
 * Drives a dialog that picks a client with an email address, a mailing type and one of that type's
 * subjects, then sends the subject's text and records the mailing. On load, the client and type
 * lists are filled from the database with nothing selected. Choosing a type refills the subject
 * list, and choosing a subject loads its text into the read-only box. Each handler opens its own
 * Consulta objects, reads through an OdbcDataReader and closes them before returning. Accept turns
 * the chosen subject and client into ids and an address, sends through Correo, and then stores the
 * pairing with MailingCliente.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using ClassLibraryClinica;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Summary description for FormEnviarMailing.
	/// </summary>
	public class FormEnviarMailing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxCliente;
		private System.Windows.Forms.ComboBox comboBoxCliente;
		private System.Windows.Forms.GroupBox groupBoxMail;
		private System.Windows.Forms.ComboBox comboBoxTiposMailings;
		private System.Windows.Forms.Label labelTipoMailing;
		private System.Windows.Forms.Label labelAsunto;
		private System.Windows.Forms.ListBox listBoxAsuntos;
		private System.Windows.Forms.Label labelTexto;
		private System.Windows.Forms.TextBox textBoxTexto;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.Button buttonDetallesMailingAceptar;
		private System.Windows.Forms.Button buttonDetallesMailingCancelar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormEnviarMailing()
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
			// components is never assigned in InitializeComponent, so it stays null and the null
			// check is what keeps this path from throwing.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormEnviarMailing));
			this.groupBoxCliente = new System.Windows.Forms.GroupBox();
			this.comboBoxCliente = new System.Windows.Forms.ComboBox();
			this.groupBoxMail = new System.Windows.Forms.GroupBox();
			this.comboBoxTiposMailings = new System.Windows.Forms.ComboBox();
			this.labelTipoMailing = new System.Windows.Forms.Label();
			this.labelAsunto = new System.Windows.Forms.Label();
			this.listBoxAsuntos = new System.Windows.Forms.ListBox();
			this.labelTexto = new System.Windows.Forms.Label();
			this.textBoxTexto = new System.Windows.Forms.TextBox();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.buttonDetallesMailingAceptar = new System.Windows.Forms.Button();
			this.buttonDetallesMailingCancelar = new System.Windows.Forms.Button();
			this.groupBoxCliente.SuspendLayout();
			this.groupBoxMail.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCliente
			// 
			this.groupBoxCliente.Controls.Add(this.comboBoxCliente);
			this.groupBoxCliente.Location = new System.Drawing.Point(8, 8);
			this.groupBoxCliente.Name = "groupBoxCliente";
			this.groupBoxCliente.Size = new System.Drawing.Size(520, 48);
			this.groupBoxCliente.TabIndex = 0;
			this.groupBoxCliente.TabStop = false;
			this.groupBoxCliente.Text = "Cliente";
			// 
			// comboBoxCliente
			// 
			this.comboBoxCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCliente.Location = new System.Drawing.Point(8, 16);
			this.comboBoxCliente.Name = "comboBoxCliente";
			this.comboBoxCliente.Size = new System.Drawing.Size(504, 21);
			this.comboBoxCliente.TabIndex = 0;
			// 
			// groupBoxMail
			// 
			this.groupBoxMail.Controls.Add(this.textBoxTexto);
			this.groupBoxMail.Controls.Add(this.labelTexto);
			this.groupBoxMail.Controls.Add(this.listBoxAsuntos);
			this.groupBoxMail.Controls.Add(this.labelAsunto);
			this.groupBoxMail.Controls.Add(this.labelTipoMailing);
			this.groupBoxMail.Controls.Add(this.comboBoxTiposMailings);
			this.groupBoxMail.Location = new System.Drawing.Point(8, 64);
			this.groupBoxMail.Name = "groupBoxMail";
			this.groupBoxMail.Size = new System.Drawing.Size(520, 160);
			this.groupBoxMail.TabIndex = 1;
			this.groupBoxMail.TabStop = false;
			this.groupBoxMail.Text = "Mail";
			// 
			// comboBoxTiposMailings
			// 
			this.comboBoxTiposMailings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTiposMailings.Location = new System.Drawing.Point(8, 32);
			this.comboBoxTiposMailings.Name = "comboBoxTiposMailings";
			this.comboBoxTiposMailings.Size = new System.Drawing.Size(136, 21);
			this.comboBoxTiposMailings.TabIndex = 0;
			this.comboBoxTiposMailings.SelectedIndexChanged += new System.EventHandler(this.comboBoxTiposMailings_SelectedIndexChanged);
			// 
			// labelTipoMailing
			// 
			this.labelTipoMailing.Location = new System.Drawing.Point(8, 16);
			this.labelTipoMailing.Name = "labelTipoMailing";
			this.labelTipoMailing.Size = new System.Drawing.Size(88, 16);
			this.labelTipoMailing.TabIndex = 1;
			this.labelTipoMailing.Text = "Tipo de mailing";
			// 
			// labelAsunto
			// 
			this.labelAsunto.Location = new System.Drawing.Point(8, 56);
			this.labelAsunto.Name = "labelAsunto";
			this.labelAsunto.Size = new System.Drawing.Size(40, 16);
			this.labelAsunto.TabIndex = 2;
			this.labelAsunto.Text = "Asunto";
			// 
			// listBoxAsuntos
			// 
			this.listBoxAsuntos.Location = new System.Drawing.Point(8, 72);
			this.listBoxAsuntos.Name = "listBoxAsuntos";
			this.listBoxAsuntos.Size = new System.Drawing.Size(136, 82);
			this.listBoxAsuntos.TabIndex = 3;
			this.listBoxAsuntos.SelectedIndexChanged += new System.EventHandler(this.listBoxAsuntos_SelectedIndexChanged);
			// 
			// labelTexto
			// 
			this.labelTexto.Location = new System.Drawing.Point(152, 16);
			this.labelTexto.Name = "labelTexto";
			this.labelTexto.Size = new System.Drawing.Size(32, 16);
			this.labelTexto.TabIndex = 4;
			this.labelTexto.Text = "Texto";
			// 
			// textBoxTexto
			// 
			this.textBoxTexto.Location = new System.Drawing.Point(152, 32);
			this.textBoxTexto.Multiline = true;
			this.textBoxTexto.Name = "textBoxTexto";
			this.textBoxTexto.ReadOnly = true;
			this.textBoxTexto.Size = new System.Drawing.Size(360, 120);
			this.textBoxTexto.TabIndex = 5;
			this.textBoxTexto.Text = "";
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 232);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(520, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 3;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// buttonDetallesMailingAceptar
			// 
			this.buttonDetallesMailingAceptar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonDetallesMailingAceptar.ForeColor = System.Drawing.Color.Navy;
			this.buttonDetallesMailingAceptar.Image = ((System.Drawing.Image)(resources.GetObject("buttonDetallesMailingAceptar.Image")));
			this.buttonDetallesMailingAceptar.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonDetallesMailingAceptar.Location = new System.Drawing.Point(320, 240);
			this.buttonDetallesMailingAceptar.Name = "buttonDetallesMailingAceptar";
			this.buttonDetallesMailingAceptar.Size = new System.Drawing.Size(96, 40);
			this.buttonDetallesMailingAceptar.TabIndex = 5;
			this.buttonDetallesMailingAceptar.Text = "Aceptar ";
			this.buttonDetallesMailingAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonDetallesMailingAceptar.Click += new System.EventHandler(this.buttonDetallesMailingAceptar_Click);
			// 
			// buttonDetallesMailingCancelar
			// 
			this.buttonDetallesMailingCancelar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonDetallesMailingCancelar.ForeColor = System.Drawing.Color.Navy;
			this.buttonDetallesMailingCancelar.Image = ((System.Drawing.Image)(resources.GetObject("buttonDetallesMailingCancelar.Image")));
			this.buttonDetallesMailingCancelar.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonDetallesMailingCancelar.Location = new System.Drawing.Point(424, 240);
			this.buttonDetallesMailingCancelar.Name = "buttonDetallesMailingCancelar";
			this.buttonDetallesMailingCancelar.Size = new System.Drawing.Size(96, 40);
			this.buttonDetallesMailingCancelar.TabIndex = 6;
			this.buttonDetallesMailingCancelar.Text = "Cancelar";
			this.buttonDetallesMailingCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonDetallesMailingCancelar.Click += new System.EventHandler(this.buttonDetallesMailingCancelar_Click);
			// 
			// FormEnviarMailing
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 294);
			this.Controls.Add(this.buttonDetallesMailingCancelar);
			this.Controls.Add(this.buttonDetallesMailingAceptar);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.groupBoxMail);
			this.Controls.Add(this.groupBoxCliente);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEnviarMailing";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enviar Mailing";
			this.Load += new System.EventHandler(this.FormEnviarMailing_Load);
			this.groupBoxCliente.ResumeLayout(false);
			this.groupBoxMail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills both combo boxes once; the subject list and text stay empty until the user picks a
		/// type.
		/// </summary>
		private void FormEnviarMailing_Load(object sender, System.EventArgs e)
		{
			// Cargar los clientes
			ClassLibraryClinica.Consulta clsConsulta = new ClassLibraryClinica.Consulta();
			// Only clients with a non-null email are listed, so every choice should resolve to an
			// address in the Accept handler.
			OdbcDataReader odreReader = clsConsulta.ExecR ("select cliente from clientes where email is not null order by cliente; ");
			this.comboBoxCliente.Items.Clear();
			// The code treats a negative gsConsulta as a failed query and shows an error instead
			// of reading rows.
			if (clsConsulta.gsConsulta >= 0)
				{
				while (odreReader.Read())
					{
					this.comboBoxCliente.Items.Add(odreReader["cliente"].ToString());
					}
				}
			else
				{
				MessageBox.Show("Error al cargar clientes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			// The reader and the consultation are closed on both paths before the second query
			// opens its own.
			odreReader.Close();
			clsConsulta.Cierre();
			// Leaving no client selected makes the Accept check demand an explicit choice.
			this.comboBoxCliente.SelectedIndex = -1;
			
			
			// Cargar los tipos de mailings
			ClassLibraryClinica.Consulta clsConsulta1 = new ClassLibraryClinica.Consulta();
			OdbcDataReader odreReader1 = clsConsulta1.ExecR ("select tipomailing from tiposmailings order by tipomailing; ");
			this.comboBoxTiposMailings.Items.Clear();
			if (clsConsulta1.gsConsulta >= 0)
				{
				while (odreReader1.Read())
					{
					this.comboBoxTiposMailings.Items.Add(odreReader1["tipomailing"].ToString());
					}
				}
			else
				{
				MessageBox.Show("Error al cargar tipos de mailings", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			odreReader1.Close();
			clsConsulta1.Cierre();
			// With no type selected, no subjects load until the user picks one.
			this.comboBoxTiposMailings.SelectedIndex = -1;


		}

		private void comboBoxTiposMailings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cargar asuntos
			ClassLibraryClinica.Consulta clsConsulta = new ClassLibraryClinica.Consulta();
			// Single quotes in the type name are doubled for the SQL literal, so a type named
			// Cumple's is sent as 'Cumple''s'.
			OdbcDataReader odreReader = clsConsulta.ExecR ("select asunto from detallestipomailing join tiposmailings using (idtipomailing) where tipomailing = '" + this.comboBoxTiposMailings.Text.Replace("'", "''") + "'; ");
			this.listBoxAsuntos.Items.Clear();
			if (clsConsulta.gsConsulta >= 0)
				{
				while (odreReader.Read())
					{
					this.listBoxAsuntos.Items.Add(odreReader["asunto"].ToString());
					}
				}
			else
				{
				MessageBox.Show("Error al cargar asuntos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			odreReader.Close();
			clsConsulta.Cierre();
			// Clearing the selection means no subject text loads until the user picks a subject of
			// the new type.
			this.listBoxAsuntos.SelectedIndex = -1;
		}

		private void listBoxAsuntos_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cargar Texto
			ClassLibraryClinica.Consulta clsConsulta = new ClassLibraryClinica.Consulta();
			// The lookup is by subject within the chosen type, as identical subjects may stand
			// under different mailing types.
			OdbcDataReader odreReader = clsConsulta.ExecR ("select texto from detallestipomailing join tiposmailings using (idtipomailing) where asunto = ? and tipomailing = ?; ", this.listBoxAsuntos.Text, this.comboBoxTiposMailings.Text);
			// If no row matches, the text box is emptied rather than keeping the previous
			// subject's text.
			this.textBoxTexto.Text = odreReader.Read() ? odreReader["texto"].ToString() : "";
			odreReader.Close();
			clsConsulta.Cierre();
		}

		private void buttonDetallesMailingCancelar_Click(object sender, System.EventArgs e)
		{
			// Closes the dialog without sending or storing anything.
			this.Close();	
		}

		private void buttonDetallesMailingAceptar_Click(object sender, System.EventArgs e)
		{
			// int.Parse throws on a lookup result that is not a number, so an empty subject or
			// client selection stops here; the subject (within the chosen type) and client names
			// are matched case-insensitively.
			if (this.listBoxAsuntos.SelectedIndex < 0 || this.comboBoxCliente.SelectedIndex < 0)
				{
				// Both a subject and a client must be selected before any lookup or send takes
				// place.
				MessageBox.Show("No ha rellenado todos los campos obligatorios", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}
			ClassLibraryClinica.Consulta clsConsulta = new ClassLibraryClinica.Consulta();
			MailingCliente clsMailingCliente = new MailingCliente();
			// The parameters are bound in order: subject first, then type.
			OdbcDataReader odreReader = clsConsulta.ExecR ("select iddetalletipomailing from detallestipomailing join tiposmailings using (idtipomailing) where lower(asunto) = lower(?) and tipomailing = ?; ", this.listBoxAsuntos.Text, this.comboBoxTiposMailings.Text);
			// If no detail row matches, the id is stored as 0.
			clsMailingCliente.gsIdDetalleTipoMailing = odreReader.Read() ? odreReader.GetInt32(0) : 0;
			odreReader.Close();
			clsMailingCliente.gsIdCliente = int.Parse (clsConsulta.DLookup ("select idcliente from clientes where lower(cliente) = lower('" + this.comboBoxCliente.Text.Replace("'", "''") + "'); "));
			// Enviar
			ClassLibraryClinica.Correo clsCorreo = new ClassLibraryClinica.Correo();
			// The same consultation serves both client lookups, so Cierre is called only after the
			// address is read.
			clsCorreo.gsDestinatario = clsConsulta.DLookup ("select email from clientes where lower(cliente) = lower('" + this.comboBoxCliente.Text.Replace("'", "''") + "'); ");
			clsConsulta.Cierre();
			clsCorreo.gsAsunto = this.listBoxAsuntos.Text;
			clsCorreo.gsTexto = this.textBoxTexto.Text;
			// AgregarDB runs after Enviar, so the mailing is recorded only once the send call has
			// returned.
			clsCorreo.Enviar();
			clsMailingCliente.AgregarDB();
		}
	}
}
