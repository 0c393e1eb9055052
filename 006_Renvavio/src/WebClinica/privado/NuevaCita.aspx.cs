/*
 * Books an appointment for the logged-in client. The first load fills the treatment list from
 * productos and the doctor list from empleados that have a numerocolegiado. The submit handler
 * stores a Citas row from the chosen date, time, doctor and description. The value AgregarDB
 * returns is then used as the new appointment's id for one DetalleCita line per selected
 * treatment, each priced from its Producto row, or for a single line for product 1 when none is
 * selected.
 */
namespace WebClinica.privado
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ClassLibraryClinica;
	
	/// <summary>
	///	Summary description for NuevaCita.
	/// </summary>
	public class NuevaCita : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Calendar Calendario;
		protected System.Web.UI.WebControls.TextBox txDescripcion;
		protected System.Web.UI.WebControls.TextBox txHora;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList cbMedico;
		protected System.Web.UI.WebControls.Button btSubmit;
		protected System.Web.UI.WebControls.Label error;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.ListBox lbTratamientos;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["email"]==null)
				Response.Redirect("../login.aspx",true);
			// Put user code to initialize the page here
			if(!Page.IsPostBack)
			{
				DataSet ds=new DataSet();
				Consulta con = new Consulta();
				ds=con.ExecDS("select * from productos");
				this.lbTratamientos.DataSource=ds;
				this.lbTratamientos.DataTextField=ds.Tables[0].Columns["producto"].ToString();
				this.lbTratamientos.DataValueField=ds.Tables[0].Columns["idproducto"].ToString();
				this.lbTratamientos.DataBind();

				DataSet ds2=new DataSet();
				ds2=con.ExecDS("select * from empleados where numerocolegiado is not null");
				this.cbMedico.DataSource=ds2;
				this.cbMedico.DataTextField=ds2.Tables[0].Columns["empleado"].ToString();
				this.cbMedico.DataValueField=ds2.Tables[0].Columns["idempleado"].ToString();
				this.cbMedico.DataBind();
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
            this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btSubmit_Click(object sender, System.EventArgs e)
		{
			// Stops here if any validator on the page failed, before any date or time parsing.
			if(!Page.IsValid)
				return;
			DateTime fecha=Calendario.SelectedDate;
			// An unselected Calendar reports DateTime.MinValue, so it also fails this check and
			// shows the error label; today's date itself is accepted.
			if(fecha.CompareTo(DateTime.Now.Date)<0)
				this.error.Visible=true;
			else
			{
				Citas c= new Citas();
				// Expects text such as 09:30, which becomes hour 9 and minute 30 on the selected
				// day, with seconds set to 0.
				string[] hora=this.txHora.Text.Split(':');

				DateTime datoDia= new DateTime(Calendario.SelectedDate.Year,Calendario.SelectedDate.Month,Calendario.SelectedDate.Day,int.Parse(hora[0]),int.Parse(hora[1]),0);
					c.gsFechaHora=datoDia;
				c.gsIdCliente = int.Parse(Session["idCliente"].ToString());
				c.gsDescripcion=this.txDescripcion.Text;
				c.gsIdEmpleado=int.Parse(cbMedico.SelectedValue);
				c.gsDuracionEstimada=1;
				int rdo=c.AgregarDB();
				// A positive result is taken as the new appointment's id and written into each
				// detail row below.
				if(rdo>0)
				{
					int filasSeleccionadas=0;
					foreach(ListItem item in this.lbTratamientos.Items)
						if(item.Selected)
						{
							filasSeleccionadas++;
							DetalleCita d= new DetalleCita();
							d.gsIdCita=rdo;
							d.gsIdProducto=int.Parse(item.Value);
							d.gsCantidad=1;
							Producto p=new Producto();
							p.CargarIdDB(d.gsIdProducto);
							// The product's price is copied into the detail line at booking time,
							// with quantity 1.
							d.gsPrecio=p.gsPrecio;
							
							if(d.AgregarDB()<0)
								Response.Redirect("../error.aspx");	
						}
					// Falls back to product 1, so an appointment booked with no treatment selected
					// still gets one detail line.
					if(filasSeleccionadas==0)
					{
						DetalleCita det = new DetalleCita();
						det.gsIdCita=rdo;
						det.gsIdProducto=1;
						det.gsCantidad=1;
						Producto pro=new Producto();
						pro.CargarIdDB(1);
						det.gsPrecio=pro.gsPrecio;
						
						if(det.AgregarDB()<0)
							Response.Redirect("../error.aspx");	
					}
					Response.Redirect("Ok.aspx");
				}
			}
			
		}
	}
}
