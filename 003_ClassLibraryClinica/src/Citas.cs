/*
 * Keeps one appointment row in memory and copies it to and from the citas table through Consulta.
 * Limpiar sets the missing values: ids 0, date 1900-01-01 00:00:00, duration -1 and an empty
 * description. AgregarDB and ModificarDB write those values as SQL NULL, and cargarDB reads NULL
 * columns back as the same values. Every database method opens its own Consulta, builds the SQL
 * text by concatenation and calls Cierre before returning. AgregarDB returns the new key;
 * ModificarDB and EliminarDB return true only when a row was affected.
 */
using System;
using System.Data; 
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class Citas
    {
        private int idCita;
        private int idCliente;
        private int idEmpleado;
        private DateTime fechaHora;
        private bool confirmada;
        private bool realizada;
        private int duracionEstimada;
        private String descripcion;

        public Citas()
        {
            Limpiar();
        }

        public int gsIdCita
        {
            get { return idCita; }
            set { idCita = value; }
        }

        public int gsIdCliente
        {
            get { return idCliente; }
            set { idCliente = value; }
        }

        public int gsIdEmpleado
        {
            get { return idEmpleado; }
            set { idEmpleado = value; }
        }

        public DateTime gsFechaHora
        {
            get { return fechaHora; }
            set { fechaHora = value; }
        }

        public bool gsConfirmada
        {
            get { return confirmada; }
            set { confirmada = value; }
        }

        public bool gsRealizada
        {
            get { return realizada; }
            set { realizada = value; }
        }

        public int gsDuracionEstimada
        {
            get { return duracionEstimada; }
            set { duracionEstimada = value; }
        }

        public String gsDescripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        public void Limpiar()
        {
            gsIdCita = 0;
            gsIdCliente = 0;
            gsIdEmpleado = 0;
            gsFechaHora = new DateTime(1900, 1, 1, 0, 0, 0);
            gsConfirmada = false;
            gsRealizada = false;
            // Any negative duration means unknown: the insert and update write NULL for it, and
            // cargarDB returns -1 for a NULL column.
            gsDuracionEstimada = -1;
            gsDescripcion = "";
        }

        /// <summary>
        /// Inserts the appointment and returns the key PostgreSQL gave it, or 0 or less on failure
        /// (-4 when the key can't be read); gsIdCita is not changed, so the caller keeps the
        /// returned key.
        /// </summary>
        public int AgregarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            String fecha = u.FechaPostgres(gsFechaHora);
            String hora = u.HoraPostgres(gsFechaHora);

            String orden = "insert into citas (idcliente, idempleado, fecha, hora, confirmada, realizada, duracionestimada, descripcion) values (";
            // An id of 0 means no client and is stored as NULL; the employee on the next line
            // follows the same rule.
            orden += (gsIdCliente == 0 ? "NULL, " : gsIdCliente.ToString() + ", ");
            orden += (gsIdEmpleado == 0 ? "NULL, " : gsIdEmpleado.ToString() + ", ");
            // An empty string from Utilidades for the date or time becomes NULL; otherwise the
            // text goes between single quotes.
            orden += (fecha.Equals("") ? "NULL, " : "'" + fecha + "', ");
            orden += (hora.Equals("") ? "NULL, " : "'" + hora + "', ");
            orden += (gsConfirmada ? "'t', " : "'f', ");
            orden += (gsRealizada ? "'t', " : "'f', ");
            orden += (gsDuracionEstimada < 0 ? "NULL, " : gsDuracionEstimada.ToString() + ", ");
            orden += (gsDescripcion.Equals("") ? "NULL " : "'" + Consulta.Escapar(gsDescripcion) + "' ");
            orden += "); ";
            // begin runs in the same ExecNQ call as the insert, so currval below reads this
            // connection's latest value of the sequence, the id just inserted.
            c.ExecNQ("begin; " + orden);
            int codigo = c.ExecS("select currval('citas_idcita_seq'); ");
            // Commits only for a positive key; if ExecS fails it returns -4, the insert is rolled
            // back and -4 is returned.
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;
        }

        public bool ModificarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            String fecha = u.FechaPostgres(gsFechaHora);
            String hora = u.HoraPostgres(gsFechaHora);
            
            String orden = "";
            orden += "update citas set ";
            orden += "idcliente = " + (gsIdCliente == 0 ? "NULL" : gsIdCliente.ToString()) + ", ";
            orden += "idempleado = " + (gsIdEmpleado == 0 ? "NULL" : gsIdEmpleado.ToString()) + ", ";
            orden += "fecha = " + (fecha.Equals("") ? "NULL" : "'" + fecha + "'") + ", ";
            orden += "hora = " + (hora.Equals("") ? "NULL" : "'" + hora + "'") + ", ";
            orden += "confirmada = " + (gsConfirmada ? "'t'" : "'f'") + ", ";
            orden += "realizada = " + (gsRealizada ? "'t'" : "'f'") + ", ";
            orden += "duracionestimada = " + (gsDuracionEstimada < 0 ? "NULL" : gsDuracionEstimada.ToString()) + ", ";
            orden += "descripcion = " + (gsDescripcion.Equals("") ? "NULL " : "'" + Consulta.Escapar(gsDescripcion) + "' ");
            orden += "where idcita = " + gsIdCita.ToString() + "; ";
            // ExecNQ gives the rows updated, or -3 on error; result is true for 0 rows (no idcita
            // match) or -3, and the method returns the opposite.
            bool result = (c.ExecNQ(orden) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();

            return !result;
        }

        /// <summary>
        /// Deletes by the id argument, not by gsIdCita, and leaves the fields in memory unchanged.
        /// </summary>
        public bool EliminarDB(int id)
        {
            Consulta c = new Consulta();
            bool result = (c.ExecNQ("delete from citas where idcita = " + id.ToString() + "; ") <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;
        }

        /// <summary>
        /// Loads the row with the given idcita and returns true, or clears the fields with Limpiar
        /// and returns false when no row exists; the SQL splits date and time into number parts,
        /// using 1900, 1 and 0 for NULL, so the DateTime can be built from them.
        /// </summary>
        public bool cargarDB(int id)
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "select idcita, ";
            orden += "case when idcliente is null then 0 else idcliente end as idcliente, ";
            orden += "case when idempleado is null then 0 else idempleado end as idempleado, ";
            orden += "case when fecha is null then '1900' else extract(year from fecha) end as anyo, ";
            orden += "case when fecha is null then '1' else extract(month from fecha) end as mes, ";
            orden += "case when fecha is null then '1' else extract(day from fecha) end as dia, ";
            orden += "case when hora is null then '0' else extract(hour from hora) end as hora, ";
            orden += "case when hora is null then '0' else extract(minute from hora) end as minutos, ";
            // extract(second) can carry a fraction such as 12.5, which Int32.Parse would reject;
            // the cast leaves a whole number.
            orden += "case when hora is null then '0' else cast(extract(second from hora) as integer) end as segundos, ";
            orden += "confirmada, realizada, ";
            orden += "case when duracionestimada is null then -1 else duracionestimada end as duracionestimada, descripcion ";
            orden += "from citas where idcita = " + id.ToString() + "; ";
            OdbcDataReader odbc = c.ExecR(orden);

            bool result = odbc.Read();
            if (result)
            {
                gsIdCita = odbc.GetInt32(0);
                gsIdCliente = odbc.GetInt32(1);
                gsIdEmpleado = odbc.GetInt32(2);
                // Each part is read as text and parsed; a NULL date and time give 1900-01-01
                // 00:00:00, the value Limpiar sets.
                gsFechaHora = new DateTime(Int32.Parse(odbc["anyo"].ToString()), Int32.Parse(odbc["mes"].ToString()), Int32.Parse(odbc["dia"].ToString()),
                                           Int32.Parse(odbc["hora"].ToString()), Int32.Parse(odbc["minutos"].ToString()), Int32.Parse(odbc["segundos"].ToString()));
                // Only the text "1" counts as true; any other value read for the column gives
                // false.
                gsConfirmada = (odbc["confirmada"].ToString() == "1");
                gsRealizada = (odbc["realizada"].ToString() == "1");
                gsDuracionEstimada = Int32.Parse(odbc["duracionestimada"].ToString());
                gsDescripcion = odbc["descripcion"].ToString();
            }
            else
            {
                Limpiar();
            }
            c.Cierre();
            odbc.Close();
            return result;
        }
    }
}
