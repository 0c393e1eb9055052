using System;
using System.Data;
using System.Data.SqlClient;
using Renvavio.ModulosWeb.Datos.Ejemplo;
using SqlServerTds;
using Xunit;

namespace Clinica.Tests
{
    // ObjetoDb (004) por su ejemplo PacienteDb, contra el sustituto de SQL Server (stubs/SqlServerTds)
    // en un puerto libre: las cuatro formas de EjecutaProc.
    public class ObjetoDbTests
    {
        private static readonly int puerto = Arrancar();

        private static int Arrancar()
        {
            Servidor s = new Servidor(0);
            s.Iniciar();
            return s.Puerto;
        }

        private static PacienteDb Db()
        {
            return new PacienteDb("Data Source=127.0.0.1," + puerto + ";User ID=u;Password=p;Encrypt=False;Connect Timeout=10");
        }

        [Fact]
        public void ValorDeRetornoYFilasAfectadas()
        {
            int filas;
            Assert.Equal(3, Db().Ejecutar("Ana", 34, 12.5m, out filas));
            Assert.Equal(-1, filas); // el procedimiento solo selecciona: SqlClient no cuenta filas
        }

        [Fact]
        public void LectorConLaFilaQueCierraLaConexion()
        {
            PacienteDb db = Db();
            SqlDataReader lector = db.Leer("Luis Gómez", 51, 120.75m);
            Assert.True(lector.Read());
            Assert.Equal("Luis Gómez", lector["nombre"]);
            Assert.Equal(51, lector["edad"]);
            Assert.Equal(120.75m, lector["saldo"]);
            // mientras el lector está abierto la conexión es suya: otra llamada falla
            Assert.Throws<InvalidOperationException>(() => db.Consultar("x", 1, 1m, "t"));
            lector.Close();
            Assert.Equal(ConnectionState.Closed, db.EstadoConexion);
        }

        [Fact]
        public void DataSetNuevoYDataSetDadoRellenado()
        {
            PacienteDb db = Db();
            DataSet ds = db.Consultar("Marta", 28, 0m, "Pacientes");
            db.Rellenar("Jorge", 45, 3.2m, ds, "Pacientes");
            DataTable t = ds.Tables["Pacientes"];
            Assert.Single(ds.Tables);
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("Marta", t.Rows[0]["nombre"]);
            Assert.Equal(45, t.Rows[1]["edad"]);
            Assert.Equal(3.2m, t.Rows[1]["saldo"]);
        }

        // Una llamada que falla (un saldo que no cabe en decimal(10,2)) deja la conexión cerrada:
        // la siguiente llamada del mismo objeto funciona.
        [Fact]
        public void LlamadaQueFallaCierraLaConexion()
        {
            PacienteDb db = Db();
            int filas;
            Assert.ThrowsAny<Exception>(() => db.Ejecutar("Ana", 34, 1e12m, out filas));
            Assert.ThrowsAny<Exception>(() => db.Leer("Ana", 34, 1e12m));
            Assert.ThrowsAny<Exception>(() => db.Consultar("Ana", 34, 1e12m, "t"));
            Assert.ThrowsAny<Exception>(() => db.Rellenar("Ana", 34, 1e12m, new DataSet(), "t"));
            Assert.Equal(ConnectionState.Closed, db.EstadoConexion);
            Assert.Equal(3, db.Ejecutar("Ana", 34, 12.5m, out filas));
        }
    }
}
