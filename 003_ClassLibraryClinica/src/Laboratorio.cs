/*
 * Holds one laboratory's details and copies them to and from the laboratorios table through
 * Consulta. Every text field uses "" for a missing value: Nulo sends empty text as NULL, and the
 * select in CargarDB turns NULL back into "", so a round trip keeps blanks blank. Rows are loaded
 * and deleted by the laboratorio name and updated by idlaboratorio. AgregarDB returns the key the
 * sequence gave the new row.
 */
using System;

namespace ClassLibraryClinica
{
	public class Laboratorio
	{
		private int idLaboratorio;
		private String nombre;
		private String cif;
		private String direccion;
		private String cp;
		private String poblacion;
		private String provincia;
		private String telefono;
		private String fax;
		private String email;
		private String web;
		private String personaContacto;
		private String observaciones;

		public Laboratorio()
		{
			Limpiar();
		}

		/// <summary>
		/// Resets every field, the key to 0 and the texts to ""; CargarDB also calls it when no row
		/// is found.
		/// </summary>
		public void Limpiar()
		{
			idLaboratorio = 0;
			nombre = "";
			cif = "";
			direccion = "";
			cp = "";
			poblacion = "";
			provincia = "";
			telefono = "";
			fax = "";
			email = "";
			web = "";
			personaContacto = "";
			observaciones = "";
		}

		public int gsIdLaboratorio
		{
			get { return idLaboratorio; }
			set { idLaboratorio = value; }
		}

		public String gsNombre
		{
			get { return nombre; }
			set { nombre = value; }
		}

		public String gsCif
		{
			get { return cif; }
			set { cif = value; }
		}

		public String gsDireccion
		{
			get { return direccion; }
			set { direccion = value; }
		}

		public String gsCp
		{
			get { return cp; }
			set { cp = value; }
		}

		public String gsPoblacion
		{
			get { return poblacion; }
			set { poblacion = value; }
		}

		public String gsProvincia
		{
			get { return provincia; }
			set { provincia = value; }
		}

		public String gsTelefono
		{
			get { return telefono; }
			set { telefono = value; }
		}

		public String gsFax
		{
			get { return fax; }
			set { fax = value; }
		}

		public String gsEmail
		{
			get { return email; }
			set { email = value; }
		}

		public String gsWeb
		{
			get { return web; }
			set { web = value; }
		}

		public String gsPersonaContacto
		{
			get { return personaContacto; }
			set { personaContacto = value; }
		}

		public String gsObservaciones
		{
			get { return observaciones; }
			set { observaciones = value; }
		}

		// Un texto vacío se guarda como NULL.
		private static String Nulo(String texto)
		{
			// null and "" both give null, so the column gets NULL; any other text, even a single
			// space, is passed on unchanged.
			return (texto == null || texto.Equals("")) ? null : texto;
		}

		public int AgregarDB()
		{
			Consulta c = new Consulta();

			String cond;

			cond = "";
			cond += "insert into laboratorios (laboratorio, cif, direccion, cp, poblacion, provincia, telefono, fax, email, web, personacontacto, observaciones) ";
			cond += "values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); ";

			// begin travels with the insert so that currval and the commit or rollback below run
			// in the same transaction. The key column is not listed, so the database assigns it.
			c.ExecNQ("begin; " + cond, Nulo(gsNombre), Nulo(gsCif), Nulo(gsDireccion), Nulo(gsCp), Nulo(gsPoblacion), Nulo(gsProvincia),
				Nulo(gsTelefono), Nulo(gsFax), Nulo(gsEmail), Nulo(gsWeb), Nulo(gsPersonaContacto), Nulo(gsObservaciones));

			// currval reads the sequence value last used in this session, which is the new
			// idlaboratorio. For example, 8 commits and is returned, while 0 or less rolls back.
			// It is not stored in gsIdLaboratorio.
			int valor = c.ExecS("select currval('laboratorios_idlaboratorio_seq'); ");

			if(valor > 0)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");

			c.Cierre();

			return valor;
		}

