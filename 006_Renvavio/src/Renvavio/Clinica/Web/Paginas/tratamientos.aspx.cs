namespace Renvavio.Clinica.Web.Paginas
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ClassLibraryClinica;
	using System.Data.Odbc;
	/// <summary>
	///	Summary description for Tratamientos.
	/// </summary>
	public class Tratamientos : PaginaBase
	{
		protected Renvavio.Clinica.Web.Controles.Usuario.MenuPubl menuPub;
		protected Renvavio.Clinica.Web.Controles.Usuario.MenuPriPub menuPri;

		/// <summary>
		/// The private menu replaces the public one when the session holds an email. Both flags are
		/// set in each branch, so the two menus never show together or both stay hidden.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(this.Session["email"]!=null)
			{
				menuPri.Visible=true;
				menuPub.Visible=false;
			}
			else
			{
				menuPri.Visible=false;
				menuPub.Visible=true;
			}
			
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
