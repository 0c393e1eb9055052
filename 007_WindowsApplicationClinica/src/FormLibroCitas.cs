/*
 * Runs an appointment book over an ODBC database through a single Consulta object, which is
 * created in the constructor and closed when the form closes. On load, client and doctor names
 * fill the combo boxes. Selecting the first viewing doctor triggers the grid query. The grid shows
 * that doctor's pending appointments for the calendar's selected date. Inserting, deleting and
 * changing the date all re-run that same query to refresh the grid. A timer keeps the date and
 * time labels current.
 */
namespace WindowsApplicationClinica
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.Odbc;
	using ClassLibraryClinica;

	/// <summary>
	/// Summary description for FormLibroCitas.
	/// </summary>
	public class FormLibroCitas : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.Windows.Forms.Label labelFecha;
		private System.Windows.Forms.Label labelHora;
		private System.Windows.Forms.MonthCalendar monthCalendar;
		private System.Windows.Forms.GroupBox groupBoxVista;
		private System.Windows.Forms.DataGrid dataGridVista;
		private System.Windows.Forms.GroupBox groupBoxNuevaCita;
		private System.Windows.Forms.Label labelNuevaHora;
		private System.Windows.Forms.Label labelNuevaDescripcion;
		private System.Windows.Forms.Label labelNuevaCliente;
		private System.Windows.Forms.Label labelNuevaDuracion;
		private System.Windows.Forms.NumericUpDown numericUpDownNuevaDuracion;
		private System.Windows.Forms.Label labelNuevaMinutos;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label labelHoyEs;
		private System.Windows.Forms.Button buttonAceptar;
		private System.Windows.Forms.Button buttonCancelar;
		private System.Windows.Forms.Button buttonEliminar;
		private System.Windows.Forms.Button buttonCerrar;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBoxCitaMedico;
		private System.Windows.Forms.ComboBox comboBoxVistaMedico;
		private System.Windows.Forms.ComboBox comboBoxCitaCliente;	
		/// <summary>
		/// Shared by every query in the form. Its gsConsulta field is read as a status after ExecR,
		/// with negative values treated as failure.
		/// </summary>
		private Consulta consulta;

		private System.Windows.Forms.TextBox textBoxCitaDescripcion;
		private System.Windows.Forms.TextBox textBoxCitaHora;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormLibroCitas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			consulta= new Consulta();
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormLibroCitas));
			this.monthCalendar = new System.Windows.Forms.MonthCalendar();
			this.labelFecha = new System.Windows.Forms.Label();
			this.labelHora = new System.Windows.Forms.Label();
			this.groupBoxVista = new System.Windows.Forms.GroupBox();
			this.comboBoxVistaMedico = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonEliminar = new System.Windows.Forms.Button();
			this.dataGridVista = new System.Windows.Forms.DataGrid();
			this.groupBoxNuevaCita = new System.Windows.Forms.GroupBox();
			this.textBoxCitaHora = new System.Windows.Forms.TextBox();
			this.comboBoxCitaMedico = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAceptar = new System.Windows.Forms.Button();
			this.buttonCancelar = new System.Windows.Forms.Button();
			this.labelNuevaMinutos = new System.Windows.Forms.Label();
			this.numericUpDownNuevaDuracion = new System.Windows.Forms.NumericUpDown();
			this.labelNuevaDuracion = new System.Windows.Forms.Label();
			this.comboBoxCitaCliente = new System.Windows.Forms.ComboBox();
			this.labelNuevaCliente = new System.Windows.Forms.Label();
			this.labelNuevaDescripcion = new System.Windows.Forms.Label();
			this.textBoxCitaDescripcion = new System.Windows.Forms.TextBox();
			this.labelNuevaHora = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelHoyEs = new System.Windows.Forms.Label();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBoxVista.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridVista)).BeginInit();
			this.groupBoxNuevaCita.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNuevaDuracion)).BeginInit();
			this.SuspendLayout();
			// 
			// monthCalendar
			// 
			this.monthCalendar.Location = new System.Drawing.Point(8, 72);
			this.monthCalendar.Name = "monthCalendar";
			this.monthCalendar.TabIndex = 0;
			this.monthCalendar.TodayDate = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
			this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
			// 
			// labelFecha
			// 
			this.labelFecha.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelFecha.ForeColor = System.Drawing.Color.Navy;
			this.labelFecha.Location = new System.Drawing.Point(352, 16);
			this.labelFecha.Name = "labelFecha";
			this.labelFecha.Size = new System.Drawing.Size(312, 16);
			this.labelFecha.TabIndex = 1;
			this.labelFecha.Text = "Fecha";
			this.labelFecha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelFecha.Click += new System.EventHandler(this.label7_Click);
			// 
			// labelHora
			// 
			this.labelHora.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHora.ForeColor = System.Drawing.Color.Navy;
			this.labelHora.Location = new System.Drawing.Point(352, 40);
			this.labelHora.Name = "labelHora";
			this.labelHora.Size = new System.Drawing.Size(312, 16);
			this.labelHora.TabIndex = 2;
			this.labelHora.Text = "Hora";
			this.labelHora.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelHora.Click += new System.EventHandler(this.label7_Click_1);
			// 
			// groupBoxVista
			// 
			this.groupBoxVista.Controls.Add(this.comboBoxVistaMedico);
			this.groupBoxVista.Controls.Add(this.label2);
			this.groupBoxVista.Controls.Add(this.buttonEliminar);
			this.groupBoxVista.Controls.Add(this.dataGridVista);
			this.groupBoxVista.Location = new System.Drawing.Point(8, 232);
			this.groupBoxVista.Name = "groupBoxVista";
			this.groupBoxVista.Size = new System.Drawing.Size(656, 240);
			this.groupBoxVista.TabIndex = 2;
			this.groupBoxVista.TabStop = false;
			this.groupBoxVista.Text = "Vista";
			// 
			// comboBoxVistaMedico
			// 
			this.comboBoxVistaMedico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVistaMedico.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxVistaMedico.ItemHeight = 13;
			this.comboBoxVistaMedico.Location = new System.Drawing.Point(56, 200);
			this.comboBoxVistaMedico.Name = "comboBoxVistaMedico";
			this.comboBoxVistaMedico.Size = new System.Drawing.Size(320, 21);
			this.comboBoxVistaMedico.TabIndex = 1;
			this.comboBoxVistaMedico.SelectedIndexChanged += new System.EventHandler(this.comboBoxVistaMedico_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 205);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Médico";
			// 
			// buttonEliminar
			// 
			this.buttonEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonEliminar.ForeColor = System.Drawing.Color.Navy;
			this.buttonEliminar.Image = ((System.Drawing.Image)(resources.GetObject("buttonEliminar.Image")));
			this.buttonEliminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEliminar.Location = new System.Drawing.Point(552, 192);
			this.buttonEliminar.Name = "buttonEliminar";
			this.buttonEliminar.Size = new System.Drawing.Size(96, 40);
			this.buttonEliminar.TabIndex = 2;
			this.buttonEliminar.Text = "Eliminar";
			this.buttonEliminar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonEliminar.Click += new System.EventHandler(this.buttonEliminar_Click);
			// 
			// dataGridVista
			// 
			this.dataGridVista.DataMember = "";
			this.dataGridVista.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridVista.Location = new System.Drawing.Point(8, 16);
			this.dataGridVista.Name = "dataGridVista";
			this.dataGridVista.PreferredColumnWidth = 140;
			this.dataGridVista.ReadOnly = true;
			this.dataGridVista.Size = new System.Drawing.Size(640, 168);
			this.dataGridVista.TabIndex = 0;
			this.dataGridVista.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGridVista_Navigate);
			// 
			// groupBoxNuevaCita
			// 
			this.groupBoxNuevaCita.Controls.Add(this.textBoxCitaHora);
			this.groupBoxNuevaCita.Controls.Add(this.comboBoxCitaMedico);
			this.groupBoxNuevaCita.Controls.Add(this.label1);
			this.groupBoxNuevaCita.Controls.Add(this.buttonAceptar);
			this.groupBoxNuevaCita.Controls.Add(this.buttonCancelar);
			this.groupBoxNuevaCita.Controls.Add(this.labelNuevaMinutos);
			this.groupBoxNuevaCita.Controls.Add(this.numericUpDownNuevaDuracion);
			this.groupBoxNuevaCita.Controls.Add(this.labelNuevaDuracion);
			this.groupBoxNuevaCita.Controls.Add(this.comboBoxCitaCliente);
			this.groupBoxNuevaCita.Controls.Add(this.labelNuevaCliente);
			this.groupBoxNuevaCita.Controls.Add(this.labelNuevaDescripcion);
			this.groupBoxNuevaCita.Controls.Add(this.textBoxCitaDescripcion);
			this.groupBoxNuevaCita.Controls.Add(this.labelNuevaHora);
			this.groupBoxNuevaCita.Location = new System.Drawing.Point(192, 64);
			this.groupBoxNuevaCita.Name = "groupBoxNuevaCita";
			this.groupBoxNuevaCita.Size = new System.Drawing.Size(472, 168);
			this.groupBoxNuevaCita.TabIndex = 1;
			this.groupBoxNuevaCita.TabStop = false;
			this.groupBoxNuevaCita.Text = "Nueva Cita";
			// 
			// textBoxCitaHora
			// 
			this.textBoxCitaHora.Location = new System.Drawing.Point(80, 16);
			this.textBoxCitaHora.Name = "textBoxCitaHora";
			this.textBoxCitaHora.Size = new System.Drawing.Size(128, 21);
			this.textBoxCitaHora.TabIndex = 0;
			this.textBoxCitaHora.Text = "0";
			this.textBoxCitaHora.TextChanged += new System.EventHandler(this.textBoxCitaHora_TextChanged);
			// 
			// comboBoxCitaMedico
			// 
			this.comboBoxCitaMedico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCitaMedico.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxCitaMedico.ItemHeight = 13;
			this.comboBoxCitaMedico.Location = new System.Drawing.Point(80, 88);
			this.comboBoxCitaMedico.Name = "comboBoxCitaMedico";
			this.comboBoxCitaMedico.Size = new System.Drawing.Size(384, 21);
			this.comboBoxCitaMedico.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "Médico";
			// 
			// buttonAceptar
			// 
			this.buttonAceptar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAceptar.ForeColor = System.Drawing.Color.Navy;
			this.buttonAceptar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAceptar.Image")));
			this.buttonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAceptar.Location = new System.Drawing.Point(264, 120);
			this.buttonAceptar.Name = "buttonAceptar";
			this.buttonAceptar.Size = new System.Drawing.Size(96, 40);
			this.buttonAceptar.TabIndex = 5;
			this.buttonAceptar.Text = "Aceptar ";
			this.buttonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
			// 
			// buttonCancelar
			// 
			this.buttonCancelar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancelar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCancelar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancelar.Image")));
			this.buttonCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancelar.Location = new System.Drawing.Point(368, 120);
			this.buttonCancelar.Name = "buttonCancelar";
			this.buttonCancelar.Size = new System.Drawing.Size(96, 40);
			this.buttonCancelar.TabIndex = 6;
			this.buttonCancelar.Text = "Cancelar";
			this.buttonCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
			// 
			// labelNuevaMinutos
			// 
			this.labelNuevaMinutos.ForeColor = System.Drawing.Color.DimGray;
			this.labelNuevaMinutos.Location = new System.Drawing.Point(408, 16);
			this.labelNuevaMinutos.Name = "labelNuevaMinutos";
			this.labelNuevaMinutos.Size = new System.Drawing.Size(56, 16);
			this.labelNuevaMinutos.TabIndex = 4;
			this.labelNuevaMinutos.Text = "(minutos)";
			// 
			// numericUpDownNuevaDuracion
			// 
			this.numericUpDownNuevaDuracion.Increment = new System.Decimal(new int[] {
																						 30,
																						 0,
																						 0,
																						 0});
			this.numericUpDownNuevaDuracion.Location = new System.Drawing.Point(296, 16);
			this.numericUpDownNuevaDuracion.Maximum = new System.Decimal(new int[] {
																					   450,
																					   0,
																					   0,
																					   0});
			this.numericUpDownNuevaDuracion.Minimum = new System.Decimal(new int[] {
																					   30,
																					   0,
																					   0,
																					   0});
			this.numericUpDownNuevaDuracion.Name = "numericUpDownNuevaDuracion";
			this.numericUpDownNuevaDuracion.ReadOnly = true;
			this.numericUpDownNuevaDuracion.Size = new System.Drawing.Size(104, 21);
			this.numericUpDownNuevaDuracion.TabIndex = 1;
			this.numericUpDownNuevaDuracion.Value = new System.Decimal(new int[] {
																					 30,
																					 0,
																					 0,
																					 0});
			// 
			// labelNuevaDuracion
			// 
			this.labelNuevaDuracion.Location = new System.Drawing.Point(232, 21);
			this.labelNuevaDuracion.Name = "labelNuevaDuracion";
			this.labelNuevaDuracion.Size = new System.Drawing.Size(56, 16);
			this.labelNuevaDuracion.TabIndex = 2;
			this.labelNuevaDuracion.Text = "Duración";
			// 
			// comboBoxCitaCliente
			// 
			this.comboBoxCitaCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCitaCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxCitaCliente.ItemHeight = 13;
			this.comboBoxCitaCliente.Location = new System.Drawing.Point(80, 64);
			this.comboBoxCitaCliente.Name = "comboBoxCitaCliente";
			this.comboBoxCitaCliente.Size = new System.Drawing.Size(384, 21);
			this.comboBoxCitaCliente.TabIndex = 3;
			// 
			// labelNuevaCliente
			// 
			this.labelNuevaCliente.Location = new System.Drawing.Point(8, 69);
			this.labelNuevaCliente.Name = "labelNuevaCliente";
			this.labelNuevaCliente.Size = new System.Drawing.Size(48, 16);
			this.labelNuevaCliente.TabIndex = 7;
			this.labelNuevaCliente.Text = "Cliente";
			// 
			// labelNuevaDescripcion
			// 
			this.labelNuevaDescripcion.Location = new System.Drawing.Point(8, 45);
			this.labelNuevaDescripcion.Name = "labelNuevaDescripcion";
			this.labelNuevaDescripcion.Size = new System.Drawing.Size(64, 16);
			this.labelNuevaDescripcion.TabIndex = 5;
			this.labelNuevaDescripcion.Text = "Descripción";
			// 
			// textBoxCitaDescripcion
			// 
			this.textBoxCitaDescripcion.Location = new System.Drawing.Point(80, 40);
			this.textBoxCitaDescripcion.Name = "textBoxCitaDescripcion";
			this.textBoxCitaDescripcion.Size = new System.Drawing.Size(384, 21);
			this.textBoxCitaDescripcion.TabIndex = 2;
			this.textBoxCitaDescripcion.Text = "";
			// 
			// labelNuevaHora
			// 
			this.labelNuevaHora.Location = new System.Drawing.Point(8, 21);
			this.labelNuevaHora.Name = "labelNuevaHora";
			this.labelNuevaHora.Size = new System.Drawing.Size(56, 16);
			this.labelNuevaHora.TabIndex = 0;
			this.labelNuevaHora.Text = "Hora";
			// 
			// pictureBox
			// 
			this.pictureBox.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(24, 8);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(56, 48);
			this.pictureBox.TabIndex = 35;
			this.pictureBox.TabStop = false;
			// 
			// labelHoyEs
			// 
			this.labelHoyEs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHoyEs.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.labelHoyEs.Location = new System.Drawing.Point(96, 24);
			this.labelHoyEs.Name = "labelHoyEs";
			this.labelHoyEs.Size = new System.Drawing.Size(72, 16);
			this.labelHoyEs.TabIndex = 0;
			this.labelHoyEs.Text = "Hoy es:";
			this.labelHoyEs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(568, 488);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(88, 40);
			this.buttonCerrar.TabIndex = 3;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 480);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(656, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 38;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(656, 8);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormLibroCitas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(672, 542);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.buttonCerrar,
																		  this.pictureBoxBotonera,
																		  this.pictureBox,
																		  this.groupBoxNuevaCita,
																		  this.groupBoxVista,
																		  this.labelHora,
																		  this.labelFecha,
																		  this.monthCalendar,
																		  this.labelHoyEs});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLibroCitas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Libro de Citas";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLibroCitas_Closing);
			this.Load += new System.EventHandler(this.FormLibroCitas_Load);
			this.groupBoxVista.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridVista)).EndInit();
			this.groupBoxNuevaCita.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNuevaDuracion)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles each single quote so the text can sit inside a SQL string literal, e.g. O'Neil
		/// becomes O''Neil. Null becomes an empty string.
		/// </summary>
		private static string Escapar(string texto)
		{
			return texto==null?"":texto.Replace("'","''");
		}

		private void label7_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The doctor query keeps only employees with a numerocolegiado, and both doctor combos get
		/// the same ordered list.
		/// </summary>
		private void FormLibroCitas_Load(object sender, System.EventArgs e)
		{
			OdbcDataReader rCliente= consulta.ExecR("select cliente from clientes order by cliente; ");
			comboBoxCitaCliente.Items.Clear();
			// A failed query shows an error instead of reading, but the reader is still closed
			// afterwards.
			if (consulta.gsConsulta>=0)
				while (rCliente.Read())
					comboBoxCitaCliente.Items.Add(rCliente["cliente"].ToString());
			else
				MessageBox.Show("Error al cargar clientes","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			rCliente.Close();

			OdbcDataReader rMedico= consulta.ExecR("select empleado from empleados where "+
				"numerocolegiado is not null order by empleado; ");
			comboBoxCitaMedico.Items.Clear();
			comboBoxVistaMedico.Items.Clear();
			if (consulta.gsConsulta>=0)
				while (rMedico.Read()){
					comboBoxCitaMedico.Items.Add(rMedico["empleado"].ToString());
					comboBoxVistaMedico.Items.Add(rMedico["empleado"].ToString());
				}
			else
				MessageBox.Show("Error al cargar médicos","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			rMedico.Close();

			// The new-appointment doctor starts unselected. Selecting index 0 in the view combo
			// fires its SelectedIndexChanged, which performs the first grid load; with no doctors
			// the grid stays empty.
			comboBoxCitaMedico.SelectedIndex=-1;
			if (comboBoxVistaMedico.Items.Count>0)
				comboBoxVistaMedico.SelectedIndex=0;

				}

		private void label7_Click_1(object sender, System.EventArgs e)
		{
		
		}

		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void comboBoxNuevaHora_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Builds the grid query from the viewing doctor's name and the calendar date. Insert,
		/// delete and date change reuse it as a refresh with a null event argument.
		/// </summary>
		private void comboBoxVistaMedico_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strConsulta="";
			strConsulta+="select idcita as \"Número de cita\", hora as \"Hora\", "+
				"duracionestimada as \"Duración estimada\", descripcion as \"Descripción\" ";
			strConsulta+="from citas where idempleado = "+
				"(select idempleado from empleados where empleado = '"+
				Escapar(comboBoxVistaMedico.Text)+"') ";
			// The date is written as year-month-day without zero padding, so 31 May 2006 becomes
			// '2006-5-31'.
			strConsulta+="and fecha = '"+monthCalendar.SelectionStart.Year.ToString()+"-"+
				monthCalendar.SelectionStart.Month.ToString()+"-"+
				monthCalendar.SelectionStart.Day.ToString()+"' ";
			// Completed appointments are left out of the view.
			strConsulta+="and not realizada ";
			strConsulta+="order by hora; ";

			dataGridVista.DataSource= consulta.ExecDS(strConsulta);
			// The grid binds to the member named "consulta" inside whatever ExecDS returns, so
			// that name must match the table it produces.
			dataGridVista.DataMember="consulta";

				}

		/// <summary>
		/// Releases the shared Consulta when the form closes.
		/// </summary>
		private void FormLibroCitas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			consulta.Cierre();
		}

		/// <summary>
		/// Also used after a successful insert to reset the entry fields; the duration goes back to
		/// its 30-minute minimum.
		/// </summary>
		private void buttonCancelar_Click(object sender, System.EventArgs e)
		{
			textBoxCitaHora.Clear();
			textBoxCitaDescripcion.Clear();
			comboBoxCitaCliente.SelectedIndex=-1;
			comboBoxCitaMedico.SelectedIndex=-1;
			numericUpDownNuevaDuracion.Value=30;
		}

		/// <summary>
		/// Client and doctor ids are looked up by name with lower() on both sides, so the match
		/// ignores case. The hour text is inserted as typed, quoted and escaped.
		/// </summary>
		private void buttonAceptar_Click(object sender, System.EventArgs e)
		{
			string strConsulta="";
			strConsulta+="insert into citas (idcliente, idempleado, fecha, hora, duracionestimada, descripcion) ";
			strConsulta+="values (";
			strConsulta+="(select idcliente from clientes where lower(cliente) = lower('"+
				Escapar(comboBoxCitaCliente.Text)+"')), ";
			strConsulta+="(select idempleado from empleados where lower(empleado) = lower('"+
				Escapar(comboBoxCitaMedico.Text)+"')), ";
			strConsulta+="'"+monthCalendar.SelectionStart.Year.ToString()+"-"+
				monthCalendar.SelectionStart.Month.ToString()+"-"+
				monthCalendar.SelectionStart.Day.ToString()+"', ";
			strConsulta+="'"+Escapar(textBoxCitaHora.Text)+"', ";
			// The control is read-only and steps by 30 between 30 and 450, so this is a multiple
			// of 30 such as 90.
			strConsulta+=numericUpDownNuevaDuracion.Value.ToString()+", ";
			strConsulta+="'"+Escapar(textBoxCitaDescripcion.Text)+"'";
			strConsulta+=")";

			// More than zero affected rows counts as success; on failure the fields are kept so
			// the user can correct them.
			if (consulta.ExecNQ(strConsulta)>0){
				MessageBox.Show("Cita agregada correctamente","Nueva cita",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				buttonCancelar_Click(this, null);
			}
			// The grid is refreshed whether or not the insert succeeded.
			comboBoxVistaMedico_SelectedIndexChanged(this,null);
				}

		private void monthCalendar_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			comboBoxVistaMedico_SelectedIndexChanged(this,null);
		}

		private void dataGridVista_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		
		}

		/// <summary>
		/// Deletes by the value in the first grid column of the current row, which the view query
		/// fills with idcita.
		/// </summary>
		private void buttonEliminar_Click(object sender, System.EventArgs e)
		{
			if (dataGridVista.CurrentRowIndex>=0){
				if (MessageBox.Show("¿Quieres borrar el registro?","Eliminar",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){

					string strConsulta="";
					// An empty cell becomes id 0, so the statement is still well formed.
					strConsulta="delete from citas where idcita = "+
						(dataGridVista[dataGridVista.CurrentRowIndex,0].
						ToString().Equals("")?"0":
						dataGridVista[dataGridVista.CurrentRowIndex,0].
						ToString());

					if ((consulta.ExecNQ(strConsulta))>0){
						MessageBox.Show("Cita eliminada correctamente","Eliminación de cita",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					comboBoxVistaMedico_SelectedIndexChanged(this,null);
						}
			}
				}

		/// <summary>
		/// Rewrites the long date and the short time plus " horas" on every tick.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{

			labelFecha.Text= DateTime.Today.Date.ToLongDateString();
			labelHora.Text= DateTime.Now.ToShortTimeString()+" horas";

		}

		private void textBoxCitaHora_TextChanged(object sender, System.EventArgs e)
		{
		
		}
		}

	}
