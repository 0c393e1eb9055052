/*
 * Stores budget records in the presupuestos table. An instance holds one row. AgregarDB and
 * ModificarDB write it, EliminarDB deletes it by id, and the two lookups load it by id or by the
 * presupuesto text through the shared CargarDB. Empty strings are written as NULL and the optional
 * columns read back as empty strings, so a loaded object matches what was saved.
 */
namespace ClassLibraryClinica 
{
	public class Presupuesto
	{
		private int idPresupuesto;
		private string presupuesto;
		private string descripcion;
		private string observaciones;
		
		public Presupuesto()
		{
			Limpiar();
		}

		public int gsIdPresupuesto
		{
			get { return idPresupuesto; }
			set { idPresupuesto = value; }
		}

		public string gsPresupuesto
		{
			get { return presupuesto; }
			set { presupuesto = value; }
		}

		public string gsDescripcion
		{
			get { return descripcion; }
			set { descripcion = value; }
		}

		public string gsObservaciones
		{
			get { return observaciones; }
			set { observaciones = value; }
		}
		
		/// <summary>
		/// Doubles single quotes so the value can go between quotes in SQL: it's becomes it''s. A
		/// null value stays null.
		/// </summary>
		private static string Escapar(string texto)
		{
			return (texto == null) ? null : texto.Replace("'", "''");
		}

		public void Limpiar()
		{
			gsIdPresupuesto = 0;
			gsPresupuesto = "";
			gsDescripcion = "";
			gsObservaciones = "";
		}
		
		public int AgregarDB()
		{
			Consulta c = new Consulta();

			string cond;
			
			cond = "";
			cond += "insert into presupuestos (idpresupuesto, presupuesto, descripcion, observaciones) values (";
			// An id of 0 lets the database assign one with default. Any other id is inserted
			// exactly as given.
			cond += (gsIdPresupuesto == 0) ? "default, " : gsIdPresupuesto.ToString() + ", ";
			cond += (gsPresupuesto.Equals("")) ? "NULL, " : "'" + Escapar(gsPresupuesto) + "', ";
			cond += (gsDescripcion.Equals("")) ? "NULL, " : "'" + Escapar(gsDescripcion) + "', ";
			cond += (gsObservaciones.Equals("")) ? "NULL" : "'" + Escapar(gsObservaciones) + "'";
			cond += ");";

			// The insert is sent after "begin" so currval below, in the same session, returns the
			// new row's id. A positive value commits, anything else rolls back.
			c.ExecNQ("begin; " + cond);

			int valor = c.ExecS("select currval('presupuestos_idpresupuesto_seq'); ");

			if (valor > 0)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
			
			c.Cierre();
			
			return valor;
		}
		
		public bool ModificarDB()
		{
			Consulta c = new Consulta();
			
			string cond;
			
			cond = "";
			
			cond += "update presupuestos set ";
			// The id is not changed here; it only picks the row in the where clause.
			cond += "presupuesto = " + ((gsPresupuesto.Equals("")) ? "NULL" : "'" + Escapar(gsPresupuesto) + "'") + ", ";
			cond += "descripcion = " + ((gsDescripcion.Equals("")) ? "NULL" : "'" + Escapar(gsDescripcion) + "'") + ", ";
			cond += "observaciones = " + ((gsObservaciones.Equals("")) ? "NULL" : "'" + Escapar(gsObservaciones) + "'") + " ";
			cond += "where idpresupuesto = " + gsIdPresupuesto.ToString() + "; ";
			
			// The update counts as done only when at least one row changed.
			bool valor = (c.ExecNQ(cond) > 0) ? true : false;
			
			if (valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");

			c.Cierre();
			
			return valor;
		}

		public bool EliminarDB(int id)
		{
			Consulta c = new Consulta();
			
			bool valor = (c.ExecNQ("delete from presupuestos where idpresupuesto = " + id.ToString() + "; ") > 0) ? true : false;
			
			if (valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");

			c.Cierre();
			
			return valor;
		}
		
		public bool CargarIdPresupuestoDB(int id)
		{
			return CargarDB("where idpresupuesto = " + id.ToString());
		}
		
		public bool CargarPresupuestoDB(string presupuesto)
		{
			return CargarDB("where presupuesto = '" + Escapar(presupuesto) + "'");
		}
		
		/// <summary>
		/// condicion is appended unchanged after "from presupuestos", so it must be a complete
		/// clause such as where idpresupuesto = 5. Only the first returned row is loaded. When none
		/// comes back, the object is cleared and false is returned.
		/// </summary>
		public bool CargarDB(string condicion)
		{
			Consulta c = new Consulta();
			
			
			string cond;
			
			cond = "";
			cond += "select idpresupuesto, presupuesto, ";
			cond += "case when descripcion is null then '' else descripcion end as descripcion, ";
			cond += "case when observaciones is null then '' else observaciones end as observaciones ";
			cond += "from presupuestos " + condicion + "; ";

			System.Data.Odbc.OdbcDataReader reader = c.ExecR(cond);

			bool valor = reader.Read();
			
			if (valor)
			{
				gsIdPresupuesto = reader.GetInt32(0);
				// presupuesto has no NULL fallback in the select, unlike descripcion and
				// observaciones.
				gsPresupuesto = reader["presupuesto"].ToString();
				gsDescripcion = reader["descripcion"].ToString();
				gsObservaciones = reader["observaciones"].ToString();
			}
			else
			{
				Limpiar();
			}
			
			c.Cierre();
			reader.Close();
			
			return valor;
		}
	}
}
