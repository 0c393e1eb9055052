namespace WebClinica
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Descripción breve de error.
	/// </summary>
	public class error : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.HyperLink lkVolver;
		protected System.Web.UI.WebControls.Label Label1;
		protected Renvavio.Clinica.Web.Controles.Usuario.MenuPubl menuPub;
		protected Renvavio.Clinica.Web.Controles.Usuario.MenuPriPub menuPri;

		/// <summary>
		/// This page derives from Page directly, so it toggles the menus itself. A session email
		/// shows the private menu, otherwise the public one. Both flags are set in every case.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(this.Session["email"]!=null)
			{
				this.menuPri.Visible=true;
				this.menuPub.Visible=false;
			}
			else
			{
				this.menuPri.Visible=false;
				this.menuPub.Visible=true;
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
