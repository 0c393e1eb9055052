/*
 * Shows the signed-in client's dental record on one page. Page_Load does all the work: it checks
 * the session, fills the history text box from ClassLibraryClinica.Historial, then reads the
 * client's row in historiales through ClassLibraryClinica.Consulta. From that row the foto column
 * becomes the shared prefix of 32 image URLs. Each of the columns s1–s16 and i1–i16 chooses the
 * border color of the image with the same number. The session values email and idCliente are what
 * tie each request to one client.
 */
namespace Renvavio.Clinica.Web.Paginas
{
    using System;
    using System.Data.Odbc;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Renvavio.Clinica;
	using ClassLibraryClinica;
    
    /// <summary>
    /// It handles no control events. All work happens in Page_Load, which InitializeComponent
    /// attaches to the Load event.
    /// </summary>
    public class Historial : System.Web.UI.Page
    {
        /// <summary>
        /// Receives the free text of gsHistoriaDental. Nothing in this class reads the box back.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtHistorial;
        /// <summary>
        /// The image fields are declared out of numeric order, but ASP.NET binds each field to the
        /// markup control with the same ID, so this order has no effect. Each sup&lt;n&gt; pairs
        /// with column s&lt;n&gt;, and each in&lt;n&gt; pairs with column i&lt;n&gt;.
        /// </summary>
        protected System.Web.UI.WebControls.Image sup6;
        protected System.Web.UI.WebControls.Image sup9;
        protected System.Web.UI.WebControls.Image sup7;
        protected System.Web.UI.WebControls.Image in1;
        protected System.Web.UI.WebControls.Image in2;
        protected System.Web.UI.WebControls.Image in3;
        protected System.Web.UI.WebControls.Image in6;
        protected System.Web.UI.WebControls.Image in7;
        protected System.Web.UI.WebControls.Image in8;
        protected System.Web.UI.WebControls.Image in9;
        protected System.Web.UI.WebControls.Image in10;
        protected System.Web.UI.WebControls.Image in11;
        protected System.Web.UI.WebControls.Image in14;
        protected System.Web.UI.WebControls.Image in15;
        protected System.Web.UI.WebControls.Image in16;
        protected System.Web.UI.WebControls.Image sup8;
        protected System.Web.UI.WebControls.Image sup10;
        protected System.Web.UI.WebControls.Image sup5;
        protected System.Web.UI.WebControls.Image sup4;
        protected System.Web.UI.WebControls.Image in4;
        protected System.Web.UI.WebControls.Image in5;
        protected System.Web.UI.WebControls.Image in12;
        protected System.Web.UI.WebControls.Image in13;
        protected System.Web.UI.WebControls.Image sup11;
        protected System.Web.UI.WebControls.Image sup12;
        protected System.Web.UI.WebControls.Image sup13;
        protected System.Web.UI.WebControls.Image sup14;
        protected System.Web.UI.WebControls.Image sup15;
        protected System.Web.UI.WebControls.Image sup16;
        protected System.Web.UI.WebControls.Image sup3;
        protected System.Web.UI.WebControls.Image sup2;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Image sup1;

        /// <summary>
        /// Runs on every request, postbacks included, because it has no IsPostBack check. Each run
        /// rebuilds the text, the URLs and the borders from the database.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Response.Redirect with one argument ends the response by throwing
            // ThreadAbortException. So when there is no session, the code below never runs;
            // without the redirect it would fail on Session["email"].ToString().
            if (Session["email"] == null)
                Response.Redirect("../login.aspx");

            ClassLibraryClinica.Cliente cliente=new ClassLibraryClinica.Cliente();
            ClassLibraryClinica.Historial historial=new ClassLibraryClinica.Historial();
            // Single quotes in the email are doubled so the value stays inside the SQL string
            // literal: a value such as ab'c becomes ab''c.
            cliente.CargarDB( "where email='" + Session["email"].ToString().Replace("'", "''") + "'");
            // idCliente is stored in the session and parsed from its text. Int32.Parse throws if
            // the value is not a whole number, and a missing entry fails earlier at ToString. The
            // history is looked up by this id, not by the email used on the line above.
            historial.CargarClienteDB(Int32.Parse(Session["idCliente"].ToString()));
            // gsHistoriaDental is copied as-is into the text box. The image data below comes from
            // a separate query, not from this object.
            txtHistorial.Text=historial.gsHistoriaDental;

