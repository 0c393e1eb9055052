using System;
using System.Text.RegularExpressions;

namespace ClassLibraryClinica
{
	// Comprobaciones de los campos de los formularios: cada una dice si el texto entero
	// cumple su regla.
	public class ExpresionesRegulares
	{
		public ExpresionesRegulares()
		{
		}

		// Código postal español: 5 cifras, las dos primeras la provincia (01 a 52).
		public bool ERCp(String texto)
		{
			return Regex.IsMatch(texto, "^(0[1-9]|[1-4][0-9]|5[0-2])[0-9]{3}$");
		}

		// Teléfono o fax fijo: 9 cifras empezando por 8 o 9.
		public bool ERTelefono(String texto)
		{
			return Regex.IsMatch(texto, "^[89][0-9]{8}$");
		}

		// Móvil: 9 cifras empezando por 6 o 7.
		public bool ERMovil(String texto)
		{
			return Regex.IsMatch(texto, "^[67][0-9]{8}$");
		}

		// CIF: letra de la clase de entidad, 7 cifras y el control (cifra o letra A-J).
		public bool ERCif(String texto)
		{
			return Regex.IsMatch(texto, "^[ABCDEFGHJNPQRSUVW][0-9]{7}[0-9A-J]$");
		}

		public bool EREmail(String texto)
		{
			return Regex.IsMatch(texto, @"^[\w.+-]+@[\w-]+(\.[\w-]+)*\.[A-Za-z]{2,}$");
		}

		// Dirección web, con o sin http:// o https://, por ejemplo www.laboratorio.es/pedidos.
		public bool ERWeb(String texto)
		{
			return Regex.IsMatch(texto, @"^(https?://)?[\w-]+(\.[\w-]+)*\.[A-Za-z]{2,}(/\S*)?$");
		}

		// Nombres: letras, con acentos, diéresis y eñes, y espacios.
		public bool ERTexto(String texto)
		{
			return Regex.IsMatch(texto, "^[A-Za-zÁÉÍÓÚÜÑáéíóúüñ ]+$");
		}

		// Número entero sin signo.
		public bool ERNumero(String texto)
		{
			return Regex.IsMatch(texto, "^[0-9]+$");
		}

		// Número con decimales separados por ',', por ejemplo 12,5: los Leave cambian '.' por ','.
		// Pasan "12," (se comprueba mientras se escribe) y el texto vacío: FormCitas y
		// FormNuevoPedido comprueban la casilla vacía al finalizar o agregar.
		public bool ERNumeroDecimal(String texto)
		{
			return Regex.IsMatch(texto, "^([0-9]+(,[0-9]*)?)?$");
		}
	}
}
