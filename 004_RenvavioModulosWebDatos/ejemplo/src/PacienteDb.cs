using System;
using System.Data;
using System.Data.SqlClient;

namespace Renvavio.ModulosWeb.Datos.Ejemplo
{
	/// <summary>
	/// Example of a data class on ObjetoDb: each method runs stored procedure pa_DatosPaciente
	/// (@nombre, @edad, @saldo) through one of the four EjecutaProc forms.
	/// </summary>
	public class PacienteDb : ObjetoDb
	{
		public const string Procedimiento="pa_DatosPaciente";

		public PacienteDb(string cadenaDeConexion) : base(cadenaDeConexion)
		{
		}

		// New SqlParameters on every call: a parameter belongs to one command only.
		private IDataParameter[] Parametros(string nombre, int edad, decimal saldo)
		{
			SqlParameter pSaldo=new SqlParameter("@saldo", SqlDbType.Decimal);
			pSaldo.Precision=10;
			pSaldo.Scale=2;
			pSaldo.Value=saldo;
			return new IDataParameter[]{
				new SqlParameter("@nombre", SqlDbType.NVarChar, 50){Value=nombre},
				new SqlParameter("@edad", SqlDbType.Int){Value=edad},
				pSaldo};
		}

		/// <summary>Return value of the procedure, with the rows it affected.</summary>
		public int Ejecutar(string nombre, int edad, decimal saldo, out int filasAfectadas)
		{
			return EjecutaProc(Procedimiento, Parametros(nombre, edad, saldo), out filasAfectadas);
		}

		/// <summary>A reader over the rows; closing it closes the connection.</summary>
		public SqlDataReader Leer(string nombre, int edad, decimal saldo)
		{
			return EjecutaProc(Procedimiento, Parametros(nombre, edad, saldo));
		}

		/// <summary>A new DataSet with the rows in table <paramref name="tabla"/>.</summary>
		public DataSet Consultar(string nombre, int edad, decimal saldo, string tabla)
		{
			return EjecutaProc(Procedimiento, Parametros(nombre, edad, saldo), tabla);
		}

		/// <summary>Adds the rows to table <paramref name="tabla"/> of a given DataSet.</summary>
		public void Rellenar(string nombre, int edad, decimal saldo, DataSet ds, string tabla)
		{
			EjecutaProc(Procedimiento, Parametros(nombre, edad, saldo), ds, tabla);
		}

		public ConnectionState EstadoConexion
		{
			get{return conexion.State;}
		}
	}
}
