/*
 * Lists the signed-in client's appointments and can delete one of them. A request with op=1 calls
 * Citas.EliminarDB for id_cita only if a lookup finds that appointment under the session's
 * idCliente; it then redirects to ok.aspx on success and to ../error.aspx otherwise. Any other
 * request binds the client's appointments, joined with their employee, to the repeater.
 */
namespace WebClinica
{	
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.Odbc;
	using Renvavio.Clinica;
	
	public class listaCitas : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater RepeaterCitas;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["email"]==null)
				Response.Redirect("../login.aspx");
			
			if (Request.QueryString["op"]=="1")
			{
				int id_cita=Convert.ToInt32(Request.QueryString["id_cita"]);				
				int id_cliente=Int32.Parse(Session["idCliente"].ToString());
				ClassLibraryClinica.Consulta consCita=new ClassLibraryClinica.Consulta();
				// The lookup matches both ids, so an id_cita belonging to another client reads no
				// row and no delete is attempted. A missing id_cita becomes 0 through
				// Convert.ToInt32.
				OdbcDataReader citaCliente=consCita.ExecR("select idcita from citas where idcita="+id_cita+" and idcliente="+id_cliente);
				bool esDelCliente=citaCliente.Read();
				citaCliente.Close();
				ClassLibraryClinica.Citas cita = new ClassLibraryClinica.Citas();
				if (esDelCliente && cita.EliminarDB(id_cita))
					Response.Redirect("ok.aspx");
				else
					Response.Redirect("../error.aspx");
			}

			ClassLibraryClinica.Consulta cons=new ClassLibraryClinica.Consulta();
			DataSet citas = new DataSet();

			citas=cons.ExecDS("select idcita,fecha,hora,confirmada,realizada,duracionestimada,descripcion,empleado from citas c,empleados e where c.idempleado=e.idempleado and idcliente="+Session["idCliente"].ToString());

			RepeaterCitas.DataSource=citas;
			RepeaterCitas.DataBind();
		}

		protected string check(object chk)
		{
			// Only the text "1" gives a checked box. Any other value, including DBNull as an empty
			// string, gives an unchecked box, and both are disabled.
			if (chk.ToString()=="1")
				return "<input type=checkbox checked disabled>";
			else
				return "<input type=checkbox disabled>";
		}

		protected string fecha(object fechalarga)
		{
			string strfecha=fechalarga.ToString();
			strfecha=strfecha.Replace("0:00:00"," ");
			return strfecha;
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
