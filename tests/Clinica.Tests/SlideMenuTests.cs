/*
 * Exercises two menu controls, aliased Menu and MenuBasico, through three paths: rendering to HTML
 * inside a Page, reading a selection and a scroll value back through
 * IPostBackDataHandler.LoadPostData, and running the rendered markup with SlideMenu.js in headless
 * Chromium. Menu002 and Menu005 build the same tree of two parents and three children. The only
 * difference is the id prefix, A or B, so both controls share the Dibujar and Postback helpers and
 * near-identical assertions. Postback changes the control it is given, so the postback tests reuse
 * one instance across calls and then render it to see which state was kept.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using Xunit;
using Menu = DrameTec.SlideMenu.SlideMenu;
using MenuBasico = DrameTec.SlideMenuBasic.SlideMenu;

namespace Clinica.Tests
{
    // Los dos menús (002 y 005): lo que dibujan, la selección que leen del postback y su
    // SlideMenu.js en el Chromium de Debian.
    public class SlideMenuTests
    {
        /// <summary>
        /// Children attach to the most recently added parent, so AC1 and AC2 go under AP1 and AC3
        /// under AP2. The __AP1 box asserted in Menu002_DibujaElementosYScript confirms this.
        /// </summary>
        private static Menu Menu002()
        {
            Menu m = new Menu();
            m.ID = "A";
            m.AddParent("AP1", "Citas");
            // Only a child given a URL renders as a link, and the expected href shows the control
            // appends ?sm= plus the child id to that URL. AC2, with no URL, renders as plain text.
            m.AddChild("AC1", "Nueva", "NuevaCita.aspx");
            m.AddChild("AC2", "Lista");
            m.AddParent("AP2", "Cuenta");
            m.AddChild("AC3", "Clave");
            return m;
        }

        /// <summary>
        /// Builds the same tree as Menu002 for the basic control, with B-prefixed ids so both menus
        /// can share one page in the Chromium test.
        /// </summary>
        private static MenuBasico Menu005()
        {
            MenuBasico m = new MenuBasico();
            m.ID = "B";
            m.AddParent("BP1", "Citas");
            m.AddChild("BC1", "Nueva", "NuevaCita.aspx");
            m.AddChild("BC2", "Lista");
            m.AddParent("BP2", "Cuenta");
            m.AddChild("BC3", "Clave");
            return m;
        }

        // Como ASP.NET: el control dentro de una Page, y su Render a través de RenderControl.
        private static string Dibujar(Control menu)
        {
            // The control is added to a Page before RenderControl writes its markup into the
            // StringWriter, whose contents are the fragment returned.
            Page pagina = new Page();
            pagina.Controls.Add(menu);
            StringWriter sw = new StringWriter();
            menu.RenderControl(new HtmlTextWriter(sw));
            return sw.ToString();
        }

        /// <summary>
        /// Builds a form collection with the keys the control reads: h_ plus its ID for the
        /// selection, and the same key plus scroll for the scroll offset. The result is
        /// LoadPostData's report of whether the posted data changed the control.
        /// </summary>
        private static bool Postback(Control menu, string seleccion, string scroll)
        {
            NameValueCollection datos = new NameValueCollection();
            datos["h_" + menu.ID] = seleccion;
            datos["h_" + menu.ID + "scroll"] = scroll;
            return ((IPostBackDataHandler)menu).LoadPostData(menu.ID, datos);
        }

        [Fact]
        public void Menu002_DibujaElementosYScript()
        {
            string html = Dibujar(Menu002());
            // The menu starts hidden, and each parent's children sit in a div whose id is the
            // parent id prefixed with two underscores. The Chromium test counts these boxes with
            // its div[id^="__"] selector.
            Assert.Contains("<div id=\"A\" style=\"visibility:hidden;\"><div id=\"AP1\">Citas</div><div id=\"__AP1\"><div id=\"AC1\"><a href=\"NuevaCita.aspx?sm=AC1\">Nueva</a></div><div id=\"AC2\">Lista</div></div><div id=\"AP2\">", html);
            Assert.Contains("<script type=\"text/javascript\" src=\"/slidemenu/smscript/SlideMenu.js\"></script>", html);
            // The second constructor argument is the selected child id or null, and the last is
            // the scroll value, as the postback tests show. A and B differ in the spacing after
            // commas, so each test pins its own format.
            Assert.Contains("var oboutSMA = new SlideMenu(\"A\", null, 10, false,", html);
        }

        [Fact]
        public void Menu005_DibujaElementosYScript()
        {
            string html = Dibujar(Menu005());
            Assert.Contains("<div id=\"B\" style=\"visibility:hidden;\"><div id=\"BP1\">Citas</div><div id=\"__BP1\"><div id=\"BC1\"><a href=\"NuevaCita.aspx?sm=BC1\">Nueva</a></div><div id=\"BC2\">Lista</div></div><div id=\"BP2\">", html);
            Assert.Contains("<script type=\"text/javascript\" src=\"/slidemenu/smscript/SlideMenu.js\"></script>", html);
            Assert.Contains("var oboutSMB=new SlideMenu(\"B\", null,10,false,\"SMParent\"", html);
        }

        [Fact]
        public void Menu002_FueraDeSusFechas_SoloVeinteElementosYAviso()
        {
            Menu m = new Menu();
            m.ID = "A";
            // Adds 21 parents, P0 to P20. The asserts expect P19, the twentieth, to render, P20 to
            // be dropped, and the expiry notice to appear in the output.
            for (int i = 0; i < 21; i++)
                m.AddParent("P" + i, "x");
            string html = Dibujar(m);
            Assert.Contains("<div id=\"P19\">", html);
            Assert.DoesNotContain("<div id=\"P20\">", html);
            Assert.Contains("obout SlideMenu has expired.", html);
        }

        [Fact]
        public void AmbosMenus_LeenSeleccionYScrollDelPostback()
        {
            // Both controls are handled as Control so the same helper and regexes cover them, and
            // each loop pass gets a fresh instance.
            foreach (Control menu in new Control[] { Menu002(), Menu005() })
            {
                // B accepts AC2 as well, and the regex requires it as the quoted second
                // constructor argument. The ' ?' before 35 allows the spacing of either control.
                Assert.True(Postback(menu, "AC2", "35"));
                Assert.Matches("new SlideMenu\\(\"\\w\", \"AC2\",.*, ?35\\);\\}", Dibujar(menu));
            }
        }

        [Fact]
        public void AmbosMenus_VacioNoCambiaYMenosUnoBorraLaSeleccion()
        {
            foreach (Control menu in new Control[] { Menu002(), Menu005() })
            {
                // Traces one instance through three posts. AC2 with scroll 35 reports a change. An
                // empty selection with 12 returns false and AC2 stays in the render. Then -1 with
                // an empty scroll clears the selection to null.
                Assert.True(Postback(menu, "AC2", "35"));
                Assert.False(Postback(menu, "", "12"));
                Assert.Contains("\"AC2\"", Dibujar(menu));
                Assert.True(Postback(menu, "-1", ""));
                // The scroll expected here is 12, taken from the empty-selection post. So that
                // post still stored its scroll value, and the empty scroll sent with -1 kept it
                // rather than clearing it.
                Assert.Matches("new SlideMenu\\(\"\\w\", null,.*12\\);\\}", Dibujar(menu));
            }
        }

        // Una página con los dos menús dibujados y su SlideMenu.js en Chromium headless: al cargar
        // se muestran con las cajas de hijos cerradas; luego un clic en un padre abre su caja y un
        // clic en un hijo lo deja en el campo oculto que lee LoadPostData.
        [Fact]
        public void SlideMenuJs_EnChromium_MuestraAbreYSelecciona()
        {
            // A unique temp folder keeps runs apart, and SlideMenu.js is copied there from the
            // test output folder so it sits beside menu.html.
            string dir = Path.Combine(Path.GetTempPath(), "slidemenu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SlideMenu.js"), Path.Combine(dir, "SlideMenu.js"));
            Menu a = Menu002();
            MenuBasico b = Menu005();
            a.ScriptPath = b.ScriptPath = "";
            string ocultos = "";
            // These hidden inputs are the fields the script writes into, named like the keys
            // Postback builds: h_ plus the ID, and that plus scroll.
            foreach (string n in new string[] { "h_A", "h_Ascroll", "h_B", "h_Bscroll" })
                ocultos += "<input type=\"hidden\" name=\"" + n + "\" value=\"\" />";
            // After load, the page script waits 50 ms for the menus to set up. It counts child
            // boxes whose style contains none into data-cerradas, then clicks AP1, AC2, BP2 and
            // BC3. Finally it copies both hidden selection values into data-ocultos, so --dump-dom
            // reports the results as body attributes.
            File.WriteAllText(Path.Combine(dir, "menu.html"), "<html><body><form>" + ocultos + Dibujar(a) + Dibujar(b) + "</form><script>" +
                "function c(id) { document.getElementById(id).click(); }" +
                "function h(n) { return document.getElementsByName(n)[0].value; }" +
                "window.onload = function() { setTimeout(function() {" +
                "document.body.setAttribute('data-cerradas', document.querySelectorAll('div[id^=\"__\"][style*=\"none\"]').length);" +
                "c('AP1'); c('AC2'); c('BP2'); c('BC3');" +
                "document.body.setAttribute('data-ocultos', h('h_A') + ' ' + h('h_B')); }, 50); };</script></body></html>");

            // --virtual-time-budget lets the timeout run before --dump-dom prints the final DOM to
            // standard output. The profile folder lives inside the temp folder, so it is deleted
            // together with it.
            ProcessStartInfo psi = new ProcessStartInfo("chromium", "--headless --no-sandbox --disable-gpu --disable-quic --no-first-run " +
                "--disable-background-networking --disable-component-update --disable-sync --virtual-time-budget=3000 " +
                "--user-data-dir=" + Path.Combine(dir, "perfil") + " --dump-dom file://" + Path.Combine(dir, "menu.html"));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            Process p = Process.Start(psi);
            // Standard error is drained asynchronously while standard output is read to the end,
            // so a full pipe cannot stall the browser.
            p.BeginErrorReadLine();
            string dom = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Directory.Delete(dir, true);

            // Styles appear in Chromium's serialised form, 'visibility: visible;' with a space, so
            // these strings check the DOM after the script ran rather than the rendered HTML. B's
            // elements also carry class names SMMenu and SMChildrenBox that A's do not.
            Assert.Contains("<div id=\"A\" style=\"visibility: visible;\">", dom);
            Assert.Contains("<div id=\"B\" style=\"visibility: visible;\" class=\"SMMenu\">", dom);
            // All four child boxes are closed at load. After the clicks, only __AP1 and __BP2, the
            // boxes of the clicked parents, are open, and the hidden fields hold the clicked
            // children AC2 and BC3.
            Assert.Contains("data-cerradas=\"4\"", dom);
            Assert.Contains("<div id=\"__AP1\" style=\"display: block;", dom);
            Assert.Contains("<div id=\"__AP2\" style=\"display: none;", dom);
            Assert.Contains("<div id=\"__BP1\" class=\"SMChildrenBox\" style=\"display: none;", dom);
            Assert.Contains("<div id=\"__BP2\" class=\"SMChildrenBox\" style=\"display: block;", dom);
            Assert.Contains("data-ocultos=\"AC2 BC3\"", dom);
        }
    }
}
