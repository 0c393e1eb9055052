/*
 * Base ASP.NET Web Forms page that subscribes its own empty Load handler while it initializes.
 */
using System;

namespace Renvavio.Clinica.Web
{
    public class PaginaBase : System.Web.UI.Page
    {
        public PaginaBase()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The handler is attached after the base initialization, so it runs when the page
            // raises Load.
            this.Load += new EventHandler(PaginaBase_Load);
        }

        private void PaginaBase_Load(object sender, EventArgs e)
        {
        }
    }
}
