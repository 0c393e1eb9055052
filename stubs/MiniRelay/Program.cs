// miniRelay: stand-in for the outside program miniRelay.exe, the local SMTP relay that
// ClassLibraryClinica.Correo starts (and the web page MiPass sends through). It is a small SMTP
// server on 127.0.0.1 (port 25, or the setting "puerto", or the first argument) that delivers
// nothing onwards: each accepted message is stored whole, as received after DATA, as one .eml
// file in the mailbox folder named by the setting "buzon" (default: folder "buzon" beside the exe).
// It runs until it is killed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MiniRelay
{
    class Program
    {
        static string buzon;

        static int Main(string[] args)
        {
            string puerto = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["puerto"];
            int numero = string.IsNullOrEmpty(puerto) ? 25 : int.Parse(puerto);
            buzon = ConfigurationManager.AppSettings["buzon"];
            if (string.IsNullOrEmpty(buzon))
                buzon = "buzon";
            buzon = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, buzon);
            Directory.CreateDirectory(buzon);

            TcpListener escucha = new TcpListener(IPAddress.Loopback, numero);
            try
            {
                escucha.Start();
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("miniRelay: no se puede escuchar en 127.0.0.1:" + numero + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("miniRelay: escuchando en 127.0.0.1:" + numero + ", buzón " + buzon);
            while (true)
            {
                TcpClient cliente = escucha.AcceptTcpClient();
                Thread hilo = new Thread(() => Atender(cliente));
                hilo.IsBackground = true;
                hilo.Start();
            }
        }

        static void Atender(TcpClient cliente)
        {
            try
            {
                using (cliente)
                using (NetworkStream red = cliente.GetStream())
                {
                    Dialogo(red);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
        }

        static void Responder(Stream red, string linea)
        {
            byte[] b = Encoding.ASCII.GetBytes(linea + "\r\n");
            red.Write(b, 0, b.Length);
        }

        // Reads one line up to LF; returns its bytes without CR LF, or null when the peer has closed.
        static byte[] LeerLinea(Stream red)
        {
            MemoryStream linea = new MemoryStream();
            int b;
            while ((b = red.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    byte[] r = linea.ToArray();
                    int n = r.Length > 0 && r[r.Length - 1] == '\r' ? r.Length - 1 : r.Length;
                    Array.Resize(ref r, n);
                    return r;
                }
                linea.WriteByte((byte)b);
            }
            return null;
        }

        static void Dialogo(Stream red)
        {
            string remitente = null;
            List<string> destinatarios = new List<string>();
            bool saludado = false;
            Responder(red, "220 localhost miniRelay ESMTP preparado");
            byte[] bytes;
            while ((bytes = LeerLinea(red)) != null)
            {
                string linea = Encoding.ASCII.GetString(bytes);
                int espacio = linea.IndexOf(' ');
                string orden = (espacio < 0 ? linea : linea.Substring(0, espacio)).ToUpperInvariant();
                string resto = espacio < 0 ? "" : linea.Substring(espacio + 1).Trim();
                switch (orden)
                {
                    case "HELO":
                        saludado = true;
                        Responder(red, "250 localhost");
                        break;
                    case "EHLO":
                        saludado = true;
                        Responder(red, "250-localhost");
                        Responder(red, "250 8BITMIME");
                        break;
                    case "MAIL":
                        if (!saludado)
                            Responder(red, "503 Primero HELO o EHLO");
                        else if (!resto.StartsWith("FROM:", StringComparison.OrdinalIgnoreCase))
                            Responder(red, "501 Sintaxis: MAIL FROM:<direccion>");
                        else
                        {
                            remitente = resto.Substring(5).Trim();
                            destinatarios.Clear();
                            Responder(red, "250 Remitente aceptado");
                        }
                        break;
                    case "RCPT":
                        if (remitente == null)
                            Responder(red, "503 Primero MAIL");
                        else if (!resto.StartsWith("TO:", StringComparison.OrdinalIgnoreCase))
                            Responder(red, "501 Sintaxis: RCPT TO:<direccion>");
                        else
                        {
                            destinatarios.Add(resto.Substring(3).Trim());
                            Responder(red, "250 Destinatario aceptado");
                        }
                        break;
                    case "DATA":
                        if (destinatarios.Count == 0)
                        {
                            Responder(red, "503 Primero RCPT");
                            break;
                        }
                        Responder(red, "354 Envie el mensaje; termine con <CRLF>.<CRLF>");
                        MemoryStream mensaje = new MemoryStream();
                        while (true)
                        {
                            byte[] l = LeerLinea(red);
                            if (l == null)
                                return;
                            if (l.Length == 1 && l[0] == '.')
                                break;
                            int desde = l.Length > 0 && l[0] == '.' ? 1 : 0;
                            mensaje.Write(l, desde, l.Length - desde);
                            mensaje.WriteByte((byte)'\r');
                            mensaje.WriteByte((byte)'\n');
                        }
                        Guardar(mensaje.ToArray());
                        remitente = null;
                        destinatarios.Clear();
                        Responder(red, "250 Mensaje guardado");
                        break;
                    case "RSET":
                        remitente = null;
                        destinatarios.Clear();
                        Responder(red, "250 OK");
                        break;
                    case "NOOP":
                        Responder(red, "250 OK");
                        break;
                    case "QUIT":
                        Responder(red, "221 localhost cierra la conexion");
                        return;
                    default:
                        Responder(red, "500 Orden no reconocida");
                        break;
                }
            }
        }

        // Writes under a temporary name and then renames, so a reader never sees half a message.
        static void Guardar(byte[] mensaje)
        {
            string nombre = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string temporal = Path.Combine(buzon, nombre + ".tmp");
            File.WriteAllBytes(temporal, mensaje);
            File.Move(temporal, Path.Combine(buzon, nombre + ".eml"));
        }
    }
}
