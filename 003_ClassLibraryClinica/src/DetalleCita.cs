/*
 * Keeps one line of an appointment, a product with its quantity and price, and copies it to and
 * from the detallescita table through Consulta, one connection per call. Ids of 0 and a negative
 * quantity or price are the missing values: the writes send them as NULL, and CargarDB turns NULL
 * back into 0 or -1, the values Limpiar sets.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class DetalleCita
    {
        private int idDetalleCita;
        private int idCita;
        private int idProducto;
        private int cantidad;
        private float precio;

        public DetalleCita()
        {
            Limpiar();
        }

        public int gsIdDetalleCita
        {
            get { return idDetalleCita; }
            set { idDetalleCita = value; }
        }

        public int gsIdCita
        {
            get { return idCita; }
            set { idCita = value; }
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

        public float gsPrecio
        {
            get { return precio; }
            set { precio = value; }
        }

        public void Limpiar()
        {
            idDetalleCita = 0;
            gsIdCita = 0;
            gsIdProducto = 0;
            // -1 marks an unknown quantity or price; any negative value is written as NULL.
            gsCantidad = -1;
            gsPrecio = -1;
        }

        /// <summary>
        /// Inserts the line in a transaction and returns the new iddetallecita from the sequence,
        /// committing only when that key is positive; 0 or less, such as -4, means the insert was
        /// rolled back.
        /// </summary>
        public int AgregarDB()
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "insert into detallescita (idcita, idproducto, cantidad, precio) values (";
            orden += (gsIdCita == 0 ? "NULL, " : gsIdCita.ToString() + ", ");
            orden += (gsIdProducto == 0 ? "NULL, " : gsIdProducto.ToString() + ", ");
            orden += (gsCantidad < 0 ? "NULL, " : gsCantidad.ToString() + ", ");
            // float.ToString follows the current culture, so with a comma separator 12,5 would
            // break the SQL; replacing the comma gives '12.5'.
            orden += (gsPrecio < 0 ? "NULL " : "'" + gsPrecio.ToString().Replace(",", ".") + "' ");
            orden += ");";
            c.ExecNQ("begin; " + orden);
            int codigo = c.ExecS("select currval('detallescita_iddetallecita_seq'); ");
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;

        }

        /// <summary>
        /// Rewrites all four columns of the row keyed by gsIdDetalleCita and returns true only when
        /// at least one row was updated.
        /// </summary>
        public bool ModificarDB()
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "update detallescita set ";
            orden += "idcita = " + (gsIdCita == 0 ? "NULL" : gsIdCita.ToString()) + ", ";
            orden += "idproducto = " + (gsIdProducto == 0 ? "NULL" : gsIdProducto.ToString()) + ", ";
            orden += "cantidad = " + (gsCantidad < 0 ? "NULL" : gsCantidad.ToString()) + ", ";
            orden += "precio = " + (gsPrecio < 0 ? "NULL" : "'" + gsPrecio.ToString().Replace(",", ".") + "'") + " ";
            orden += "where iddetallecita = " + gsIdDetalleCita.ToString() + "; ";
            bool result = (c.ExecNQ(orden) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;

        }

        /// <summary>
        /// Deletes by the id argument and returns true when a row was removed; the fields in memory
        /// are left as they are.
        /// </summary>
        public bool EliminarDB(int id)
        {
            Consulta c = new Consulta();
            bool result = (c.ExecNQ("delete from detallescita where iddetallecita = " + id.ToString() + "; ") <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();
            return !result;

        }

        public bool CargarDB(int id)
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "select iddetallecita, ";
            orden += "case when idcita is null then 0 else idcita end as idcita, ";
            orden += "case when idproducto is null then 0 else idproducto end as idproducto, ";
            orden += "case when cantidad is null then -1 else cantidad end as cantidad, ";
            orden += "case when precio is null then -1 else precio end as precio ";
            orden += "from detallescita where iddetallecita = " + id.ToString() + "; ";
            OdbcDataReader odbc = c.ExecR(orden);

            bool result = odbc.Read();
            if (result)
            {
                // Columns are read by position, so the select list must keep this order: key,
                // cita, product, quantity, price.
                gsIdDetalleCita = odbc.GetInt32(0);
                gsIdCita = odbc.GetInt32(1);
                gsIdProducto = odbc.GetInt32(2);
                gsCantidad = odbc.GetInt32(3);
                gsPrecio = odbc.GetFloat(4);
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
