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
            gsDuracionEstimada = -1;
            gsDescripcion = "";
        }

        public int AgregarDB()
        {
            Consulta c = new Consulta();
            Utilidades u = new Utilidades();

            String fecha = u.FechaPostgres(gsFechaHora);
            String hora = u.HoraPostgres(gsFechaHora);

            String orden = "insert into citas (idcliente, idempleado, fecha, hora, confirmada, realizada, duracionestimada, descripcion) values (";
            orden += (gsIdCliente == 0 ? "NULL, " : gsIdCliente.ToString() + ", ");
            orden += (gsIdEmpleado == 0 ? "NULL, " : gsIdEmpleado.ToString() + ", ");
            orden += (fecha.Equals("") ? "NULL, " : "'" + fecha + "', ");
            orden += (hora.Equals("") ? "NULL, " : "'" + hora + "', ");
            orden += (gsConfirmada ? "'t', " : "'f', ");
            orden += (gsRealizada ? "'t', " : "'f', ");
            orden += (gsDuracionEstimada < 0 ? "NULL, " : gsDuracionEstimada.ToString() + ", ");
            orden += (gsDescripcion.Equals("") ? "NULL " : "'" + Consulta.Escapar(gsDescripcion) + "' ");
            orden += "); ";
            c.ExecNQ("begin; " + orden);
            int codigo = c.ExecS("select currval('citas_idcita_seq'); ");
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
            orden += "confirmada = " + (gsConfirmada ? "'t'" : "'f'") + ", ";
            orden += "realizada = " + (gsRealizada ? "'t'" : "'f'") + ", ";
            orden += "duracionestimada = " + (gsDuracionEstimada < 0 ? "NULL" : gsDuracionEstimada.ToString()) + ", ";
            orden += "descripcion = " + (gsDescripcion.Equals("") ? "NULL " : "'" + Consulta.Escapar(gsDescripcion) + "' ");
            orden += "where idcita = " + gsIdCita.ToString() + "; ";
            bool result = (c.ExecNQ(orden) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();

            return !result;
        }

        public bool EliminarDB(int id)
        {
            Consulta c = new Consulta();
            bool result = (c.ExecNQ("delete from citas where idcita = " + id.ToString() + "; ") <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;
        }

        public bool cargarDB(int id)
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "select idcita, idcliente, idempleado, ";
            orden += "extract(year from fecha) as anyo, ";
            orden += "extract(month from fecha) as mes, ";
            orden += "extract(day from fecha) as dia, ";
            orden += "extract(hour from hora) as hora, ";
            orden += "extract(minute from hora) as minutos, ";
            orden += "extract(second from hora) as segundos, ";
            orden += "confirmada, realizada, duracionestimada, descripcion ";
            orden += "from citas where idcita = " + id.ToString() + "; ";
            OdbcDataReader odbc = c.ExecR(orden);

            bool result = odbc.Read();
            if (result)
            {
                gsIdCita = odbc.GetInt32(0);
                gsIdCliente = odbc.GetInt32(1);
                gsIdEmpleado = odbc.GetInt32(2);
                gsConfirmada = (odbc["confirmada"].ToString() == "1");
                gsRealizada = (odbc["realizada"].ToString() == "t");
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
