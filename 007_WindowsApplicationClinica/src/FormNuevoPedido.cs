/*
 * Runs a Windows Forms screen over a database reached through `Consulta`, for listing orders
 * joined with their laboratory, creating or deleting orders, and managing one order's lines on a
 * second tab. On load, it fills the laboratory combo and the orders grid. Picking a laboratory
 * fills its detail labels. Double-clicking an order, or switching to tab 1, loads the product list
 * and that order's lines. The shared state is the `cns` field and `labelNumero.Text`, which holds
 * the current order id. Every add or delete writes through `Pedido` or `DetallePedido` and then
 * re-queries the grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryClinica;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// The form has two tabs. Tab 0 shows orders and laboratory details, and tab 1 shows the lines
	/// of the order whose id sits in `labelNumero`. Most handlers treat a negative `cns.gsConsulta`
	/// after a query as failure and report it with a message box.
	/// </summary>
	public class FormNuevoPedido : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.TabControl tabControlPedido;
		private System.Windows.Forms.GroupBox groupBoxLinPedido;
		private System.Windows.Forms.Button buttonEliminar;
		private System.Windows.Forms.Button buttonAgregar;
		private System.Windows.Forms.GroupBox groupBoxLinPedidoNueva;
		private System.Windows.Forms.Label labelCantidad;
		private System.Windows.Forms.Label labelProducto;
		private System.Windows.Forms.ComboBox comboBoxProducto;
		private System.Windows.Forms.Label labelPrecioUnitario;
		private System.Windows.Forms.NumericUpDown numericUpDownCantidad;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBoxLaboratorio;
		private System.Windows.Forms.GroupBox groupBoxLaboratorioDatos;
		private System.Windows.Forms.Label labelLaboratorioEmail;
		private System.Windows.Forms.Label labelLaboratorioFax;
		private System.Windows.Forms.Label labelLaboratorioTelefono;
		private System.Windows.Forms.Label labelLaboratorioPoblacion;
		private System.Windows.Forms.Label labelLaboratorioDireccion;
		private System.Windows.Forms.Label labelLaboratorioCIF;
		private System.Windows.Forms.ComboBox comboBoxLaboratorio;
		private System.Windows.Forms.TabPage tabPageLineaPedidos;
		private System.Windows.Forms.TabPage tabPagePedidos;
		private System.Windows.Forms.GroupBox groupBoxNumero;
		/// <summary>
		/// Its text is the id of the order whose lines are shown, or empty when none is loaded.
		/// `buttonAgregar_Click` refuses to insert while it is empty, and it parses the text as the
		/// new line's `idpedido`.
		/// </summary>
		private System.Windows.Forms.Label labelNumero;
		private System.Windows.Forms.Button buttonCerrar;
		private System.Windows.Forms.Button buttonImprimir;
		private Consulta cns;
		/// <summary>
		/// Bound to the "consulta" table of a `DataSet`. Column 0 is the line id that
		/// `buttonEliminar_Click` parses.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGridLineas;
		private System.Windows.Forms.GroupBox groupBoxPedidos;
		private System.Windows.Forms.Button buttonEliminarPedido;
		/// <summary>
		/// Bound like the lines grid. Column 0 is `idpedido`, read by the double-click, tab-change
		/// and delete handlers.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGridPedidos;
		private System.Windows.Forms.Button buttonNuevoPedido;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label labelLaboratorioNombre;
		private System.Windows.Forms.Label labelNombre;
		private System.Windows.Forms.Label labelCif;
		private System.Windows.Forms.Label labelDireccion;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.Label labelFax;
		private System.Windows.Forms.Label labelTelefono;
		private System.Windows.Forms.TextBox textBoxPrecioUnitario;
		private System.Windows.Forms.Label labelEuro;
		private System.ComponentModel.Container components = null;

		public FormNuevoPedido()
		{
			InitializeComponent();

			// One query object is shared by most handlers and closed by the close button, or
			// when the form is disposed after closing some other way.
			cns = new Consulta();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The shared `cns` is closed only on explicit disposal, after the designer components.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				cns.Cierre();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormNuevoPedido));
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.tabControlPedido = new System.Windows.Forms.TabControl();
			this.tabPagePedidos = new System.Windows.Forms.TabPage();
			this.groupBoxPedidos = new System.Windows.Forms.GroupBox();
			this.buttonEliminarPedido = new System.Windows.Forms.Button();
			this.dataGridPedidos = new System.Windows.Forms.DataGrid();
			this.buttonNuevoPedido = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBoxLaboratorio = new System.Windows.Forms.GroupBox();
			this.groupBoxLaboratorioDatos = new System.Windows.Forms.GroupBox();
			this.labelTelefono = new System.Windows.Forms.Label();
			this.labelFax = new System.Windows.Forms.Label();
			this.labelEmail = new System.Windows.Forms.Label();
			this.labelDireccion = new System.Windows.Forms.Label();
			this.labelCif = new System.Windows.Forms.Label();
			this.labelNombre = new System.Windows.Forms.Label();
			this.labelLaboratorioEmail = new System.Windows.Forms.Label();
			this.labelLaboratorioFax = new System.Windows.Forms.Label();
			this.labelLaboratorioTelefono = new System.Windows.Forms.Label();
			this.labelLaboratorioPoblacion = new System.Windows.Forms.Label();
			this.labelLaboratorioDireccion = new System.Windows.Forms.Label();
			this.labelLaboratorioCIF = new System.Windows.Forms.Label();
			this.labelLaboratorioNombre = new System.Windows.Forms.Label();
			this.comboBoxLaboratorio = new System.Windows.Forms.ComboBox();
			this.tabPageLineaPedidos = new System.Windows.Forms.TabPage();
			this.groupBoxLinPedido = new System.Windows.Forms.GroupBox();
			this.buttonImprimir = new System.Windows.Forms.Button();
			this.buttonEliminar = new System.Windows.Forms.Button();
			this.buttonAgregar = new System.Windows.Forms.Button();
			this.groupBoxLinPedidoNueva = new System.Windows.Forms.GroupBox();
			this.labelEuro = new System.Windows.Forms.Label();
			this.groupBoxNumero = new System.Windows.Forms.GroupBox();
			this.labelNumero = new System.Windows.Forms.Label();
			this.labelCantidad = new System.Windows.Forms.Label();
			this.textBoxPrecioUnitario = new System.Windows.Forms.TextBox();
			this.labelProducto = new System.Windows.Forms.Label();
			this.comboBoxProducto = new System.Windows.Forms.ComboBox();
			this.labelPrecioUnitario = new System.Windows.Forms.Label();
			this.numericUpDownCantidad = new System.Windows.Forms.NumericUpDown();
			this.dataGridLineas = new System.Windows.Forms.DataGrid();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.tabControlPedido.SuspendLayout();
			this.tabPagePedidos.SuspendLayout();
			this.groupBoxPedidos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridPedidos)).BeginInit();
			this.groupBoxLaboratorio.SuspendLayout();
			this.groupBoxLaboratorioDatos.SuspendLayout();
			this.tabPageLineaPedidos.SuspendLayout();
			this.groupBoxLinPedido.SuspendLayout();
			this.groupBoxLinPedidoNueva.SuspendLayout();
			this.groupBoxNumero.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridLineas)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 384);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(528, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 4;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// tabControlPedido
			// 
			this.tabControlPedido.Controls.Add(this.tabPagePedidos);
			this.tabControlPedido.Controls.Add(this.tabPageLineaPedidos);
			this.tabControlPedido.Location = new System.Drawing.Point(8, 8);
			this.tabControlPedido.Name = "tabControlPedido";
			this.tabControlPedido.SelectedIndex = 0;
			this.tabControlPedido.Size = new System.Drawing.Size(528, 368);
			this.tabControlPedido.TabIndex = 0;
			this.tabControlPedido.SelectedIndexChanged += new System.EventHandler(this.tabControlPedido_SelectedIndexChanged);
			// 
			// tabPagePedidos
			// 
			this.tabPagePedidos.Controls.Add(this.groupBoxPedidos);
			this.tabPagePedidos.Controls.Add(this.pictureBox1);
			this.tabPagePedidos.Controls.Add(this.groupBoxLaboratorio);
			this.tabPagePedidos.Location = new System.Drawing.Point(4, 22);
			this.tabPagePedidos.Name = "tabPagePedidos";
			this.tabPagePedidos.Size = new System.Drawing.Size(520, 342);
			this.tabPagePedidos.TabIndex = 1;
			this.tabPagePedidos.Text = "Pedidos";
			this.tabPagePedidos.Click += new System.EventHandler(this.tabPagePedidos_Click);
			// 
			// groupBoxPedidos
			// 
			this.groupBoxPedidos.Controls.Add(this.buttonEliminarPedido);
			this.groupBoxPedidos.Controls.Add(this.dataGridPedidos);
			this.groupBoxPedidos.Controls.Add(this.buttonNuevoPedido);
			this.groupBoxPedidos.Controls.Add(this.button2);
			this.groupBoxPedidos.Location = new System.Drawing.Point(16, 8);
			this.groupBoxPedidos.Name = "groupBoxPedidos";
			this.groupBoxPedidos.Size = new System.Drawing.Size(496, 208);
			this.groupBoxPedidos.TabIndex = 0;
			this.groupBoxPedidos.TabStop = false;
			this.groupBoxPedidos.Text = "Pedidos";
			// 
			// buttonEliminarPedido
			// 
			this.buttonEliminarPedido.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonEliminarPedido.ForeColor = System.Drawing.Color.Navy;
			this.buttonEliminarPedido.Image = ((System.Drawing.Image)(resources.GetObject("buttonEliminarPedido.Image")));
			this.buttonEliminarPedido.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonEliminarPedido.Location = new System.Drawing.Point(424, 80);
			this.buttonEliminarPedido.Name = "buttonEliminarPedido";
			this.buttonEliminarPedido.Size = new System.Drawing.Size(64, 56);
			this.buttonEliminarPedido.TabIndex = 2;
			this.buttonEliminarPedido.Text = "Eliminar";
			this.buttonEliminarPedido.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonEliminarPedido.Click += new System.EventHandler(this.buttonEliminarPedido_Click);
			// 
			// dataGridPedidos
			// 
			this.dataGridPedidos.DataMember = "";
			this.dataGridPedidos.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridPedidos.Location = new System.Drawing.Point(8, 16);
			this.dataGridPedidos.Name = "dataGridPedidos";
			this.dataGridPedidos.PreferredColumnWidth = 84;
			this.dataGridPedidos.ReadOnly = true;
			this.dataGridPedidos.Size = new System.Drawing.Size(408, 184);
			this.dataGridPedidos.TabIndex = 0;
			this.dataGridPedidos.DoubleClick += new System.EventHandler(this.dataGridPedidos_DoubleClick);
			// 
			// buttonNuevoPedido
			// 
			this.buttonNuevoPedido.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonNuevoPedido.ForeColor = System.Drawing.Color.Navy;
			this.buttonNuevoPedido.Image = ((System.Drawing.Image)(resources.GetObject("buttonNuevoPedido.Image")));
			this.buttonNuevoPedido.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonNuevoPedido.Location = new System.Drawing.Point(424, 16);
			this.buttonNuevoPedido.Name = "buttonNuevoPedido";
			this.buttonNuevoPedido.Size = new System.Drawing.Size(64, 56);
			this.buttonNuevoPedido.TabIndex = 251;
			this.buttonNuevoPedido.Text = "Agregar";
			this.buttonNuevoPedido.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonNuevoPedido.Click += new System.EventHandler(this.buttonNuevoPedido_Click);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button2.ForeColor = System.Drawing.Color.Navy;
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button2.Location = new System.Drawing.Point(424, 144);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(64, 56);
			this.button2.TabIndex = 3;
			this.button2.Text = "Imprimir";
			this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(448, 256);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(56, 48);
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// groupBoxLaboratorio
			// 
			this.groupBoxLaboratorio.Controls.Add(this.groupBoxLaboratorioDatos);
			this.groupBoxLaboratorio.Controls.Add(this.comboBoxLaboratorio);
			this.groupBoxLaboratorio.Location = new System.Drawing.Point(16, 216);
			this.groupBoxLaboratorio.Name = "groupBoxLaboratorio";
			this.groupBoxLaboratorio.Size = new System.Drawing.Size(416, 120);
			this.groupBoxLaboratorio.TabIndex = 1;
			this.groupBoxLaboratorio.TabStop = false;
			this.groupBoxLaboratorio.Text = "Laboratorio";
			// 
			// groupBoxLaboratorioDatos
			// 
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelTelefono);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelFax);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelEmail);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelDireccion);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelCif);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelNombre);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioEmail);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioFax);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioTelefono);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioPoblacion);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioDireccion);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioCIF);
			this.groupBoxLaboratorioDatos.Controls.Add(this.labelLaboratorioNombre);
			this.groupBoxLaboratorioDatos.Location = new System.Drawing.Point(8, 40);
			this.groupBoxLaboratorioDatos.Name = "groupBoxLaboratorioDatos";
			this.groupBoxLaboratorioDatos.Size = new System.Drawing.Size(400, 72);
			this.groupBoxLaboratorioDatos.TabIndex = 1;
			this.groupBoxLaboratorioDatos.TabStop = false;
			// 
			// labelTelefono
			// 
			this.labelTelefono.Location = new System.Drawing.Point(8, 48);
			this.labelTelefono.Name = "labelTelefono";
			this.labelTelefono.Size = new System.Drawing.Size(48, 16);
			this.labelTelefono.TabIndex = 7;
			this.labelTelefono.Text = "Teléfono";
			// 
			// labelFax
			// 
			this.labelFax.Location = new System.Drawing.Point(128, 48);
			this.labelFax.Name = "labelFax";
			this.labelFax.Size = new System.Drawing.Size(24, 16);
			this.labelFax.TabIndex = 9;
			this.labelFax.Text = "Fax";
			// 
			// labelEmail
			// 
			this.labelEmail.Location = new System.Drawing.Point(216, 48);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Size = new System.Drawing.Size(40, 16);
			this.labelEmail.TabIndex = 11;
			this.labelEmail.Text = "E-mail";
			// 
			// labelDireccion
			// 
			this.labelDireccion.Location = new System.Drawing.Point(8, 32);
			this.labelDireccion.Name = "labelDireccion";
			this.labelDireccion.Size = new System.Drawing.Size(56, 16);
			this.labelDireccion.TabIndex = 4;
			this.labelDireccion.Text = "Dirección";
			// 
			// labelCif
			// 
			this.labelCif.Location = new System.Drawing.Point(288, 16);
			this.labelCif.Name = "labelCif";
			this.labelCif.Size = new System.Drawing.Size(32, 16);
			this.labelCif.TabIndex = 2;
			this.labelCif.Text = "C.I.F.";
			// 
			// labelNombre
			// 
			this.labelNombre.Location = new System.Drawing.Point(8, 16);
			this.labelNombre.Name = "labelNombre";
			this.labelNombre.Size = new System.Drawing.Size(48, 15);
			this.labelNombre.TabIndex = 0;
			this.labelNombre.Text = "Nombre";
			// 
			// labelLaboratorioEmail
			// 
			this.labelLaboratorioEmail.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioEmail.Location = new System.Drawing.Point(264, 48);
			this.labelLaboratorioEmail.Name = "labelLaboratorioEmail";
			this.labelLaboratorioEmail.Size = new System.Drawing.Size(128, 16);
			this.labelLaboratorioEmail.TabIndex = 12;
			this.labelLaboratorioEmail.Text = "Email";
			this.labelLaboratorioEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelLaboratorioFax
			// 
			this.labelLaboratorioFax.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioFax.Location = new System.Drawing.Point(152, 48);
			this.labelLaboratorioFax.Name = "labelLaboratorioFax";
			this.labelLaboratorioFax.Size = new System.Drawing.Size(64, 16);
			this.labelLaboratorioFax.TabIndex = 10;
			this.labelLaboratorioFax.Text = "Fax";
			// 
			// labelLaboratorioTelefono
			// 
			this.labelLaboratorioTelefono.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioTelefono.Location = new System.Drawing.Point(64, 48);
			this.labelLaboratorioTelefono.Name = "labelLaboratorioTelefono";
			this.labelLaboratorioTelefono.Size = new System.Drawing.Size(64, 16);
			this.labelLaboratorioTelefono.TabIndex = 8;
			this.labelLaboratorioTelefono.Text = "Télefono";
			// 
			// labelLaboratorioPoblacion
			// 
			this.labelLaboratorioPoblacion.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioPoblacion.Location = new System.Drawing.Point(312, 32);
			this.labelLaboratorioPoblacion.Name = "labelLaboratorioPoblacion";
			this.labelLaboratorioPoblacion.Size = new System.Drawing.Size(80, 16);
			this.labelLaboratorioPoblacion.TabIndex = 6;
			this.labelLaboratorioPoblacion.Text = "Población";
			this.labelLaboratorioPoblacion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelLaboratorioDireccion
			// 
			this.labelLaboratorioDireccion.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioDireccion.Location = new System.Drawing.Point(64, 32);
			this.labelLaboratorioDireccion.Name = "labelLaboratorioDireccion";
			this.labelLaboratorioDireccion.Size = new System.Drawing.Size(240, 16);
			this.labelLaboratorioDireccion.TabIndex = 5;
			this.labelLaboratorioDireccion.Text = "Dirección";
			// 
			// labelLaboratorioCIF
			// 
			this.labelLaboratorioCIF.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioCIF.Location = new System.Drawing.Point(328, 16);
			this.labelLaboratorioCIF.Name = "labelLaboratorioCIF";
			this.labelLaboratorioCIF.Size = new System.Drawing.Size(64, 16);
			this.labelLaboratorioCIF.TabIndex = 3;
			this.labelLaboratorioCIF.Text = "C.I.F.";
			this.labelLaboratorioCIF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelLaboratorioNombre
			// 
			this.labelLaboratorioNombre.ForeColor = System.Drawing.Color.Navy;
			this.labelLaboratorioNombre.Location = new System.Drawing.Point(64, 16);
			this.labelLaboratorioNombre.Name = "labelLaboratorioNombre";
			this.labelLaboratorioNombre.Size = new System.Drawing.Size(200, 16);
			this.labelLaboratorioNombre.TabIndex = 1;
			this.labelLaboratorioNombre.Text = "Nombre";
			// 
			// comboBoxLaboratorio
			// 
			this.comboBoxLaboratorio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLaboratorio.Location = new System.Drawing.Point(8, 16);
			this.comboBoxLaboratorio.Name = "comboBoxLaboratorio";
			this.comboBoxLaboratorio.Size = new System.Drawing.Size(400, 21);
			this.comboBoxLaboratorio.TabIndex = 0;
			this.comboBoxLaboratorio.SelectedIndexChanged += new System.EventHandler(this.comboBoxLaboratorio_SelectedIndexChanged);
			// 
			// tabPageLineaPedidos
			// 
			this.tabPageLineaPedidos.Controls.Add(this.groupBoxLinPedido);
			this.tabPageLineaPedidos.Location = new System.Drawing.Point(4, 22);
			this.tabPageLineaPedidos.Name = "tabPageLineaPedidos";
			this.tabPageLineaPedidos.Size = new System.Drawing.Size(520, 342);
			this.tabPageLineaPedidos.TabIndex = 0;
			this.tabPageLineaPedidos.Text = "Linea de pedidos";
			// 
			// groupBoxLinPedido
			// 
			this.groupBoxLinPedido.Controls.Add(this.buttonImprimir);
			this.groupBoxLinPedido.Controls.Add(this.buttonEliminar);
			this.groupBoxLinPedido.Controls.Add(this.buttonAgregar);
			this.groupBoxLinPedido.Controls.Add(this.groupBoxLinPedidoNueva);
			this.groupBoxLinPedido.Controls.Add(this.dataGridLineas);
			this.groupBoxLinPedido.Location = new System.Drawing.Point(8, 8);
			this.groupBoxLinPedido.Name = "groupBoxLinPedido";
			this.groupBoxLinPedido.Size = new System.Drawing.Size(504, 328);
			this.groupBoxLinPedido.TabIndex = 0;
			this.groupBoxLinPedido.TabStop = false;
			this.groupBoxLinPedido.Text = "Líneas de Pedido";
			// 
			// buttonImprimir
			// 
			this.buttonImprimir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonImprimir.ForeColor = System.Drawing.Color.Navy;
			this.buttonImprimir.Image = ((System.Drawing.Image)(resources.GetObject("buttonImprimir.Image")));
			this.buttonImprimir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonImprimir.Location = new System.Drawing.Point(432, 264);
			this.buttonImprimir.Name = "buttonImprimir";
			this.buttonImprimir.Size = new System.Drawing.Size(64, 56);
			this.buttonImprimir.TabIndex = 3;
			this.buttonImprimir.Text = "Imprimir";
			this.buttonImprimir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonImprimir.Click += new System.EventHandler(this.buttonImprimir_Click);
			// 
			// buttonEliminar
			// 
			this.buttonEliminar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonEliminar.ForeColor = System.Drawing.Color.Navy;
			this.buttonEliminar.Image = ((System.Drawing.Image)(resources.GetObject("buttonEliminar.Image")));
			this.buttonEliminar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonEliminar.Location = new System.Drawing.Point(432, 200);
			this.buttonEliminar.Name = "buttonEliminar";
			this.buttonEliminar.Size = new System.Drawing.Size(64, 56);
			this.buttonEliminar.TabIndex = 2;
			this.buttonEliminar.Text = "Eliminar";
			this.buttonEliminar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonEliminar.Click += new System.EventHandler(this.buttonEliminar_Click);
			// 
			// buttonAgregar
			// 
			this.buttonAgregar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAgregar.ForeColor = System.Drawing.Color.Navy;
			this.buttonAgregar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAgregar.Image")));
			this.buttonAgregar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonAgregar.Location = new System.Drawing.Point(432, 136);
			this.buttonAgregar.Name = "buttonAgregar";
			this.buttonAgregar.Size = new System.Drawing.Size(64, 56);
			this.buttonAgregar.TabIndex = 2;
			this.buttonAgregar.Text = "Agregar";
			this.buttonAgregar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAgregar.Click += new System.EventHandler(this.buttonAgregar_Click);
			// 
			// groupBoxLinPedidoNueva
			// 
			this.groupBoxLinPedidoNueva.Controls.Add(this.labelEuro);
			this.groupBoxLinPedidoNueva.Controls.Add(this.groupBoxNumero);
			this.groupBoxLinPedidoNueva.Controls.Add(this.labelCantidad);
			this.groupBoxLinPedidoNueva.Controls.Add(this.textBoxPrecioUnitario);
			this.groupBoxLinPedidoNueva.Controls.Add(this.labelProducto);
			this.groupBoxLinPedidoNueva.Controls.Add(this.comboBoxProducto);
			this.groupBoxLinPedidoNueva.Controls.Add(this.labelPrecioUnitario);
			this.groupBoxLinPedidoNueva.Controls.Add(this.numericUpDownCantidad);
			this.groupBoxLinPedidoNueva.Location = new System.Drawing.Point(8, 16);
			this.groupBoxLinPedidoNueva.Name = "groupBoxLinPedidoNueva";
			this.groupBoxLinPedidoNueva.Size = new System.Drawing.Size(488, 72);
			this.groupBoxLinPedidoNueva.TabIndex = 0;
			this.groupBoxLinPedidoNueva.TabStop = false;
			// 
			// labelEuro
			// 
			this.labelEuro.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEuro.Location = new System.Drawing.Point(328, 45);
			this.labelEuro.Name = "labelEuro";
			this.labelEuro.Size = new System.Drawing.Size(8, 16);
			this.labelEuro.TabIndex = 5;
			this.labelEuro.Text = "€";
			// 
			// groupBoxNumero
			// 
			this.groupBoxNumero.Controls.Add(this.labelNumero);
			this.groupBoxNumero.Location = new System.Drawing.Point(8, 16);
			this.groupBoxNumero.Name = "groupBoxNumero";
			this.groupBoxNumero.Size = new System.Drawing.Size(120, 48);
			this.groupBoxNumero.TabIndex = 0;
			this.groupBoxNumero.TabStop = false;
			this.groupBoxNumero.Text = "Número de pedido";
			// 
			// labelNumero
			// 
			this.labelNumero.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelNumero.ForeColor = System.Drawing.Color.Navy;
			this.labelNumero.Location = new System.Drawing.Point(8, 16);
			this.labelNumero.Name = "labelNumero";
			this.labelNumero.Size = new System.Drawing.Size(104, 24);
			this.labelNumero.TabIndex = 0;
			this.labelNumero.Text = "9999";
			this.labelNumero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCantidad
			// 
			this.labelCantidad.Location = new System.Drawing.Point(352, 45);
			this.labelCantidad.Name = "labelCantidad";
			this.labelCantidad.Size = new System.Drawing.Size(48, 16);
			this.labelCantidad.TabIndex = 6;
			this.labelCantidad.Text = "Cantidad";
			// 
			// textBoxPrecioUnitario
			// 
			this.textBoxPrecioUnitario.Location = new System.Drawing.Point(224, 40);
			this.textBoxPrecioUnitario.Name = "textBoxPrecioUnitario";
			this.textBoxPrecioUnitario.Size = new System.Drawing.Size(96, 21);
			this.textBoxPrecioUnitario.TabIndex = 4;
			this.textBoxPrecioUnitario.Text = "";
			this.textBoxPrecioUnitario.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPrecioUnitario_Validating);
			this.textBoxPrecioUnitario.Leave += new System.EventHandler(this.textBoxPrecioUnitario_Leave);
			// 
			// labelProducto
			// 
			this.labelProducto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelProducto.Location = new System.Drawing.Point(136, 21);
			this.labelProducto.Name = "labelProducto";
			this.labelProducto.Size = new System.Drawing.Size(56, 16);
			this.labelProducto.TabIndex = 1;
			this.labelProducto.Text = "Producto";
			// 
			// comboBoxProducto
			// 
			this.comboBoxProducto.Location = new System.Drawing.Point(224, 16);
			this.comboBoxProducto.Name = "comboBoxProducto";
			this.comboBoxProducto.Size = new System.Drawing.Size(256, 21);
			this.comboBoxProducto.TabIndex = 2;
			// 
			// labelPrecioUnitario
			// 
			this.labelPrecioUnitario.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPrecioUnitario.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPrecioUnitario.Location = new System.Drawing.Point(136, 45);
			this.labelPrecioUnitario.Name = "labelPrecioUnitario";
			this.labelPrecioUnitario.Size = new System.Drawing.Size(88, 16);
			this.labelPrecioUnitario.TabIndex = 3;
			this.labelPrecioUnitario.Text = "Precio unitario";
			// 
			// numericUpDownCantidad
			// 
			this.numericUpDownCantidad.Location = new System.Drawing.Point(408, 40);
			this.numericUpDownCantidad.Name = "numericUpDownCantidad";
			this.numericUpDownCantidad.Size = new System.Drawing.Size(72, 21);
			this.numericUpDownCantidad.TabIndex = 7;
			this.numericUpDownCantidad.Value = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			// 
			// dataGridLineas
			// 
			this.dataGridLineas.DataMember = "";
			this.dataGridLineas.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridLineas.Location = new System.Drawing.Point(8, 96);
			this.dataGridLineas.Name = "dataGridLineas";
			this.dataGridLineas.PreferredColumnWidth = 94;
			this.dataGridLineas.ReadOnly = true;
			this.dataGridLineas.Size = new System.Drawing.Size(416, 224);
			this.dataGridLineas.TabIndex = 1;
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(440, 392);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(88, 40);
			this.buttonCerrar.TabIndex = 1;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// FormNuevoPedido
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(546, 447);
			this.Controls.Add(this.buttonCerrar);
			this.Controls.Add(this.tabControlPedido);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNuevoPedido";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Nuevo Pedido";
			this.Load += new System.EventHandler(this.FormNuevoPedido_Load);
			this.tabControlPedido.ResumeLayout(false);
			this.tabPagePedidos.ResumeLayout(false);
			this.groupBoxPedidos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridPedidos)).EndInit();
			this.groupBoxLaboratorio.ResumeLayout(false);
			this.groupBoxLaboratorioDatos.ResumeLayout(false);
			this.tabPageLineaPedidos.ResumeLayout(false);
			this.groupBoxLinPedido.ResumeLayout(false);
			this.groupBoxLinPedidoNueva.ResumeLayout(false);
			this.groupBoxNumero.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridLineas)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closing the form leads to `Dispose`, which closes `cns`.
		/// </summary>
		private void buttonCancelar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The report path is relative, so it resolves against the process's current directory, two
		/// folders up.
		/// </summary>
		private void buttonImprimir_Click(object sender, System.EventArgs e)
		{
			FormReporte frm=new FormReporte();
			frm.gsRutaListado="..\\..\\CrystalReportPedidos.rpt";
			frm.ShowDialog();
		}

		private void buttonEliminar_Click(object sender, System.EventArgs e)
		{
			// Both checks are needed because the grid can report a current row while its bound
			// list is empty. That case falls to the error message.
			if (dataGridLineas.CurrentRowIndex>=0 && BindingContext[dataGridLineas.DataSource, dataGridLineas.DataMember].Count>0)
			{
				if (MessageBox.Show("¿Quieres borrar el registro?","Eliminar",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					DetallePedido det = new DetallePedido();
					// Column 0 holds `iddetallepedido` from the lines query, so parsing it yields
					// the key passed to `EliminarDB`.
					int idDetallePedido = int.Parse(dataGridLineas[dataGridLineas.CurrentRowIndex, 0].ToString());
					// A failed delete is reported but does not stop the refresh below.
					if (det.EliminarDB(idDetallePedido) == false)
					{
						MessageBox.Show("Error al eliminar la linea de pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Reloading goes back through Load, which switches to tab 0. Setting tab 1
					// afterwards raises SelectedIndexChanged, and that handler reloads the
					// products and the lines for the selected order, which Load's rebinding would
					// otherwise move to the first row.
					int fila = dataGridPedidos.CurrentRowIndex;
					FormNuevoPedido_Load(this, null);
					dataGridPedidos.CurrentRowIndex = fila;
					tabControlPedido.SelectedIndex=1;
				}
			}
			else
			{
				MessageBox.Show("Error al eliminar la linea de pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only a switch to tab 1 does anything. `FormNuevoPedido_Load` sets tab 0, so that switch
		/// leaves the lines untouched.
		/// </summary>
		private void tabControlPedido_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControlPedido.SelectedIndex==1)
			{
				//Añadimos los productos al combo box de productos
				comboBoxProducto.Items.Clear();
				//Ponemos el número en blanco
				labelNumero.Text="";
				string sentecia="SELECT producto AS \"Producto\" FROM productos";
				System.Data.Odbc.OdbcDataReader lector = cns.ExecR(sentecia);
			
				// Only a non-negative status counts as a loaded reader. The first product is then
				// preselected so the add form starts with a value.
				if (cns.gsConsulta >=0)
				{
					while (lector.Read())
					{
						comboBoxProducto.Items.Add(lector["producto"].ToString());
					}
					comboBoxProducto.SelectedIndex=0;
				}
				else
				{
					MessageBox.Show("Error al cargar productos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				lector.Close();
				//Mostramos los datos de las lineas de pedidos
				if (dataGridPedidos.CurrentRowIndex>=0 && BindingContext[dataGridPedidos.DataSource, dataGridPedidos.DataMember].Count>0)
				{
					//Mostramos el número que se corresponde con el id de pedido
					labelNumero.Text=dataGridPedidos[dataGridPedidos.CurrentRowIndex ,0].ToString();
					//Mostramos los datos de la linea de pedidos
					sentecia="SELECT iddetallepedido AS \"Id\", producto AS \"Producto\", ";
					sentecia+="CASE WHEN preciounitario IS null THEN '' ELSE cast(preciounitario AS varchar) END AS \"Precio Unitario\", ";
					sentecia+="CASE WHEN d.cantidadpedida IS null THEN '' ELSE cast(d.cantidadpedida AS varchar) END AS \"Cantidad\" ";
					sentecia+=" FROM detallespedidos d JOIN productos using(idproducto)";
					// The number shown in `labelNumero`, taken from column 0 of the selected
					// order, filters the lines to that order.
					sentecia+=" WHERE idpedido = "+labelNumero.Text;
					System.Data.DataSet ds=cns.ExecDS(sentecia);
					if (cns.gsConsulta>=0)
					{
						// `DataMember` names the "consulta" table inside the returned `DataSet`.
						// Without it the grid would show the data set's table list instead of
						// rows.
						this.dataGridLineas.DataSource=ds;
						this.dataGridLineas.DataMember="consulta";
					}
					else
					{
						MessageBox.Show("Error al cargar las lineas de pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					// With no order selected, the number and the grid are both cleared. This keeps
					// stale lines of an earlier order from staying on screen and makes
					// `buttonAgregar_Click` refuse to add.
					MessageBox.Show("Error al cargar las lineas de pedido, no existe pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					labelNumero.Text="";
					dataGridLineas.DataSource=null;
				}
			}
		}

		private void tabPagePedidos_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Also called directly with null arguments by both delete handlers to refresh the whole
		/// first tab. It resets the tab to 0 and the laboratory selection to the first item.
		/// </summary>
		private void FormNuevoPedido_Load(object sender, System.EventArgs e)
		{
			// Switching to tab 0 leaves the lines tab handler idle, so callers that want the lines
			// refreshed must set tab 1 afterwards.
			tabControlPedido.SelectedIndex=0;
			//Cargamos el combo de laboratorios
			comboBoxLaboratorio.Items.Clear();
			string sentencia="SELECT laboratorio AS \"Laboratorio\" FROM laboratorios";
			System.Data.Odbc.OdbcDataReader lector = cns.ExecR(sentencia);
			
			if (cns.gsConsulta >=0)
			{
				while (lector.Read())
				{
					comboBoxLaboratorio.Items.Add(lector["laboratorio"].ToString());
				}
				// `Items.Clear` reset the selection, so this assignment raises
				// `SelectedIndexChanged`, and the detail labels are filled for the first
				// laboratory.
				comboBoxLaboratorio.SelectedIndex=0;
			}
			else
			{
				MessageBox.Show("Error al cargar laboratorios", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			lector.Close();
			//Mostramos los datos de los pedidos
			sentencia="SELECT idpedido AS \"Id\", laboratorio AS \"Laboratorio\", ";
			sentencia+="CASE WHEN fechasolicitud IS null THEN '' ELSE cast(fechasolicitud AS varchar) END AS \"Fecha solicitud\", ";
			sentencia+="CASE WHEN fecharecepcion IS null THEN '' ELSE cast(fecharecepcion AS varchar) END AS \"Fecha recepción\" ";
			sentencia+=" FROM pedidos JOIN laboratorios using(idlaboratorio)";
			// This query, and the same one in `buttonNuevoPedido_Click`, turns NULL dates into
			// empty strings so the grid shows blanks instead of null cells.
			System.Data.DataSet ds=cns.ExecDS(sentencia);
			if (cns.gsConsulta>=0)
			{
				this.dataGridPedidos.DataSource=ds;
				this.dataGridPedidos.DataMember="consulta";
			}
			else
			{
				MessageBox.Show("Error al cargar los pedidos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
		}

		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			// `cns` is closed before `Close`, and `Dispose` later calls `Cierre` on it again.
			cns.Cierre();
			Close();
		}

		/// <summary>
		/// Fills the detail labels for the laboratory named in the combo. It uses its own
		/// `Consulta`, opened and closed here, so the status and readers of `cns` are not touched.
		/// </summary>
		private void comboBoxLaboratorio_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Mostramos los campos del laboratorio seleccionado
			string sent = "SELECT  laboratorio AS \"Laboratorio\", CASE WHEN cif IS null THEN '' ELSE cif END AS \"CIF\", ";
			sent+= "CASE WHEN direccion IS null THEN '' ELSE direccion END AS \"Direccion\", ";
			sent+= "CASE WHEN poblacion IS null THEN '' ELSE poblacion END AS \"Población\", ";
			sent+= "CASE WHEN telefono IS null THEN '' ELSE telefono END AS \"Teléfono\", ";
			sent+= "CASE WHEN fax IS null THEN '' ELSE fax END AS \"Fax\", ";
			sent+= "CASE WHEN email IS null THEN '' ELSE email END AS \"E-Mail\"";
			sent+= " FROM laboratorios";
			// Doubling single quotes keeps a name such as O'Neil inside the SQL string literal: it
			// becomes 'O''Neil'.
			sent+= " WHERE laboratorio = '"+this.comboBoxLaboratorio.Text.ToString().Replace("'","''")+"' ";
			Consulta cons = new Consulta();
			System.Data.Odbc.OdbcDataReader lector = cons.ExecR(sent);
			// A successful query that returns no row is also reported as an error. Both checks run
			// before any `GetString`.
			if (cons.gsConsulta >= 0 && lector.Read())
			{
				// Columns are read by position, in the select-list order 0 to 6. Each `CASE` maps
				// NULL to '' so `GetString` never meets a `DBNull` value.
				this.labelLaboratorioNombre.Text = lector.GetString(0);
				this.labelLaboratorioCIF.Text = lector.GetString(1);				
				this.labelLaboratorioDireccion.Text = lector.GetString(2);
				this.labelLaboratorioPoblacion.Text = lector.GetString(3);
				this.labelLaboratorioTelefono.Text = lector.GetString(4);
				this.labelLaboratorioFax.Text = lector.GetString(5);
				this.labelLaboratorioEmail.Text = lector.GetString(6);  
			}
			else
			{
				MessageBox.Show("Error al cargar los datos del laboratorio","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
			lector.Close();
			cons.Cierre();
		}

		/// <summary>
		/// Creates an order for the laboratory shown in the combo. The laboratory id is looked up
		/// by its name, and the orders grid is re-queried whether or not the insert succeeded.
		/// </summary>
		private void buttonNuevoPedido_Click(object sender, System.EventArgs e)
		{
			Pedido pedidillo = new Pedido();
			string selec="SELECT idlaboratorio FROM laboratorios WHERE laboratorio = '"+this.comboBoxLaboratorio.Text.ToString().Replace("'","''")+"'";
			pedidillo.gsIdLaboratorio=cns.ExecS(selec);
			// A result of zero or less from `AgregarDB` is taken as a failed insert.
			if (pedidillo.AgregarDB()<=0)
			{
				MessageBox.Show("Error al insertar el pedido","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			//Mostramos los datos de los pedidos
			selec="SELECT idpedido AS \"Id\", laboratorio AS \"Laboratorio\", ";
			selec+="CASE WHEN fechasolicitud IS null THEN '' ELSE cast(fechasolicitud AS varchar) END AS \"Fecha solicitud\", ";
			selec+="CASE WHEN fecharecepcion IS null THEN '' ELSE cast(fecharecepcion AS varchar) END AS \"Fecha recepción\" ";
			selec+=" FROM pedidos JOIN laboratorios using(idlaboratorio)";
			System.Data.DataSet dsp=cns.ExecDS(selec);
			if (cns.gsConsulta>=0)
			{
				this.dataGridPedidos.DataSource=dsp;
				this.dataGridPedidos.DataMember="consulta";
			}
			else
			{
				MessageBox.Show("Error al cargar los pedidos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonEliminarPedido_Click(object sender, System.EventArgs e)
		{
			// This is the same empty-grid guard as for lines. Without it the cell read below would
			// fail on an empty list.
			if (dataGridPedidos.CurrentRowIndex>=0 && BindingContext[dataGridPedidos.DataSource, dataGridPedidos.DataMember].Count>0)
			{
				if (MessageBox.Show("¿Quieres borrar el registro?","Eliminar",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					Pedido ped = new Pedido();
					int idPedido = int.Parse(dataGridPedidos[dataGridPedidos.CurrentRowIndex ,0].ToString());
					if (ped.EliminarDB(idPedido) == false)
					{
						MessageBox.Show("Error al eliminar el pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// The full reload rebuilds the laboratory combo and the orders grid, so the
					// deleted order disappears and the selection returns to the first row.
					FormNuevoPedido_Load(this, null);
				}
			}
			else
			{
				MessageBox.Show("Error al eliminar el pedido, pedido inexistente", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void dataGridPedidos_DoubleClick(object sender, System.EventArgs e)
		{
			// An empty grid has no order to open.
			if (dataGridPedidos.CurrentRowIndex<0 || BindingContext[dataGridPedidos.DataSource, dataGridPedidos.DataMember].Count==0)
			{
				MessageBox.Show("Error al cargar las lineas de pedido, no existe pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			//Mostramos el número que se corresponde con el id de pedido
			labelNumero.Text=dataGridPedidos[dataGridPedidos.CurrentRowIndex ,0].ToString();
			//Añadimos los productos al combo box de productos
			comboBoxProducto.Items.Clear();
			string sentecia="SELECT producto AS \"Producto\" FROM productos";
			System.Data.Odbc.OdbcDataReader lector = cns.ExecR(sentecia);
			
			if (cns.gsConsulta >=0)
			{
				while (lector.Read())
				{
					comboBoxProducto.Items.Add(lector["producto"].ToString());
				}
				comboBoxProducto.SelectedIndex=0;
			}
			else
			{
				MessageBox.Show("Error al cargar productos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			lector.Close();
			//Mostramos los datos de la linea de pedidos
			sentecia="SELECT iddetallepedido AS \"Id\", producto AS \"Producto\", ";
			sentecia+="CASE WHEN preciounitario IS null THEN '' ELSE cast(preciounitario AS varchar) END AS \"Precio Unitario\", ";
			sentecia+="CASE WHEN d.cantidadpedida IS null THEN '' ELSE cast(d.cantidadpedida AS varchar) END AS \"Cantidad\" ";
			sentecia+=" FROM detallespedidos d JOIN productos using(idproducto)";
			sentecia+=" WHERE idpedido = '"+labelNumero.Text+"'";
			System.Data.DataSet ds=cns.ExecDS(sentecia);
			if (cns.gsConsulta>=0)
			{
				this.dataGridLineas.DataSource=ds;
				this.dataGridLineas.DataMember="consulta";
			}
			else
			{
				MessageBox.Show("Error al cargar las lineas de pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			//Abrimos la pestaña de líneas de pedidos
			tabControlPedido.SelectedIndex=1;
		}

		/// <summary>
		/// Adds a line to the order in `labelNumero` with the chosen product, price and quantity.
		/// It then re-queries that order's lines and resets the price and quantity inputs.
		/// </summary>
		private void buttonAgregar_Click(object sender, System.EventArgs e)
		{
			if (labelNumero.Text.Equals(""))
			{
				MessageBox.Show("No hay ningún pedido seleccionado","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if (textBoxPrecioUnitario.Text.Equals(""))
			{
				MessageBox.Show("Por favor, inserte el campo precio unitario","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			//Insertamos la linea de pedido
			DetallePedido detallillo = new DetallePedido();
			detallillo.gsIdPedido = int.Parse(labelNumero.Text);
			string selec="SELECT idproducto FROM productos WHERE producto = '"+this.comboBoxProducto.Text.ToString().Replace("'","''")+"'";
			// The product id is resolved from the combo text by name, using the same quote
			// doubling as the laboratory lookup.
			detallillo.gsIdProducto=cns.ExecS(selec);
			// `float.Parse` follows the current culture. With a comma decimal separator, the text
			// "12,50" left by the `Leave` handler parses as 12.5.
			detallillo.gsPrecioUnitario = float.Parse(textBoxPrecioUnitario.Text);
			// The numeric box keeps its default of zero decimal places and range 0 to 100, so
			// `Value` prints as a whole number such as "3", and that parses to 3.
			detallillo.gsCantidadPedida = int.Parse(numericUpDownCantidad.Value.ToString());
			if (detallillo.AgregarDB()<=0)
			{
				MessageBox.Show("Error al insertar la linea de pedido pedido","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

			//Mostramos los datos de la linea de pedidos
			selec="SELECT iddetallepedido AS \"Id\", producto AS \"Producto\", ";
			selec+="CASE WHEN preciounitario IS null THEN '' ELSE cast(preciounitario AS varchar) END AS \"Precio Unitario\", ";
			selec+="CASE WHEN d.cantidadpedida IS null THEN '' ELSE cast(d.cantidadpedida AS varchar) END AS \"Cantidad\" ";
			selec+=" FROM detallespedidos d JOIN productos using(idproducto)";
			selec+=" WHERE idpedido = "+labelNumero.Text;
			System.Data.DataSet ds=cns.ExecDS(selec);
			if (cns.gsConsulta>=0)
			{
				this.dataGridLineas.DataSource=ds;
				this.dataGridLineas.DataMember="consulta";
			}
			else
			{
				MessageBox.Show("Error al cargar las lineas de pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Inputs are reset even when the insert failed, so the user must retype the price.
			textBoxPrecioUnitario.Text="";
			numericUpDownCantidad.Value=1;
		}

		/// <summary>
		/// For focus moves by keyboard or mouse, `Leave` fires before `Validating`, so this check
		/// sees the text after dots have become commas. `e.Cancel` is not set. Instead, invalid
		/// text is cleared and focus is put back on the box.
		/// </summary>
		private void textBoxPrecioUnitario_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ExpresionesRegulares er = new ExpresionesRegulares();
			if (er.ERNumeroDecimal(textBoxPrecioUnitario.Text)==false)
			{
				textBoxPrecioUnitario.Clear();
				MessageBox.Show("Por favor, inserta de nuevo el campo","Expresión no válida",MessageBoxButtons.OK,MessageBoxIcon.Error);
				textBoxPrecioUnitario.Focus();
			}
		}

		private void textBoxPrecioUnitario_Leave(object sender, System.EventArgs e)
		{
			// Each dot becomes a comma, so "12.50" becomes "12,50" before validation and before
			// `float.Parse` in `buttonAgregar_Click`.
			this.textBoxPrecioUnitario.Text=this.textBoxPrecioUnitario.Text.Replace(".",",");
		}

		/// <summary>
		/// Opens the same report as `buttonImprimir_Click`, from the orders tab instead of the
		/// lines tab.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			FormReporte frm=new FormReporte();
			frm.gsRutaListado="..\\..\\CrystalReportPedidos.rpt";
			frm.ShowDialog();
		}
	}
}
