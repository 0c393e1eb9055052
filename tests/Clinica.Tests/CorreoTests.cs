/*
 * Tests drive the desktop forms and the Correo class end to end. A form action or Enviar sends
 * mail through the relay, and the test polls the relay's mailbox folder for the .eml file
 * addressed to a one-off address, then checks its headers and text. After each send the test waits
 * until the relay processes started by this test process have exited. Rows the forms look up by
 * name are created first with unique names. The xUnit collection attribute keeps these tests from
 * running in parallel with the other tests in the "Formularios" collection.
 */
using System;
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
using static Clinica.Tests.Ayudas;

namespace Clinica.Tests
{
    // Correo desde el programa de escritorio por el sustituto del relé (stubs/MiniRelay), que Correo
    // arranca desde la carpeta carpetaRelay (App.config) y que guarda cada mensaje en su carpeta
    // "buzon".
    [Collection("Formularios")]
    public class CorreoTests
    {
        // Espera el correo dirigido a email en el buzón del relé y devuelve su texto.
        private static string Recibido(string email)
        {
            // The mailbox path is built from the test's base directory and the carpetaRelay
            // setting in App.config.
            string buzon = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["carpetaRelay"], "buzon");
            // 300 checks 100 ms apart give the mail about 30 seconds to arrive before a
            // TimeoutException is thrown.
            for (int i = 0; i < 300; i++)
            {
                if (Directory.Exists(buzon))
                {
                    // Every .eml file is read on each pass, and only the one whose To header names
                    // this address is returned, so other tests' mail in the same folder is
                    // ignored.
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
                // The Linux /proc stat and cmdline files are read for each process. Field index 3
                // of stat is the parent process id, so only miniRelay.exe children of this process
                // count. An IOException means the process exited before it could be read.
                try { return File.ReadAllText(d + "/stat").Split(' ')[3] == yo && File.ReadAllText(d + "/cmdline").Contains("miniRelay.exe"); }
                catch (IOException) { return false; }
            };
            // Up to 45 one-second checks leave room beyond the 30 seconds after which Correo stops
            // the relays.
            for (int i = 0; i < 45 && Process.GetProcesses().Select(p => "/proc/" + p.Id).Any(rele); i++)
                Thread.Sleep(1000);
            return !Process.GetProcesses().Select(p => "/proc/" + p.Id).Any(rele);
        }

        private static Cliente NuevoCliente()
        {
            Cliente cl = new Cliente();
            cl.gsNombre = Unico("Correo", true);
            cl.gsEmail = Guid.NewGuid().ToString("N") + "@correo.example";
            // The new id is stored back on the object because later queries and checks use
            // cl.gsIdCliente.
            cl.gsIdCliente = cl.AgregarDB();
            return cl;
        }

        [Fact]
        public void GenerarContraseña_LlegaLaClave_YSirveParaEntrar()
        {
            Cliente cl = NuevoCliente();
            string correo = null, sinClave = null;
            // Every click runs inside Dialogos with DialogResult.OK, and Assert.Empty expects it
            // to collect nothing.
            Assert.Empty(Dialogos(delegate
            {
                FormClientes fc = new FormClientes();
                fc.Show();
                C<TextBox>(fc, "textBoxClientesNombre").Text = cl.gsNombre;
                Application.DoEvents();
                // Tras cargarlo y cancelar, en un cliente nuevo (aún sin guardar) no hay a quién dar clave.
                C<Button>(fc, "buttonModificar").PerformClick();
                C<Button>(fc, "buttonCancelar").PerformClick();
                C<Button>(fc, "buttonNuevo").PerformClick();
                C<Button>(fc, "buttonGenerarContraseña").PerformClick();
                // The stored key is read while the new, unsaved client is still on screen. The ""
                // checked below shows the click stored no key for the loaded client.
                sinClave = Dato("select clave from clientes where idcliente = ?", cl.gsIdCliente);
                C<Button>(fc, "buttonCancelar").PerformClick();
                C<Button>(fc, "buttonModificar").PerformClick();
                C<Button>(fc, "buttonGenerarContraseña").PerformClick();
                // Recibido blocks until the mail for this client reaches the mailbox.
                correo = Recibido(cl.gsEmail);
                fc.Close();
            }, DialogResult.OK));
            Assert.Equal("", sinClave);
            Assert.Contains("<nobody@mail.example>", correo);
            // The key is taken as the run of non-space characters after "siguiente clave: ". Login
            // must accept it and reject it with one extra character.
            string clave = Regex.Match(correo, "siguiente clave: (\\S+)").Groups[1].Value;
            Assert.True(new Cliente().Login(cl.gsEmail, clave));
            Assert.False(new Cliente().Login(cl.gsEmail, clave + "x"));
            Assert.True(RelesParados());
        }

