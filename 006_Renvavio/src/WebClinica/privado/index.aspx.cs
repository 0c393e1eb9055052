namespace WebClinica.privado
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// Descripción breve de index.
    /// </summary>
    public class index : System.Web.UI.Page
    {
        /// <summary>
        /// The only work on this page is the session gate. Its content lives entirely in the
        /// markup.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {	
            // The redirect aborts the response, so unsigned visitors never get the page body.
            if (Session["email"]==null)
                Response.Redirect("../login.aspx");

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
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
