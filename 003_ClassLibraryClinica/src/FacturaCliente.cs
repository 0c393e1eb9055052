/*
 * Holds one customer invoice and saves or loads it in the facturascliente table. Missing values
 * use sentinels that map to NULL: idCita 0, a descuento below zero and an empty formaPago are all
 * written as NULL. The select in CargarIdFacturaClienteDB maps NULL back to 0, -1 and ''. The
 * booleans go out as "t"/"f" and are read back as "1"/"0". The invoice date is never written by
 * AgregarDB or ModificarDB; it is only read.
 */
using System;
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class FacturaCliente
    {
        private int idFacturaCliente;
        private int idCita;
        private DateTime fecha;
        private float descuento;
        private bool emitida;
        private bool pagada;
        private String formaPago;

        public FacturaCliente()
        {
            Limpiar();
        }

        public int gsIdFacturaCliente
        {
            get { return idFacturaCliente; }
            set { idFacturaCliente = value; }
        }

        public int gsIdCita
        {
            get { return idCita; }
            set { idCita = value; }
        }

        // Fecha y hora de la factura: la pone la base de datos al crearla.
        public DateTime gsFecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        public float gsDescuento
        {
            get { return descuento; }
            set { descuento = value; }
        }

        public bool gsEmitida
        {
            get { return emitida; }
            set { emitida = value; }
        }

        public bool gsPagada
        {
            get { return pagada; }
            set { pagada = value; }
        }

        public String gsFormaPago
        {
            get { return formaPago; }
            set { formaPago = value; }
        }

        public void Limpiar()
        {
            gsIdFacturaCliente = 0;
            gsIdCita = 0;
            // 1900-01-01 00:00:00 marks an invoice that has not been loaded.
            gsFecha = new DateTime(1900, 1, 1, 0, 0, 0);
            // -1 means no discount; any negative value is sent as NULL.
            gsDescuento = -1;
            gsEmitida = false;
            gsPagada = false;
            gsFormaPago = "";
        }

        public int AgregarDB()
        {
            Consulta c = new Consulta();

            String orden = "insert into facturascliente (idcita, descuento, emitida, pagada, formapago) values (?, ?, ?, ?, ?); ";
            // begin shares the command with the insert, so that currval and the commit or rollback
            // below stay inside one transaction; fecha is left out of the column list.
            c.ExecNQ("begin; " + orden, (gsIdCita == 0 ? null : (object)gsIdCita), (gsDescuento < 0 ? null : (object)gsDescuento),
                (gsEmitida ? "t" : "f"), (gsPagada ? "t" : "f"), (gsFormaPago.Equals("") ? null : gsFormaPago));
            // currval returns the idfacturacliente just generated in this session, for example 17.
            // That value decides commit versus rollback and is returned without being stored in
            // gsIdFacturaCliente.
            int codigo = c.ExecS("select currval('facturascliente_idfacturacliente_seq'); ");
            c.ExecNQ(codigo > 0 ? "commit;" : "rollback;");
            c.Cierre();

            return codigo;
        }

        public bool ModificarDB()
        {
            Consulta c = new Consulta();

            String orden = "update facturascliente set idcita = ?, descuento = ?, emitida = ?, pagada = ?, formapago = ? where idfacturacliente = ?; ";
            // result is true when ExecNQ gives zero or less, for example when no row has
            // gsIdFacturaCliente; the method returns the negation.
            bool result = (c.ExecNQ(orden, (gsIdCita == 0 ? null : (object)gsIdCita), (gsDescuento < 0 ? null : (object)gsDescuento),
                (gsEmitida ? "t" : "f"), (gsPagada ? "t" : "f"), (gsFormaPago.Equals("") ? null : gsFormaPago), gsIdFacturaCliente) <= 0);
            c.ExecNQ(!result ? "commit;" : "rollback;");
            c.Cierre();

            return !result;
        }

        /// <summary>
        /// Loads the invoice with key id into this object and returns whether a row was found; when
        /// none is found, every field is reset by Limpiar.
        /// </summary>
        public bool CargarIdFacturaClienteDB(int id)
        {
            Consulta c = new Consulta();

            String orden = "";
            orden += "select idfacturacliente, case when idcita is null then 0 else idcita end as idcita, ";
            orden += "extract(year from fecha) as anyo, ";
            orden += "extract(month from fecha) as mes, ";
            orden += "extract(day from fecha) as dia, ";
            orden += "extract(hour from fecha) as hora, ";
            orden += "extract(minute from fecha) as minutos, ";
            // Seconds are cast to integer in the query because Int32.Parse below only accepts
            // whole numbers.
            orden += "cast(extract(second from fecha) as integer) as segundos, ";
            orden += "case when descuento is null then -1 else descuento end as descuento, ";
            orden += "emitida, pagada, ";
            orden += "case when formapago is null then '' else formapago end as formapago ";
            orden += "from facturascliente where idfacturacliente = ?; ";
            OdbcDataReader odbc = c.ExecR(orden, id);

            bool result = odbc.Read();
            if (result)
            {
                gsIdFacturaCliente = odbc.GetInt32(0);
                gsIdCita = odbc.GetInt32(1);
                // The date and time are rebuilt from the six extracted parts, each read as text
                // and parsed.
                gsFecha = new DateTime(Int32.Parse(odbc["anyo"].ToString()), Int32.Parse(odbc["mes"].ToString()),
                                       Int32.Parse(odbc["dia"].ToString()), Int32.Parse(odbc["hora"].ToString()),
                                       Int32.Parse(odbc["minutos"].ToString()), Int32.Parse(odbc["segundos"].ToString()));
                // Index 8 is descuento; a NULL discount arrives here as -1.
                gsDescuento = odbc.GetFloat(8);
                // Con BoolsAsChar=1 los booleanos llegan como "1" y "0".
                gsEmitida = (odbc["emitida"].ToString() == "1");
                gsPagada = (odbc["pagada"].ToString() == "1");
                gsFormaPago = odbc["formapago"].ToString();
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
