/*
 * Keeps product rows of the productos table: name, description, price, stock quantity and reorder
 * point. Numeric fields use -1 as "not set" and text fields use an empty string; AgregarDB and
 * ModificarDB send these as NULL or the column default. CargarDB, reached through CargarIdDB or
 * CargarNombreDB, fills the object from the first matching row. Each call builds SQL text, runs it
 * on its own Consulta, commits or rolls back, and calls Cierre.
 */
using System;

namespace ClassLibraryClinica
{
	public class Producto
	{
		private int idProducto;
		private String nombre;
		private String descripcion;
		private float precio;
		private int cantidad;
		private int puntoReposicion;
		
		public Producto()
		{
			Limpiar();
		}

		public int gsIdProducto
		{
			get { return idProducto; }
			set { idProducto = value; }
		}

		public String gsNombre
		{
			get { return nombre; }
			set { nombre = value; }
		}

		public String gsDescripcion
		{
			get { return descripcion; }
			set { descripcion = value; }
		}	
		
		public float gsPrecio
		{
			get { return precio; }
			set { precio = value; }
		}
		
		public int gsCantidad
		{
			get { return cantidad; }
			set { cantidad = value; }
		}

		public int gsPuntoReposicion
		{
			get { return puntoReposicion; }
			set { puntoReposicion = value; }
		}

		private static String Escapar(String texto)
		{
			return (texto == null) ? null : texto.Replace("'", "''");
		}

		public int AgregarDB()
		{
			Consulta c = new Consulta();
		
			String cond;
		
			cond = "";
			cond += "insert into productos (producto, descripcion, precio, cantidad, puntoreposicion) values (";
			cond += (gsNombre.Equals("")) ? "NULL, " : "'" + Escapar(gsNombre) + "', ";
			cond += (gsDescripcion.Equals("")) ? "NULL, " : "'" + Escapar(gsDescripcion) + "', ";
			// float.ToString follows the current culture, so a decimal comma is replaced with a
			// point for SQL: 12,5 becomes 12.5. A negative price, such as Limpiar's -1, becomes
			// NULL.
			cond += (gsPrecio >= 0) ? "'" + gsPrecio.ToString().Replace(",", ".") + "', " : "NULL, ";
			// A negative quantity lets the column default apply.
			cond += (gsCantidad < 0) ? "default, " : "'" + gsCantidad + "', ";
			cond += (gsPuntoReposicion < 0) ? "NULL" : "'" + gsPuntoReposicion + "'";
			cond += "); ";

			// "begin" is sent with the insert so currval below returns the new id within the same
			// transaction. A positive id commits and is returned, otherwise the insert is rolled
			// back.
			c.ExecNQ("begin; " + cond);
		
			int valor = c.ExecS("select currval('productos_idproducto_seq'); ");
		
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
		
			cond += "update productos set ";
			cond += "producto = " + ((gsNombre.Equals("")) ? "NULL" : "'" + Escapar(gsNombre) + "'") + ", ";
			cond += "descripcion = " + ((gsDescripcion.Equals("")) ? "NULL" : "'" + Escapar(gsDescripcion) + "'") + ", ";
			// Quantity is not part of this update, so ModificarDB leaves the stored stock as it
			// is.
			cond += "precio = " + ((gsPrecio >= 0) ? gsPrecio.ToString().Replace(",", ".") : "NULL") + " , ";
			cond += "puntoreposicion = " + ((gsPuntoReposicion >= 0) ? gsPuntoReposicion.ToString() : "NULL");
			cond += " where idproducto = " + gsIdProducto + "; ";
		
			bool valor = (c.ExecNQ(cond) > 0) ? true : false;
		
			if(valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
		
			c.Cierre();
		
			return valor;
		}

		public bool EliminarDB(String nombre)
		{
			Consulta c = new Consulta();
		
			// Deletes by name, so every row with that name is removed. The result is true when at
			// least one row was deleted.
			bool valor = (c.ExecNQ("delete from productos where producto = '" + Escapar(nombre) + "'; ") > 0) ? true : false;
		
			if(valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");
		
			c.Cierre();
		
			return valor;
		}

		/// <summary>
		/// condicion follows "from productos" unchanged and must be a full clause. Only the first
		/// row is read.
		/// </summary>
		public bool CargarDB(String condicion)
		{
			String cond;

			cond = "";
			cond += "select idproducto, producto, ";
			cond += "case when descripcion is null then '' else descripcion end as descripcion, ";
			// NULL numbers load as 0, not the -1 that Limpiar uses, so saving a loaded product
			// writes 0 where NULL was stored.
			cond += "case when precio is null then 0 else precio end as precio, ";
			cond += "case when cantidad is null then 0 else cantidad end as cantidad, ";
			cond += "case when puntoreposicion is null then 0 else puntoreposicion end as puntoreposicion ";
			cond += "from productos " + condicion + "; ";

			Consulta c = new Consulta();

			System.Data.Odbc.OdbcDataReader reader = c.ExecR(cond);

			bool valor = reader.Read();
			if(valor)
			{
				gsIdProducto = reader.GetInt32(0);
				gsNombre = reader["producto"].ToString();
				gsDescripcion = reader["descripcion"].ToString();
				// The price is read by position as a float, at ordinal 3 of the select list above.
				gsPrecio = reader.GetFloat(3);
				gsCantidad = reader.GetInt32(4);
				gsPuntoReposicion = reader.GetInt32(5);
			}
			else
			{
				Limpiar();
			}

			c.Cierre();
			reader.Close();

			return valor;		
		}
	
		public bool CargarIdDB(int id)
		{
			return CargarDB("where idproducto = " + id.ToString());
		}
		
		public bool CargarNombreDB(String nombre)
		{
			return CargarDB("where producto = '" + Escapar(nombre) + "'");
		}

		/// <summary>
		/// -1 marks unset numbers because 0 is a valid price, quantity or reorder point.
		/// </summary>
		public void Limpiar()
		{
			idProducto = 0;
			nombre = "";
			descripcion = "";
			precio = -1;
			cantidad = -1;
			puntoReposicion = -1;
		}
	}
}