            // One reader serves the rest of the method. Each doct["..."] lookup reads a column of
            // the current row by name, and a name missing from the result set makes the indexer
            // throw.
            OdbcDataReader doct;
            // The reader that ExecR returns is closed before consulta.Cierre is called, on both
            // the early return and the normal end.
            ClassLibraryClinica.Consulta consulta=new ClassLibraryClinica.Consulta();
            // Only the first row returned is used. It supplies both the photo path prefix and the
            // per-tooth status columns. A client with no row yet sees an empty record.
            doct=consulta.ExecR("select * from historiales where idcliente ="+Session["idCliente"].ToString());
            // On the early return the text box keeps the history already set above. The 32 images
            // keep whatever URL and border the markup gives them.
            if (!doct.Read())
            {
                doct.Close();
                consulta.Cierre();
                return;
            }
            // Every URL is the raw foto value plus a fixed file name, with no separator added. A
            // prefix fotos/12/ gives fotos/12/sup1.jpg, while fotos/12 would give
            // fotos/12sup1.jpg, so the stored prefix must end with its own separator.
            sup1.ImageUrl=doct["foto"].ToString()+"sup1.jpg";
            sup2.ImageUrl=doct["foto"].ToString()+"sup2.jpg";
            sup3.ImageUrl=doct["foto"].ToString()+"sup3.jpg";
            sup4.ImageUrl=doct["foto"].ToString()+"sup4.jpg";
            sup5.ImageUrl=doct["foto"].ToString()+"sup5.jpg";
            sup6.ImageUrl=doct["foto"].ToString()+"sup6.jpg";
            sup7.ImageUrl=doct["foto"].ToString()+"sup7.jpg";
            sup8.ImageUrl=doct["foto"].ToString()+"sup8.jpg";
            sup9.ImageUrl=doct["foto"].ToString()+"sup9.jpg";
            sup10.ImageUrl=doct["foto"].ToString()+"sup10.jpg";
            sup11.ImageUrl=doct["foto"].ToString()+"sup11.jpg";
            sup12.ImageUrl=doct["foto"].ToString()+"sup12.jpg";
            sup13.ImageUrl=doct["foto"].ToString()+"sup13.jpg";
            sup14.ImageUrl=doct["foto"].ToString()+"sup14.jpg";
            sup15.ImageUrl=doct["foto"].ToString()+"sup15.jpg";
            sup16.ImageUrl=doct["foto"].ToString()+"sup16.jpg";
            
            // The in images follow the same rule, so one client's prefix must lead to 32 files:
            // sup1.jpg–sup16.jpg and in1.jpg–in16.jpg.
            in1.ImageUrl=doct["foto"].ToString()+"in1.jpg";
            in2.ImageUrl=doct["foto"].ToString()+"in2.jpg";
            in3.ImageUrl=doct["foto"].ToString()+"in3.jpg";
            in4.ImageUrl=doct["foto"].ToString()+"in4.jpg";
            in5.ImageUrl=doct["foto"].ToString()+"in5.jpg";
            in6.ImageUrl=doct["foto"].ToString()+"in6.jpg";
            in7.ImageUrl=doct["foto"].ToString()+"in7.jpg";
            in8.ImageUrl=doct["foto"].ToString()+"in8.jpg";
            in9.ImageUrl=doct["foto"].ToString()+"in9.jpg";
            in10.ImageUrl=doct["foto"].ToString()+"in10.jpg";
            in11.ImageUrl=doct["foto"].ToString()+"in11.jpg";
            in12.ImageUrl=doct["foto"].ToString()+"in12.jpg";
            in13.ImageUrl=doct["foto"].ToString()+"in13.jpg";
            in14.ImageUrl=doct["foto"].ToString()+"in14.jpg";
            in15.ImageUrl=doct["foto"].ToString()+"in15.jpg";
            in16.ImageUrl=doct["foto"].ToString()+"in16.jpg";


