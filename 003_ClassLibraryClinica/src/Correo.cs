/*
 * Sends one email by starting a local mail relay program, handing the message to it over SMTP on
 * localhost, and killing the relay afterwards. Enviar runs EnviarHilo on a background thread, so
 * the caller does not wait, and the thread reads the four message fields when it runs. The same
 * Process object is used for each send.
 */
using System.Diagnostics;

namespace ClassLibraryClinica
{
    public class Correo
    {
        private string remitente, destinatario, asunto, texto;
        private Process p;
        private System.Threading.Thread hilo;

        public Correo()
        {
            hilo = new System.Threading.Thread(new System.Threading.ThreadStart(EnviarHilo));
            gsRemitente = "Clínica RENVAVIO <nobody@mail.example>";
            gsDestinatario = "";
            gsAsunto = "";
            gsTexto = "";
            p = new System.Diagnostics.Process();
        }

        public string gsRemitente
        {
            get
            {
                return remitente;
            }
            set
            {
                remitente = value;
            }
        }
        public string gsDestinatario
        {
            get
            {
                return destinatario;
            }
            set
            {
                destinatario = value;
            }
        }
        public string gsAsunto
        {
            get
            {
                return asunto;
            }
            set
            {
                asunto = value;
            }
        }
        public string gsTexto
        {
            get
            {
                return texto;
            }
            set
            {
                texto = value;
            }
        }

        public bool IniciarServidor()
        {
            // A relative carpetaRelay setting is taken under the application's base folder; when
            // the setting is missing, Path.Combine returns the absolute c:\ path unchanged.
            string carpeta = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["carpetaRelay"] ?? "c:\\");
            p.StartInfo.FileName = System.IO.Path.Combine(carpeta, "miniRelay.exe");
            p.StartInfo.WorkingDirectory = carpeta;
            // Process.Start returns true when it started a new process; a missing miniRelay.exe
            // throws, which EnviarHilo catches.
            return p.Start();

        }

        public void DetenerServidor()
        {
            p.Kill();
        }

        private void EnviarHilo()
        {
            try
            {
                if (IniciarServidor())
                {
                    // The relay takes a moment to start listening: sending at once finds no server.
                    System.Threading.Thread.Sleep(2000);
                    System.Web.Mail.MailMessage mail = new System.Web.Mail.MailMessage();
                    mail.From = gsRemitente;
                    mail.To = gsDestinatario;
                    mail.Subject = gsAsunto;
                    mail.Body = gsTexto;
                    System.Web.Mail.SmtpMail.SmtpServer = "localhost";
                    System.Web.Mail.SmtpMail.Send(mail);
                    // The thread stays busy for about 32 seconds in all, counting the 2-second
                    // wait above.
                    System.Threading.Thread.Sleep(30000);
                    DetenerServidor();
                }
            }
            catch
            {
                // A failed send stops the relay it started; with no relay started, Kill just throws.
                try
                {
                    DetenerServidor();
                }
                catch { }
            }
        }

        public void Enviar()
        {
            // A thread starts only once: a send after the last one has ended takes a new thread.
            if (hilo.ThreadState == System.Threading.ThreadState.Stopped)
                hilo = new System.Threading.Thread(new System.Threading.ThreadStart(EnviarHilo));
            // A thread that is still running is not Stopped, so a second Enviar within that time
            // calls Start on it again, which throws ThreadStateException to the caller.
            hilo.Start();
        }
    }
}
