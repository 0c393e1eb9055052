/*
 * Keeps one line of a purchase order (product, quantity ordered and received, unit and sale price,
 * and a received flag) and copies it to and from the detallespedidos table through Consulta,
 * opening and closing a connection in each call. The constructor calls Limpiar, which sets ids to
 * 0 and quantities and prices to -1. The writes send 0 ids and negative numbers as NULL. AgregarDB
 * returns the new key, and ModificarDB and EliminarDB return true only when a row was affected.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class DetallePedido
    {
        private int idDetallePedido;
        private int idPedido;
        private int idProducto;
        private int cantidadPedida;
        private int cantidadRecibida;
        private float precioUnitario;
        private float precioVenta;
        private bool recibido;

        public DetallePedido()
        {
            Limpiar();
        }

        public int gsIdDetallePedido
        {
            get { return idDetallePedido; }
            set { idDetallePedido = value; }
        }

        public int gsIdPedido
        {
            get { return idPedido; }
            set { idPedido = value; }
        }

        public int gsIdProducto
        {
            get { return idProducto; }
            set { idProducto = value; }
        }

        public int gsCantidadPedida
        {
            get { return cantidadPedida; }
            set { cantidadPedida = value; }
        }

        public int gsCantidadRecibida
        {
            get { return cantidadRecibida; }
            set { cantidadRecibida = value; }
        }

        public float gsPrecioUnitario
        {
            get { return precioUnitario; }
            set { precioUnitario = value; }
        }

        public float gsPrecioVenta
        {
            get { return precioVenta; }
            set { precioVenta = value; }
        }

        public bool gsRecibido
        {
            get { return recibido; }
            set { recibido = value; }
        }

        /// <summary>
        /// Inserts inside a transaction and returns the key from the detallespedidos sequence,
        /// committing only when it is positive; -4 means the key couldn't be read and the insert
        /// was rolled back.
        /// </summary>
        public int AgregarDB()
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "insert into detallespedidos (idpedido, idproducto, cantidadpedida, cantidadrecibida, preciounitario, precioventa, recibido) values (";
            // Adding the int to a string converts it to its decimal text, so an id of 7 becomes
            // "7, ".
            orden += (gsIdPedido == 0 ? "NULL, " : gsIdPedido + ", ");
            orden += (gsIdProducto == 0 ? "NULL, " : gsIdProducto + ", ");
            orden += (gsCantidadPedida < 0 ? "NULL, " : gsCantidadPedida + ", ");
            orden += (gsCantidadRecibida < 0 ? "NULL, " : gsCantidadRecibida + ", ");
            // ToString uses the culture's decimal separator; the comma is swapped for a point, so
            // 3,75 is sent as '3.75'.
            orden += (gsPrecioUnitario < 0 ? "NULL, " : "'" + gsPrecioUnitario.ToString().Replace(",", ".") + "', ");
            orden += (gsPrecioVenta < 0 ? "NULL, " : "'" + gsPrecioVenta.ToString().Replace(",", ".") + "', ");
            orden += (gsRecibido ? "'t' " : "'f' ");
            orden += "); ";
            c.ExecNQ("begin; " + orden);
            int codigo = c.ExecS("select currval('detallespedidos_iddetallepedido_seq'); ");
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;

        }

        /// <summary>
        /// Overwrites every column of the row keyed by gsIdDetallePedido; returns true only when
        /// ExecNQ reports at least one updated row, and false for 0 rows or the -3 error code.
        /// </summary>
        public bool ModificarDB()
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "update detallespedidos set ";
            orden += "idpedido = " + (gsIdPedido == 0 ? "NULL" : gsIdPedido.ToString()) + ", ";
            orden += "idproducto = " + (gsIdProducto == 0 ? "NULL" : gsIdProducto.ToString()) + ", ";
            orden += "cantidadPedida = " + (gsCantidadPedida < 0 ? "NULL" : gsCantidadPedida.ToString()) + ", ";
            orden += "cantidadRecibida = " + (gsCantidadRecibida < 0 ? "NULL" : gsCantidadRecibida.ToString()) + ", ";
            // Here prices go in as bare numeric literals, such as 3.75, not in the quoted form the
            // insert uses.
            orden += "preciounitario = " + (gsPrecioUnitario < 0 ? "NULL" : gsPrecioUnitario.ToString().Replace(",", ".")) + ", ";
            orden += "precioventa = " + (gsPrecioVenta < 0 ? "NULL" : gsPrecioVenta.ToString().Replace(",", ".")) + ", ";
            orden += "recibido = " + (gsRecibido ? "'t'" : "'f'") + " ";
            orden += "where iddetallepedido = " + gsIdDetallePedido +"; ";
            bool result = (c.ExecNQ(orden) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;

        }

        public bool EliminarDB(int id)
        {
            Consulta c = new Consulta();
            // The id is sent quoted, as '12'; PostgreSQL converts the literal to the key column's
            // type before comparing.
            bool result = (c.ExecNQ("delete from detallespedidos where iddetallepedido = '" + id.ToString() + "'; ") <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;

        }

        /// <summary>
        /// Loads the row with the given key; with no row it calls Limpiar and returns false. Values
        /// are read by position, so the select list must keep its order.
        /// </summary>
        public bool CargarDB(int id)
        {

            String orden = "";
            orden += "select iddetallepedido, ";
            orden += "case when idpedido is null then 0 else idpedido end as idpedido, ";
            orden += "case when idproducto is null then 0 else idproducto end as idproducto, ";
            orden += "case when cantidadpedida is null then -1 else cantidadpedida end as cantidadpedida, ";
            orden += "case when cantidadrecibida is null then 0 else cantidadrecibida end as cantidadrecibida, ";
            orden += "case when preciounitario is null then -1 else preciounitario end as preciounitario, ";
            orden += "case when precioventa is null then 0 else precioventa end as precioventa, ";
            orden += "recibido ";
            orden += "from detallespedidos where iddetallepedido = " + id.ToString();
            Consulta c = new Consulta();
            OdbcDataReader odbc = c.ExecR(orden);

            bool result = odbc.Read();
            if (result)
            {
                gsIdDetallePedido = odbc.GetInt32(0);
                gsIdPedido = odbc.GetInt32(1);
                gsIdProducto = odbc.GetInt32(2);
                gsCantidadPedida = odbc.GetInt32(3);
                gsCantidadRecibida = odbc.GetInt32(4);
                gsPrecioUnitario = odbc.GetFloat(5);
                gsPrecioVenta = odbc.GetFloat(6);
                // Only the text "1" counts as received; anything else gives false.
                gsRecibido = (odbc["recibido"].ToString() == "1");
            }
            else
            {
                Limpiar();
            }
            c.Cierre();
            odbc.Close();
            return result;
        }

        /// <summary>
        /// Resets to the missing values that the writes turn into NULL: 0 for ids and -1 for
        /// quantities and prices. The flag is set to false.
        /// </summary>
        public void Limpiar()
        {
            gsIdDetallePedido = 0;
            gsIdPedido = 0;
            gsIdProducto = 0;
            gsCantidadPedida = -1;
            gsCantidadRecibida = -1;
            gsPrecioUnitario = -1;
            gsPrecioVenta = -1;
            gsRecibido = false;
        }

    }
}
