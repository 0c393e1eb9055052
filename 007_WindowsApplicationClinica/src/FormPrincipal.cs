/*
 * Main window of the program, whose menu bar opens the other main forms. Each menu handler creates
 * a new instance of one form and hands it straight to Abrir. Abrir shows it modally, owned by this
 * window, and disposes it once it closes, so no form is reused between openings. Main starts the
 * application by passing this form to Singleton.Run, and Salir closes this window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Ventana principal de dentalNet: su menú abre cada formulario del programa.
	/// </summary>
	public class FormPrincipal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenuPrincipal;
		private System.Windows.Forms.MenuItem menuItemArchivo;
		private System.Windows.Forms.MenuItem menuItemMantenimiento;
		private System.Windows.Forms.MenuItem menuItemCitasMenu;
		private System.Windows.Forms.MenuItem menuItemFacturasMenu;
		private System.Windows.Forms.MenuItem menuItemMailingMenu;
		private System.Windows.Forms.MenuItem menuItemPedidos;
		private System.Windows.Forms.MenuItem menuItemAyuda;
		private System.Windows.Forms.MenuItem menuItemSalir;
		private System.Windows.Forms.MenuItem menuItemClientes;
		private System.Windows.Forms.MenuItem menuItemEmpleados;
		private System.Windows.Forms.MenuItem menuItemLaboratorios;
		private System.Windows.Forms.MenuItem menuItemProductos;
		private System.Windows.Forms.MenuItem menuItemLibroCitas;
		private System.Windows.Forms.MenuItem menuItemCitas;
		private System.Windows.Forms.MenuItem menuItemFacturas;
		private System.Windows.Forms.MenuItem menuItemMailing;
		private System.Windows.Forms.MenuItem menuItemEnviarMailing;
		private System.Windows.Forms.MenuItem menuItemNuevoPedido;
		private System.Windows.Forms.MenuItem menuItemRecibirPedido;
		private System.Windows.Forms.MenuItem menuItemAcercaDe;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPrincipal()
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
			// disposing is false when the call comes from the finalizer, where other managed
			// objects such as components must not be touched; base.Dispose runs in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormPrincipal));
			this.mainMenuPrincipal = new System.Windows.Forms.MainMenu();
			this.menuItemArchivo = new System.Windows.Forms.MenuItem();
			this.menuItemMantenimiento = new System.Windows.Forms.MenuItem();
			this.menuItemCitasMenu = new System.Windows.Forms.MenuItem();
			this.menuItemFacturasMenu = new System.Windows.Forms.MenuItem();
			this.menuItemMailingMenu = new System.Windows.Forms.MenuItem();
			this.menuItemPedidos = new System.Windows.Forms.MenuItem();
			this.menuItemAyuda = new System.Windows.Forms.MenuItem();
			this.menuItemSalir = new System.Windows.Forms.MenuItem();
			this.menuItemClientes = new System.Windows.Forms.MenuItem();
			this.menuItemEmpleados = new System.Windows.Forms.MenuItem();
			this.menuItemLaboratorios = new System.Windows.Forms.MenuItem();
			this.menuItemProductos = new System.Windows.Forms.MenuItem();
			this.menuItemLibroCitas = new System.Windows.Forms.MenuItem();
			this.menuItemCitas = new System.Windows.Forms.MenuItem();
			this.menuItemFacturas = new System.Windows.Forms.MenuItem();
			this.menuItemMailing = new System.Windows.Forms.MenuItem();
			this.menuItemEnviarMailing = new System.Windows.Forms.MenuItem();
			this.menuItemNuevoPedido = new System.Windows.Forms.MenuItem();
			this.menuItemRecibirPedido = new System.Windows.Forms.MenuItem();
			this.menuItemAcercaDe = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenuPrincipal
			// 
			this.mainMenuPrincipal.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemArchivo,
				this.menuItemMantenimiento,
				this.menuItemCitasMenu,
				this.menuItemFacturasMenu,
				this.menuItemMailingMenu,
				this.menuItemPedidos,
				this.menuItemAyuda});
			// 
			// menuItemArchivo
			// 
			this.menuItemArchivo.Index = 0;
			this.menuItemArchivo.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemSalir});
			this.menuItemArchivo.Text = "&Archivo";
			// 
			// menuItemSalir
			// 
			this.menuItemSalir.Index = 0;
			this.menuItemSalir.Text = "&Salir";
			this.menuItemSalir.Click += new System.EventHandler(this.menuItemSalir_Click);
			// 
			// menuItemMantenimiento
			// 
			this.menuItemMantenimiento.Index = 1;
			this.menuItemMantenimiento.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemClientes,
				this.menuItemEmpleados,
				this.menuItemLaboratorios,
				this.menuItemProductos});
			this.menuItemMantenimiento.Text = "&Mantenimiento";
			// 
			// menuItemClientes
			// 
			this.menuItemClientes.Index = 0;
			this.menuItemClientes.Text = "&Clientes";
			this.menuItemClientes.Click += new System.EventHandler(this.menuItemClientes_Click);
			// 
			// menuItemEmpleados
			// 
			this.menuItemEmpleados.Index = 1;
			this.menuItemEmpleados.Text = "&Empleados";
			this.menuItemEmpleados.Click += new System.EventHandler(this.menuItemEmpleados_Click);
			// 
			// menuItemLaboratorios
			// 
			this.menuItemLaboratorios.Index = 2;
			this.menuItemLaboratorios.Text = "&Laboratorios";
			this.menuItemLaboratorios.Click += new System.EventHandler(this.menuItemLaboratorios_Click);
			// 
			// menuItemProductos
			// 
			this.menuItemProductos.Index = 3;
			this.menuItemProductos.Text = "&Productos";
			this.menuItemProductos.Click += new System.EventHandler(this.menuItemProductos_Click);
			// 
			// menuItemCitasMenu
			// 
			this.menuItemCitasMenu.Index = 2;
			this.menuItemCitasMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemLibroCitas,
				this.menuItemCitas});
			this.menuItemCitasMenu.Text = "&Citas";
			// 
			// menuItemLibroCitas
			// 
			this.menuItemLibroCitas.Index = 0;
			this.menuItemLibroCitas.Text = "&Libro de citas";
			this.menuItemLibroCitas.Click += new System.EventHandler(this.menuItemLibroCitas_Click);
			// 
			// menuItemCitas
			// 
			this.menuItemCitas.Index = 1;
			this.menuItemCitas.Text = "&Consulta";
			this.menuItemCitas.Click += new System.EventHandler(this.menuItemCitas_Click);
			// 
			// menuItemFacturasMenu
			// 
			this.menuItemFacturasMenu.Index = 3;
			this.menuItemFacturasMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemFacturas});
			this.menuItemFacturasMenu.Text = "&Facturas";
			// 
			// menuItemFacturas
			// 
			this.menuItemFacturas.Index = 0;
			this.menuItemFacturas.Text = "&Cobro de facturas";
			this.menuItemFacturas.Click += new System.EventHandler(this.menuItemFacturas_Click);
			// 
			// menuItemMailingMenu
			// 
			this.menuItemMailingMenu.Index = 4;
			this.menuItemMailingMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemMailing,
				this.menuItemEnviarMailing});
			this.menuItemMailingMenu.Text = "M&ailing";
			// 
			// menuItemMailing
			// 
			this.menuItemMailing.Index = 0;
			this.menuItemMailing.Text = "&Tipos de mailing";
			this.menuItemMailing.Click += new System.EventHandler(this.menuItemMailing_Click);
			// 
			// menuItemEnviarMailing
			// 
			this.menuItemEnviarMailing.Index = 1;
			this.menuItemEnviarMailing.Text = "&Enviar mailing";
			this.menuItemEnviarMailing.Click += new System.EventHandler(this.menuItemEnviarMailing_Click);
			// 
			// menuItemPedidos
			// 
			this.menuItemPedidos.Index = 5;
			this.menuItemPedidos.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemNuevoPedido,
				this.menuItemRecibirPedido});
			this.menuItemPedidos.Text = "&Pedidos";
			// 
			// menuItemNuevoPedido
			// 
			this.menuItemNuevoPedido.Index = 0;
			this.menuItemNuevoPedido.Text = "&Nuevo pedido";
			this.menuItemNuevoPedido.Click += new System.EventHandler(this.menuItemNuevoPedido_Click);
			// 
			// menuItemRecibirPedido
			// 
			this.menuItemRecibirPedido.Index = 1;
			this.menuItemRecibirPedido.Text = "&Recibir pedido";
			this.menuItemRecibirPedido.Click += new System.EventHandler(this.menuItemRecibirPedido_Click);
			// 
			// menuItemAyuda
			// 
			this.menuItemAyuda.Index = 6;
			this.menuItemAyuda.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemAcercaDe});
			this.menuItemAyuda.Text = "A&yuda";
			// 
			// menuItemAcercaDe
			// 
			this.menuItemAcercaDe.Index = 0;
			this.menuItemAcercaDe.Text = "&Acerca de dentalNet";
			this.menuItemAcercaDe.Click += new System.EventHandler(this.menuItemAcercaDe_Click);
			// 
			// FormPrincipal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(640, 420);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenuPrincipal;
			this.Name = "FormPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "dentalNet 2.1";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Punto de entrada de la aplicación: una sola instancia a la vez.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Singleton.Run(new FormPrincipal());
		}

		/// <summary>
		/// Cada formulario se abre como diálogo sobre la ventana principal y se libera al cerrarse.
		/// </summary>
		private void Abrir(Form formulario)
		{
			// ShowDialog blocks until the form closes, and because this window is its owner, the
			// menu can't be used meanwhile, so only one of these dialogs is open at a time.
			formulario.ShowDialog(this);
			// A form shown with ShowDialog is only hidden, not disposed, when it closes, so it is
			// disposed here to free its window and controls; the form must not be used after this
			// call.
			formulario.Dispose();
		}

		private void menuItemSalir_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each handler below follows the same pattern of one new form per click passed straight to
		/// Abrir. A form that needs data before it is shown, as FormHistorial needs
		/// gsCodigoCliente, must be given it between its constructor and the call to Abrir.
		/// </summary>
		private void menuItemClientes_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormClientes());
		}

		private void menuItemEmpleados_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormEmpleados());
		}

		private void menuItemLaboratorios_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormLaboratorios());
		}

		private void menuItemProductos_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormProductos());
		}

		private void menuItemLibroCitas_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormLibroCitas());
		}

		private void menuItemCitas_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormCitas());
		}

		private void menuItemFacturas_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormFacturas());
		}

		private void menuItemMailing_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormMailing());
		}

		private void menuItemEnviarMailing_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormEnviarMailing());
		}

		private void menuItemNuevoPedido_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormNuevoPedido());
		}

		private void menuItemRecibirPedido_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormRecibirPedido());
		}

		private void menuItemAcercaDe_Click(object sender, System.EventArgs e)
		{
			Abrir(new FormAcercaDe());
		}
	}
}
