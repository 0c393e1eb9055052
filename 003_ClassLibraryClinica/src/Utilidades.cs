/*
 * Formats DateTime parts as unpadded text, with year 1900 giving an empty string, and mails a
 * client a password produced by the database function generarclave.
 */
using System;

namespace ClassLibraryClinica
{
	public class Utilidades
	{
		public Utilidades()
		{
		}

		public string FechaPostgres(System.DateTime fecha)
		{
			return fecha.Year != 1900 ? fecha.Year.ToString() + "-" + fecha.Month.ToString() + "-" + fecha.Day.ToString(): "";
		}

		public string FechaNormal(System.DateTime fecha)
		{
			return fecha.Year != 1900 ? fecha.Day.ToString() + "-" + fecha.Month.ToString() + "-" + fecha.Year.ToString(): "";
		}

		public string HoraPostgres(System.DateTime hora)
		{
			// Parts are not zero-padded: 9 hours, 5 minutes and 7 seconds give "9:5:7".
			return hora.Year != 1900 ? hora.Hour.ToString() + ":" + hora.Minute.ToString() + ":" + hora.Second.ToString(): "";
		}

		public void GenerarClave(int cliente)
		{
			Consulta cs = new Consulta();
			string email = cs.DLookup("select email from clientes where idcliente = " + cliente.ToString() + "; ");
			string clave = cs.DLookup("select generarclave(" + cliente.ToString() + ") as clave; ");
			// Both lookups finish and the Consulta is closed before the mail is built and sent.
			cs.Cierre();
			Correo c = new Correo();
			c.gsDestinatario = email;
			c.gsAsunto = "Contraseña dentalNet";
			c.gsTexto = "Bienvenido a dentalNet. Puede acceder a nuestro apartado web de clientes con la siguiente clave: " + clave;
			c.Enviar();
		}
	}
}
