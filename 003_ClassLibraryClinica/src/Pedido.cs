/*
 * Maps one row of the pedidos table to an object: an order to a laboratory, with request and
 * reception dates, a received flag and notes. Values set through the properties are saved by
 * AgregarDB or ModificarDB, or loaded by CargarDB. Empty markers become NULL or the column default
 * on write: id 0, empty notes, and an empty date string from Utilidades.FechaPostgres. CargarDB
 * turns NULLs back into 0, 1900-01-01 or an empty string. Every database method builds SQL text,
 * runs it on a new Consulta, commits or rolls back, and calls Cierre.
 */
using System;

namespace ClassLibraryClinica
{
	public partial class Pedido
	{
		private int idPedido;
		private int idLaboratorio;
		private DateTime fechaSolicitud;
		private DateTime fechaRecepcion;
		private bool recibido;
		private String observaciones;
		
		public Pedido()
		{
			Limpiar();
		}

		public void Limpiar()
		{
			idPedido = 0;
			idLaboratorio = 0;
			// 1900-01-01 is also the value CargarDB gives a NULL date, so an unloaded date and an
			// empty stored date look the same.
			fechaSolicitud = new DateTime(1900, 1, 1);
			fechaRecepcion = new DateTime(1900, 1, 1);
			recibido = false;
			observaciones = "";
		}

		public int gsIdPedido
		{
			get { return idPedido; }
			set { idPedido = value; }
		}

		public int gsIdLaboratorio
		{
			get { return idLaboratorio; }
			set { idLaboratorio = value; }
		}

		public DateTime gsFechaSolicitud
		{
			get { return fechaSolicitud; }
			set { fechaSolicitud = value; }
		}

		public DateTime gsFechaRecepcion
		{
			get { return fechaRecepcion; }
			set { fechaRecepcion = value; }
		}

		public bool gsRecibido
		{
			get { return recibido; }
			set { recibido = value; }
		}
		
		public String gsObservaciones
		{
			get { return observaciones; }
			set { observaciones = value; }
		}

		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal: it's becomes
		/// it''s. A null value passes through as null.
		/// </summary>
		private static String Escapar(String texto)
		{
			return (texto == null) ? null : texto.Replace("'", "''");
		}

		public int AgregarDB()
		{
			Consulta c = new Consulta();
		
			Utilidades u = new Utilidades();
			// Both dates become text through Utilidades.FechaPostgres. An empty result is what the
			// SQL below treats as "no date".
			String sFechaSolicitud = u.FechaPostgres(gsFechaSolicitud);
			String sFechaRecepcion = u.FechaPostgres(gsFechaRecepcion);
		
			String cond;
		
			cond = "";
			cond += "insert into pedidos (idlaboratorio, fechasolicitud, fecharecepcion, recibido, observaciones) values (";
			cond += (gsIdLaboratorio == 0) ? "NULL, " : gsIdLaboratorio.ToString() + ", ";
			// A missing request date lets the column default apply, while a missing reception date
			// is stored as NULL.
			cond += (sFechaSolicitud.Equals("")) ? "default, " : "'" + sFechaSolicitud + "', ";
			cond += (sFechaRecepcion.Equals("")) ? "NULL, " : "'" + sFechaRecepcion + "', ";
			cond += (gsRecibido) ? "'t', " : "'f', ";
			cond += (gsObservaciones.Equals("")) ? "NULL " : "'" + Escapar(gsObservaciones) + "' ";
			cond += "); ";

			// "begin" goes out with the insert so currval below reads the id made in this same
			// session and transaction. A positive id commits, anything else rolls back, and the id
			// is returned.
			c.ExecNQ("begin; " + cond);
		
			int valor = c.ExecS("select currval('pedidos_idpedido_seq'); ");
		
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
		
			Utilidades u = new Utilidades();
			String sFechaSolicitud = u.FechaPostgres(gsFechaSolicitud);
			String sFechaRecepcion = u.FechaPostgres(gsFechaRecepcion);

			String cond;
		
			cond = "";
		
			cond += "update pedidos set ";
			cond += "idlaboratorio = " + ((gsIdLaboratorio == 0) ? "NULL" : gsIdLaboratorio.ToString()) + ", ";
			// Unlike AgregarDB, an empty request date is written here as NULL rather than as the
			// column default.
			cond += "fechasolicitud = " + ((sFechaSolicitud.Equals("")) ? "NULL" : "'" + sFechaSolicitud + "'") + ", ";
			cond += "fecharecepcion = " + ((sFechaRecepcion.Equals("")) ? "NULL" : "'" + sFechaRecepcion + "'") + ", ";
			cond += "recibido = " + ((gsRecibido == true) ? "'t'" : "'f'") + ", ";
			cond += "observaciones = " + ((gsObservaciones.Equals("")) ? "NULL" : "'" + Escapar(gsObservaciones) + "'") + " ";
			cond += "where idpedido = " + gsIdPedido + "; ";
		
			// The update counts as done only when ExecNQ reports at least one changed row.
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
		
			bool valor = (c.ExecNQ("delete from pedidos where idpedido = '" + id.ToString() + "'; ") > 0) ? true : false;
		
			if(valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
		
			c.Cierre();
		
			return valor;
		}
		public bool CargarDB(int id)
		{
			String condExecutable;
			
			condExecutable = "";
			condExecutable += "select idpedido, ";
			condExecutable += "case when idlaboratorio is null then 0 else idlaboratorio end as idlaboratorio, ";
			
			// Each NULL date yields 1900, 1, 1, the same value Limpiar uses, so the DateTime
			// constructors below always get three numbers.
			condExecutable += "case when fechasolicitud is null then '1900' else extract(year from fechasolicitud) end as anyosol, ";
			condExecutable += "case when fechasolicitud is null then '1' else extract(month from fechasolicitud) end as messol, ";
			condExecutable += "case when fechasolicitud is null then '1' else extract(day from fechasolicitud) end as diasol, ";
			
			condExecutable += "case when fecharecepcion is null then '1900' else extract(year from fecharecepcion) end as anyorec, ";
			condExecutable += "case when fecharecepcion is null then '1' else extract(month from fecharecepcion) end as mesrec, ";
			condExecutable += "case when fecharecepcion is null then '1' else extract(day from fecharecepcion) end as diarec, ";
			
			condExecutable += "recibido, ";
			condExecutable += "case when observaciones is null then '' else observaciones end as observaciones ";
			condExecutable += "from pedidos where idpedido = " + id.ToString();

		
			Consulta q = new Consulta();
		
			System.Data.Odbc.OdbcDataReader reader = q.ExecR(condExecutable);
		
			bool valor = reader.Read();
			if(valor)
			{
				gsIdPedido = reader.GetInt32(0);
				gsIdLaboratorio = reader.GetInt32(1);
				gsFechaSolicitud = new System.DateTime(int.Parse(reader["anyosol"].ToString()), int.Parse(reader["messol"].ToString()), int.Parse(reader["diasol"].ToString()));
				gsFechaRecepcion = new System.DateTime(int.Parse(reader["anyorec"].ToString()), int.Parse(reader["mesrec"].ToString()), int.Parse(reader["diarec"].ToString()));
				// recibido is written as 't' or 'f', but it is read as true only when the column's
				// text is exactly "1". Any other text gives false.
				gsRecibido = (reader["recibido"].ToString() == "1") ? true : false;
				gsObservaciones = reader["observaciones"].ToString();
			}
			else
			{
				// When no row comes back, the object is reset so the caller does not keep values
				// from an earlier order.
				Limpiar();
			}
		
			q.Cierre();
			reader.Close();
		
			
			return valor;
		}
	}
}
