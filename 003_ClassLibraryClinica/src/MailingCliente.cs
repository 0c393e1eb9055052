/*
 * Stores one row of the mailingsclientes table, which links a client to a mailing-type detail. The
 * caller sets the properties and then calls AgregarDB or ModificarDB, or fills them from the table
 * with CargarDB. An id of 0 means "none": writes send it as NULL and CargarDB turns NULL back into
 * 0, so a record keeps the same values after a save and reload. Each database method opens its own
 * Consulta, ends with commit or rollback and closes it with Cierre.
 */
using System;

namespace ClassLibraryClinica
{
	public class MailingCliente
	{
		private int idMailingCliente;
		private int idDetalleTipoMailing;
		private int idCliente;
		private DateTime fechaHora;
	
		
		public MailingCliente()
		{
			Limpiar();
		}

		public int gsIdMailingCliente
		{
			get { return idMailingCliente; }
			set { idMailingCliente = value; }
		}

		public int gsIdDetalleTipoMailing
		{
			get { return idDetalleTipoMailing; }
			set { idDetalleTipoMailing = value; }
		}

		public int gsIdCliente
		{
			get { return idCliente; }
			set { idCliente = value; }
		}

		public DateTime gsFechaHora
		{
			get { return fechaHora; }
			set { fechaHora = value; }
		}
		
		public void Limpiar()
		{
			gsIdMailingCliente = 0;
			gsIdDetalleTipoMailing = 0;
			gsIdCliente = 0;
			// 1900-01-01 is the empty-date value. gsFechaHora is only filled by CargarDB, because
			// neither AgregarDB nor ModificarDB sends it.
			gsFechaHora = new System.DateTime(1900, 1, 1);
		}
	
		public int AgregarDB()
		{
			Consulta c = new Consulta();
		
			String cond;
		
			cond = "";
			cond += "insert into mailingsclientes (iddetalletipomailing, idcliente) values (";
			cond += (gsIdDetalleTipoMailing == 0) ? "NULL, " : gsIdDetalleTipoMailing.ToString() + ", ";
			cond += (gsIdCliente == 0) ? "NULL" : gsIdCliente.ToString();
			cond += ");";

			// "begin" is sent together with the insert, so the insert and the currval query below
			// share one transaction. currval gives the id the sequence just produced in this
			// session. A positive id commits the row, anything else rolls it back, and that id is
			// returned.
			c.ExecNQ("begin; " + cond);
		
			int valor = c.ExecS("select currval('mailingsclientes_idmailingcliente_seq'); ");
		
			if(valor > 0)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
		
			c.Cierre();
		
			return valor;
		}
		public bool ModificarDB()
		{
			Consulta c = new Consulta();
		
			String cond;
		
			cond = "";
		
			cond += "update mailingsclientes set ";
			cond += "iddetalletipomailing = " + ((gsIdDetalleTipoMailing == 0) ? "NULL" : gsIdDetalleTipoMailing.ToString()) + ", ";
			cond += "idcliente = " + ((gsIdCliente == 0) ? "NULL" : gsIdCliente.ToString()) + " ";
			cond += "where idmailingcliente = " + gsIdMailingCliente.ToString() + "; ";
		
			// The update counts as done only when ExecNQ reports more than zero affected rows, so
			// an id that matches no row returns false.
			bool valor = (c.ExecNQ(cond) > 0) ? true : false;
		
			if(valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
		
			c.Cierre();
		
			return valor;
		}
		public bool EliminarDB(int id)
		{
			Consulta c = new Consulta();
		
			bool valor = (c.ExecNQ("delete from mailingsclientes where idmailingcliente = " + id.ToString() + "; ") > 0) ? true : false;
		
			if(valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
		
			c.Cierre();
		
			return valor;
		}
		public bool CargarDB(int id)
		{
			
			Consulta c = new Consulta();
		
			String cond;
		
			cond = "";
			cond += "select idmailingcliente, ";
			cond += "case when iddetalletipomailing is null then 0 else iddetalletipomailing end as iddetalletipomailing, ";
			cond += "case when idcliente is null then 0 else idcliente end as idcliente, ";
		
			cond += "extract(year from fecha) as anyo, ";
			cond += "extract(month from fecha) as mes, ";
			cond += "extract(day from fecha) as dia, ";
			cond += "extract(hour from hora) as hora, ";
			cond += "extract(minute from hora) as minutos, ";
			// The cast drops fractional seconds so int.Parse below can read the value. Date and
			// time come from the separate fecha and hora columns and are joined into one DateTime.
			cond += "cast(extract(second from hora) as integer) as segundos ";

			cond += "from mailingsclientes where idmailingcliente = " + id.ToString() + "; ";
		
			System.Data.Odbc.OdbcDataReader reader = c.ExecR(cond);
		
			bool valor = reader.Read();
			if(valor)
			{
				gsIdMailingCliente = reader.GetInt32(0);
				gsIdDetalleTipoMailing = reader.GetInt32(1);
				gsIdCliente = reader.GetInt32(2);
				
				// The six date parts are read by column name as text and parsed, for example anyo
				// 2020, mes 3, dia 4, hora 9, minutos 5, segundos 7.
				gsFechaHora = new System.DateTime(int.Parse(reader["anyo"].ToString()), int.Parse(reader["mes"].ToString()), int.Parse(reader["dia"].ToString()), int.Parse(reader["hora"].ToString()), int.Parse(reader["minutos"].ToString()), int.Parse(reader["segundos"].ToString()));
								
		
			}
			else
			{
				// When no row matches, the object is reset so no values from an earlier load
				// remain.
				Limpiar();
			}
		
			c.Cierre();
			reader.Close();
		
			return valor;		
		
		}
	}
}
