/*
 * Keeps a customer's dental history text and saves or loads it in the historiales table. AgregarDB
 * returns the historial key taken from the sequence, while ModificarDB and CargarClienteDB find
 * the row by idcliente instead.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class Historial
    {
        private int idCliente;
        private String historiaDental;

        public Historial()
        {
            Limpiar();
        }

        public int gsIdCliente
        {
            get { return idCliente; }
            set { idCliente = value; }
        }

        public String gsHistoriaDental
        {
            get { return historiaDental; }
            set { historiaDental = value; }
        }

        public void Limpiar()
        {
            gsIdCliente = 0;
            gsHistoriaDental = "";
        }

        public int AgregarDB()
        {
            Consulta c = new Consulta();
            // A customer id of 0 is written as NULL. The history text is sent as it is, so an
            // empty string stays empty rather than becoming NULL.
            c.ExecNQ("begin; insert into historiales (idcliente, historiadental) values (?, ?); ",
                (gsIdCliente == 0 ? null : (object)gsIdCliente), gsHistoriaDental);
            // currval reads the historial key just generated in this session and decides commit or
            // rollback; it is not a customer id.
            int codigo = c.ExecS("select currval('historiales_idhistorial_seq'); ");
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;
        }

        public bool ModificarDB()
        {
            Consulta c = new Consulta();
            // Updates the rows with gsIdCliente. result is true when zero or less is reported, and
            // the method returns its negation.
            bool result = (c.ExecNQ("update historiales set historiadental = ? where idcliente = ?; ", gsHistoriaDental, gsIdCliente) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();

            return !result;
        }

        public bool CargarClienteDB(int idCliente)
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "select idcliente, ";
            orden += "case when historiadental is null then '' else historiadental end as historiadental ";
            orden += "from historiales where idcliente = ?; ";
            OdbcDataReader odbc = c.ExecR(orden, idCliente);

            // Only the first row for the customer is read; a NULL history comes back as ''.
            bool result = odbc.Read();
            if (result)
            {
                gsIdCliente = odbc.GetInt32(0);
                gsHistoriaDental = odbc["historiadental"].ToString();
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
