/*
 * Estimates the cost of a budget template. The first load lists presupuestos under a placeholder
 * entry. Choosing one fills a pre-checked list of its required products, an unchecked list of its
 * optional ones, and its description and notes. The calculate button adds price times quantity for
 * each product and redirects to resultadosimulacion.aspx with the total and details in the query
 * string. The calculation reads the budget id from cbProductos again, so it relies on the lists
 * matching the current selection.
 */
namespace WebClinica.privado
{
	using System;

	using System.Web.UI.WebControls;
	using System.Data;
	using System.Data.Odbc;
	using ClassLibraryClinica;


	/// <summary>
	/// Descripción breve de simulador_presupuestos.
	/// </summary>
	public class simulador_presupuestos : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;

		protected System.Web.UI.WebControls.TextBox txDescripcion;
		protected System.Web.UI.WebControls.DropDownList cbProductos;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txObservaciones;
		protected System.Web.UI.WebControls.CheckBoxList cblDependencias;
		protected System.Web.UI.WebControls.Button btCalcular;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.CheckBoxList cblOpciones;
		protected System.Web.UI.WebControls.Label Label5;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["email"]==null)
				Response.Redirect("../login.aspx",true);
			if(!Page.IsPostBack)
			{
				DataSet ds=new DataSet();
				Consulta con = new Consulta();
				ds=con.ExecDS("select * from presupuestos");
				this.cbProductos.DataSource=ds;
				this.cbProductos.DataTextField=ds.Tables[0].Columns["presupuesto"].ToString();
				this.cbProductos.DataValueField=ds.Tables[0].Columns["idpresupuesto"].ToString();
				this.cbProductos.DataBind();
				// The placeholder's value equals its text, so it fails int.TryParse in the
				// selection handler, which then empties both lists.
				this.cbProductos.Items.Insert(0, "seleccione producto");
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
			this.cbProductos.SelectedIndexChanged += new System.EventHandler(this.cbProductos_SelectedIndexChanged);
			this.btCalcular.Click += new System.EventHandler(this.btCalcular_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void cbProductos_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int idPresupuesto;
			// Handles the placeholder: clearing both lists stops products from a previous budget
			// from being priced.
			if(!int.TryParse(this.cbProductos.SelectedValue, out idPresupuesto))
			{
				this.cblDependencias.Items.Clear();
				this.cblOpciones.Items.Clear();
				return;
			}

			//borro para evitar problemas los productos que estuviera mostrando antes, si había
			this.cblDependencias.Items.Clear();

			// Required products (opcional=false) are added already checked; btCalcular_Click
			// prices every item in this list, checked or not.
			DataSet ds2=new DataSet();
			Consulta con3 = new Consulta();
			//con los obligados
			ds2=con3.ExecDS("select p.producto as producto,pp.idproducto as idproducto,pp.cantidad as cantidad,pp.opcional as opcional from presupuestosproductos pp,productos p where pp.idproducto=p.idproducto and pp.opcional=false and pp.idpresupuesto= "+idPresupuesto+";");

			ListItem item;
			foreach(DataRow row in ds2.Tables[0].Rows)
			{
				item = new ListItem(row["producto"].ToString(),row["idproducto"].ToString());
				item.Selected=true;
				this.cblDependencias.Items.Add(item);
			}

			//OPCIONALES
			this.cblOpciones.Items.Clear();

			DataSet ds5=new DataSet();
			Consulta con5 = new Consulta();
			ds5=con5.ExecDS("select p.producto as producto,pp.idproducto as idproducto,pp.cantidad as cantidad,pp.opcional as opcional from presupuestosproductos pp,productos p where pp.idproducto=p.idproducto and pp.opcional=true and pp.idpresupuesto= "+idPresupuesto+";");
			// con5 is closed straight after its single query, while con3 stays open for the
			// description reader below and is closed at the end.
			con5.Cierre();

			ListItem item2;
			foreach(DataRow row in ds5.Tables[0].Rows)
			{
				item2 = new ListItem(row["producto"].ToString(),row["idproducto"].ToString());
				item2.Selected=false;
				this.cblOpciones.Items.Add(item2);
			}

			//descripcion
			OdbcDataReader reader3=con3.ExecR("select descripcion,observaciones from presupuestos where idpresupuesto="+idPresupuesto+";");
			reader3.Read();
			this.txDescripcion.Text=reader3["descripcion"].ToString();
			this.txObservaciones.Text=reader3["observaciones"].ToString();
			reader3.Close();
			con3.Cierre();
		}

		private void btCalcular_Click(object sender, System.EventArgs e)
		{
			// total adds precio times cantidad for each product, so a price of 20 with cantidad 3
			// adds 60. detalle collects product names, each followed by $, for example A$B$.
			float total=0f;			
			string detalle="";
			foreach(ListItem item in this.cblDependencias.Items)
			{
				detalle+=item.Text+"$";
				Consulta con2= new Consulta();
				float precio=float.Parse(con2.DLookup("select precio from productos where idproducto="+int.Parse(item.Value)+";"));
				// A negative price or quantity ends the handler without redirecting, so no partial
				// total is sent and the page stays as it was.
				if(precio<0)
					return;
				int dias =con2.ExecS("select cantidad from presupuestosproductos where idproducto="+int.Parse(item.Value)+" and idpresupuesto="+int.Parse(this.cbProductos.SelectedValue)+";");
				if(dias<0)
					return;
				//ya tengo idproducto  y sus dias. obtengo precio por dia y lods dias ira multiplicacdo...
				total+=(precio*dias);
			}

			//los opcionales. solo los seleccionados
			foreach(ListItem item2 in this.cblOpciones.Items)
				if(item2.Selected)
				{
					// Optional products count only when checked, and they are priced the same way
					// as required ones.
					detalle+=item2.Text+"$";
					Consulta con4= new Consulta();
					float precio2=float.Parse(con4.DLookup("select precio from productos where idproducto="+int.Parse(item2.Value)+";"));
					if(precio2<0)
						return;
					int dias =con4.ExecS("select cantidad from presupuestosproductos where idproducto="+int.Parse(item2.Value)+" and idpresupuesto="+int.Parse(this.cbProductos.SelectedValue)+";");
					if(dias<0)
						return;
					//ya tengo idproducto  y sus dias. obtengo precio por dia y lods dias ira multiplicacdo...
					total+=(precio2*dias);
				}
	
			// Names and free text are URL-encoded because they may contain &, = or spaces. With
			// both lists empty, as after choosing the placeholder, neither loop runs and a total
			// of 0 is sent.
			Response.Redirect("resultadosimulacion.aspx?total="+total+"&detalle="+Server.UrlEncode(detalle)+"&producto="+Server.UrlEncode(this.cbProductos.SelectedItem.Text)+"&desc="+Server.UrlEncode(this.txDescripcion.Text)+"&obs="+Server.UrlEncode(this.txObservaciones.Text));
		}
	}
}