            // Each status column is turned into text and parsed, then mapped as 0 Green, 1 Gold, 2
            // Red, 3 Blue. Any other number matches no case and leaves the border as the markup
            // set it. A NULL column gives an empty string, which Int32.Parse rejects with a
            // FormatException, as it does text like 1.0.
            switch (Int32.Parse(doct["s1"].ToString()))
            {
                case 0:
                    sup1.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup1.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup1.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup1.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // The cases are written 0, 2, 1, 3, but a switch matches by value, so their order does
            // not matter. For s2 = 1 the Gold case runs and break leaves the switch.
            switch (Int32.Parse(doct["s2"].ToString()))
            {
                case 0:
                    sup2.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup2.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup2.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup2.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // The color map is written out separately in all 32 switches and no switch shares code
            // with another. A change to a code or color must therefore be repeated in each of them
            // to keep the images consistent.
            switch (Int32.Parse(doct["s3"].ToString()))
            {
                case 0:
                    sup3.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup3.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup3.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup3.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // Worked case: a row with s4 = 2 makes sup4's border Red. Its ImageUrl was already set
            // above, so the picture and the color are chosen independently.
            switch (Int32.Parse(doct["s4"].ToString()))
            {
                case 0:
                    sup4.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup4.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup4.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup4.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // Only BorderColor is set here. Border width and style are whatever the markup gives
            // the control.
            switch (Int32.Parse(doct["s5"].ToString()))
            {
                case 0:
                    sup5.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup5.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup5.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup5.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s6"].ToString()))
            {
                case 0:
                    sup6.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup6.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup6.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup6.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s7"].ToString()))
            {
                case 0:
                    sup7.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup7.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup7.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup7.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // Int32.Parse accepts leading and trailing spaces by default, so a stored " 2" still
            // gives Red.
            switch (Int32.Parse(doct["s8"].ToString()))
            {
                case 0:
                    sup8.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup8.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup8.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup8.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s9"].ToString()))
            {
                case 0:
                    sup9.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup9.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup9.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup9.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s10"].ToString()))
            {
                case 0:
                    sup10.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup10.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup10.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup10.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // A negative or larger code parses but matches no case. For example, s11 = 7 or s11 =
            // -1 leaves sup11's border unchanged.
            switch (Int32.Parse(doct["s11"].ToString()))
            {
                case 0:
                    sup11.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup11.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup11.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup11.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s12"].ToString()))
            {
                case 0:
                    sup12.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup12.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup12.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup12.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // A value beyond the Int32 range throws OverflowException; it is not skipped like the
            // other unknown codes.
            switch (Int32.Parse(doct["s13"].ToString()))
            {
                case 0:
                    sup13.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup13.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup13.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup13.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s14"].ToString()))
            {
                case 0:
                    sup14.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup14.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup14.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup14.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["s15"].ToString()))
            {
                case 0:
                    sup15.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup15.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup15.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup15.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // s16 is the last sup column. Every sup border is settled before any in image gets its
            // color.
            switch (Int32.Parse(doct["s16"].ToString()))
            {
                case 0:
                    sup16.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    sup16.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    sup16.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    sup16.BorderColor=System.Drawing.Color.Blue;
                break;
            }

            // The i columns use the same four codes and colors as the s columns: i1 = 3, for
            // example, gives in1 a Blue border.
            switch (Int32.Parse(doct["i1"].ToString()))
            {
                case 0:
                    in1.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in1.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in1.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in1.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i2"].ToString()))
            {
                case 0:
                    in2.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in2.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in2.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in2.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // Each in image shares its number with an i column, just as sup images do with s
            // columns: i3 drives in3 and never sup3.
            switch (Int32.Parse(doct["i3"].ToString()))
            {
                case 0:
                    in3.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in3.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in3.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in3.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i4"].ToString()))
            {
                case 0:
                    in4.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in4.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in4.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in4.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i5"].ToString()))
            {
                case 0:
                    in5.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in5.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in5.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in5.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i6"].ToString()))
            {
                case 0:
                    in6.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in6.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in6.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in6.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // Every switch is independent, so a row can mix codes freely. For example, i7 = 1
            // beside i8 = 2 gives a Gold border next to a Red one.
            switch (Int32.Parse(doct["i7"].ToString()))
            {
                case 0:
                    in7.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in7.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in7.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in7.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i8"].ToString()))
            {
                case 0:
                    in8.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in8.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in8.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in8.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i9"].ToString()))
            {
                case 0:
                    in9.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in9.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in9.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in9.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i10"].ToString()))
            {
                case 0:
                    in10.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in10.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in10.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in10.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // A code stored as a decimal, such as 2.0, makes Parse throw. The page only renders
            // when every one of the 32 status columns holds a whole number.
            switch (Int32.Parse(doct["i11"].ToString()))
            {
                case 0:
                    in11.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in11.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in11.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in11.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i12"].ToString()))
            {
                case 0:
                    in12.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in12.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in12.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in12.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i13"].ToString()))
            {
                case 0:
                    in13.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in13.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in13.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in13.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // None of these borders depends on the text box set earlier. The history text and the
            // image borders come from two different queries.
            switch (Int32.Parse(doct["i14"].ToString()))
            {
                case 0:
                    in14.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in14.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in14.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in14.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            switch (Int32.Parse(doct["i15"].ToString()))
            {
                case 0:
                    in15.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in15.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in15.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in15.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // This is the last status read. After this switch the reader is no longer needed.
            switch (Int32.Parse(doct["i16"].ToString()))
            {
                case 0:
                    in16.BorderColor=System.Drawing.Color.Green;
                break;
                case 2:
                    in16.BorderColor=System.Drawing.Color.Red;
                break;
                case 1:
                    in16.BorderColor=System.Drawing.Color.Gold;
                break;
                case 3:
                    in16.BorderColor=System.Drawing.Color.Blue;
                break;
            }
            // The reader is closed before Cierre, the same order as in the no-row branch above.
            doct.Close();
            consulta.Cierre();
        }

        #region Código generado por el Diseñador de Web Forms

        /// <summary>
        /// Without the InitializeComponent call, nothing in this class attaches Page_Load to Load.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: esta llamada es exigida por el diseñador de Web Forms ASP.NET.
            //
            InitializeComponent();
            // base.OnInit raises the Init event for any other handlers after the Load handler is
            // attached.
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
