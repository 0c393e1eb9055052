/*
 * Keeps one tiposmailings row in two fields and moves it to and from the database through
 * Consulta. Each database method opens its own Consulta, builds SQL with quotes doubled by
 * Escapar, ends with a commit or rollback chosen from the result, and closes it. An empty
 * gsTipoMailing is written as NULL.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
	public class TipoMailing
	{
		private int idTipoMailing;
		private string tipoMailing;

		public TipoMailing()
		{
			Limpiar();
		}

		public int gsIdTipoMailing { get { return this.idTipoMailing; } set { this.idTipoMailing = value; } }
		public string gsTipoMailing { get { return this.tipoMailing; } set { this.tipoMailing = value; } }

		public void Limpiar()
		{
			gsIdTipoMailing = 0;
			gsTipoMailing  = "";
		}

		/// <summary>
		/// Doubles each single quote so the text fits inside a SQL literal, e.g. a'b becomes a''b;
		/// null gives an empty string.
		/// </summary>
		private static string Escapar(string texto)
		{
			return texto == null ? "" : texto.Replace("'", "''");
		}

		public int AgregarDB()
		{
			Consulta  cs = new Consulta();
			string sql = "";
			sql += "insert into tiposmailings (tipomailing) values (";
			sql += gsTipoMailing.Equals("") ? "NULL" : "'" + Escapar(gsTipoMailing) + "'";
			sql += ");";
			cs.ExecNQ("begin; " + sql);
			// currval gives the id this insert just drew from the sequence; it is returned but not
			// stored in gsIdTipoMailing.
			int ret = cs.ExecS("select currval('tiposmailings_idtipomailing_seq'); ");
			cs.ExecNQ(ret > 0 ? "commit;" : "rollback;");
			cs.Cierre();
			return ret;
		}

		public bool ModificarDB()
		{
			Consulta  cs = new Consulta();
			string sql = "";
			sql +="update tiposmailings set ";
			sql += "tipomailing = "+ (gsTipoMailing.Equals("")? "NULL" :"'"+Escapar(gsTipoMailing)+"'") +" ";
			sql += "where idtipomailing = " + gsIdTipoMailing.ToString() + "; ";
			// ret is true when no row changed, so the method returns true only for a positive
			// affected count.
			bool ret = cs.ExecNQ(sql) <= 0;
			cs.ExecNQ(ret == false ? "commit;" : "rollback;");
			cs.Cierre();
			return ret == false;
		}

		public bool EliminarDB(string tipoMailing)
		{
			Consulta  cs = new Consulta();
			bool ret = cs.ExecNQ("delete from tiposmailings where tipomailing = '" + Escapar(tipoMailing.ToString()) + "'; ") <= 0;
			cs.ExecNQ(ret == false ? "commit;" : "rollback;");
			cs.Cierre();
			return ret == false;
		}

		public bool CargarIdTipoMailingDB(int id)
		{
			return CargarDB("where idtipomailing = " + id.ToString());
		}

		public bool CargarTipoMailing(string tipoMailing)
		{
			return CargarDB("where tipomailing = '"+Escapar(tipoMailing)+"'");
		}

		/// <summary>
		/// condicion is appended as is, so it must be a whole clause such as "where idtipomailing =
		/// 5". Only the first row is read, and finding none resets the fields.
		/// </summary>
		public bool CargarDB(string condicion)
		{
			Consulta  cs = new Consulta();
			string sql = "select idtipomailing, tipomailing from tiposmailings " + condicion +"; ";
			OdbcDataReader dr = cs.ExecR(sql);
			bool hay = dr.Read();
			if(hay) {
				gsIdTipoMailing = dr.GetInt32(0);
				gsTipoMailing	= dr["tipomailing"].ToString();
			}
			else {
				Limpiar();
			}
			cs.Cierre();
			dr.Close();
			return hay;
		}


	}
}
