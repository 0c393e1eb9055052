/*
 * Keeps one employee's data on top of the fields inherited from Persona and copies it to and from
 * the empleados table through Consulta. Blank text and a negative salary stand for missing values.
 * On the way in, Nulo turns empty strings into NULL and a negative salary is sent as NULL. On the
 * way out, the select in cargarDB turns NULL back into '', -1 or 1900-01-01, so a saved and
 * reloaded employee comes back with the same sentinels. The insert, update and delete each open
 * their own Consulta, choose commit or rollback from the result, and finish with Cierre.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class Empleado : Persona
    {
        /// <summary>
        /// Primary key of the row. It is 0 after LimpiarEmpleado and is set from the row by
        /// cargarDB; agregarDB returns the new key without storing it here.
        /// </summary>
        private int idEmpleado;
        private string numColegiado;
        private float sueldo;

        public Empleado()
        {
            LimpiarEmpleado();
        }

        /// <summary>
        /// Resets only the fields declared in this class and leaves the inherited ones as they are,
        /// which is why cargarDB calls Limpiar as well.
        /// </summary>
        public void LimpiarEmpleado()
        {
            idEmpleado = 0;
            numColegiado = "";
            // -1 means no salary. agregarDB and modificarDB send any negative salary as NULL, and
            // cargarDB reads NULL back as -1.
            sueldo = -1;
        }

        public int gsIdEmpleado
        {
            get
            {
                return idEmpleado;
            }
            set
            {
                idEmpleado = value;
            }
        }
        // Vacío para los administrativos: se guarda como NULL.
        public string gsNumColegiado
        {
            get
            {
                return numColegiado;
            }
            set
            {
                numColegiado = value;
            }
        }
        public float gsSueldo
        {
            get
            {
                return sueldo;
            }
            set
            {
                sueldo = value;
            }
        }

        // Un texto vacío se guarda como NULL.
        private static string Nulo(string texto)
        {
            // null and "" both give null, so the column gets NULL; any other text, even a single
            // space, is passed on unchanged.
            return (texto == null || texto.Equals("")) ? null : texto;
        }

        /// <summary>
        /// Sends begin in the same command as the insert, so that the currval query and the commit
        /// or rollback below run inside that one transaction.
        /// </summary>
        public int agregarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            string orden = "";
            orden += "insert into empleados (empleado, fechanacimiento, direccion, cp, poblacion, provincia, telefono, movil, email, observaciones, numerocolegiado, sueldo) ";
            orden += "values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); ";
            c.ExecNQ("begin; " + orden, Nulo(gsNombre), Nulo(u.FechaPostgres(gsFechaNacimiento)), Nulo(gsDireccion), Nulo(gsCp), Nulo(gsPoblacion),
                Nulo(gsProvincia), Nulo(gsTelefono), Nulo(gsMovil), Nulo(gsEmail), Nulo(gsObservaciones), Nulo(gsNumColegiado),
                (gsSueldo < 0 ? null : (object)gsSueldo));
            // currval gives the value the sequence last handed out in this session, which is the
            // idempleado just inserted. For example, if the insert took 42, codigo is 42 and the
            // transaction is committed.
            int codigo = c.ExecS("select currval('empleados_idempleado_seq'); ");
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;
        }

        /// <summary>
        /// Rewrites every column of the row whose idempleado is gsIdEmpleado, so fill the object
        /// first (for instance with cargarNombreDB); any field left blank becomes NULL.
        /// </summary>
        public bool modificarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            string orden = "";
            orden += "update empleados set empleado = ?, fechanacimiento = ?, direccion = ?, cp = ?, poblacion = ?, provincia = ?, ";
            orden += "telefono = ?, movil = ?, email = ?, observaciones = ?, numerocolegiado = ?, sueldo = ? ";
            orden += "where idempleado = ?; ";
            // result is true on failure: an ExecNQ value of zero or less, as when no row has that
            // id, counts as failure, and the method returns its negation.
            bool result = (c.ExecNQ(orden, Nulo(gsNombre), Nulo(u.FechaPostgres(gsFechaNacimiento)), Nulo(gsDireccion), Nulo(gsCp), Nulo(gsPoblacion),
                Nulo(gsProvincia), Nulo(gsTelefono), Nulo(gsMovil), Nulo(gsEmail), Nulo(gsObservaciones), Nulo(gsNumColegiado),
                (gsSueldo < 0 ? null : (object)gsSueldo), gsIdEmpleado) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();

            return !result;
        }

        /// <summary>
        /// Deletes by name, not by key, so every row whose empleado equals nombre is removed;
        /// returns true when ExecNQ reports more than zero.
        /// </summary>
        public bool eliminarDB(string nombre)
        {
            Consulta c = new Consulta();
            bool result = (c.ExecNQ("delete from empleados where empleado = ?; ", nombre) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;
        }

        /// <summary>
        /// condicion is appended right after the from clause and must carry its own where and
        /// terminator; valores fill its ? marks in order.
        /// </summary>
        private bool cargarDB(string condicion, params object[] valores)
        {
            string orden = "";
            orden += "select idempleado, empleado, ";
            // A NULL birth date reads as year 1900, month 1, day 1, which the DateTime below is
            // then built from.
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
            orden += "case when numerocolegiado is null then '' else numerocolegiado end as numerocolegiado, ";
            orden += "case when sueldo is null then -1 else sueldo end as sueldo ";
            orden += "from empleados " + condicion;

            Consulta c = new Consulta();
            OdbcDataReader odbc = c.ExecR(orden, valores);
            // Read is called once, so when several employees share a name only the first matching
            // row is loaded.
            bool result = odbc.Read();
            if (result)
            {
                gsIdEmpleado = odbc.GetInt32(0);
                gsNombre = odbc["empleado"].ToString();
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
                gsNumColegiado = odbc["numerocolegiado"].ToString();
                // Index 14 is sueldo, counting idempleado as 0; a NULL salary arrives here as -1.
                gsSueldo = odbc.GetFloat(14);
            }
            else
            {
                // Both resets are needed: Limpiar clears the inherited fields and LimpiarEmpleado
                // clears the ones declared here.
                Limpiar();
                LimpiarEmpleado();
            }
            c.Cierre();
            odbc.Close();
            return result;
        }

        public bool cargarNombreDB(string nombre)
        {
            return cargarDB("where empleado = ?; ", nombre);
        }
    }
}
