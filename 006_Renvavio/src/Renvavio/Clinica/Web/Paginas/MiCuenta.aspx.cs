namespace Renvavio.Clinica.Web.Paginas
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;

	public class MiCuenta : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.TextBox txtNombre;
        protected System.Web.UI.WebControls.TextBox txtDireccion;
        protected System.Web.UI.WebControls.TextBox txtCiudad;
        protected System.Web.UI.WebControls.TextBox txtProvincia;
        protected System.Web.UI.WebControls.RequiredFieldValidator EmailRequerido;
        protected System.Web.UI.WebControls.RequiredFieldValidator NombreRequerido;
        protected System.Web.UI.WebControls.RegularExpressionValidator CodigoPostalExpReg;
        protected System.Web.UI.WebControls.TextBox txtCodigoPostal;
        protected System.Web.UI.WebControls.RegularExpressionValidator TelefonoExpReg;
        protected System.Web.UI.WebControls.TextBox txtTelefono;
        protected System.Web.UI.WebControls.Button btnActualizar;
        protected System.Web.UI.WebControls.RegularExpressionValidator MovilExpReg;
        protected System.Web.UI.WebControls.TextBox txtMovil;
        protected System.Web.UI.WebControls.RegularExpressionValidator FeNacExpReg;
        protected System.Web.UI.WebControls.TextBox txtFeNac;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["email"]==null)
				Response.Redirect("../login.aspx");

			// The form is filled only on the first request. A postback from btnActualizar keeps
			// what the patient typed instead of reloading the stored values.
			if (!Page.IsPostBack)
			{
				ClassLibraryClinica.Cliente cliente=new ClassLibraryClinica.Cliente();

				cliente.CargarDB("where email='" + Session["email"].ToString().Replace("'", "''") + "'");
				txtEmail.Text=cliente.gsEmail;
				txtNombre.Text=cliente.gsNombre;
				txtDireccion.Text=cliente.gsDireccion;
				txtCiudad.Text=cliente.gsPoblacion;
				txtCodigoPostal.Text=cliente.gsCp;
				txtProvincia.Text=cliente.gsProvincia;
				txtTelefono.Text=cliente.gsTelefono;
				txtMovil.Text=cliente.gsMovil;
				// The date is built as dd/mm/yyyy with zero padding. For example, 5 March 1980
				// gives "05/03/1980".
				if (cliente.gsFechaNacimiento.Day<10)
					txtFeNac.Text="0";
				txtFeNac.Text=txtFeNac.Text + cliente.gsFechaNacimiento.Day + "/";
                if (cliente.gsFechaNacimiento.Month<10)
					txtFeNac.Text=txtFeNac.Text + "0";
				txtFeNac.Text=txtFeNac.Text + cliente.gsFechaNacimiento.Month + "/" + cliente.gsFechaNacimiento.Year;
                // 01/01/1900 is the stored "no birth date" value, so it is shown as an empty box.
                if (txtFeNac.Text=="01/01/1900")
					txtFeNac.Text="";
			}

		}

		#region Código generado por el Diseñador de Web Forms
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: esta llamada es exigida por el diseñador de Web Forms ASP.NET.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{    
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnActualizar_Click(object sender, System.EventArgs e)
		{
			// A browser without script posts the form unchecked: the validators' result is read here.
			if (!Page.IsValid)
				return;
			ClassLibraryClinica.Cliente cliente=new ClassLibraryClinica.Cliente();

			// The stored client is loaded first, so what the page does not show (observaciones) keeps its value.
			cliente.CargarIdDB(Int32.Parse(Session["idCliente"].ToString()));
			cliente.gsEmail = txtEmail.Text;
			cliente.gsNombre = txtNombre.Text;
			cliente.gsDireccion = txtDireccion.Text;
			cliente.gsPoblacion = txtCiudad.Text;
            cliente.gsCp = txtCodigoPostal.Text;
			cliente.gsProvincia = txtProvincia.Text;
			cliente.gsTelefono = txtTelefono.Text;
			cliente.gsMovil = txtMovil.Text;
			// This is the reverse of the display rule: an empty box is stored as 01/01/1900.
			// DateTime.TryParse reads the text using the server's current culture. A date the
			// pattern lets through but the calendar lacks (31/02/1980) shows the pattern's message.
			if (txtFeNac.Text=="")
				txtFeNac.Text="01/01/1900";
			DateTime fechaNacimiento;
			if (!DateTime.TryParse(txtFeNac.Text, out fechaNacimiento))
			{
				FeNacExpReg.IsValid=false;
				return;
			}
			cliente.gsFechaNacimiento = fechaNacimiento;
			if (cliente.ModificarDB())
			{
				// The session e-mail is updated only after a successful save. This keeps lookups
				// by e-mail on other pages pointing at the changed address.
				Session["email"]=txtEmail.Text;
				Response.Redirect("ok.aspx");
			}
			else
				Response.Redirect("../error.aspx");
		}
	}
}
