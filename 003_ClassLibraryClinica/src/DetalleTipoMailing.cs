/*
 * Maps one row of the detallestipomailing table onto a plain object and builds SQL text for
 * inserting, updating, deleting and loading it, using a new Consulta per call. Values are spliced
 * into the statements after Escapar, and an empty string or zero id is written as NULL. Each write
 * sends commit or rollback depending on its result and then closes the Consulta. Loads fill the
 * properties from the first matching row, or reset them through Limpiar.
 */
using System; 
using System.Linq; 
using System.Data; 
using System.Data.Odbc;

namespace ClassLibraryClinica
{
    public class DetalleTipoMailing
    {
        private int idDetalleTipoMailing;
        private int idTipoMailing;
        private String asunto;
        private String texto;

        public DetalleTipoMailing()
        {
            Limpiar();
        }
        public int gsIdDetalleTipoMailing
        {
            get { return idDetalleTipoMailing; }
            set { idDetalleTipoMailing = value; }
        }
        public int gsIdTipoMailing
        {
            get { return idTipoMailing; }
            set { idTipoMailing = value; }
        }
       
        public String gsAsunto
        {
            get { return asunto; }
            set { asunto = value; }
        }
        public String gsTexto
        {
            get { return texto; }
            set { texto = value; }
        }
        

        public void Limpiar()
        {
            gsIdDetalleTipoMailing = 0;
            gsIdTipoMailing = 0;
            gsAsunto = "";
            gsTexto = "";
           
        }

        private static String Escapar(String valor)
        {
            // Null is returned unchanged; otherwise O'Brien becomes O''Brien and a\b becomes a\\b,
            // because an E'' literal treats backslash as an escape character.
            return valor == null ? valor : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public Int32 AgregarDB()
        {
            Consulta cons = new Consulta();
            String insertar = "";
            insertar = insertar + "insert into detallestipomailing (idtipomailing, asunto, texto) values (";
            
            // Zero means no type and is stored as NULL, so a real id of zero cannot be saved.
            insertar = insertar + (gsIdTipoMailing == 0 ? "NULL, " : (gsIdTipoMailing.ToString() + ", "));
            insertar = insertar + (gsAsunto.Equals("") ? "NULL, " : ("E'" + Escapar(gsAsunto) + "', "));
            insertar = insertar + (gsTexto.Equals("") ? "NULL" : ("E'" + Escapar(gsTexto) + "'"));
            insertar = insertar + ");";
            cons.ExecNQ("begin; " + insertar);
            // currval gives the id the insert just drew from the sequence in this session, and a
            // positive value decides the commit.
            int result = cons.ExecS("select currval('detallestipomailing_iddetalletipomailing_seq'); ");
            cons.ExecNQ(result > 0 ? "commit;" : "rollback;");
            cons.Cierre();
            return result;
        }

        public bool ModificarDB()
        {
            Consulta cons = new Consulta();
            String update = "";
            update = update + "update detallestipomailing set ";
           
            update = update + "asunto = " + (gsAsunto.Equals("") ? "NULL" : "E'" + Escapar(gsAsunto) + "'") + ", ";
            update = update + "texto = " + (gsTexto.Equals("") ? "NULL" : ("E'" + Escapar(gsTexto) + "'")) + " ";
            update = update + "where iddetalletipomailing = " + gsIdDetalleTipoMailing.ToString() + "; ";
            // Here result is true when no row was affected, so the method returns its negation,
            // which is true on success.
            bool result = cons.ExecNQ(update) <= 0;
            cons.ExecNQ(result==false ? "commit;" : "rollback;");
            cons.Cierre();
            return !result;
        }

        public bool EliminarDB(String asunto)
        {
            Consulta cons = new Consulta();
            // Deletes every row with this subject, not a single id, and throws if asunto is null.
            bool result = cons.ExecNQ("delete from detallestipomailing where asunto = E'" + Escapar(asunto.ToString()) + "'; ") <= 0;
            cons.ExecNQ(result == false ? "commit;" : "rollback;");
            cons.Cierre();
            return !result;
        }

        public Boolean CargarIdDetalleTipoMailingDB(Int32 id)
        {
            return (CargarDB("where iddetalletipomailing = " + id.ToString()));
        }
        
        public Boolean CargarAsuntoDB(String asunto)
        {
            return (CargarDB("where asunto = E'" + Escapar(asunto) + "'"));
        }

        /// <summary>
        /// condicion is appended as given, so callers pass a whole where clause; an empty string
        /// reads the table's first row.
        /// </summary>
        public Boolean  CargarDB(String condicion)
        {
            Consulta cons = new Consulta();
            String consulta= "";
            // NULL idtipomailing is mapped to 0, mirroring the write rule so that GetInt32 does
            // not fail.
            consulta = consulta + "select iddetalletipomailing, case when idtipomailing is null then 0 else idtipomailing end as idtipomailing, asunto, texto ";
            consulta = consulta + "from detallestipomailing " + condicion + "; ";
            OdbcDataReader reader = cons.ExecR(consulta);
            // Only the first row is read; further matches are ignored.
            bool carga = reader.Read();
            if (carga)
            {
                gsIdDetalleTipoMailing= reader.GetInt32(0);
                gsIdTipoMailing= reader.GetInt32(1);
                // A NULL column yields DBNull, whose ToString is an empty string, so NULL text
                // round-trips back to "".
                gsAsunto = reader["asunto"].ToString();
                gsTexto = reader["texto"].ToString();
              
            }
            else { Limpiar();  }
            cons.Cierre();
            reader.Close();
            return (carga);
        }

    }//fin de la clase DetalleTipoMailing
}
