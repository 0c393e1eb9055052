/*
 * Runs one dental appointment in a single window, from choosing a doctor to closing the visit with
 * its billing. Load fills the doctor list and locks the consultation controls. Confirmar lists the
 * doctor's pending appointments and enables Realizar consulta, which fixes the appointment and
 * client ids, fills the products and unlocks the consultation area while locking selection.
 * Agregar and Eliminar add and remove detail lines and reload the products grid. Finalizar writes
 * history, the appointment, a service line and an invoice, then closes. The Consulta created in
 * Load is shared by all handlers, so no handler can run before Load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ClassLibraryClinica;

namespace WindowsApplicationClinica
{
	public class FormCitas : System.Windows.Forms.Form
	{
		#region Codigo

		#region Atributos

		private System.Windows.Forms.GroupBox groupBoxMedico;
		private System.Windows.Forms.ComboBox comboBoxMedico;
		private System.Windows.Forms.GroupBox groupBoxCita;
		private System.Windows.Forms.Button buttonRealizarConsulta;
		private System.Windows.Forms.DataGrid dataGridCita;
		private System.Windows.Forms.GroupBox groupBoxConsulta;
		private System.Windows.Forms.GroupBox groupBoxServicio;
		private System.Windows.Forms.TextBox textBoxServicioPrecio;
		private System.Windows.Forms.TextBox textBoxServicio;
		private System.Windows.Forms.Label labelServicioPrecio;
		private System.Windows.Forms.GroupBox groupBoxNuevoProducto;
		private System.Windows.Forms.Label labelProductoPrecio;
		private System.Windows.Forms.Label labelDecripcion;
		private System.Windows.Forms.ComboBox comboBoxProductos;
		private System.Windows.Forms.GroupBox groupBoxProductos;
		private System.Windows.Forms.DataGrid dataGridProductos;
		private System.Windows.Forms.PictureBox pictureBoxMedico;
		private System.Windows.Forms.GroupBox groupBoxTiempo;
		private System.Windows.Forms.Label labelHoraInicio;
		private System.Windows.Forms.Label labelTiempoDuracion;
		private System.Windows.Forms.Label labelInicio;
		private System.Windows.Forms.Label labelDuracion;
		private System.Windows.Forms.Button buttonEliminar;
		private System.Windows.Forms.Button buttonFinalizar;
		private System.Windows.Forms.GroupBox groupBoxAgregarHistorial;
		private System.Windows.Forms.TextBox textBoxAgregarHistorial;
		private System.Windows.Forms.Button buttonAgregar;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.Button buttonHistorial;
		private System.Windows.Forms.Label labelCliente;
		private System.Windows.Forms.Button buttonConfirmar;
        private System.Windows.Forms.Label labelCantidad;
        private System.Windows.Forms.NumericUpDown numericUpDownCantidad;
		/// <summary>
		/// Database helper shared by every handler; created in Load and closed by Cierre in
		/// Finalizar and in the Closed handler.
		/// </summary>
		private Consulta cns;
		/// <summary>
		/// Ids of the chosen appointment and client; Confirmar and Realizar consulta set them, and
		/// the consultation handlers read them.
		/// </summary>
		private int codigoCita, codigoCliente;
        private System.Windows.Forms.Button buttonPiezasDentales;

		#endregion 

		#region Constructor

		/// <summary>
		/// Only builds the controls; nothing touches the database until the Load event.
		/// </summary>
		public FormCitas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Codigo Generado por el Diseñador de Windows Forms

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose; the base form always
			// disposes its own controls.
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Initialize

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCitas));
            this.groupBoxMedico = new System.Windows.Forms.GroupBox();
            this.buttonConfirmar = new System.Windows.Forms.Button();
            this.comboBoxMedico = new System.Windows.Forms.ComboBox();
            this.groupBoxCita = new System.Windows.Forms.GroupBox();
            this.buttonRealizarConsulta = new System.Windows.Forms.Button();
            this.dataGridCita = new System.Windows.Forms.DataGrid();
            this.groupBoxConsulta = new System.Windows.Forms.GroupBox();
            this.groupBoxServicio = new System.Windows.Forms.GroupBox();
            this.textBoxServicioPrecio = new System.Windows.Forms.TextBox();
            this.textBoxServicio = new System.Windows.Forms.TextBox();
            this.labelServicioPrecio = new System.Windows.Forms.Label();
            this.groupBoxNuevoProducto = new System.Windows.Forms.GroupBox();
            this.numericUpDownCantidad = new System.Windows.Forms.NumericUpDown();
            this.labelCantidad = new System.Windows.Forms.Label();
            this.buttonAgregar = new System.Windows.Forms.Button();
            this.labelProductoPrecio = new System.Windows.Forms.Label();
            this.labelDecripcion = new System.Windows.Forms.Label();
            this.comboBoxProductos = new System.Windows.Forms.ComboBox();
            this.groupBoxProductos = new System.Windows.Forms.GroupBox();
            this.buttonEliminar = new System.Windows.Forms.Button();
            this.dataGridProductos = new System.Windows.Forms.DataGrid();
            this.pictureBoxMedico = new System.Windows.Forms.PictureBox();
            this.groupBoxTiempo = new System.Windows.Forms.GroupBox();
            this.labelCliente = new System.Windows.Forms.Label();
            this.labelHoraInicio = new System.Windows.Forms.Label();
            this.labelTiempoDuracion = new System.Windows.Forms.Label();
            this.labelInicio = new System.Windows.Forms.Label();
            this.labelDuracion = new System.Windows.Forms.Label();
            this.buttonFinalizar = new System.Windows.Forms.Button();
            this.groupBoxAgregarHistorial = new System.Windows.Forms.GroupBox();
            this.textBoxAgregarHistorial = new System.Windows.Forms.TextBox();
            this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
            this.buttonHistorial = new System.Windows.Forms.Button();
            this.buttonPiezasDentales = new System.Windows.Forms.Button();
            this.groupBoxMedico.SuspendLayout();
            this.groupBoxCita.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCita)).BeginInit();
            this.groupBoxConsulta.SuspendLayout();
            this.groupBoxServicio.SuspendLayout();
            this.groupBoxNuevoProducto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCantidad)).BeginInit();
            this.groupBoxProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridProductos)).BeginInit();
            this.groupBoxTiempo.SuspendLayout();
            this.groupBoxAgregarHistorial.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMedico
            // 
            this.groupBoxMedico.Controls.Add(this.buttonConfirmar);
            this.groupBoxMedico.Controls.Add(this.comboBoxMedico);
            this.groupBoxMedico.Location = new System.Drawing.Point(8, 8);
            this.groupBoxMedico.Name = "groupBoxMedico";
            this.groupBoxMedico.Size = new System.Drawing.Size(392, 48);
            this.groupBoxMedico.TabIndex = 0;
            this.groupBoxMedico.TabStop = false;
            this.groupBoxMedico.Text = "Médico";
            // 
            // buttonConfirmar
            // 
            this.buttonConfirmar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConfirmar.ForeColor = System.Drawing.Color.Navy;
            this.buttonConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonConfirmar.Location = new System.Drawing.Point(312, 13);
            this.buttonConfirmar.Name = "buttonConfirmar";
            this.buttonConfirmar.Size = new System.Drawing.Size(72, 24);
            this.buttonConfirmar.TabIndex = 4;
            this.buttonConfirmar.Text = "Confirmar";
            this.buttonConfirmar.Click += new System.EventHandler(this.buttonConfirmar_Click);
            // 
            // comboBoxMedico
            // 
            this.comboBoxMedico.Location = new System.Drawing.Point(8, 16);
            this.comboBoxMedico.Name = "comboBoxMedico";
            this.comboBoxMedico.Size = new System.Drawing.Size(296, 21);
            this.comboBoxMedico.TabIndex = 0;
            // 
            // groupBoxCita
            // 
            this.groupBoxCita.Controls.Add(this.buttonRealizarConsulta);
            this.groupBoxCita.Controls.Add(this.dataGridCita);
            this.groupBoxCita.Location = new System.Drawing.Point(8, 56);
            this.groupBoxCita.Name = "groupBoxCita";
            this.groupBoxCita.Size = new System.Drawing.Size(480, 152);
            this.groupBoxCita.TabIndex = 1;
            this.groupBoxCita.TabStop = false;
            this.groupBoxCita.Text = "Cita";
            // 
            // buttonRealizarConsulta
            // 
            this.buttonRealizarConsulta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRealizarConsulta.ForeColor = System.Drawing.Color.Navy;
            this.buttonRealizarConsulta.Image = ((System.Drawing.Image)(resources.GetObject("buttonRealizarConsulta.Image")));
            this.buttonRealizarConsulta.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonRealizarConsulta.Location = new System.Drawing.Point(408, 56);
            this.buttonRealizarConsulta.Name = "buttonRealizarConsulta";
            this.buttonRealizarConsulta.Size = new System.Drawing.Size(64, 88);
            this.buttonRealizarConsulta.TabIndex = 1;
            this.buttonRealizarConsulta.Text = "Realizar consulta";
            this.buttonRealizarConsulta.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRealizarConsulta.Click += new System.EventHandler(this.buttonRealizarConsulta_Click);
            // 
            // dataGridCita
            // 
            this.dataGridCita.DataMember = "";
            this.dataGridCita.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridCita.Location = new System.Drawing.Point(8, 16);
            this.dataGridCita.Name = "dataGridCita";
            this.dataGridCita.PreferredColumnWidth = 100;
            this.dataGridCita.ReadOnly = true;
            this.dataGridCita.Size = new System.Drawing.Size(392, 128);
            this.dataGridCita.TabIndex = 0;
            // 
            // groupBoxConsulta
            // 
            this.groupBoxConsulta.Controls.Add(this.groupBoxServicio);
            this.groupBoxConsulta.Controls.Add(this.groupBoxNuevoProducto);
            this.groupBoxConsulta.Controls.Add(this.groupBoxProductos);
            this.groupBoxConsulta.Location = new System.Drawing.Point(8, 208);
            this.groupBoxConsulta.Name = "groupBoxConsulta";
            this.groupBoxConsulta.Size = new System.Drawing.Size(856, 256);
            this.groupBoxConsulta.TabIndex = 2;
            this.groupBoxConsulta.TabStop = false;
            this.groupBoxConsulta.Text = "Consulta";
            // 
            // groupBoxServicio
            // 
            this.groupBoxServicio.Controls.Add(this.textBoxServicioPrecio);
            this.groupBoxServicio.Controls.Add(this.textBoxServicio);
            this.groupBoxServicio.Controls.Add(this.labelServicioPrecio);
            this.groupBoxServicio.Location = new System.Drawing.Point(8, 144);
            this.groupBoxServicio.Name = "groupBoxServicio";
            this.groupBoxServicio.Size = new System.Drawing.Size(368, 104);
            this.groupBoxServicio.TabIndex = 1;
            this.groupBoxServicio.TabStop = false;
            this.groupBoxServicio.Text = "Servicio realizado";
            // 
            // textBoxServicioPrecio
            // 
            this.textBoxServicioPrecio.Location = new System.Drawing.Point(256, 72);
            this.textBoxServicioPrecio.Name = "textBoxServicioPrecio";
            this.textBoxServicioPrecio.TabIndex = 2;
            this.textBoxServicioPrecio.Text = "";
            this.textBoxServicioPrecio.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxServicioPrecio_Validating);
            this.textBoxServicioPrecio.Leave += new System.EventHandler(this.textBoxServicioPrecio_Leave);
            // 
            // textBoxServicio
            // 
            this.textBoxServicio.Location = new System.Drawing.Point(8, 16);
            this.textBoxServicio.Multiline = true;
            this.textBoxServicio.Name = "textBoxServicio";
            this.textBoxServicio.Size = new System.Drawing.Size(352, 48);
            this.textBoxServicio.TabIndex = 0;
            this.textBoxServicio.Text = "";
            // 
            // labelServicioPrecio
            // 
            this.labelServicioPrecio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelServicioPrecio.Location = new System.Drawing.Point(208, 77);
            this.labelServicioPrecio.Name = "labelServicioPrecio";
            this.labelServicioPrecio.Size = new System.Drawing.Size(40, 16);
            this.labelServicioPrecio.TabIndex = 1;
            this.labelServicioPrecio.Text = "Precio";
            // 
            // groupBoxNuevoProducto
            // 
            this.groupBoxNuevoProducto.Controls.Add(this.numericUpDownCantidad);
            this.groupBoxNuevoProducto.Controls.Add(this.labelCantidad);
            this.groupBoxNuevoProducto.Controls.Add(this.buttonAgregar);
            this.groupBoxNuevoProducto.Controls.Add(this.labelProductoPrecio);
            this.groupBoxNuevoProducto.Controls.Add(this.labelDecripcion);
            this.groupBoxNuevoProducto.Controls.Add(this.comboBoxProductos);
            this.groupBoxNuevoProducto.Location = new System.Drawing.Point(8, 16);
            this.groupBoxNuevoProducto.Name = "groupBoxNuevoProducto";
            this.groupBoxNuevoProducto.Size = new System.Drawing.Size(368, 120);
            this.groupBoxNuevoProducto.TabIndex = 0;
            this.groupBoxNuevoProducto.TabStop = false;
            this.groupBoxNuevoProducto.Text = "Nuevo producto";
            // 
            // numericUpDownCantidad
            // 
            this.numericUpDownCantidad.Location = new System.Drawing.Point(64, 88);
            this.numericUpDownCantidad.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCantidad.Name = "numericUpDownCantidad";
            this.numericUpDownCantidad.ReadOnly = true;
            this.numericUpDownCantidad.Size = new System.Drawing.Size(64, 21);
            this.numericUpDownCantidad.TabIndex = 6;
            this.numericUpDownCantidad.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelCantidad
            // 
            this.labelCantidad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCantidad.Location = new System.Drawing.Point(8, 93);
            this.labelCantidad.Name = "labelCantidad";
            this.labelCantidad.Size = new System.Drawing.Size(56, 16);
            this.labelCantidad.TabIndex = 4;
            this.labelCantidad.Text = "Cantidad";
            // 
            // buttonAgregar
            // 
            this.buttonAgregar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAgregar.ForeColor = System.Drawing.Color.Navy;
            this.buttonAgregar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAgregar.Image")));
            this.buttonAgregar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAgregar.Location = new System.Drawing.Point(264, 72);
            this.buttonAgregar.Name = "buttonAgregar";
            this.buttonAgregar.Size = new System.Drawing.Size(96, 40);
            this.buttonAgregar.TabIndex = 3;
            this.buttonAgregar.Text = "Agregar";
            this.buttonAgregar.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonAgregar.Click += new System.EventHandler(this.buttonAgregar_Click);
            // 
            // labelProductoPrecio
            // 
            this.labelProductoPrecio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProductoPrecio.ForeColor = System.Drawing.Color.Navy;
            this.labelProductoPrecio.Location = new System.Drawing.Point(144, 93);
            this.labelProductoPrecio.Name = "labelProductoPrecio";
            this.labelProductoPrecio.Size = new System.Drawing.Size(96, 16);
            this.labelProductoPrecio.TabIndex = 2;
            this.labelProductoPrecio.Text = "Precio";
            // 
            // labelDecripcion
            // 
            this.labelDecripcion.ForeColor = System.Drawing.Color.Navy;
            this.labelDecripcion.Location = new System.Drawing.Point(8, 48);
            this.labelDecripcion.Name = "labelDecripcion";
            this.labelDecripcion.Size = new System.Drawing.Size(248, 40);
            this.labelDecripcion.TabIndex = 1;
            this.labelDecripcion.Text = "Descripción";
            // 
            // comboBoxProductos
            // 
            this.comboBoxProductos.Location = new System.Drawing.Point(8, 16);
            this.comboBoxProductos.Name = "comboBoxProductos";
            this.comboBoxProductos.Size = new System.Drawing.Size(352, 21);
            this.comboBoxProductos.TabIndex = 0;
            this.comboBoxProductos.SelectedIndexChanged += new System.EventHandler(this.comboBoxProductos_SelectedIndexChanged);
            // 
            // groupBoxProductos
            // 
            this.groupBoxProductos.Controls.Add(this.buttonEliminar);
            this.groupBoxProductos.Controls.Add(this.dataGridProductos);
            this.groupBoxProductos.Location = new System.Drawing.Point(384, 8);
            this.groupBoxProductos.Name = "groupBoxProductos";
            this.groupBoxProductos.Size = new System.Drawing.Size(464, 240);
            this.groupBoxProductos.TabIndex = 2;
            this.groupBoxProductos.TabStop = false;
            this.groupBoxProductos.Text = "Productos y servicios";
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEliminar.ForeColor = System.Drawing.Color.Navy;
            this.buttonEliminar.Image = ((System.Drawing.Image)(resources.GetObject("buttonEliminar.Image")));
            this.buttonEliminar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEliminar.Location = new System.Drawing.Point(360, 192);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new System.Drawing.Size(96, 40);
            this.buttonEliminar.TabIndex = 1;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonEliminar.Click += new System.EventHandler(this.buttonEliminar_Click);
            // 
            // dataGridProductos
            // 
            this.dataGridProductos.DataMember = "";
            this.dataGridProductos.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridProductos.Location = new System.Drawing.Point(8, 16);
            this.dataGridProductos.Name = "dataGridProductos";
            this.dataGridProductos.PreferredColumnWidth = 120;
            this.dataGridProductos.ReadOnly = true;
            this.dataGridProductos.Size = new System.Drawing.Size(448, 168);
            this.dataGridProductos.TabIndex = 0;
            // 
            // pictureBoxMedico
            // 
            this.pictureBoxMedico.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMedico.Image")));
            this.pictureBoxMedico.Location = new System.Drawing.Point(424, 8);
            this.pictureBoxMedico.Name = "pictureBoxMedico";
            this.pictureBoxMedico.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxMedico.TabIndex = 3;
            this.pictureBoxMedico.TabStop = false;
            // 
            // groupBoxTiempo
            // 
            this.groupBoxTiempo.Controls.Add(this.labelCliente);
            this.groupBoxTiempo.Controls.Add(this.labelHoraInicio);
            this.groupBoxTiempo.Controls.Add(this.labelTiempoDuracion);
            this.groupBoxTiempo.Controls.Add(this.labelInicio);
            this.groupBoxTiempo.Controls.Add(this.labelDuracion);
            this.groupBoxTiempo.Location = new System.Drawing.Point(496, 8);
            this.groupBoxTiempo.Name = "groupBoxTiempo";
            this.groupBoxTiempo.Size = new System.Drawing.Size(296, 96);
            this.groupBoxTiempo.TabIndex = 3;
            this.groupBoxTiempo.TabStop = false;
            // 
            // labelCliente
            // 
            this.labelCliente.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCliente.ForeColor = System.Drawing.Color.Navy;
            this.labelCliente.Location = new System.Drawing.Point(8, 72);
            this.labelCliente.Name = "labelCliente";
            this.labelCliente.Size = new System.Drawing.Size(280, 16);
            this.labelCliente.TabIndex = 4;
            this.labelCliente.Text = "Cliente";
            this.labelCliente.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelHoraInicio
            // 
            this.labelHoraInicio.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHoraInicio.ForeColor = System.Drawing.Color.Navy;
            this.labelHoraInicio.Location = new System.Drawing.Point(184, 32);
            this.labelHoraInicio.Name = "labelHoraInicio";
            this.labelHoraInicio.Size = new System.Drawing.Size(96, 24);
            this.labelHoraInicio.TabIndex = 3;
            this.labelHoraInicio.Text = "99:99";
            this.labelHoraInicio.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelTiempoDuracion
            // 
            this.labelTiempoDuracion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTiempoDuracion.ForeColor = System.Drawing.Color.Navy;
            this.labelTiempoDuracion.Location = new System.Drawing.Point(16, 32);
            this.labelTiempoDuracion.Name = "labelTiempoDuracion";
            this.labelTiempoDuracion.Size = new System.Drawing.Size(120, 24);
            this.labelTiempoDuracion.TabIndex = 1;
            this.labelTiempoDuracion.Text = "240 minutos";
            this.labelTiempoDuracion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelInicio
            // 
            this.labelInicio.Location = new System.Drawing.Point(184, 16);
            this.labelInicio.Name = "labelInicio";
            this.labelInicio.Size = new System.Drawing.Size(96, 16);
            this.labelInicio.TabIndex = 2;
            this.labelInicio.Text = "Hora de inicio";
            this.labelInicio.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDuracion
            // 
            this.labelDuracion.Location = new System.Drawing.Point(16, 16);
            this.labelDuracion.Name = "labelDuracion";
            this.labelDuracion.Size = new System.Drawing.Size(120, 16);
            this.labelDuracion.TabIndex = 0;
            this.labelDuracion.Text = "Duración estimada";
            this.labelDuracion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonFinalizar
            // 
            this.buttonFinalizar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFinalizar.ForeColor = System.Drawing.Color.Navy;
            this.buttonFinalizar.Image = ((System.Drawing.Image)(resources.GetObject("buttonFinalizar.Image")));
            this.buttonFinalizar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFinalizar.Location = new System.Drawing.Point(704, 480);
            this.buttonFinalizar.Name = "buttonFinalizar";
            this.buttonFinalizar.Size = new System.Drawing.Size(152, 40);
            this.buttonFinalizar.TabIndex = 6;
            this.buttonFinalizar.Text = "Finalizar consulta";
            this.buttonFinalizar.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonFinalizar.Click += new System.EventHandler(this.buttonFinalizar_Click);
            // 
            // groupBoxAgregarHistorial
            // 
            this.groupBoxAgregarHistorial.Controls.Add(this.textBoxAgregarHistorial);
            this.groupBoxAgregarHistorial.Location = new System.Drawing.Point(496, 104);
            this.groupBoxAgregarHistorial.Name = "groupBoxAgregarHistorial";
            this.groupBoxAgregarHistorial.Size = new System.Drawing.Size(296, 104);
            this.groupBoxAgregarHistorial.TabIndex = 5;
            this.groupBoxAgregarHistorial.TabStop = false;
            this.groupBoxAgregarHistorial.Text = "Agregar al historial";
            // 
            // textBoxAgregarHistorial
            // 
            this.textBoxAgregarHistorial.Location = new System.Drawing.Point(8, 16);
            this.textBoxAgregarHistorial.Multiline = true;
            this.textBoxAgregarHistorial.Name = "textBoxAgregarHistorial";
            this.textBoxAgregarHistorial.Size = new System.Drawing.Size(280, 80);
            this.textBoxAgregarHistorial.TabIndex = 0;
            this.textBoxAgregarHistorial.Text = "";
            // 
            // pictureBoxBotonera
            // 
            this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
            this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 472);
            this.pictureBoxBotonera.Name = "pictureBoxBotonera";
            this.pictureBoxBotonera.Size = new System.Drawing.Size(856, 56);
            this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBotonera.TabIndex = 39;
            this.pictureBoxBotonera.TabStop = false;
            // 
            // buttonHistorial
            // 
            this.buttonHistorial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHistorial.ForeColor = System.Drawing.Color.Navy;
            this.buttonHistorial.Image = ((System.Drawing.Image)(resources.GetObject("buttonHistorial.Image")));
            this.buttonHistorial.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonHistorial.Location = new System.Drawing.Point(800, 120);
            this.buttonHistorial.Name = "buttonHistorial";
            this.buttonHistorial.Size = new System.Drawing.Size(64, 88);
            this.buttonHistorial.TabIndex = 4;
            this.buttonHistorial.Text = "Ver historial";
            this.buttonHistorial.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHistorial.Click += new System.EventHandler(this.buttonHistorial_Click);
            // 
            // buttonPiezasDentales
            // 
            this.buttonPiezasDentales.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPiezasDentales.ForeColor = System.Drawing.Color.Navy;
            this.buttonPiezasDentales.Image = ((System.Drawing.Image)(resources.GetObject("buttonPiezasDentales.Image")));
            this.buttonPiezasDentales.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPiezasDentales.Location = new System.Drawing.Point(800, 8);
            this.buttonPiezasDentales.Name = "buttonPiezasDentales";
            this.buttonPiezasDentales.Size = new System.Drawing.Size(64, 88);
            this.buttonPiezasDentales.TabIndex = 40;
            this.buttonPiezasDentales.Text = "Piezas dentales";
            this.buttonPiezasDentales.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonPiezasDentales.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormCitas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(874, 536);
            this.Controls.Add(this.buttonPiezasDentales);
            this.Controls.Add(this.buttonHistorial);
            this.Controls.Add(this.buttonFinalizar);
            this.Controls.Add(this.pictureBoxBotonera);
            this.Controls.Add(this.groupBoxAgregarHistorial);
            this.Controls.Add(this.groupBoxTiempo);
            this.Controls.Add(this.pictureBoxMedico);
            this.Controls.Add(this.groupBoxConsulta);
            this.Controls.Add(this.groupBoxCita);
            this.Controls.Add(this.groupBoxMedico);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCitas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cita";
            this.Load += new System.EventHandler(this.FormCitas_Load);
            this.Closed += new System.EventHandler(this.FormCitas_Closed);
            this.groupBoxMedico.ResumeLayout(false);
            this.groupBoxCita.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCita)).EndInit();
            this.groupBoxConsulta.ResumeLayout(false);
            this.groupBoxServicio.ResumeLayout(false);
            this.groupBoxNuevoProducto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCantidad)).EndInit();
            this.groupBoxProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridProductos)).EndInit();
            this.groupBoxTiempo.ResumeLayout(false);
            this.groupBoxAgregarHistorial.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion 

		#region Eventos

		/*
		 * Evento Load del formulario, rellena la combobox de selección de médico, 
		 * y desactiva todos los botones que no se pueden usar antes de realizar la consulta
		 */
		private void FormCitas_Load(object sender, System.EventArgs e)
		{			
			// Cleared first so the list holds only the rows of this query.
			comboBoxMedico.Items.Clear();
			
			// Only employees with a collegiate number count as doctors.
			string sql = "SELECT empleado FROM empleados WHERE numerocolegiado IS NOT NULL ";

			// This is the single Consulta instance; every later handler uses it.
			cns = new Consulta();
			OdbcDataReader or = cns.ExecR(sql);

			// A negative gsConsulta is taken as a failed query, here and in every handler below.
			if(cns.gsConsulta >= 0)
			{
				while(or.Read())
				{
					comboBoxMedico.Items.Add(or["empleado"].ToString());
				}

				comboBoxMedico.SelectedIndex = 0;
			}
			else
			{
				MessageBox.Show("Error al cargar los medicos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The reader is closed on both branches.
			or.Close();

			// These stay disabled until Realizar consulta enables them, which is the only path
			// into the consultation area.
			groupBoxConsulta.Enabled = false;
			groupBoxAgregarHistorial.Enabled = false;
			groupBoxTiempo.Enabled = false;
			buttonAgregar.Enabled = false;
			buttonFinalizar.Enabled = false;
			buttonHistorial.Enabled = false;
			buttonRealizarConsulta.Enabled = false;
            buttonPiezasDentales.Enabled = false;
			// Clears the designer's placeholder texts.
			labelDecripcion.Text = "";
			labelProductoPrecio.Text = "";
		}

		/*
		 * Evento click del boton para ver el historial, 
		 * abre el formulario de historial
		 */
		private void buttonHistorial_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal and gets the client id set by Realizar consulta.
			FormHistorial fh = new FormHistorial();
			fh.gsCodigoCliente = codigoCliente;
			fh.ShowDialog();
		}

		/*
		 * Duplica las comillas simples de un valor
		 * para poder incluirlo en una sentencia SQL
		 */
		private static string EscaparSql(string valor)
		{
			// Doubles every single quote so the value fits inside a quoted SQL literal, e.g. it's
			// becomes it''s; null becomes an empty string.
			return valor == null ? "" : valor.Replace("'", "''");
		}

		/*
		 * Evento click del botn de confirmar,
		 * rellena el DataGrid de selección de fila
		 * de cita, con las citas del médico de la
		 * combobox de seleción, con estado no realizado
		 */
		private void buttonConfirmar_Click(object sender, System.EventArgs e)
		{			
			// Enabled again below only when the new list has an appointment.
			buttonRealizarConsulta.Enabled = false;
			// The aliases become the grid headers, and the column order Hora, Cliente, Descripcion
			// is the 0, 1, 2 that the lookups below index.
			string sql;
			sql  = "SELECT hora as \"Hora\", ";
			sql += "cliente as \"Cliente\", ";
			sql += "descripcion as \"Descripcion\" ";
			sql += "FROM citas INNER JOIN empleados USING (idempleado) ";
			sql += "INNER JOIN clientes USING (idcliente) ";
			sql += "WHERE empleado = '" + EscaparSql(comboBoxMedico.Text.ToString()) + "' ";
			// Only appointments not yet carried out are listed, so Finalizar's update removes an
			// appointment from this list.
			sql += "AND realizada = false";

			DataSet ds = cns.ExecDS(sql);
			
			if(cns.gsConsulta >= 0)
			{
				// Binding needs both the DataSet and the name of its table, "consulta", which is
				// the name ExecDS results are bound with throughout this form.
				dataGridCita.DataSource = ds;
				dataGridCita.DataMember = "consulta";
				
				// The grid's list is empty when the doctor has no pending appointments (Mono's
				// CurrentRowIndex is then 0, not -1), so this branch is what reports an empty list.
				if(dataGridCita.CurrentRowIndex >= 0 && BindingContext[dataGridCita.DataSource, dataGridCita.DataMember].Count > 0)
				{					
					// The grid holds no id, so the appointment is found by matching the three
					// shown columns plus the doctor name.
					sql  = "SELECT idcita ";
					sql += "FROM citas INNER JOIN empleados USING (idempleado) ";
					sql += "INNER JOIN clientes USING (idcliente) ";
					sql += "WHERE hora = '" + EscaparSql(dataGridCita[dataGridCita.CurrentRowIndex, 0].ToString()) + "' ";
					sql += "AND cliente = '" + EscaparSql(dataGridCita[dataGridCita.CurrentRowIndex, 1].ToString()) + "' ";
					sql += "AND realizada = 'f' ";
					sql += "AND descripcion = '" + EscaparSql(dataGridCita[dataGridCita.CurrentRowIndex, 2].ToString()) + "' ";
					sql += "AND empleado = '" + EscaparSql(comboBoxMedico.Text.ToString()) + "'";				
				
					OdbcDataReader or = cns.ExecR(sql);

					if(cns.gsConsulta >= 0)
					{
						if(or.Read())
						{
							// If no row matches, codigoCita keeps its previous value.
							codigoCita = int.Parse(or["idcita"].ToString());
						}
						
						buttonRealizarConsulta.Enabled = true;
					}
					else
					{
						MessageBox.Show("Error al cargar la cita", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					or.Close();
				}					
				else
				{
					MessageBox.Show("Error al cargar la cita", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Error al cargar las citas", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/*
		 * Evento click del Boton de RealizarConsulta, realiza todas las
		 * operaciones para realizar la consulta con el cliente en concreto,
		 * y con la duración de la cita estimada, mostrándola en un label
		 */
		private void buttonRealizarConsulta_Click(object sender, System.EventArgs e)
		{
			// The appointment id is looked up again for the row selected now, as Confirmar only
			// looked it up for the first row.
			OdbcDataReader rc = cns.ExecR("SELECT idcita FROM citas INNER JOIN empleados USING (idempleado) INNER JOIN clientes USING (idcliente) " +
				"WHERE hora = CAST(? AS time) AND cliente = ? AND realizada = false AND descripcion = ? AND empleado = ?",
				dataGridCita[dataGridCita.CurrentRowIndex, 0].ToString(), dataGridCita[dataGridCita.CurrentRowIndex, 1].ToString(),
				dataGridCita[dataGridCita.CurrentRowIndex, 2].ToString(), comboBoxMedico.Text);
			// The four trailing arguments fill the ? markers in order; the hour goes through CAST
			// because the grid gives it back as text.
			if(rc.Read()) codigoCita = int.Parse(rc["idcita"].ToString());
			rc.Close();

			Citas ct = new Citas();
			// The appointment row is loaded by id; its client id and estimated duration are read
			// from it.
			ct.cargarDB(codigoCita);

			Cliente cl = new Cliente();
			// The client is the appointment's own, loaded by id, not by the name in column 1: two
			// clients may share a name.
			cl.CargarIdDB(ct.gsIdCliente);

			// Stored for the history and dental-chart dialogs and for Finalizar.
			codigoCliente = cl.gsIdCliente;

			labelCliente.Text = cl.gsNombre;
			// The number and the word are joined with no space, e.g. 30 shows as 30minutos.
			labelTiempoDuracion.Text = ct.gsDuracionEstimada.ToString() + "minutos";
			// The start time shown is the moment the consultation begins, not the appointment's
			// scheduled hour.
			labelHoraInicio.Text = DateTime.Now.ToShortTimeString();
			
			// Needs the shared Consulta from Load.
			cargarProductos();
			
			groupBoxConsulta.Enabled = true;
			groupBoxAgregarHistorial.Enabled = true;
			groupBoxTiempo.Enabled = true;
			buttonAgregar.Enabled = true;
			buttonFinalizar.Enabled = true;
			buttonHistorial.Enabled = true;
			// Locking doctor and appointment selection keeps codigoCita and codigoCliente fixed
			// for the rest of the consultation.
			groupBoxMedico.Enabled = false;
			groupBoxCita.Enabled = false;
			dataGridCita.Enabled = false;
			numericUpDownCantidad.Enabled = true;

            buttonPiezasDentales.Enabled = true;
		}

		/*
		 * Evento SelectedIndexChanged de la combobox de selección
		 * de productos, al seleccionar otro producto pone los valores
		 * de descripción y precio de el seleccionado
		 */
		private void comboBoxProductos_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The product is looked up by the name shown in the combo. This also runs when code
			// sets SelectedIndex to a new value.
			Producto pd = new Producto();
			pd.CargarNombreDB(comboBoxProductos.Text.ToString());

			labelDecripcion.Text = pd.gsDescripcion;
			// The price is printed with the current culture, then the euro sign appended.
			labelProductoPrecio.Text = pd.gsPrecio.ToString() + "€";
		}

		/*
		 * Rellena la combobox de productos con los que
		 * tienen existencias, y muestra la descripción
		 * y el precio del primero
		 */
		public void cargarProductos()
		{
			comboBoxProductos.Items.Clear();

			// Only products with stock above zero are offered.
			string sql ="SELECT producto FROM productos WHERE cantidad > 0 ";

			OdbcDataReader or = cns.ExecR(sql);

			if(cns.gsConsulta >= 0)
			{
				while(or.Read())
				{
					comboBoxProductos.Items.Add(or["producto"].ToString());
				}
			
				// Selects the first product and shows its description and price.
				comboBoxProductos.SelectedIndex = 0;

				Producto pd = new Producto();
				pd.CargarNombreDB(comboBoxProductos.Text.ToString());

				labelDecripcion.Text = pd.gsDescripcion;
				labelProductoPrecio.Text = pd.gsPrecio.ToString() + "€";
			}
			else
			{
				MessageBox.Show("Error al cargar los productos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
						
			or.Close();
		}

		/*
		 * Evento click del boton Agregar, agrega un producto a la cita por
		 * su código, y rellena el DataGrid con el código de la cita
		 */
		private void buttonAgregar_Click(object sender, System.EventArgs e)
		{
			// The text is empty when the combo has no items, for example when no product has
			// stock.
			if(comboBoxProductos.Text.Equals(""))
			{
				MessageBox.Show("No hay productos a seleccionar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			DetalleCita dc = new DetalleCita();
			Producto pd = new Producto();

			// Id and price come from the product found by its shown name.
			pd.CargarNombreDB(comboBoxProductos.Text.ToString());

			dc.gsIdCita = codigoCita;
			dc.gsIdProducto = pd.gsIdProducto;
			// The control's minimum is 1 and it is read-only, so the arrows give whole numbers of
			// at least 1.
			dc.gsCantidad = int.Parse(numericUpDownCantidad.Value.ToString());
			// The product's current price is copied into the detail line.
			dc.gsPrecio = pd.gsPrecio;
	
			// A negative result is a failed insert; the grid is reloaded either way.
			if(dc.AgregarDB() < 0)
			{
				MessageBox.Show("Error al cargar los detalles de cita", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			string sql;
			// The Detalle id is column 0, which Eliminar parses to know which line to delete.
			sql  = "SELECT iddetallecita as \"Detalle\", ";
			sql += "producto as \"Producto\", ";
			sql += "d.cantidad as \"Cantidad\", ";
			sql += "p.precio as \"Precio\" ";
			sql += "FROM detallescita d INNER JOIN productos p USING (idproducto) ";
			sql += "WHERE idcita = '" + codigoCita.ToString() + "' ";
			sql += "ORDER BY iddetallecita";

			DataSet ds = cns.ExecDS(sql);
			
			if(cns.gsConsulta >= 0)
			{
				dataGridProductos.DataSource = ds;
				dataGridProductos.DataMember = "consulta";
			}
			else
			{
				MessageBox.Show("Error al cargar los detalles de cita", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			// Resets the entry area; the labels are cleared last, so they end blank even if the
			// index change refilled them.
			numericUpDownCantidad.Value = 1;
			comboBoxProductos.SelectedIndex = 0;
			labelDecripcion.Text = "";
			labelProductoPrecio.Text = "";
		}

		/*
		 * Evento click del botonel cual finaliza la consulta, comprueba que hay datos en los
		 * cuadros de texto necesarios, y actualiza el historial del cliente, la suma de los
		 * precios de las piezas usadas + el agregado en el cuadro de texto, y los inserta, creando una factura,
		 * actualiza la cita, para indicar que está realizada, y cierra el formulario
		 */
		private void buttonFinalizar_Click(object sender, System.EventArgs e)
		{
			float precioServicio;

			if(textBoxServicio.Text == "")
			{
				MessageBox.Show("Por favor, introduzca el servicio realizado", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if(!float.TryParse(textBoxServicioPrecio.Text, out precioServicio) || precioServicio<=0)
			{
				MessageBox.Show("Por favor, introduzca el precio del servicio", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				Historial hs = new Historial();
				hs.CargarClienteDB(codigoCliente);

				// Appends a blank line, the doctor name with today's short date, then the typed
				// notes to the client's existing history.
				hs.gsHistoriaDental = hs.gsHistoriaDental + "\n\n" +
				comboBoxMedico.Text + " " + DateTime.Now.ToShortDateString() + "\n" + 
				textBoxAgregarHistorial.Text;

				// Each failure only shows a message; the remaining steps still run.
				if(hs.ModificarDB() == false)
				{
					MessageBox.Show("Error al actualizar el historial", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
				}

				Citas ct = new Citas();
				ct.cargarDB(codigoCita);

				// The performed service is appended to the appointment description, and the
				// realizada flag removes it from Confirmar's pending list.
				ct.gsDescripcion = ct.gsDescripcion + " " + textBoxServicio.Text;
				ct.gsRealizada = true;

				if(ct.ModificarDB() == false)
				{
					MessageBox.Show("Error al actualizar la cita", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				DetalleCita dc = new DetalleCita();
				dc.gsIdCita = codigoCita;
				dc.gsIdProducto = 1; //1 es el producto de consulta
				dc.gsCantidad = 1;
				// Parses the same text the check above accepted.
				dc.gsPrecio = float.Parse(textBoxServicioPrecio.Text);

				if(dc.AgregarDB() < 0)
				{
					MessageBox.Show("Error al cargar el servicio", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// The invoice is tied to the appointment, with no discount, not yet issued and not
				// paid.
				FacturaCliente fc = new FacturaCliente();
				fc.gsIdCita = codigoCita;
				fc.gsDescuento = 0;
				fc.gsEmitida = false;
				fc.gsPagada = false;

				// Here zero or below counts as failure, while detail inserts fail only below zero.
				if (fc.AgregarDB()<=0)
				{
					MessageBox.Show("Error al crear factura", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				// Closing raises Closed, whose handler also calls Cierre.
				Close();
			}
			
			// Runs whether or not the checks above passed.
			cns.Cierre();
		}

		/*
		 * Evento closed, cierra la conexión de la DB
		 */
		private void FormCitas_Closed(object sender, System.EventArgs e)
		{
			// Closes the shared connection whenever the window closes.
			cns.Cierre();
		}

		/*
		 * Evento click del botón eliminar, elimina de la DB el producto
		 * seleccionado, y refeca el DataGrid con los productos actualizados
		 */
		private void buttonEliminar_Click(object sender, System.EventArgs e)
		{
			// Both checks are needed: the row index alone does not show an empty list.
			if(dataGridProductos.CurrentRowIndex >= 0 && BindingContext[dataGridProductos.DataSource, dataGridProductos.DataMember].Count > 0)
			{
				if(MessageBox.Show("¿Quieres borrar el registro?", "Eliminar",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					DetalleCita dc = new DetalleCita();
					// Column 0 of the products grid is the detail id.
					int codigoDetalle = int.Parse(dataGridProductos[dataGridProductos.CurrentRowIndex, 0].ToString());

					// The grid is reloaded even if the delete failed.
					if(dc.EliminarDB(codigoDetalle) == false)
					{
						MessageBox.Show("Error al eliminar el producto");
					}

					string sql;
					sql  = "SELECT iddetallecita as \"Detalle\", ";
					sql += "producto as \"Producto\", ";
					sql += "d.cantidad as \"Cantidad\", ";
					sql += "p.precio as \"Precio\" ";
					sql += "FROM detallescita d INNER JOIN productos p USING (idproducto) ";
					sql += "WHERE idcita = '" + codigoCita.ToString() + "' ";
					sql += "ORDER BY iddetallecita";

					DataSet ds = cns.ExecDS(sql);

					if(cns.gsConsulta >= 0)
					{
						dataGridProductos.DataSource = ds;
						dataGridProductos.DataMember = "consulta";
					}
					else
					{
						MessageBox.Show("Error al cargar los detalles de cita", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("Error al elminar el producto, producto inexistente", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/*
		 * Evento del cuadro de texto comprueba que no hay un punto decincal como valor
		 * si lo hay, lo cambia por una coma
		 */
		private void textBoxServicioPrecio_Leave(object sender, System.EventArgs e)
		{
			// Leave runs before Validating, so the regex check and later parsing see the comma
			// form, e.g. 12.50 becomes 12,50.
			this.textBoxServicioPrecio.Text = this.textBoxServicioPrecio.Text.Replace(".", ",");
		}

		/*
		 * Evento de validación del cuadro de texto, comprueba con la expresión regular de números
		 * decimales, que el valor es correcto y devuelve un cartel de error si no lo es
		 */
		private void textBoxServicioPrecio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When the value fails the check, the box is cleared, a message is shown and focus is
			// put back on it.
			ExpresionesRegulares er = new ExpresionesRegulares();
			
			if (er.ERNumeroDecimal(textBoxServicioPrecio.Text)==false)
			{				
				textBoxServicioPrecio.Clear();
				MessageBox.Show("Por favor, inserta de nuevo el campo", "Expresión no válida", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxServicioPrecio.Focus();	

			}
		}
		#endregion 
        /// <summary>
        /// Wired to the Piezas dentales button; opens the dental chart modally for the client set
        /// by Realizar consulta.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            FormDentadura fd = new FormDentadura();
            fd.gsCodigoCliente = codigoCliente;
            fd.ShowDialog();
        }
		#endregion
	}
}
