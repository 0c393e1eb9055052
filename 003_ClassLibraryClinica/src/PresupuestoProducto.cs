/*
 * Stores one line of the presupuestosproductos table: a product and its quantity within a budget,
 * plus an optional flag. The properties hold the row. AgregarDB inserts it and returns the new id,
 * ModificarDB updates by gsIdPresupuestoProducto, EliminarDB deletes by id and CargarDB loads by
 * id. Each method uses its own Consulta, closed with Cierre.
 */
using System;

namespace ClassLibraryClinica
{
	public class PresupuestoProducto
	{
		private int idPresupuestoProducto;
		private int idPresupuesto;
		private int idProducto;
		private int cantidad;
		private bool opcional;
		
		public PresupuestoProducto()
		{
			Limpiar();
		}

		public int gsIdPresupuestoProducto
		{
			get { return idPresupuestoProducto; }
			set { idPresupuestoProducto = value; }
		}

		public int gsIdPresupuesto
		{
			get { return idPresupuesto; }
			set { idPresupuesto = value; }
		}

		public int gsIdProducto
		{
			get { return idProducto; }
			set { idProducto = value; }
		}

		public int gsCantidad
		{
			get { return cantidad; }
			set { cantidad = value; }
		}
		
		public bool gsOpcional
		{
			get { return opcional; }
			set { opcional = value; }
		}

		public void Limpiar()
		{
			gsIdPresupuestoProducto = 0;
			gsIdPresupuesto = 0;
			gsIdProducto = 0;
			// Quantity uses -1 as "no value" so that 0 stays a real quantity. Writes send any
			// negative quantity as NULL, and CargarDB maps NULL back to -1.
			gsCantidad = -1;
			gsOpcional = false;
		}

		public int AgregarDB()
		{
			Consulta c = new Consulta();
		
			String cond;
		
			cond = "";
			cond += "insert into presupuestosproductos (idpresupuesto, idproducto, cantidad, opcional) values (";
			cond += (gsIdPresupuesto == 0) ? "NULL, " : gsIdPresupuesto.ToString() + ", ";
			cond += (gsIdProducto == 0) ? "NULL, " : gsIdProducto.ToString() + ", ";
			cond += (gsCantidad < 0) ? "NULL, " : gsCantidad.ToString() + ", ";
			cond += (gsOpcional) ? "'t'" : "'f'";
			cond += ");";

			// "begin" is sent with the insert so the currval query below, in the same transaction,
			// returns this row's id. A positive id commits, otherwise the insert is rolled back.
			c.ExecNQ("begin; " + cond);
		
			int valor = c.ExecS("select currval('presupuestosproductos_idpresupuestoproducto_seq'); ");
		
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
		
			cond += "update presupuestosproductos set ";
			cond += "idpresupuesto = " + ((gsIdPresupuesto == 0) ? "NULL" : gsIdPresupuesto.ToString()) + ", ";
			cond += "idproducto = " + ((gsIdProducto == 0) ? "NULL" : gsIdProducto.ToString()) + ", ";
			// The negative check matches AgregarDB, so -1 clears the stored quantity to NULL.
			cond += "cantidad = " + ((gsCantidad < 0) ? "NULL" : gsCantidad.ToString()) + ", ";
			cond += "opcional = " + ((gsOpcional == true) ? "'t'" : "'f'") + " ";
			cond += "where idpresupuestoproducto = " + gsIdPresupuestoProducto.ToString() + "; ";
		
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
		
			bool valor = (c.ExecNQ("delete from presupuestosproductos where idpresupuestoproducto = " + id.ToString() + "; ") > 0) ? true : false;
		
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
			cond += "select idpresupuestoproducto, ";
			cond += "case when idpresupuesto is null then 0 else idpresupuesto end as idpresupuesto, ";
			cond += "case when idproducto is null then 0 else idproducto end as idproducto, ";
			// NULL comes back as -1, the same marker Limpiar sets, so reloading and saving again
			// keeps NULL.
			cond += "case when cantidad is null then -1 else cantidad end as cantidad, ";
			cond += "opcional ";
			cond += "from presupuestosproductos where idpresupuestoproducto = " + id.ToString() + "; ";
		
			System.Data.Odbc.OdbcDataReader reader = c.ExecR(cond);

			bool valor = reader.Read();
			if(valor)
			{
				gsIdPresupuestoProducto = reader.GetInt32(0);
				gsIdPresupuesto = reader.GetInt32(1);
				gsIdProducto = reader.GetInt32(2);
				gsCantidad = reader.GetInt32(3);
				// opcional is written as 't' or 'f', but it is read as true only when its text is
				// exactly "1".
				gsOpcional = (reader["opcional"].ToString() == "1") ? true : false;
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
