/*
 * Drives the running clinic web site over plain HTTP the way a browser would, against the real
 * database. SitioWeb is a class fixture: it locates the solution folder, checks whether index.aspx
 * already answers, and otherwise runs the start script. It stops the site on dispose only when it
 * was the one that started it. Navegador keeps a cookie session plus the last address and HTML, so
 * each Post replays the hidden fields of the page fetched before it. Each test inserts its own
 * uniquely named rows through the Ayudas helpers, logs in, and checks both the pages and the
 * stored data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using static Clinica.Tests.Ayudas;

namespace Clinica.Tests
{
    // El sitio web (006) en marcha en http://127.0.0.1:8080/ (006_Renvavio/iniciar-web.sh), usado por
    // HTTP como lo hace un navegador (GET y POST del formulario con su estado de vista), sobre la
    // base de datos real.
    public class SitioWeb : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080/";
        private readonly string guion;
        private readonly bool arrancado;

        public SitioWeb()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until Clinica.slnx is found. TrimEnd('/') makes
            // GetDirectoryName drop the last folder even when the path ends in a slash.
            while (!File.Exists(Path.Combine(dir, "Clinica.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            guion = Path.Combine(dir, "006_Renvavio", "iniciar-web.sh");
            // If the site already answers, nothing is started and arrancado stays false, so
            // Dispose leaves that site running.
            try { new HttpClient().GetAsync(Url + "index.aspx").Result.EnsureSuccessStatusCode(); return; }
            catch (Exception) { }
            Process p = Process.Start(new ProcessStartInfo("sh", guion) { UseShellExecute = false });
            p.WaitForExit();
            // Only a zero exit code from the start script counts as started.
            arrancado = p.ExitCode == 0;
        }

        public void Dispose()
        {
            // Runs the same script with the argument parar, which stops the site.
            if (arrancado)
                Process.Start(new ProcessStartInfo("sh", guion + " parar") { UseShellExecute = false }).WaitForExit();
        }
    }

    // En la colección de los formularios: el relé que arranca Correo ocuparía el puerto 25.
    [Collection("Formularios")]
    public class WebTests : IClassFixture<SitioWeb>
    {
        // Una sesión de navegador: guarda la cookie de sesión, la última página y su dirección.
        private class Navegador
        {
            /// <summary>
            /// Each instance has its own cookie container, so separate Navegador objects are
            /// separate logins.
            /// </summary>
            private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
            public string Direccion = SitioWeb.Url, Html;

            public string Get(string ruta)
            {
                // Relative paths resolve against the last address. After logging in,
                // 'MiCuenta.aspx' lands under /privado/ because the login ended there, while a
                // leading slash goes to the site root.
                return Leer(http.GetAsync(new Uri(new Uri(Direccion), ruta)).Result);
            }

            // Envía el formulario de la página: sus campos ocultos más los pares nombre, valor dados.
            public string Post(params string[] campos)
            {
                // Fields come as alternating name and value pairs, and a name may repeat, as
                // lbTratamientos does for two products.
                var datos = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < campos.Length; i += 2)
                    datos.Add(new KeyValuePair<string, string>(campos[i], campos[i + 1]));
                // Adds the last page's hidden inputs unless an explicit pair already names them,
                // so a given __EVENTTARGET wins over the page's. The regex only matches inputs
                // written in the order type, name, id, value.
                foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                    if (!datos.Any(d => d.Key == m.Groups[1].Value))
                        datos.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
                // Posts to the form's action after decoding its HTML entities, resolved against
                // the current address.
                string accion = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]* action=\"([^\"]*)\"").Groups[1].Value);
                return Leer(http.PostAsync(new Uri(new Uri(Direccion), accion), new FormUrlEncodedContent(datos)).Result);
            }

            private string Leer(HttpResponseMessage r)
            {
                // RequestUri of the final request reflects the redirects HttpClient followed.
                // Direccion is therefore where the browser ended up, which the tests check with
                // EndsWith.
                Direccion = r.RequestMessage.RequestUri.ToString();
                Html = r.Content.ReadAsStringAsync().Result;
                // A non-success status fails the test, with the address and body in the message.
                Assert.True(r.IsSuccessStatusCode, Direccion + ": " + Html);
                return Html;
            }

            public void Entrar(string email, string clave)
            {
                Get("/login.aspx");
                // Sending the button's name and value along with the two fields is what marks the
                // login button as the one pressed.
                Post("txUsuario", email, "txPassword", clave, "btLogin", "Entrar");
            }
        }

        // Un paciente nuevo con su clave de generarclave: devuelve id, email y clave.
        private static string[] Paciente()
        {
            // A random ten-character suffix keeps the email unique across runs.
            string email = "web" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@correo.example";
            string id = Dato("insert into clientes (cliente, email, cp) values ('Paciente Web', ?, '41001') returning idcliente", email);
            // The password comes from the database function generarclave for the new id. The
            // returned array holds the id, the email and the password, in that order.
            return new[] { id, email, Dato("select generarclave(?)", int.Parse(id)) };
        }

        private static string Producto(string nombre, double precio)
        {
            // A random suffix keeps product names distinct, and the result is the new idproducto
            // as text.
            return Dato("insert into productos (producto, precio) values (?, ?) returning idproducto", nombre + " " + Guid.NewGuid().ToString("N").Substring(0, 6), precio);
        }

        [Fact]
        public void PaginasPublicas_MenuPublico_YPrivadoConSesion()
        {
            var n = new Navegador();
            // Each public page, fetched without a session, must show the public menu and not the
            // private one.
            foreach (string pagina in new[] { "index", "Consejos", "Glosario", "contacto", "tratamientos", "visita", "login", "error" })
            {
                n.Get("/" + pagina + ".aspx");
                Assert.Contains("<div id=\"smPublico\"", n.Html);
                Assert.Contains("<a href=\"/login.aspx?sm=pubLogin\">", n.Html);
                Assert.DoesNotContain("smPrivado", n.Html);
            }
            string[] p = Paciente();
            n.Entrar(p[1], p[2]);
            n.Get("/Consejos.aspx");
            Assert.Contains("<div id=\"smPrivado\"", n.Html);
            Assert.Contains("<a href=\"/privado/MiCuenta.aspx?sm=priCuenta\">", n.Html);
            Assert.DoesNotContain("smPublico", n.Html);
            // The page links the site-path script, and fetching that path must return the
            // SlideMenu constructor.
            Assert.Contains("/slidemenu/smscript/SlideMenu.js", n.Html);
            Assert.Contains("function SlideMenu(", n.Get("/slidemenu/smscript/SlideMenu.js"));
        }

        [Fact]
        public void Login_ConClaveGenerada_ClaveMala_YAreaPrivadaSinSesion()
        {
            string[] p = Paciente();
            var n = new Navegador();
            // Without a session, the private area ends on the login page.
            n.Get("/privado/index.aspx");
            Assert.EndsWith("/login.aspx", n.Direccion);
            n.Entrar(p[1], "mala");
            Assert.EndsWith("/error.aspx", n.Direccion);
            n.Entrar(p[1], p[2]);
            Assert.EndsWith("/privado/index.aspx", n.Direccion);
            Assert.Contains("MiCuenta.aspx", n.Html);
        }

        [Fact]
        public void MiCuenta_MuestraYGuarda()
        {
            string[] p = Paciente();
            // Observaciones is set directly because the form posts no such field. The final query
            // shows that saving the account keeps it.
            Sql("update clientes set observaciones = 'Alergia a la penicilina' where idcliente = ?", int.Parse(p[0]));
            var n = new Navegador();
            n.Entrar(p[1], p[2]);
            n.Get("MiCuenta.aspx");
            Assert.Contains("value=\"" + p[1] + "\" name=\"txtEmail\"", n.Html);
            Assert.Contains("value=\"Paciente Web\" name=\"txtNombre\"", n.Html);
            // Sin el script de los validadores, un teléfono o una fecha mal puestos se quedan en la página sin guardarse.
            foreach (string[] malo in new[] { new[] { "95411", "05/03/1980" }, new[] { "954111222", "31/02/1980" } })
            {
                // The first pass sends a five-digit phone and the second sends 31 February. Over
                // plain HTTP no client script validates, so both must stay on MiCuenta with the
                // phone still empty in the database.
                n.Post("txtEmail", p[1], "txtNombre", "Paciente Web", "txtTelefono", malo[0], "txtFeNac", malo[1], "btnActualizar", "Actualizar");
                Assert.EndsWith("/privado/MiCuenta.aspx", n.Direccion);
                Assert.Equal("", Dato("select telefono from clientes where idcliente = ?", int.Parse(p[0])));
            }
            n.Post("txtEmail", p[1], "txtNombre", "Paciente Web", "txtDireccion", "C/ Feria 3", "txtCiudad", "Sevilla",
                "txtCodigoPostal", "41003", "txtProvincia", "Sevilla", "txtTelefono", "954111222", "txtMovil", "600111222",
                "txtFeNac", "05/03/1980", "btnActualizar", "Actualizar");
            Assert.EndsWith("/privado/ok.aspx", n.Direccion);
            // The date typed day first, 05/03/1980, is stored as 1980-03-05, and the observaciones
            // set earlier survives the update.
            Assert.Equal("1980-03-05|C/ Feria 3|Alergia a la penicilina",
                Dato("select to_char(fechanacimiento, 'YYYY-MM-DD') || '|' || direccion || '|' || observaciones from clientes where idcliente = ?", int.Parse(p[0])));
            n.Get("MiCuenta.aspx");
            Assert.Contains("value=\"05/03/1980\" name=\"txtFeNac\"", n.Html);
        }

        // Carpeta del sustituto del relé que escucha en 127.0.0.1:25: su "buzon" junto a su exe.
        private static string Buzon()
        {
            // ss shows the process listening on port 25. That pid's command line names the relay
            // exe, and its working directory resolves a relative exe path; the buzon folder beside
            // the exe holds the sent mails.
            Process ss = Process.Start(new ProcessStartInfo("ss", "-ltnpH sport = :25") { UseShellExecute = false, RedirectStandardOutput = true });
            string pid = Regex.Match(ss.StandardOutput.ReadToEnd(), @"pid=(\d+)").Groups[1].Value;
            string exe = File.ReadAllText("/proc/" + pid + "/cmdline").Split('\0').First(a => a.EndsWith("miniRelay.exe", StringComparison.OrdinalIgnoreCase));
            return Path.Combine(Path.GetDirectoryName(Path.Combine("/proc/" + pid + "/cwd", exe)), "buzon");
        }

        [Fact]
        public void MiPass_CortaDistintaYCambioConCorreo()
        {
            string[] p = Paciente();
            string nueva = "n" + Guid.NewGuid().ToString("N").Substring(0, 9);
            var n = new Navegador();
            n.Entrar(p[1], p[2]);
            n.Get("MiPass.aspx");
            // A five-letter password keeps the length message on the same page. A mismatched
            // repeat goes to the error page, which is why MiPass is fetched again by its full path
            // before the valid change.
            n.Post("txtPassAct", p[2], "txtPassNew", "corta", "txtPassRep", "corta", "btnCambiar", "Cambiar");
            Assert.Contains("al menos 6 caracteres", n.Html);
            n.Post("txtPassAct", p[2], "txtPassNew", nueva, "txtPassRep", nueva + "x", "btnCambiar", "Cambiar");
            Assert.EndsWith("/error.aspx", n.Direccion);
            n.Get("/privado/MiPass.aspx");
            n.Post("txtPassAct", p[2], "txtPassNew", nueva, "txtPassRep", nueva, "btnCambiar", "Cambiar");
            Assert.EndsWith("/privado/ok.aspx", n.Direccion);

            string buzon = Buzon(), correo = null;
            // Polls the mailbox up to 50 times at 200 ms intervals, about ten seconds, for a .eml
            // containing the new password.
            for (int i = 0; i < 50 && correo == null; i++, Thread.Sleep(200))
                correo = Directory.GetFiles(buzon, "*.eml").Select(File.ReadAllText).FirstOrDefault(t => t.Contains("Su nuevo password es: " + nueva));
            Assert.NotNull(correo);
            Assert.Contains("To: <" + p[1] + ">", correo);
            // A fresh Navegador with no cookies logs in with the new password, showing the change
            // was stored.
            var otro = new Navegador();
            otro.Entrar(p[1], nueva);
            Assert.EndsWith("/privado/index.aspx", otro.Direccion);
        }

        [Fact]
        public void Historial_ColorDeCadaPieza()
        {
            string[] p = Paciente();
            var n = new Navegador();
            n.Entrar(p[1], p[2]);
            n.Get("Historial.aspx");
            // With no history row, the tooth image has an empty src.
            Assert.Contains("<img id=\"sup1\" src=\"\" alt=\"1\"", n.Html);
            // Sets s1, s2, s3 and i16 to 1, 2, 3 and 2. The asserts expect Gold, Red, Blue and
            // Red, and Green for sup4, which the insert leaves unset. Each image src is the foto
            // value plus the element id plus .jpg.
            Dato("insert into historiales (idcliente, historiadental, foto, s1, s2, s3, i16) values (?, 'Caries en 16', 'fotos/', 1, 2, 3, 2) returning idhistorial", int.Parse(p[0]));
            n.Get("Historial.aspx");
            Assert.Contains("Caries en 16</textarea>", n.Html);
            Assert.Contains("id=\"sup1\" src=\"fotos/sup1.jpg\" alt=\"1\" style=\"border-color:Gold;", n.Html);
            Assert.Contains("id=\"sup2\" src=\"fotos/sup2.jpg\" alt=\"2\" style=\"border-color:Red;", n.Html);
            Assert.Contains("id=\"sup3\" src=\"fotos/sup3.jpg\" alt=\"3\" style=\"border-color:Blue;", n.Html);
            Assert.Contains("id=\"sup4\" src=\"fotos/sup4.jpg\" alt=\"4\" style=\"border-color:Green;", n.Html);
            Assert.Contains("id=\"in16\" src=\"fotos/in16.jpg\" alt=\"16\" style=\"border-color:Red;", n.Html);
        }

        [Fact]
        public void ListaCitas_ListaYAnulaSoloLasPropias()
        {
            // Two patients share one doctor. The logged-in patient gets a confirmed appointment
            // and the other patient gets an unconfirmed one.
            string[] p = Paciente(), otro = Paciente();
            string medico = Dato("insert into empleados (empleado, numerocolegiado) values (?, 'C-1') returning idempleado", Unico("Dr. Lista"));
            string cita = Dato("insert into citas (idcliente, idempleado, fecha, hora, confirmada, duracionestimada, descripcion) values (?, ?, '2030-04-02', '09:15', true, 1, 'Limpieza anual') returning idcita", int.Parse(p[0]), int.Parse(medico));
            string ajena = Dato("insert into citas (idcliente, idempleado, fecha, hora, descripcion) values (?, ?, '2030-04-03', '10:00', 'Ajena') returning idcita", int.Parse(otro[0]), int.Parse(medico));
            var n = new Navegador();
            n.Entrar(p[1], p[2]);
            n.Get("listaCitas.aspx");
            Assert.Contains("<td>02/04/2030  </td>", n.Html);
            Assert.Contains("<td>Limpieza anual</td>", n.Html);
            // The confirmed flag renders as a checked, disabled checkbox.
            Assert.Contains("<input type=checkbox checked disabled>", n.Html);
            Assert.DoesNotContain("Ajena", n.Html);
            // Cancelling another patient's appointment by id with op=1 ends on the error page,
            // while cancelling one's own ends on ok.aspx.
            n.Get("listaCitas.aspx?op=1&id_cita=" + ajena);
            Assert.EndsWith("/error.aspx", n.Direccion);
            n.Get("/privado/listaCitas.aspx?op=1&id_cita=" + cita);
            Assert.EndsWith("/privado/ok.aspx", n.Direccion);
            // A count of 1 shows only the patient's own appointment was deleted and the other's
            // remains.
            Assert.Equal("1", Dato("select count(*) from citas where idcita in (?, ?)", int.Parse(cita), int.Parse(ajena)));
        }

        [Fact]
        public void NuevaCita_FechaPasadaYCitaConTratamientos()
        {
            string[] p = Paciente();
            string medico = Dato("insert into empleados (empleado, numerocolegiado) values (?, 'C-2') returning idempleado", Unico("Dra. Cita"));
            string limpieza = Producto("Limpieza", 30), empaste = Producto("Empaste", 45.5);
            var n = new Navegador();
            n.Entrar(p[1], p[2]);
            n.Get("NuevaCita.aspx");
            // This first post has no day picked, so the page asks for a day from today on.
            string[] cita = { "txHora", "10:30", "txDescripcion", "Revisión", "cbMedico", medico, "btSubmit", "Pedir cita" };
            n.Post(cita);
            Assert.Contains("Elija un día a partir de hoy.", n.Html);
            // The calendar's postback argument is a day count from the base date in the code, so
            // tomorrow's argument is the number of days between that base and tomorrow.
            int dia = (DateTime.Today.AddDays(1) - new DateTime(2000, 1, 1)).Days;
            n.Post("__EVENTTARGET", "Calendario", "__EVENTARGUMENT", dia.ToString());
            // Both products are sent as repeated lbTratamientos values, and each becomes a
            // detallescita row priced 30 and 45.5.
            n.Post(cita.Concat(new[] { "lbTratamientos", limpieza, "lbTratamientos", empaste }).ToArray());
            Assert.EndsWith("/privado/Ok.aspx", n.Direccion);
            Assert.Contains("correctamente", n.Html);
            string idCita = Dato("select idcita from citas where idcliente = ? and fecha = current_date + 1 and hora = '10:30' and descripcion = 'Revisión'", int.Parse(p[0]));
            Assert.Equal("30|45.5", Dato("select string_agg(precio::text, '|' order by precio) from detallescita where idcita = ?", int.Parse(idCita)));
        }

        [Fact]
        public void Simulador_TotalConOpcional()
        {
            string[] p = Paciente();
            string limpieza = Producto("Limpieza", 30), empaste = Producto("Empaste", 45.5), radio = Producto("Radiografia", 12);
            string pre = Dato("insert into presupuestos (presupuesto, descripcion, observaciones) values ('Revision completa', 'Limpieza y empaste', 'Sin urgencia') returning idpresupuesto");
            // Budget lines: two of the 30 product, one of the 45.5 product, and one optional
            // radiograph at 12.
            foreach (string[] pp in new[] { new[] { limpieza, "2", "false" }, new[] { empaste, "1", "false" }, new[] { radio, "1", "true" } })
                Dato("insert into presupuestosproductos (idpresupuesto, idproducto, cantidad, opcional) values (?, ?, ?, ?::boolean) returning 1", int.Parse(pre), int.Parse(pp[0]), int.Parse(pp[1]), pp[2]);
            var n = new Navegador();
            n.Entrar(p[1], p[2]);
            n.Get("simulador_presupuestos.aspx");
            // Choosing the budget posts back and lists its optional products as cblOpciones
            // checkboxes, with the radiograph as the first.
            n.Post("__EVENTTARGET", "cbProductos", "cbProductos", pre);
            Assert.Contains("name=\"cblOpciones$0\" value=\"" + radio + "\"", n.Html);
            n.Post("cbProductos", pre, "cblOpciones$0", radio,
                "txDescripcion", "Limpieza y empaste", "txObservaciones", "Sin urgencia", "btCalcular", "Calcular");
            // With the option ticked the total is 2 × 30 + 45.5 + 12 = 117.5, written with a
            // decimal comma as 117,5 in both the query string and the page.
            Assert.Contains("/privado/resultadosimulacion.aspx?total=117,5&", n.Direccion);
            Assert.Contains("Total: <b>117,5 €</b>", n.Html);
            Assert.Contains("<li>Radiografia ", n.Html);
            Assert.Contains("Presupuesto: Revision completa", n.Html);
            n.Get("simulador_presupuestos.aspx");
            n.Post("__EVENTTARGET", "cbProductos", "cbProductos", pre);
            // The second run leaves the option unticked, and its observations contain an ampersand
            // that must come back HTML-encoded as &amp;.
            n.Post("cbProductos", pre, "txDescripcion", "Limpieza y empaste", "txObservaciones", "Sin urgencia & en dos citas", "btCalcular", "Calcular");
            Assert.Contains("Observaciones: Sin urgencia &amp; en dos citas</p>", n.Html);
        }
    }
}
