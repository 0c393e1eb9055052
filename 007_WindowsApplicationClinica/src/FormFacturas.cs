/*
 * A Windows Forms screen that takes a user through settling a client invoice in four stages: pick
 * a client, pick one of that client's invoices, review it, then take payment. Each stage's group
 * box is enabled in turn as the previous one is disabled. The Consulta instance is created in the
 * Load handler and reused by the invoice query, so Load must run before Confirmar. The selected
 * row of dataGridVista carries the invoice id and amount into the later steps, and codigoCita
 * carries the appointment id from the review step to the final update.
 */
using System;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Descripción breve de FormFacturas.
	/// </summary>
	public class FormFacturas : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxNumero;
		private System.Windows.Forms.Label labelNumero;
		private System.Windows.Forms.Button buttonCerrar;
		private System.Windows.Forms.PictureBox pictureBoxBotonera;
		private System.Windows.Forms.GroupBox groupBoxCliente;
		private System.Windows.Forms.ComboBox comboBoxCliente;
		private System.Windows.Forms.GroupBox groupBoxVista;
		private System.Windows.Forms.DataGrid dataGridVista;
		private System.Windows.Forms.GroupBox groupBoxFactura;
		private System.Windows.Forms.Button buttonCobrar;
		private System.Windows.Forms.Button buttonImprimir;
		private System.Windows.Forms.Label labelPagada;
		private System.Windows.Forms.Label labelEmitida;
		private System.Windows.Forms.TextBox textBoxDescripcion;
		private System.Windows.Forms.DataGrid dataGridFactura;
		private System.Windows.Forms.Label labelHora;
		private System.Windows.Forms.Label labelFecha;
		private System.Windows.Forms.GroupBox groupBoxCobro;
		private System.Windows.Forms.TextBox textBoxTarjeta;
		private System.Windows.Forms.Label labelTarjeta;
		private System.Windows.Forms.TextBox textBoxEfectivo;
		private System.Windows.Forms.GroupBox groupBoxCambio;
		private System.Windows.Forms.GroupBox groupBoxImporte;
		private System.Windows.Forms.Label labelCobroPrecio;
		private System.Windows.Forms.Button buttonConfirmarVenta;
		private System.Windows.Forms.Label labelCambio;
		private System.Windows.Forms.Label labelEmitidaDato;
		private System.Windows.Forms.Label labelPagadaDato;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelDescuento;
		private System.Windows.Forms.Label labelEuro2;
		private System.Windows.Forms.Label labelEuro3;
		private System.Windows.Forms.Label labelEuro1;
		private System.Windows.Forms.TextBox textBoxDescuento;
		private System.Windows.Forms.Button buttonConfirmar;
		/// <summary>
		/// Created in FormFacturas_Load and reused by buttonConfirmar_Click; after each call its
		/// gsConsulta is checked, and a negative value is treated as a failed query.
		/// </summary>
		private ClassLibraryClinica.Consulta cns;
		private System.Windows.Forms.Button buttonAceptar;
		private System.Windows.Forms.Label labelImporteDato;
		private System.Windows.Forms.Label labelImporte;

		/// <summary>
		/// Set in buttonAceptar_Click from the loaded invoice and written back with the invoice in
		/// buttonConfirmarVenta_Click.
		/// </summary>
		private int codigoCita;

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormFacturas()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFacturas));
			this.groupBoxCliente = new System.Windows.Forms.GroupBox();
			this.buttonConfirmar = new System.Windows.Forms.Button();
			this.comboBoxCliente = new System.Windows.Forms.ComboBox();
			this.groupBoxVista = new System.Windows.Forms.GroupBox();
			this.buttonAceptar = new System.Windows.Forms.Button();
			this.dataGridVista = new System.Windows.Forms.DataGrid();
			this.groupBoxFactura = new System.Windows.Forms.GroupBox();
			this.labelPagadaDato = new System.Windows.Forms.Label();
			this.labelEmitidaDato = new System.Windows.Forms.Label();
			this.buttonCobrar = new System.Windows.Forms.Button();
			this.buttonImprimir = new System.Windows.Forms.Button();
			this.labelPagada = new System.Windows.Forms.Label();
			this.labelEmitida = new System.Windows.Forms.Label();
			this.labelImporteDato = new System.Windows.Forms.Label();
			this.labelImporte = new System.Windows.Forms.Label();
			this.textBoxDescripcion = new System.Windows.Forms.TextBox();
			this.dataGridFactura = new System.Windows.Forms.DataGrid();
			this.labelHora = new System.Windows.Forms.Label();
			this.labelFecha = new System.Windows.Forms.Label();
			this.groupBoxNumero = new System.Windows.Forms.GroupBox();
			this.labelNumero = new System.Windows.Forms.Label();
			this.groupBoxCobro = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelEuro1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxDescuento = new System.Windows.Forms.TextBox();
			this.labelEuro3 = new System.Windows.Forms.Label();
			this.labelEuro2 = new System.Windows.Forms.Label();
			this.buttonConfirmarVenta = new System.Windows.Forms.Button();
			this.textBoxTarjeta = new System.Windows.Forms.TextBox();
			this.labelTarjeta = new System.Windows.Forms.Label();
			this.labelDescuento = new System.Windows.Forms.Label();
			this.textBoxEfectivo = new System.Windows.Forms.TextBox();
			this.groupBoxCambio = new System.Windows.Forms.GroupBox();
			this.labelCambio = new System.Windows.Forms.Label();
			this.groupBoxImporte = new System.Windows.Forms.GroupBox();
			this.labelCobroPrecio = new System.Windows.Forms.Label();
			this.buttonCerrar = new System.Windows.Forms.Button();
			this.pictureBoxBotonera = new System.Windows.Forms.PictureBox();
			this.groupBoxCliente.SuspendLayout();
			this.groupBoxVista.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridVista)).BeginInit();
			this.groupBoxFactura.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridFactura)).BeginInit();
			this.groupBoxNumero.SuspendLayout();
			this.groupBoxCobro.SuspendLayout();
			this.groupBoxCambio.SuspendLayout();
			this.groupBoxImporte.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCliente
			// 
			this.groupBoxCliente.Controls.Add(this.buttonConfirmar);
			this.groupBoxCliente.Controls.Add(this.comboBoxCliente);
			this.groupBoxCliente.Location = new System.Drawing.Point(8, 8);
			this.groupBoxCliente.Name = "groupBoxCliente";
			this.groupBoxCliente.Size = new System.Drawing.Size(376, 48);
			this.groupBoxCliente.TabIndex = 0;
			this.groupBoxCliente.TabStop = false;
			this.groupBoxCliente.Text = "Cliente";
			// 
			// buttonConfirmar
			// 
			this.buttonConfirmar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonConfirmar.ForeColor = System.Drawing.Color.Navy;
			this.buttonConfirmar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonConfirmar.Location = new System.Drawing.Point(296, 16);
			this.buttonConfirmar.Name = "buttonConfirmar";
			this.buttonConfirmar.Size = new System.Drawing.Size(72, 24);
			this.buttonConfirmar.TabIndex = 2;
			this.buttonConfirmar.Text = "Confirmar";
			this.buttonConfirmar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonConfirmar.Click += new System.EventHandler(this.buttonConfirmar_Click);
			// 
			// comboBoxCliente
			// 
			this.comboBoxCliente.Location = new System.Drawing.Point(8, 16);
			this.comboBoxCliente.Name = "comboBoxCliente";
			this.comboBoxCliente.Size = new System.Drawing.Size(280, 21);
			this.comboBoxCliente.TabIndex = 0;
			// 
			// groupBoxVista
			// 
			this.groupBoxVista.Controls.Add(this.buttonAceptar);
			this.groupBoxVista.Controls.Add(this.dataGridVista);
			this.groupBoxVista.Location = new System.Drawing.Point(8, 56);
			this.groupBoxVista.Name = "groupBoxVista";
			this.groupBoxVista.Size = new System.Drawing.Size(376, 216);
			this.groupBoxVista.TabIndex = 1;
			this.groupBoxVista.TabStop = false;
			this.groupBoxVista.Text = "Vista";
			// 
			// buttonAceptar
			// 
			this.buttonAceptar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAceptar.ForeColor = System.Drawing.Color.Navy;
			this.buttonAceptar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAceptar.Image")));
			this.buttonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAceptar.Location = new System.Drawing.Point(272, 168);
			this.buttonAceptar.Name = "buttonAceptar";
			this.buttonAceptar.Size = new System.Drawing.Size(96, 40);
			this.buttonAceptar.TabIndex = 3;
			this.buttonAceptar.Text = "Aceptar ";
			this.buttonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
			// 
			// dataGridVista
			// 
			this.dataGridVista.DataMember = "";
			this.dataGridVista.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridVista.Location = new System.Drawing.Point(8, 16);
			this.dataGridVista.Name = "dataGridVista";
			this.dataGridVista.PreferredColumnWidth = 100;
			this.dataGridVista.ReadOnly = true;
			this.dataGridVista.Size = new System.Drawing.Size(360, 144);
			this.dataGridVista.TabIndex = 0;
			// 
			// groupBoxFactura
			// 
			this.groupBoxFactura.Controls.Add(this.labelPagadaDato);
			this.groupBoxFactura.Controls.Add(this.labelEmitidaDato);
			this.groupBoxFactura.Controls.Add(this.buttonCobrar);
			this.groupBoxFactura.Controls.Add(this.buttonImprimir);
			this.groupBoxFactura.Controls.Add(this.labelPagada);
			this.groupBoxFactura.Controls.Add(this.labelEmitida);
			this.groupBoxFactura.Controls.Add(this.labelImporteDato);
			this.groupBoxFactura.Controls.Add(this.labelImporte);
			this.groupBoxFactura.Controls.Add(this.textBoxDescripcion);
			this.groupBoxFactura.Controls.Add(this.dataGridFactura);
			this.groupBoxFactura.Controls.Add(this.labelHora);
			this.groupBoxFactura.Controls.Add(this.labelFecha);
			this.groupBoxFactura.Controls.Add(this.groupBoxNumero);
			this.groupBoxFactura.Location = new System.Drawing.Point(392, 8);
			this.groupBoxFactura.Name = "groupBoxFactura";
			this.groupBoxFactura.Size = new System.Drawing.Size(392, 264);
			this.groupBoxFactura.TabIndex = 2;
			this.groupBoxFactura.TabStop = false;
			this.groupBoxFactura.Text = "Factura";
			this.groupBoxFactura.Enter += new System.EventHandler(this.groupBoxFactura_Enter);
			// 
			// labelPagadaDato
			// 
			this.labelPagadaDato.ForeColor = System.Drawing.Color.Navy;
			this.labelPagadaDato.Location = new System.Drawing.Point(280, 48);
			this.labelPagadaDato.Name = "labelPagadaDato";
			this.labelPagadaDato.Size = new System.Drawing.Size(64, 16);
			this.labelPagadaDato.TabIndex = 6;
			this.labelPagadaDato.Text = "Pagada";
			// 
			// labelEmitidaDato
			// 
			this.labelEmitidaDato.ForeColor = System.Drawing.Color.Navy;
			this.labelEmitidaDato.Location = new System.Drawing.Point(152, 48);
			this.labelEmitidaDato.Name = "labelEmitidaDato";
			this.labelEmitidaDato.Size = new System.Drawing.Size(48, 16);
			this.labelEmitidaDato.TabIndex = 4;
			this.labelEmitidaDato.Text = "Emitida";
			// 
			// buttonCobrar
			// 
			this.buttonCobrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCobrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCobrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCobrar.Image")));
			this.buttonCobrar.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.buttonCobrar.Location = new System.Drawing.Point(288, 216);
			this.buttonCobrar.Name = "buttonCobrar";
			this.buttonCobrar.Size = new System.Drawing.Size(96, 40);
			this.buttonCobrar.TabIndex = 13;
			this.buttonCobrar.Text = "Cobrar";
			this.buttonCobrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCobrar.Click += new System.EventHandler(this.buttonCobrar_Click);
			// 
			// buttonImprimir
			// 
			this.buttonImprimir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonImprimir.ForeColor = System.Drawing.Color.Navy;
			this.buttonImprimir.Image = ((System.Drawing.Image)(resources.GetObject("buttonImprimir.Image")));
			this.buttonImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonImprimir.Location = new System.Drawing.Point(184, 216);
			this.buttonImprimir.Name = "buttonImprimir";
			this.buttonImprimir.Size = new System.Drawing.Size(96, 40);
			this.buttonImprimir.TabIndex = 12;
			this.buttonImprimir.Text = "Imprimir";
			this.buttonImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelPagada
			// 
			this.labelPagada.Location = new System.Drawing.Point(224, 48);
			this.labelPagada.Name = "labelPagada";
			this.labelPagada.Size = new System.Drawing.Size(48, 16);
			this.labelPagada.TabIndex = 5;
			this.labelPagada.Text = "Pagada:";
			// 
			// labelEmitida
			// 
			this.labelEmitida.Location = new System.Drawing.Point(96, 48);
			this.labelEmitida.Name = "labelEmitida";
			this.labelEmitida.Size = new System.Drawing.Size(48, 16);
			this.labelEmitida.TabIndex = 3;
			this.labelEmitida.Text = "Emitida:";
			// 
			// labelImporteDato
			// 
			this.labelImporteDato.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelImporteDato.ForeColor = System.Drawing.Color.Firebrick;
			this.labelImporteDato.Location = new System.Drawing.Point(80, 224);
			this.labelImporteDato.Name = "labelImporteDato";
			this.labelImporteDato.Size = new System.Drawing.Size(96, 24);
			this.labelImporteDato.TabIndex = 11;
			this.labelImporteDato.Text = "Importe";
			// 
			// labelImporte
			// 
			this.labelImporte.Location = new System.Drawing.Point(8, 232);
			this.labelImporte.Name = "labelImporte";
			this.labelImporte.Size = new System.Drawing.Size(72, 16);
			this.labelImporte.TabIndex = 10;
			this.labelImporte.Text = "Importe:";
			// 
			// textBoxDescripcion
			// 
			this.textBoxDescripcion.Location = new System.Drawing.Point(8, 72);
			this.textBoxDescripcion.Multiline = true;
			this.textBoxDescripcion.Name = "textBoxDescripcion";
			this.textBoxDescripcion.Size = new System.Drawing.Size(376, 48);
			this.textBoxDescripcion.TabIndex = 7;
			this.textBoxDescripcion.Text = "Descripción de la consulta";
			// 
			// dataGridFactura
			// 
			this.dataGridFactura.DataMember = "";
			this.dataGridFactura.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridFactura.Location = new System.Drawing.Point(8, 128);
			this.dataGridFactura.Name = "dataGridFactura";
			this.dataGridFactura.Size = new System.Drawing.Size(376, 80);
			this.dataGridFactura.TabIndex = 9;
			// 
			// labelHora
			// 
			this.labelHora.ForeColor = System.Drawing.Color.Navy;
			this.labelHora.Location = new System.Drawing.Point(208, 24);
			this.labelHora.Name = "labelHora";
			this.labelHora.Size = new System.Drawing.Size(64, 16);
			this.labelHora.TabIndex = 2;
			this.labelHora.Text = "Hora";
			// 
			// labelFecha
			// 
			this.labelFecha.ForeColor = System.Drawing.Color.Navy;
			this.labelFecha.Location = new System.Drawing.Point(96, 24);
			this.labelFecha.Name = "labelFecha";
			this.labelFecha.Size = new System.Drawing.Size(64, 16);
			this.labelFecha.TabIndex = 1;
			this.labelFecha.Text = "Fecha";
			// 
			// groupBoxNumero
			// 
			this.groupBoxNumero.Controls.Add(this.labelNumero);
			this.groupBoxNumero.Location = new System.Drawing.Point(8, 16);
			this.groupBoxNumero.Name = "groupBoxNumero";
			this.groupBoxNumero.Size = new System.Drawing.Size(80, 48);
			this.groupBoxNumero.TabIndex = 0;
			this.groupBoxNumero.TabStop = false;
			this.groupBoxNumero.Text = "Número";
			// 
			// labelNumero
			// 
			this.labelNumero.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelNumero.ForeColor = System.Drawing.Color.Navy;
			this.labelNumero.Location = new System.Drawing.Point(8, 16);
			this.labelNumero.Name = "labelNumero";
			this.labelNumero.Size = new System.Drawing.Size(64, 24);
			this.labelNumero.TabIndex = 0;
			this.labelNumero.Text = "9999";
			this.labelNumero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBoxCobro
			// 
			this.groupBoxCobro.Controls.Add(this.groupBox1);
			this.groupBoxCobro.Controls.Add(this.labelEuro1);
			this.groupBoxCobro.Controls.Add(this.label2);
			this.groupBoxCobro.Controls.Add(this.textBoxDescuento);
			this.groupBoxCobro.Controls.Add(this.labelEuro3);
			this.groupBoxCobro.Controls.Add(this.labelEuro2);
			this.groupBoxCobro.Controls.Add(this.buttonConfirmarVenta);
			this.groupBoxCobro.Controls.Add(this.textBoxTarjeta);
			this.groupBoxCobro.Controls.Add(this.labelTarjeta);
			this.groupBoxCobro.Controls.Add(this.labelDescuento);
			this.groupBoxCobro.Controls.Add(this.textBoxEfectivo);
			this.groupBoxCobro.Controls.Add(this.groupBoxCambio);
			this.groupBoxCobro.Controls.Add(this.groupBoxImporte);
			this.groupBoxCobro.Location = new System.Drawing.Point(8, 272);
			this.groupBoxCobro.Name = "groupBoxCobro";
			this.groupBoxCobro.Size = new System.Drawing.Size(776, 72);
			this.groupBoxCobro.TabIndex = 3;
			this.groupBoxCobro.TabStop = false;
			this.groupBoxCobro.Text = "Cobro";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(264, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(2, 48);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// labelEuro1
			// 
			this.labelEuro1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEuro1.Location = new System.Drawing.Point(104, 45);
			this.labelEuro1.Name = "labelEuro1";
			this.labelEuro1.Size = new System.Drawing.Size(16, 16);
			this.labelEuro1.TabIndex = 3;
			this.labelEuro1.Text = "%";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(280, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Efectivo";
			// 
			// textBoxDescuento
			// 
			this.textBoxDescuento.Location = new System.Drawing.Point(8, 40);
			this.textBoxDescuento.MaxLength = 6;
			this.textBoxDescuento.Name = "textBoxDescuento";
			this.textBoxDescuento.Size = new System.Drawing.Size(96, 21);
			this.textBoxDescuento.TabIndex = 2;
			this.textBoxDescuento.Text = "";
			this.textBoxDescuento.TextChanged += new System.EventHandler(this.textBoxDescuento_TextChanged);
			// 
			// labelEuro3
			// 
			this.labelEuro3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEuro3.Location = new System.Drawing.Point(440, 45);
			this.labelEuro3.Name = "labelEuro3";
			this.labelEuro3.Size = new System.Drawing.Size(24, 16);
			this.labelEuro3.TabIndex = 10;
			this.labelEuro3.Text = "€";
			// 
			// labelEuro2
			// 
			this.labelEuro2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEuro2.Location = new System.Drawing.Point(440, 21);
			this.labelEuro2.Name = "labelEuro2";
			this.labelEuro2.Size = new System.Drawing.Size(24, 16);
			this.labelEuro2.TabIndex = 7;
			this.labelEuro2.Text = "€";
			// 
			// buttonConfirmarVenta
			// 
			this.buttonConfirmarVenta.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonConfirmarVenta.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.buttonConfirmarVenta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonConfirmarVenta.Location = new System.Drawing.Point(608, 16);
			this.buttonConfirmarVenta.Name = "buttonConfirmarVenta";
			this.buttonConfirmarVenta.Size = new System.Drawing.Size(160, 48);
			this.buttonConfirmarVenta.TabIndex = 12;
			this.buttonConfirmarVenta.Text = "Confirmar Venta";
			this.buttonConfirmarVenta.Click += new System.EventHandler(this.buttonConfirmarVenta_Click);
			// 
			// textBoxTarjeta
			// 
			this.textBoxTarjeta.Location = new System.Drawing.Point(336, 40);
			this.textBoxTarjeta.Name = "textBoxTarjeta";
			this.textBoxTarjeta.Size = new System.Drawing.Size(96, 21);
			this.textBoxTarjeta.TabIndex = 9;
			this.textBoxTarjeta.Text = "";
			this.textBoxTarjeta.TextChanged += new System.EventHandler(this.textBoxTarjeta_TextChanged);
			// 
			// labelTarjeta
			// 
			this.labelTarjeta.Location = new System.Drawing.Point(280, 48);
			this.labelTarjeta.Name = "labelTarjeta";
			this.labelTarjeta.Size = new System.Drawing.Size(48, 16);
			this.labelTarjeta.TabIndex = 8;
			this.labelTarjeta.Text = "Tarjeta";
			// 
			// labelDescuento
			// 
			this.labelDescuento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDescuento.ForeColor = System.Drawing.Color.Navy;
			this.labelDescuento.Location = new System.Drawing.Point(24, 19);
			this.labelDescuento.Name = "labelDescuento";
			this.labelDescuento.Size = new System.Drawing.Size(64, 16);
			this.labelDescuento.TabIndex = 1;
			this.labelDescuento.Text = "Descuento";
			// 
			// textBoxEfectivo
			// 
			this.textBoxEfectivo.Location = new System.Drawing.Point(336, 16);
			this.textBoxEfectivo.Name = "textBoxEfectivo";
			this.textBoxEfectivo.Size = new System.Drawing.Size(96, 21);
			this.textBoxEfectivo.TabIndex = 6;
			this.textBoxEfectivo.Text = "";
			this.textBoxEfectivo.TextChanged += new System.EventHandler(this.textBoxEfectivo_TextChanged);
			// 
			// groupBoxCambio
			// 
			this.groupBoxCambio.Controls.Add(this.labelCambio);
			this.groupBoxCambio.Location = new System.Drawing.Point(472, 16);
			this.groupBoxCambio.Name = "groupBoxCambio";
			this.groupBoxCambio.Size = new System.Drawing.Size(128, 48);
			this.groupBoxCambio.TabIndex = 11;
			this.groupBoxCambio.TabStop = false;
			this.groupBoxCambio.Text = "Cambio";
			// 
			// labelCambio
			// 
			this.labelCambio.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelCambio.ForeColor = System.Drawing.Color.Blue;
			this.labelCambio.Location = new System.Drawing.Point(8, 16);
			this.labelCambio.Name = "labelCambio";
			this.labelCambio.Size = new System.Drawing.Size(112, 24);
			this.labelCambio.TabIndex = 0;
			this.labelCambio.Text = "0";
			this.labelCambio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBoxImporte
			// 
			this.groupBoxImporte.Controls.Add(this.labelCobroPrecio);
			this.groupBoxImporte.Location = new System.Drawing.Point(136, 16);
			this.groupBoxImporte.Name = "groupBoxImporte";
			this.groupBoxImporte.Size = new System.Drawing.Size(112, 48);
			this.groupBoxImporte.TabIndex = 0;
			this.groupBoxImporte.TabStop = false;
			this.groupBoxImporte.Text = "Importe";
			// 
			// labelCobroPrecio
			// 
			this.labelCobroPrecio.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelCobroPrecio.ForeColor = System.Drawing.Color.Firebrick;
			this.labelCobroPrecio.Location = new System.Drawing.Point(8, 16);
			this.labelCobroPrecio.Name = "labelCobroPrecio";
			this.labelCobroPrecio.Size = new System.Drawing.Size(96, 24);
			this.labelCobroPrecio.TabIndex = 10;
			this.labelCobroPrecio.Text = "Precio Total";
			this.labelCobroPrecio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonCerrar
			// 
			this.buttonCerrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCerrar.ForeColor = System.Drawing.Color.Navy;
			this.buttonCerrar.Image = ((System.Drawing.Image)(resources.GetObject("buttonCerrar.Image")));
			this.buttonCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCerrar.Location = new System.Drawing.Point(688, 360);
			this.buttonCerrar.Name = "buttonCerrar";
			this.buttonCerrar.Size = new System.Drawing.Size(88, 40);
			this.buttonCerrar.TabIndex = 4;
			this.buttonCerrar.Text = "Cerrar";
			this.buttonCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCerrar.Click += new System.EventHandler(this.buttonCerrar_Click);
			// 
			// pictureBoxBotonera
			// 
			this.pictureBoxBotonera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBotonera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBotonera.Image")));
			this.pictureBoxBotonera.Location = new System.Drawing.Point(8, 352);
			this.pictureBoxBotonera.Name = "pictureBoxBotonera";
			this.pictureBoxBotonera.Size = new System.Drawing.Size(776, 56);
			this.pictureBoxBotonera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBotonera.TabIndex = 5;
			this.pictureBoxBotonera.TabStop = false;
			// 
			// FormFacturas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(794, 416);
			this.Controls.Add(this.buttonCerrar);
			this.Controls.Add(this.pictureBoxBotonera);
			this.Controls.Add(this.groupBoxCobro);
			this.Controls.Add(this.groupBoxFactura);
			this.Controls.Add(this.groupBoxVista);
			this.Controls.Add(this.groupBoxCliente);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFacturas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Facturas";
			this.Load += new System.EventHandler(this.FormFacturas_Load);
			this.groupBoxCliente.ResumeLayout(false);
			this.groupBoxVista.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridVista)).EndInit();
			this.groupBoxFactura.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridFactura)).EndInit();
			this.groupBoxNumero.ResumeLayout(false);
			this.groupBoxCobro.ResumeLayout(false);
			this.groupBoxCambio.ResumeLayout(false);
			this.groupBoxImporte.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void groupBoxFactura_Enter(object sender, System.EventArgs e)
		{

		}

		private void FormFacturas_Load(object sender, System.EventArgs e)
		{
			// Only the client box starts enabled; the other three unlock one after another as
			// Confirmar, Aceptar and Cobrar are pressed.
			groupBoxCliente.Enabled = true;
			groupBoxVista.Enabled = false;
			groupBoxFactura.Enabled = false;
			groupBoxCobro.Enabled = false;

			comboBoxCliente.Items.Clear();

			String sSql = "SELECT cliente FROM clientes";
			cns = new ClassLibraryClinica.Consulta();
			System.Data.Odbc.OdbcDataReader cnsReader = cns.ExecR(sSql);

			if (cns.gsConsulta >= 0)
			{
				while (cnsReader.Read())
				{
					comboBoxCliente.Items.Add(cnsReader["cliente"].ToString());
				}

				// With at least one client, the first one is preselected so that Confirmar has a
				// name to query.
				if (comboBoxCliente.Items.Count > 0)
				{
					comboBoxCliente.SelectedIndex = 0;
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Error al cargar los clientes", "Error", 
				System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
			cnsReader.Close();
		}

		private void buttonConfirmar_Click(object sender, System.EventArgs e)
		{
			groupBoxCliente.Enabled = false;
			groupBoxVista.Enabled = true;

			// Returns one row per invoice of the chosen client, with Importe summed over the
			// appointment's detail lines as price times quantity; for example, lines of 20×1 and
			// 15×2 give 50. The column order matters because later handlers read column 0 as the
			// id and column 2 as the amount.
			String sSql  = "SELECT idfacturacliente as \"Factura\", ";
			sSql +=        "f.fecha as \"Fecha\", ";
			sSql +=        "SUM(precio * CAST(cantidad AS real)) as \"Importe\" ";
			sSql +=        "FROM facturascliente f INNER JOIN citas USING (idcita) ";
			sSql +=        "INNER JOIN detallescita USING (idcita) ";
			sSql +=        "INNER JOIN clientes USING (idcliente) ";
			// Apostrophes are doubled so that a name containing one stays inside the SQL string
			// literal.
			sSql +=        "WHERE cliente = '" + comboBoxCliente.Text.ToString().Replace("'", "''") + "' ";
			sSql +=        "GROUP BY idfacturacliente, f.fecha";

			System.Data.DataSet dsConsulta = cns.ExecDS(sSql);
			if (cns.gsConsulta >= 0)
			{
				dataGridVista.DataSource = dsConsulta;
				// The grid shows the table named "consulta" inside the returned DataSet.
				dataGridVista.DataMember = "consulta";
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Error al cargar las facturas", "Error", 
				System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void buttonAceptar_Click(object sender, System.EventArgs e)
		{
			groupBoxVista.Enabled = false;
			groupBoxFactura.Enabled = true;

			ClassLibraryClinica.FacturaCliente facturaCliente = new ClassLibraryClinica.FacturaCliente();
			// Column 0 of the current grid row is the invoice id from the SELECT in
			// buttonConfirmar_Click.
			if (facturaCliente.CargarIdFacturaClienteDB(Int32.Parse(dataGridVista[dataGridVista.CurrentRowIndex,0].ToString())))
			{
				labelNumero.Text = facturaCliente.gsIdFacturaCliente.ToString();
				labelFecha.Text = facturaCliente.gsFecha.ToShortDateString();
				labelHora.Text = facturaCliente.gsFecha.ToShortTimeString();

				codigoCita = facturaCliente.gsIdCita;
				
				// The flags are shown as "Sí"/"No" text. Nothing on this screen reads those labels
				// back.
				if (facturaCliente.gsEmitida)
				{
					labelEmitidaDato.Text = "Sí";
				}
				else
				{
					labelEmitidaDato.Text = "No";
				}

				if (facturaCliente.gsPagada)
				{
					labelPagadaDato.Text = "Sí";
				}
				else
				{
					labelPagadaDato.Text = "No";
				}

				ClassLibraryClinica.Citas cita = new ClassLibraryClinica.Citas();
				if (cita.cargarDB(facturaCliente.gsIdCita))
				{
					textBoxDescripcion.Text = cita.gsDescripcion;
					// The amount shown comes from the grid's summed Importe column, not from the
					// invoice object, and it is only set when the appointment also loads.
					labelImporteDato.Text = dataGridVista[dataGridVista.CurrentRowIndex,2].ToString();
				}
			}
		}

		private void buttonCobrar_Click(object sender, System.EventArgs e)
		{
			groupBoxFactura.Enabled = false;
			groupBoxCobro.Enabled = true;
			// Confirmar Venta stays off until calcularCambio finds that the payments cover the
			// total.
			buttonConfirmarVenta.Enabled = false;

			// The label text is parsed back into a number, so it must hold the grid value written
			// in buttonAceptar_Click.
			float gfImporte = float.Parse(labelImporteDato.Text);
			float gfDescuento = 0;
			float gfTotal = gfImporte;

			if (textBoxDescuento.Text != "")
			{
				gfDescuento = float.Parse(textBoxDescuento.Text);
				gfTotal = (gfImporte*gfDescuento)/100;
			}

			labelCobroPrecio.Text = gfTotal.ToString();
		}

		/// <summary>
		/// Accepts only a decimal no greater than 100. Clearing invalid text raises this handler
		/// again with empty text, so the else branch resets the price to the full amount.
		/// </summary>
		private void textBoxDescuento_TextChanged(object sender, System.EventArgs e)
		{
			if (textBoxDescuento.Text != "")
			{
				ClassLibraryClinica.ExpresionesRegulares reg = new ClassLibraryClinica.ExpresionesRegulares();
				if (!reg.ERNumeroDecimal(textBoxDescuento.Text) || float.Parse(textBoxDescuento.Text) > 100)
				{
					textBoxDescuento.Clear();
					System.Windows.Forms.MessageBox.Show("Por favor, inserta de nuevo el campo", "Expresión no válida", 
						System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					textBoxDescuento.Focus();
				}
				else
				{
					float gfImporte = float.Parse(labelImporteDato.Text);
					float gfDescuento = 0;
					float gfTotal = gfImporte;

					gfDescuento = float.Parse(textBoxDescuento.Text);
					if (gfDescuento != 0)
					{
						// The total is the amount minus the discount percentage; for example, 80
						// with 25 gives 80 − 20 = 60.
						gfTotal = gfImporte - ((gfImporte*gfDescuento)/100);
					}
					else
					{
						gfTotal = gfImporte;
					}

					labelCobroPrecio.Text = gfTotal.ToString();
				}
			}
			else
			{
				// Emptying the box restores the amount without any discount.
				labelCobroPrecio.Text = labelImporteDato.Text;
			}
		}

		/// <summary>
		/// After validation, calcularCambio runs on every change, including the empty text left by
		/// Clear.
		/// </summary>
		private void textBoxEfectivo_TextChanged(object sender, System.EventArgs e)
		{
			if (textBoxEfectivo.Text != "")
			{
				ClassLibraryClinica.ExpresionesRegulares reg = new ClassLibraryClinica.ExpresionesRegulares();
				if (!reg.ERNumeroDecimal(textBoxEfectivo.Text))
				{
					textBoxEfectivo.Clear();
					System.Windows.Forms.MessageBox.Show("Por favor, inserta de nuevo el campo", "Expresión no válida", 
						System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					textBoxEfectivo.Focus();
				}
			}
			// Runs even after a rejected entry, so the change and the button state follow the
			// cleared box.
			calcularCambio();
		}

		private void textBoxTarjeta_TextChanged(object sender, System.EventArgs e)
		{
			// Uses the same validation as the cash box; both boxes feed calcularCambio.
			if (textBoxTarjeta.Text != "")
			{
				ClassLibraryClinica.ExpresionesRegulares reg = new ClassLibraryClinica.ExpresionesRegulares();
				if (!reg.ERNumeroDecimal(textBoxTarjeta.Text))
				{
					textBoxTarjeta.Clear();
					System.Windows.Forms.MessageBox.Show("Por favor, inserta de nuevo el campo", "Expresión no válida", 
						System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					textBoxTarjeta.Focus();
				}
			}
			calcularCambio();
		}

		/// <summary>
		/// Empty boxes count as 0. For example, 50 cash plus 20 card against a total of 60 gives
		/// change 10 and enables confirmation. Any sum below the total leaves the change at 0 and
		/// the button disabled.
		/// </summary>
		public void calcularCambio()
		{
			float gfEfectivo = 0;
			float gfTarjeta = 0;
			float gfCambio = 0;

			if (textBoxEfectivo.Text != "")
			{
				gfEfectivo = float.Parse(textBoxEfectivo.Text);
			}

			if (textBoxTarjeta.Text != "")
			{
				gfTarjeta = float.Parse(textBoxTarjeta.Text);
			}

			// Depends on labelCobroPrecio holding a number, written by buttonCobrar_Click or
			// textBoxDescuento_TextChanged.
			float gfTotal = float.Parse(labelCobroPrecio.Text);
			if ((gfEfectivo + gfTarjeta) >= gfTotal)
			{
				gfCambio = (gfEfectivo + gfTarjeta) - gfTotal;
				buttonConfirmarVenta.Enabled = true;
			}
			else 
			{
				buttonConfirmarVenta.Enabled = false;
			}
		
			labelCambio.Text = gfCambio.ToString() + " €";
		}

		private void buttonConfirmarVenta_Click(object sender, System.EventArgs e)
		{
			// Builds a new invoice object from the grid row's id instead of reusing the one loaded
			// in buttonAceptar_Click, and marks it as both issued and paid.
			ClassLibraryClinica.FacturaCliente facturaCliente = new ClassLibraryClinica.FacturaCliente();
			facturaCliente.gsIdFacturaCliente = Int32.Parse(dataGridVista[dataGridVista.CurrentRowIndex,0].ToString());
			// An empty discount box is stored as 0.
			facturaCliente.gsDescuento = (textBoxDescuento.Text != "") ? float.Parse(textBoxDescuento.Text) : 0;
			facturaCliente.gsEmitida = true;
			facturaCliente.gsPagada = true;
			facturaCliente.gsIdCita = codigoCita;
			
			// The payment method depends only on which boxes are non-empty; whenever the cash box
			// is empty, the method is "tarjeta", whatever the card box holds.
			if (textBoxEfectivo.Text != "")
			{
				if (textBoxTarjeta.Text != "")
				{
					facturaCliente.gsFormaPago = "efectivo y tarjeta";
				}
				else
				{
					facturaCliente.gsFormaPago = "efectivo";
				}
			}
			else
			{
				facturaCliente.gsFormaPago = "tarjeta";
			}

			// On success the form closes. On failure it stays open with the entered values so the
			// user can try again.
			if (facturaCliente.ModificarDB())
			{
				this.Close();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Error al actualizar la factura", "Error", 
				System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
	}
}