		/// <summary>
		/// Overwrites every column of the row with key gsIdLaboratorio from the current fields, so
		/// load the laboratory first; any blank field becomes NULL.
		/// </summary>
		public bool ModificarDB()
		{
			Consulta c = new Consulta();

			String cond;

			cond = "";
			cond += "update laboratorios set laboratorio = ?, cif = ?, direccion = ?, cp = ?, poblacion = ?, provincia = ?, ";
			cond += "telefono = ?, fax = ?, email = ?, web = ?, personacontacto = ?, observaciones = ? ";
			cond += "where idlaboratorio = ?; ";

			// valor is true only when ExecNQ reports more than zero, and that also decides commit
			// or rollback; an unknown id gives false.
			bool valor = (c.ExecNQ(cond, Nulo(gsNombre), Nulo(gsCif), Nulo(gsDireccion), Nulo(gsCp), Nulo(gsPoblacion), Nulo(gsProvincia),
				Nulo(gsTelefono), Nulo(gsFax), Nulo(gsEmail), Nulo(gsWeb), Nulo(gsPersonaContacto), Nulo(gsObservaciones), gsIdLaboratorio) > 0) ? true : false;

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

			// Deletes by name, so every laboratory with that exact name is removed; returns true
			// when more than zero is reported.
			bool valor = (c.ExecNQ("delete from laboratorios where laboratorio = ?; ", nombre) > 0) ? true : false;

			if(valor)
				c.ExecNQ("commit;");
			else
				c.ExecNQ("rollback;");

			c.Cierre();

			return valor;
		}

		/// <summary>
		/// condicion goes after "from laboratorios" and gets "; " appended here, so callers pass it
		/// without a terminator; valores fill its ? marks in order.
		/// </summary>
		private bool CargarDB(String condicion, params object[] valores)
		{
			String cond;

			cond = "";
			cond += "select idlaboratorio, laboratorio, ";
			cond += "case when cif is null then '' else cif end as cif, ";
			cond += "case when direccion is null then '' else direccion end as direccion, ";
			cond += "case when cp is null then '' else cp end as cp, ";
			cond += "case when poblacion is null then '' else poblacion end as poblacion, ";
			cond += "case when provincia is null then '' else provincia end as provincia, ";
			cond += "case when telefono is null then '' else telefono end as telefono, ";
			cond += "case when fax is null then '' else fax end as fax, ";
			cond += "case when email is null then '' else email end as email, ";
			cond += "case when web is null then '' else web end as web, ";
			cond += "case when personacontacto is null then '' else personacontacto end as personacontacto, ";
			cond += "case when observaciones is null then '' else observaciones end as observaciones ";
			cond += "from laboratorios " + condicion + "; ";

			Consulta c = new Consulta();

			System.Data.Odbc.OdbcDataReader reader = c.ExecR(cond, valores);

			// Only the first matching row is read. With no match, Limpiar resets the object and
			// false is returned.
			bool valor = reader.Read();
			if(valor)
			{
				// Index 0 is idlaboratorio. The laboratorio column is not wrapped in a case, so it
				// is read as stored.
				gsIdLaboratorio = reader.GetInt32(0);
				gsNombre = reader["laboratorio"].ToString();
				gsCif = reader["cif"].ToString();
				gsDireccion = reader["direccion"].ToString();
				gsCp = reader["cp"].ToString();
				gsPoblacion = reader["poblacion"].ToString();
				gsProvincia = reader["provincia"].ToString();
				gsTelefono = reader["telefono"].ToString();
				gsFax = reader["fax"].ToString();
				gsEmail = reader["email"].ToString();
				gsWeb = reader["web"].ToString();
				gsPersonaContacto = reader["personacontacto"].ToString();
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

		public bool CargarNombreDB(String nombre)
		{
			// No trailing ';' is passed here because CargarDB adds one.
			return CargarDB("where laboratorio = ?", nombre);
		}
	}
}
