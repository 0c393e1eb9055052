/*
 * Lets a signed-in client change their password. Page_Load sends visitors without a session email
 * to the login page. The button handler checks the form, writes an MD5 of the new password to the
 * clientes row for the session's idCliente, then updates the session copy and mails the new
 * password. It depends on the session keys idCliente, email and password, which the login handler
 * stores.
 */
namespace Renvavio.Clinica.Web.Paginas
{
	using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using System.Web.Mail;
    using ClassLibraryClinica;
    using System.Data.Odbc;
    /// <summary>
    /// Descripción breve de MiPass.
    /// </summary>
    public class MiPass : System.Web.UI.Page
    {
    
		protected System.Web.UI.WebControls.TextBox txtPassAct;
		protected System.Web.UI.WebControls.TextBox txtPassNew;
		protected System.Web.UI.WebControls.TextBox txtPassRep;
		protected System.Web.UI.WebControls.Label error2;
		protected System.Web.UI.WebControls.Label error1;
    
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button btnCambiar;
    
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with one argument ends the response, so the button handler never
			// runs without a logged-in session.
			if (Session["email"]==null)
				Response.Redirect("../login.aspx");
		}

		#region Código generado por el Diseñador de Web Forms
		protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: Esta llamada es requerida por el Diseñador de Web Forms ASP.NET.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {    
            this.btnCambiar.Click += new System.EventHandler(this.btnCambiar_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
		#endregion

		private void btnCambiar_Click(object sender, System.EventArgs e)
		{
			Consulta con = new Consulta();
			// The two length checks come first and only reveal a label (error1 for the new
			// password, error2 for the repeat). The password and match checks that follow send the
			// user to the shared error page instead.
			if(this.txtPassNew.Text.Length>=6)
			{
				if(this.txtPassRep.Text.Length>=6)
				{
					if(this.txtPassAct.Text==Session["password"].ToString())
					{
						if(this.txtPassNew.Text==this.txtPassRep.Text)
						{
							// Backslashes and single quotes are doubled before the text goes
							// inside the quoted SQL literal, so a'b\c becomes a''b\\c.
							string passEscapado=this.txtPassNew.Text.Replace("\\","\\\\").Replace("'","''");
							// Only exactly one updated row counts as success. Zero rows, meaning
							// no client has that id, goes to the error page.
							int rdo=con.ExecNQ("update clientes set clave = md5('"+passEscapado+"') where idcliente = "+Session["idCliente"].ToString());							if(rdo==1)
							{
                                // Keeps the session copy in step, so a later change compares the
                                // current password against the new one.
                                Session["password"] = this.txtPassNew.Text;
								MailMessage mail = new MailMessage();
								mail.From="nobody@mail.example";
								mail.To = Session["email"].ToString();
								mail.Subject="Cambio de password";
								mail.Body="Su nuevo password es: "+this.txtPassNew.Text;
								SmtpMail.SmtpServer = "127.0.0.1";
								SmtpMail.Send(mail);
								Response.Redirect("ok.aspx");
							}
							else
							{
								Response.Redirect("../error.aspx");
							}
						}
						else
						{
							Response.Redirect("../error.aspx");
						}
					}
					else
					{
						Response.Redirect("../error.aspx");
					}
				}
				else
				{
					this.error2.Visible=true;
				}
			}
			else
			{
				this.error1.Visible=true;
			}
		}
	}
}
