/*
 * Persona holds a person's contact fields, and Cliente adds the client key and registration date
 * plus the methods that read and write the clientes table through Consulta. The Cliente
 * constructor runs after Persona's, so Limpiar clears the contact fields first and LimpiarCliente
 * then clears the key and date. Text fields use the empty string as the missing value: the write
 * methods send NULL for it and escape every other value with Consulta.Escapar, while CargarDB
 * turns NULL columns back into empty strings and NULL dates into 1900-01-01. CargarIdDB and
 * CargarNombreDB both go through CargarDB with a where clause, and Login checks credentials with a
 * count query.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public partial class Persona
    {
        /// <summary>
        /// Stored in the clientes column named cliente.
        /// </summary>
        private string nombre;
        private DateTime fechaNacimiento;
        private string direccion;
        private string cp;
        private string poblacion;
        private string provincia;
        private string telefono;
        private string movil;
        private string email;
        private string clave;
        private string observaciones;

        public Persona()
        {
            Limpiar();
        }

        /// <summary>
        /// Clears only the Persona fields; the Cliente key and registration date are cleared by
        /// LimpiarCliente.
        /// </summary>
        public void Limpiar()
        {
            nombre = "";
            // 1900-01-01 is the no-date value, the same date CargarDB builds for a NULL
            // fechanacimiento.
            fechaNacimiento = new DateTime(1900, 1, 1);
            direccion = "";
            cp = "";
            poblacion = "";
            provincia = "";
            telefono = "";
            movil = "";
            email = "";
            clave = "";
            observaciones = "";
        }

        public string gsNombre
        {
            get
            {
                return nombre;
            }
            set
            {
                nombre = value;
            }
        }
        public DateTime gsFechaNacimiento
        {
            get
            {
                return fechaNacimiento;
            }
            set
            {
                fechaNacimiento = value;
            }
        }
        public string gsDireccion
        {
            get
            {
                return direccion;
            }
            set
            {
                direccion = value;
            }
        }
        public string gsCp
        {
            get
            {
                return cp;
            }
            set
            {
                cp = value;
            }
        }
        public string gsPoblacion
        {
            get
            {
                return poblacion;
            }
            set
            {
                poblacion = value;
            }
        }
        public string gsProvincia
        {
            get
            {
                return provincia;
            }
            set
            {
                provincia = value;
            }
        }
        public string gsTelefono
        {
            get
            {
                return telefono;
            }
            set
            {
                telefono = value;
            }
        }
        public string gsMovil
        {
            get
            {
                return movil;
            }
            set
            {
                movil = value;
            }
        }
        public string gsEmail
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }
        public string gsClave
        {
            get
            {
                return clave;
            }
            set
            {
                clave = value;
            }
        }
        public string gsObservaciones
        {
            get
            {
                return observaciones;
            }
            set
            {
                observaciones = value;
            }
            
        }
    }

    public partial class Cliente : Persona
    {
        /// <summary>
        /// 0 means no row loaded; ModificarDB uses this value as its where key.
        /// </summary>
        private int idCliente;
        private DateTime fechaAlta;

        public Cliente()
        {
            LimpiarCliente();
        }

        public void LimpiarCliente()
        {
            idCliente = 0;
            // 1900-01-01 is also what CargarDB builds when fechaalta is NULL.
            fechaAlta = new DateTime(1900, 1, 1);
        }

        public int gsIdCliente
        {
            get
            {
                return idCliente;
            }
            set
            {
                idCliente = value;
            }
        }
        public DateTime gsFechaAlta
        {
            get
            {
                return fechaAlta;
            }
            set
            {
                fechaAlta = value;
            }
        }

        /// <summary>
        /// Inserts the client and returns the new idcliente from the sequence, or 0 or less on
        /// failure (-4 when the key can't be read); fechaalta and clave are not in the column list
        /// and are not written here, and gsIdCliente is not updated.
        /// </summary>
        public int AgregarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            string fechanac = u.FechaPostgres(gsFechaNacimiento);

            String orden = "";
            orden += "insert into clientes (cliente, fechanacimiento, direccion, cp, poblacion, provincia, telefono, movil, email, observaciones) values (";
            // Escapar doubles single quotes so the value stays inside its literal: d'Or is sent as
            // 'd''Or'. An empty name is sent as NULL.
            orden += (gsNombre.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsNombre) + "', ");
            orden += (fechanac.Equals("") ? "NULL, " : "'" + fechanac + "', ");
            orden += (gsDireccion.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsDireccion) + "', ");
            orden += (gsCp.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsCp) + "', ");
            orden += (gsPoblacion.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsPoblacion) + "', ");
            orden += (gsProvincia.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsProvincia) + "', ");
            orden += (gsTelefono.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsTelefono) + "', ");
            orden += (gsMovil.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsMovil) + "', ");
            orden += (gsEmail.Equals("") ? "NULL, " : "'" + Consulta.Escapar(gsEmail) + "', ");
            orden += (gsObservaciones.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsObservaciones) + "'");
            orden += "); ";
            // begin shares the insert's ExecNQ call so currval reads this connection's latest
            // value; commit then runs only for a positive key and rollback otherwise.
            c.ExecNQ("begin; " + orden);
            int codigo = c.ExecS("select currval('clientes_idcliente_seq'); ");
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;
        }

        /// <summary>
        /// Overwrites every contact column of the row whose idcliente equals gsIdCliente, writing
        /// NULL for empty fields; returns true only when ExecNQ reports one or more rows updated,
        /// while 0 rows or the -3 error code give false and send rollback.
        /// </summary>
        public bool ModificarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            String fechanac = u.FechaPostgres(gsFechaNacimiento);

            String orden = "";
            orden += "update clientes set ";
            orden += "cliente = " + (gsNombre.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsNombre) + "'") + ", ";
            orden += "fechanacimiento = " + (fechanac.Equals("") ? "NULL" : "'" + fechanac + "'") + ", ";
            orden += "direccion = " + (gsDireccion.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsDireccion) + "'") + ", ";
            orden += "cp = " + (gsCp.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsCp) + "'") + ", ";
            orden += "poblacion = " + (gsPoblacion.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsPoblacion) + "'") + ", ";
            orden += "provincia = " + (gsProvincia.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsProvincia) + "'") + ", ";
            orden += "telefono = " + (gsTelefono.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsTelefono) + "'") + ", ";
            orden += "movil = " + (gsMovil.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsMovil) + "'") + ", ";
            orden += "email = " + (gsEmail.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsEmail) + "'") + ", ";
            orden += "observaciones = " + (gsObservaciones.Equals("") ? "NULL" : "'" + Consulta.Escapar(gsObservaciones) + "'") + " ";
            orden += "where idcliente = " + gsIdCliente + "; ";
            bool result = (c.ExecNQ(orden) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();

            return !result;
        }

        /// <summary>
        /// Deletes every row whose cliente column equals the given name exactly, so two clients
        /// with the same name are both removed; returns true when at least one row was deleted.
        /// </summary>
        public bool EliminarDB(string nombre)
        {
            Consulta c = new Consulta();
            bool result = (c.ExecNQ("delete from clientes where cliente = '" + Consulta.Escapar(nombre) + "'; ") <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;
        }

        /// <summary>
        /// condicion is appended as given after "from clientes", so callers pass the whole where
        /// clause with its ending semicolon, as CargarIdDB and CargarNombreDB do. Only the first
        /// row returned is read; with none, the Persona fields are cleared and false is returned.
        /// </summary>
        public bool CargarDB(string condicion)
        {

            string orden = "";
            orden += "select idcliente, cliente, ";
            // NULL dates come back as the parts 1900, 1 and 1 so the DateTime below can always be
            // built; text columns use '' for NULL.
            orden += "case when fechanacimiento is null then '1900' else extract(year from fechanacimiento) end as anyonac, ";
            orden += "case when fechanacimiento is null then '1' else extract(month from fechanacimiento) end as mesnac, ";
            orden += "case when fechanacimiento is null then '1' else extract(day from fechanacimiento) end as dianac, ";
            orden += "case when direccion is null then '' else direccion end as direccion, ";
            orden += "case when cp is null then '' else cp end as cp, ";
            orden += "case when poblacion is null then '' else poblacion end as poblacion, ";
            orden += "case when provincia is null then '' else provincia end as provincia, ";
            orden += "case when telefono is null then '' else telefono end as telefono, ";
            orden += "case when movil is null then '' else movil end as movil, ";
            orden += "case when email is null then '' else email end as email, ";
            orden += "case when observaciones is null then '' else observaciones end as observaciones, ";
            orden += "case when fechaalta is null then '1900' else extract(year from fechaalta) end as anyoalta, ";
            orden += "case when fechaalta is null then '1' else extract(month from fechaalta) end as mesalta, ";
            orden += "case when fechaalta is null then '1' else extract(day from fechaalta) end as diaalta ";
            orden += "from clientes " + condicion;
            
            Consulta c = new Consulta();
            OdbcDataReader odbc = c.ExecR(orden);
            bool result = odbc.Read();
            if (result)
            {
                gsIdCliente = odbc.GetInt32(0);
                // cliente has no NULL guard in the select; a NULL comes back as DBNull, whose
                // ToString gives an empty string.
                gsNombre = odbc["cliente"].ToString();
                // Parts are parsed from their text form; for a NULL birth date this gives new
                // DateTime(1900, 1, 1).
                gsFechaNacimiento = new DateTime(Int32.Parse(odbc["anyonac"].ToString()),
                                                 Int32.Parse(odbc["mesnac"].ToString()),
                                                 Int32.Parse(odbc["dianac"].ToString()));
                gsDireccion = odbc["direccion"].ToString();
                gsCp = odbc["cp"].ToString();
                gsPoblacion = odbc["poblacion"].ToString();
                gsProvincia = odbc["provincia"].ToString();
                gsTelefono = odbc["telefono"].ToString();
                gsMovil = odbc["movil"].ToString();
                gsEmail = odbc["email"].ToString();
                gsObservaciones = odbc["observaciones"].ToString();
                gsFechaAlta = new DateTime(Int32.Parse(odbc["anyoalta"].ToString()),
                                            Int32.Parse(odbc["mesalta"].ToString()),
                                            Int32.Parse(odbc["diaalta"].ToString()));
            }
            else
            {
                Limpiar();
            }
            c.Cierre();
            odbc.Close();
            return result;
        }

        public bool CargarIdDB(int id)
        {
            // The id is an int, so the built clause needs no quoting or escaping.
            return CargarDB("where idcliente = " + id.ToString() + "; ");
        }

        public bool CargarNombreDB(string nombre)
        {
            // The name is escaped with Escapar and quoted, and must equal the cliente column
            // exactly.
            return CargarDB(" where cliente = '" + Consulta.Escapar(nombre) + "'; ");
        }

        /// <summary>
        /// Returns true only when exactly one row has this email and a clave column equal to the
        /// database's md5 of the given password; no match (0), duplicates such as 2, or -4 from a
        /// failed ExecS all give false. Both inputs are escaped before being quoted.
        /// </summary>
        public bool Login(string email, string clave)
        {
            Consulta c = new Consulta();
            int result = c.ExecS("select count(*) as cuantos from clientes where email = '" + Consulta.Escapar(email) + "' and clave = md5('" + Consulta.Escapar(clave) + "'); ");
            c.Cierre();

            return result == 1;
        }
    }
}
