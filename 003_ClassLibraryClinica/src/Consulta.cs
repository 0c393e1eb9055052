using System;
using System.Data; 
using System.Data.Odbc;

namespace ClassLibraryClinica
{ 
    /// <summary>
    /// Wraps one OdbcConnection per instance, opened in the constructor. Every caller must end with
    /// Cierre. gsConsulta reports the outcome of the last call.
    /// </summary>
    public class Consulta
    {
        private string cadena;
        private int consulta;
        private OdbcConnection conexion;

        /**
         * Constructor de la clase Consulta.
         * Crea la cadena de conexión y abre la conexión con la base de datos.
         */
        public Consulta()
        {                
            // BoolsAsChar=1 makes boolean columns arrive as character values. This is why the
            // entity classes read them as text and compare with "1".
            cadena = "DSN=clinica" +
                     ";LowerCaseIdentifier=0" +
                     ";LFConversion=1" +
                     ";Ksqo=1" +
                     ";UnknownSizes=0" +
                     ";Debug=0" +
                     ";UseServerSidePrepare=0" +
                     ";Parse=0" +
                     ";SERVER=localhost" +
                     ";ByteaAsLongVarBinary=0" +
                     ";TextAsLongVarchar=1" +
                     ";ReadOnly=0" +
                     ";FakeOidIndex=0" +
                     ";ConnSettings=" +
                     ";MaxLongVarcharSize=8190" +
                     ";MaxVarcharSize=254" +
                     ";Socket=8192" +
                     ";TrueIsMinus1=0" +
                     ";DisallowPremature=0" +
                     ";DATABASE=clinica" +
                     ";Optimizer=1" +
                     ";UID=postgres" +
                     ";ShowOidColumn=0" +
                     ";UseDeclareFetch=0" +
                     ";CancelAsFreeStmt=0" +
                     ";PWD=CHANGE_ME" +
                     ";BI=0" +
                     ";CommLog=0" +
                     ";Fetch=100" +
                     ";UpdatableCursors=0" +
                     ";ExtraSysTablePrefixes=dd_" +
                     ";UnknownsAsLongVarchar=0" +
                     ";RowVersioning=0" +
                     ";SSLMODE=prefer" +
                     ";PORT=5432" +
                     ";BoolsAsChar=1" +
                     ";ShowSystemTables=0";
            conexion = new OdbcConnection(cadena);
            consulta = 0;
            // A failed open does not throw. consulta becomes -2, and later calls fail against the
            // closed connection: ExecNQ gives -3 and ExecS gives -4, while ExecR has no catch and
            // throws.
            try
            {
                conexion.Open();     
            }
              
            catch
            {
                consulta = -2;
                conexion.Close();
            }
        }
        /**
         * Código de consulta.
         * El valor es los siguientes:
         *  0: todo ha funcionado correctamente.
         * -1: la consulta no devuelve nada.
         * -2: error al abrir la conexión con la base de datos.
         * -3: error al ejecutar la orden SQL.
         * -4: error al hacer la consulta de un valor único.
         * -5: error al operar con el objeto data set.
         */
        public int gsConsulta
        {
            get { return consulta; }
        }
        /**
         * Prepara un texto para incluirlo entre comillas simples en una orden SQL.
         * @param valor texto a preparar.
         * @return el texto con las comillas simples duplicadas.
         */
        public static string Escapar(string valor)
        {
            // Doubling quotes keeps a value inside its '...' literal: l'arbre becomes l''arbre.
            // null becomes "".
            return valor == null ? "" : valor.Replace("'", "''");
        }
        /**
         * Ejecuta la consulta pasada como parámetro.
         * Esta consulta se usa para sentencias de Manipulación de Datos, también llamada "Action Query": INSERT, UPDATE, DELETE.
         * Actualiza el código de lo ocurrido tras la ejecución.
         * @param orden consulta a ejecutar.
         * @return código de lo ocurrido.
         */
        public int ExecNQ(string orden)
        {

            OdbcCommand comando = new OdbcCommand(orden, conexion);
            try
            {
                // On success consulta holds the affected-row count, not 0, so callers test the
                // sign rather than equality with 0.
                consulta = comando.ExecuteNonQuery();
            }
            catch
            {
                consulta = -3;
            }
            return consulta;
        }
        /**
         * Ejecuta la consulta pasada como parámetro. 
         * Sólo sirve si la consulta devuelve un valor único sencillo: 
         * ej: consultas del tipo 'select count(alguna-columna) from alguna-tabla where alguna-condicion';
         * Actualiza el código de lo ocurrido tras la ejecución.
         * @param orden consulta a ejecutar.
         * @return el valor devuelto o -4 en caso de error. Comprobar siempre el código de lo ocurrido.
         */
        public int ExecS(string orden)
        {
            OdbcCommand comando = new OdbcCommand(orden, conexion);
            try
            {
                // No row makes ExecuteScalar return null, and then ToString throws, as does text
                // that is not an integer. Both give -4, and a query that really returns -4 looks
                // the same.
                consulta = Int32.Parse(comando.ExecuteScalar().ToString());
            }
            catch
            {
                consulta = -4;
            }
            return consulta;
        }
        /**
         * Ejecuta la consulta pasada como parámetro. 
         * Sólo sirve si la consulta devuelve un valor único sencillo: 
         * ej: consultas del tipo 'select count(alguna-columna) from alguna-tabla where alguna-condicion';
         * Actualiza el código de lo ocurrido tras la ejecución.
         * Se diferencia de ExecS en que el tipo de retorno es 'string'.
         * @param orden consulta a ejecutar.
         * @return el valor devuelto o una cadena vacía en caso de error. Comprobar siempre el código de lo ocurrido.
         */
        public String DLookup(string orden)
        {
            OdbcCommand comando = new OdbcCommand(orden, conexion);
            string result = "";
            try
            {
                result = comando.ExecuteScalar().ToString();
                // Unlike ExecS, success here resets the code to 0.
                consulta = 0;
            }
            catch
            {
                consulta = -4;
            }
            return result;
        }
        /**
         * Ejecuta la consulta pasada como parámetro.
         * Esta consulta se usa para sentencias SELECT.
         * Actualiza el código de lo ocurrido tras la ejecución.
         * @param orden consulta a ejecutar.
         * @return objeto tipo OdbcDataReader con cada una de las filas fruto del a consulta.
         */
        public OdbcDataReader ExecR(string orden)
        {
            OdbcCommand comando = new OdbcCommand(orden, conexion);
            // There is no catch, so SQL errors reach the caller. The caller must close the
            // returned reader.
            OdbcDataReader odbc = comando.ExecuteReader();
            if (!odbc.HasRows)
            {
                consulta = -1;
            }
            else
            {
                consulta = 0;
            }
            return odbc;
        }
        /**
         * Crea la orden con sus valores como parámetros ODBC: cada '?' de la orden toma,
         * en orden, un valor; null se pasa como NULL.
         */
        private OdbcCommand Comando(string orden, object[] valores)
        {
            // ODBC parameters are positional. The "?" name is ignored, so the number and order of
            // values must match the placeholders in the text.
            OdbcCommand comando = new OdbcCommand(orden, conexion);
            foreach (object valor in valores)
            {
                comando.Parameters.AddWithValue("?", valor == null ? DBNull.Value : valor);
            }
            return comando;
        }
        /**
         * Como ExecNQ(orden), con los valores de los '?' de la orden.
         */
        public int ExecNQ(string orden, params object[] valores)
        {
            try
            {
                consulta = Comando(orden, valores).ExecuteNonQuery();
            }
            catch
            {
                consulta = -3;
            }
            return consulta;
        }
        /**
         * Como ExecR(orden), con los valores de los '?' de la orden.
         */
        public OdbcDataReader ExecR(string orden, params object[] valores)
        {
            OdbcDataReader odbc = Comando(orden, valores).ExecuteReader();
            consulta = odbc.HasRows ? 0 : -1;
            return odbc;
        }
        /**
         * Ejecuta la consulta pasada como parámetro y devuelve sus filas en un DataSet.
         * Actualiza el código de lo ocurrido tras la ejecución.
         */
        public DataSet ExecDS(string orden)
        {
            // On error an empty DataSet is still returned, with code -5. On success the rows are
            // in the table named "consulta".
            OdbcDataAdapter odbc = new OdbcDataAdapter(orden, conexion);
            DataSet odbc_dset = new DataSet();
            try
            {
                odbc.Fill(odbc_dset, "consulta");
                consulta = 0;
            }
            catch
            {
                consulta = -5;
            }
            return odbc_dset;
        }
        /**
         * Cierra la conexión de la base de datos.
         */
        public void Cierre()
        {
            conexion.Close();
        }
    }
    
}
