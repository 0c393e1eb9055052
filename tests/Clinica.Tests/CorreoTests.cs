using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryClinica;
using WindowsApplicationClinica;
using Xunit;

namespace Clinica.Tests
{
    // Correo desde el programa de escritorio por el sustituto del relé (stubs/MiniRelay), que Correo
    // arranca desde la carpeta carpetaRelay (App.config) y que guarda cada mensaje en su carpeta
    // "buzon". Un cuadro de mensaje se anota y se cierra: ningún test lo espera.
    [Collection("Formularios")]
    public class CorreoTests
    {
        // Espera el correo dirigido a email en el buzón del relé y devuelve su texto.
        private static string Recibido(string email)
        {
            string buzon = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["carpetaRelay"], "buzon");
            for (int i = 0; i < 300; i++)
            {
                if (Directory.Exists(buzon))
                {
                    string correo = Directory.GetFiles(buzon, "*.eml").Select(f => File.ReadAllText(f, Encoding.UTF8))
                        .FirstOrDefault(t => t.Contains("To: <" + email + ">"));
                    if (correo != null)
                        return correo;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no llega el correo a " + email);
        }

        // Espera a que Correo pare los relés que arrancó este proceso (a los 30 s del envío).
        private static bool RelesParados()
        {
            string yo = Process.GetCurrentProcess().Id.ToString();
            Func<string, bool> rele = d =>
            {
                try { return File.ReadAllText(d + "/stat").Split(' ')[3] == yo && File.ReadAllText(d + "/cmdline").Contains("miniRelay.exe"); }
                catch (IOException) { return false; }
            };
            for (int i = 0; i < 45 && Process.GetProcesses().Select(p => "/proc/" + p.Id).Any(rele); i++)
                Thread.Sleep(1000);
            return !Process.GetProcesses().Select(p => "/proc/" + p.Id).Any(rele);
        }

        private static System.Windows.Forms.Timer Cerrador(List<string> mensajes)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    mensajes.Add(f.Text);
                    f.Close();
                }
            };
            t.Start();
            return t;
        }

        private static T Control<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true)[0];
        }

        private static Cliente NuevoCliente()
        {
            Cliente cl = new Cliente();
            cl.gsNombre = "Correo " + new string(Guid.NewGuid().ToString("N").Take(10).Select(x => (char)('a' + x % 16)).ToArray());
            cl.gsEmail = Guid.NewGuid().ToString("N") + "@correo.example";
            cl.gsIdCliente = cl.AgregarDB();
            return cl;
        }

        [Fact]
        public void GenerarContraseña_LlegaLaClave_YSirveParaEntrar()
        {
            Cliente cl = NuevoCliente();
            List<string> mensajes = new List<string>();
            System.Windows.Forms.Timer cerrador = Cerrador(mensajes);
            FormClientes fc = new FormClientes();
            fc.Show();
            Control<TextBox>(fc, "textBoxClientesNombre").Text = cl.gsNombre;
            Application.DoEvents();
            Control<Button>(fc, "buttonModificar").PerformClick();
            Control<Button>(fc, "buttonGenerarContraseña").PerformClick();

            string correo = Recibido(cl.gsEmail);
            fc.Close();
            cerrador.Dispose();
            Assert.Empty(mensajes);
            Assert.Contains("<nobody@mail.example>", correo);
            string clave = Regex.Match(correo, "siguiente clave: (\\S+)").Groups[1].Value;
            Assert.True(new Cliente().Login(cl.gsEmail, clave));
            Assert.False(new Cliente().Login(cl.gsEmail, clave + "x"));
            Assert.True(RelesParados());
        }

        [Fact]
        public void EnviarMailing_LlegaElTexto_YQuedaAnotado()
        {
            Cliente cl = NuevoCliente();
            string tipo = "Tipo " + Guid.NewGuid().ToString("N").Substring(0, 10), asunto = "Revision " + tipo;
            Consulta c = new Consulta();
            c.ExecNQ("insert into tiposmailings (tipomailing) values (?)", tipo);
            c.ExecNQ("insert into detallestipomailing (idtipomailing, asunto, texto) select idtipomailing, ?, ? from tiposmailings where tipomailing = ?",
                asunto, "Le recordamos su revisión anual en la clínica.", tipo);
            c.Cierre();
            List<string> mensajes = new List<string>();
            System.Windows.Forms.Timer cerrador = Cerrador(mensajes);
            FormEnviarMailing fm = new FormEnviarMailing();
            fm.Show();
            Control<ComboBox>(fm, "comboBoxCliente").SelectedItem = cl.gsNombre;
            Control<ComboBox>(fm, "comboBoxTiposMailings").SelectedItem = tipo;
            Control<ListBox>(fm, "listBoxAsuntos").SelectedItem = asunto;
            Control<Button>(fm, "buttonDetallesMailingAceptar").PerformClick();

            string correo = Recibido(cl.gsEmail);
            fm.Close();
            cerrador.Dispose();
            Assert.Empty(mensajes);
            Assert.Contains("Subject: " + asunto, correo);
            Assert.Contains("Le recordamos su revisión anual en la clínica.", correo);
            c = new Consulta();
            System.Data.Odbc.OdbcDataReader r = c.ExecR("select count(*) from mailingsclientes join detallestipomailing using (iddetalletipomailing) where idcliente = ? and asunto = ?", cl.gsIdCliente, asunto);
            r.Read();
            Assert.Equal(1, Convert.ToInt32(r[0]));
            r.Close();
            c.Cierre();
            Assert.True(RelesParados());
        }
    }
}