        // El mismo Correo envía otra vez cuando el primer envío ha terminado.
        [Fact]
        public void Correo_DosEnviosSeguidos_LleganAmbos()
        {
            // One Correo instance is reused so the second Enviar runs on an object that has
            // already sent once.
            Correo c = new Correo();
            foreach (string email in new[] { "uno", "dos" }.Select(n => n + Guid.NewGuid().ToString("N") + "@correo.example"))
            {
                c.gsDestinatario = email;
                c.gsAsunto = "Recordatorio";
                c.Enviar();
                Assert.Contains("Subject: Recordatorio", Recibido(email));
                // Waiting for the relays to stop puts the second send after the first has fully
                // finished.
                Assert.True(RelesParados());
            }
        }

        [Fact]
        public void EnviarMailing_LlegaElTexto_YQuedaAnotado()
        {
            Cliente cl = NuevoCliente();
            string tipo = Unico("Tipo"), asunto = "Revision " + tipo, correo = null;
            // El mismo asunto en otro tipo, con otro texto, antes.
            Sql("insert into tiposmailings (tipomailing) values (?), (?)", tipo + " otro", tipo);
            Sql("insert into detallestipomailing (idtipomailing, asunto, texto) select idtipomailing, ?, 'Otro texto' from tiposmailings where tipomailing = ?", asunto, tipo + " otro");
            Sql("insert into detallestipomailing (idtipomailing, asunto, texto) select idtipomailing, ?, ? from tiposmailings where tipomailing = ?",
                asunto, "Le recordamos su revisión anual en la clínica.", tipo);
            FormEnviarMailing fm = null;
            // Sin cliente ni asunto elegidos avisa y no envía.
            Assert.Equal(new[] { "Error: No ha rellenado todos los campos obligatorios" }, Dialogos(delegate
            {
                fm = new FormEnviarMailing();
                fm.Show();
                C<Button>(fm, "buttonDetallesMailingAceptar").PerformClick();
            }, DialogResult.OK));
            Assert.Empty(Dialogos(delegate
            {
                // The combos and the list are set by the visible name and subject, which is why
                // those were made unique above.
                C<ComboBox>(fm, "comboBoxCliente").SelectedItem = cl.gsNombre;
                C<ComboBox>(fm, "comboBoxTiposMailings").SelectedItem = tipo;
                C<ListBox>(fm, "listBoxAsuntos").SelectedItem = asunto;
                C<Button>(fm, "buttonDetallesMailingAceptar").PerformClick();
                correo = Recibido(cl.gsEmail);
                fm.Close();
            }, DialogResult.OK));
            Assert.Contains("Subject: " + asunto, correo);
            Assert.Contains("Le recordamos su revisión anual en la clínica.", correo);
            // Dato returns the count as a string. "1" means exactly one logged mailing for this
            // client and subject, pointing at the chosen type's text.
            Assert.Equal("1", Dato("select count(*) from mailingsclientes join detallestipomailing using (iddetalletipomailing) where idcliente = ? and asunto = ? and texto <> 'Otro texto'", cl.gsIdCliente, asunto));
            // The test ends only after the relays started for this send have stopped.
            Assert.True(RelesParados());
        }
    }
}
