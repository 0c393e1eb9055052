/*
 * Runs the PacienteDb example against the "clinica" connection string from the configuration file.
 * It calls each of the four ways of executing pa_DatosPaciente in turn and prints what each gives
 * back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Renvavio.ModulosWeb.Datos.Ejemplo
{
	/// <summary>
	/// Runs pa_DatosPaciente through each EjecutaProc form of ObjetoDb and prints what each returned.
	/// The connection string is "clinica" in App.config (127.0.0.1,1433).
	/// </summary>
	class Program
	{
		static void Main()
		{
			PacienteDb db=new PacienteDb(ConfigurationManager.ConnectionStrings["clinica"].ConnectionString);

			int filas;
			int valor=db.Ejecutar("Ana Pérez", 34, 12.5m, out filas);
			Console.WriteLine("1) EjecutaProc(out filasAfectadas): valor de retorno {0}, filas afectadas {1}", valor, filas);

			SqlDataReader lector=db.Leer("Luis Gómez", 51, 120.75m);
			Console.WriteLine("2) EjecutaProc -> SqlDataReader:");
			while(lector.Read())
				for(int i=0;i<lector.FieldCount;i++)
					Console.WriteLine("   {0} = {1}", lector.GetName(i), lector.GetValue(i));
			// The reader is closed before the next call, and the line after prints the connection
			// state seen once it is closed.
			lector.Close();
			Console.WriteLine("   conexión tras cerrar el lector: {0}", db.EstadoConexion);

			DataSet ds=db.Consultar("Marta Ruiz", 28, 0m, "Pacientes");
			Console.WriteLine("3) EjecutaProc -> DataSet nuevo:");
			Imprimir(ds.Tables["Pacientes"]);

			// Rellenar adds the rows to the same DataSet table, so the print below lists the rows
			// of both calls together.
			db.Rellenar("Jorge Sanz", 45, 3.2m, ds, "Pacientes");
			Console.WriteLine("4) EjecutaProc(DataSet dado): mismo DataSet rellenado otra vez:");
			Imprimir(ds.Tables["Pacientes"]);
		}

		/// <summary>
		/// Prints the table name and row count, then each row on one line as column = value pairs.
		/// </summary>
		static void Imprimir(DataTable tabla)
		{
			Console.WriteLine("   tabla {0}, {1} fila(s)", tabla.TableName, tabla.Rows.Count);
			foreach(DataRow fila in tabla.Rows){
				Console.Write("  ");
				foreach(DataColumn col in tabla.Columns)
					Console.Write(" {0} = {1};", col.ColumnName, fila[col]);
				Console.WriteLine();
			}
		}
	}
}
