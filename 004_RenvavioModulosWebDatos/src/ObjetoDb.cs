/*
 * Runs SQL Server stored procedures through a single connection built from the string passed to
 * the constructor. Each EjecutaProc overload opens that shared connection, builds a command with
 * ConstruyeComandoQuery, executes it, and closes the connection before returning, except the
 * reader overload, which hands closing to the returned reader. A call made while the connection is
 * still open, such as while an earlier reader is unread, fails on Open.
 */
using System;

namespace Renvavio.ModulosWeb.Datos
{
	public abstract class ObjetoDb
	{
		/// <summary>
		/// Shared by every command built here. Callers must not leave it open between calls.
		/// </summary>
		protected System.Data.SqlClient.SqlConnection conexion;
		private string cadenaDeConexion;

		public ObjetoDb(string nuevaCadenaDeConexion)
		{
			cadenaDeConexion=nuevaCadenaDeConexion;
			conexion=new System.Data.SqlClient.SqlConnection(cadenaDeConexion);
		}

		protected string CadenaDeConexion
		{
			get{return cadenaDeConexion;}
		}
		
		/// <summary>
		/// Adds a ReturnValue parameter. The integer overload of EjecutaProc reads it back by the
		/// name "valorDeRetorno".
		/// </summary>
		private System.Data.SqlClient.SqlCommand ConstruyeComandoInt(string nombreProcAlmacenado, System.Data.IDataParameter[] parametros)
		{
			System.Data.SqlClient.SqlCommand comando=ConstruyeComandoQuery(nombreProcAlmacenado, parametros);

			comando.Parameters.Add(new System.Data.SqlClient.SqlParameter("valorDeRetorno", System.Data.SqlDbType.Int,4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), String.Empty, System.Data.DataRowVersion.Default, null));
			return comando;
		}
		
		private System.Data.SqlClient.SqlCommand ConstruyeComandoQuery(string nombreProcAlmacenado, System.Data.IDataParameter[] parametros)
		{
			System.Data.SqlClient.SqlCommand comando=new System.Data.SqlClient.SqlCommand(nombreProcAlmacenado, conexion);
			comando.CommandType=System.Data.CommandType.StoredProcedure;
			System.Data.SqlClient.SqlParameter parametro;
			
			// Every element must be a SqlParameter, or the cast throws. A parameter already added
			// to another command's collection is rejected by Add, so fresh parameter objects are
			// needed per call.
			foreach(System.Data.IDataParameter param in parametros){
				parametro=(System.Data.SqlClient.SqlParameter) param;
				comando.Parameters.Add(parametro);
			}
			
			return comando;
		}

		protected int EjecutaProc(string nombreProcAlmacenado, System.Data.IDataParameter[] parametros, out int filasAfectadas)
		{
			conexion.Open();
			int valorDeRetorno;
			System.Data.SqlClient.SqlCommand comando=ConstruyeComandoInt(nombreProcAlmacenado, parametros);
			try{
				filasAfectadas=comando.ExecuteNonQuery();
				// The return-value parameter is only populated after the procedure finishes; the cast
				// throws if the procedure returned no value (DBNull). The connection is closed
				// whether the call succeeds or throws.
				valorDeRetorno=(int)comando.Parameters["valorDeRetorno"].Value;
			}finally{
				conexion.Close();
			}
			return valorDeRetorno;
		}

		/// <summary>
		/// The caller must close the returned reader. CommandBehavior.CloseConnection then closes
		/// the shared connection. The catch closes it only when execution itself fails.
		/// </summary>
		protected System.Data.SqlClient.SqlDataReader EjecutaProc(string nombreProcAlmacenado, System.Data.IDataParameter[] parametros)
		{
			conexion.Open();
			System.Data.SqlClient.SqlDataReader lector;
			System.Data.SqlClient.SqlCommand comando=ConstruyeComandoQuery(nombreProcAlmacenado, parametros);
			comando.CommandType=System.Data.CommandType.StoredProcedure;
			try{
				lector=comando.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
			}catch{
				conexion.Close();
				throw;
			}
			return lector;
		}

		protected System.Data.DataSet EjecutaProc(string nombreProcAlmacenado, System.Data.IDataParameter[] parametros, string tabla)
		{
			System.Data.DataSet ds=new System.Data.DataSet();
			conexion.Open();
			System.Data.SqlClient.SqlDataAdapter adaptador=new System.Data.SqlClient.SqlDataAdapter();
			adaptador.SelectCommand=ConstruyeComandoQuery(nombreProcAlmacenado, parametros);
			try{
				adaptador.Fill(ds, tabla);
			}finally{
				conexion.Close();
			}
			return ds;
		}

		/// <summary>
		/// Fills a caller-supplied DataSet, adding rows to any existing table named by tabla rather
		/// than replacing it.
		/// </summary>
		protected void EjecutaProc(string nombreProcAlmacenado, System.Data.IDataParameter[] parametros, System.Data.DataSet ds, string tabla)
		{
			conexion.Open();
			System.Data.SqlClient.SqlDataAdapter adaptador=new System.Data.SqlClient.SqlDataAdapter();
			adaptador.SelectCommand=ConstruyeComandoQuery(nombreProcAlmacenado, parametros);
			try{
				adaptador.Fill(ds, tabla);
			}finally{
				conexion.Close();
			}
		}
	}
}
