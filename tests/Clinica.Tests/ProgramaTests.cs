/*
 * Runs the desktop program's windows through real menu clicks and form events against the
 * database. Each test seeds rows under a unique name with Sql and removes them in a finally block.
 * NuevoCliente creates a client and its history, then reads the new id back through the program's
 * own Cliente class. Borrar deletes everything a test may have added under that name. The startup
 * test invokes the assembly entry point on the test thread. A WinForms timer, ticking inside that
 * message loop, clicks every menu entry and then Salir, so the entry point returns and the
 * collected form names can be compared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryClinica;
using WindowsApplicationClinica;
using Xunit;
using static Clinica.Tests.Ayudas;

namespace Clinica.Tests
{
    // El programa de escritorio (007) bajo Xvfb contra la base de datos: su arranque por Main, la
    // ventana principal y cada entrada de su menú, y los formularios de historial y piezas dentales.
    // Un cuadro de mensaje o una excepción se anota como fallo.
    [Collection("Formularios")]
    public class ProgramaTests
    {
        /// <summary>
        /// Seeds a client and a history row whose text is "Primera visita." and whose s1 is 1. The
        /// id is looked up by name through Cliente.CargarNombreDB, so the name must be unique for
        /// the lookup to reach this row.
        /// </summary>
        private static int NuevoCliente(string nombre)
        {
            Sql("insert into clientes (cliente, email) values (?, ?)", nombre, "prog@correo.example");
            // The insert-select ties the history to the client just inserted by matching its name,
            // because the generated idcliente is not known at this point.
            Sql("insert into historiales (idcliente, historiadental, s1) select idcliente, ?, 1 from clientes where cliente = ?",
                "Primera visita.", nombre);
            Cliente cl = new Cliente();
            cl.CargarNombreDB(nombre);
            return cl.gsIdCliente;
        }

        /// <summary>
        /// Children are deleted before the rows they point to: histories before the client, and
        /// pedidos before their laboratorio. A delete that matches nothing changes nothing, so the
        /// same cleanup serves tests that seeded only the client.
        /// </summary>
        private static void Borrar(string nombre, int idCliente)
        {
            Sql("delete from historiales where idcliente = ?", idCliente);
            Sql("delete from clientes where idcliente = ?", idCliente);
            Sql("delete from pedidos where idlaboratorio in (select idlaboratorio from laboratorios where laboratorio = ?)", nombre);
            Sql("delete from laboratorios where laboratorio = ?", nombre);
            Sql("delete from empleados where empleado = ?", nombre);
            Sql("delete from tiposmailings where tipomailing = ?", nombre);
        }

        [Fact]
        public void Arranque_LaVentanaPrincipalAbreCadaFormulario()
        {
            string nombre = Unico("Prog");
            int idCliente = NuevoCliente(nombre);
            // The extra rows reuse the unique name, so the name-based deletes in Borrar remove
            // them after the run.
            Sql("insert into empleados (empleado, numerocolegiado) values (?, ?)", nombre, "C-1");
            Sql("insert into laboratorios (laboratorio) values (?)", nombre);
            Sql("insert into pedidos (idlaboratorio) select idlaboratorio from laboratorios where laboratorio = ?", nombre);
            Sql("insert into tiposmailings (tipomailing) values (?)", nombre);

            List<string> abiertos = new List<string>();
            // A System.Windows.Forms.Timer raises Tick on the message loop of its thread. It can
            // only fire once the entry point below has started that loop, about half a second
            // later.
            Timer conductor = new Timer();
            conductor.Interval = 500;
            conductor.Tick += delegate
            {
                // The timer is stopped first so that no second tick can run while the menu clicks
                // below pump messages in their own dialogs.
                conductor.Stop();
                FormPrincipal principal = null;
                // If no FormPrincipal is open, principal stays null and the menu walk below
                // throws.
                foreach (Form f in Application.OpenForms) if (f is FormPrincipal) principal = (FormPrincipal)f;
                MenuItem salir = null;
                // Cada diálogo se cierra como con su botón Cancelar, sin validar sus controles.
                abiertos.AddRange(Dialogos(delegate
                {
                    foreach (MenuItem grupo in principal.Menu.MenuItems)
                        foreach (MenuItem entrada in grupo.MenuItems)
                        {
                            // Salir is kept aside and clicked after the walk, because clicking it
                            // in place would close the main window before the remaining entries
                            // run.
                            if (entrada.Text == "&Salir") { salir = entrada; continue; }
                            // A failing entry adds its message to the list instead of stopping the
                            // walk, so the final comparison shows which position went wrong.
                            try { entrada.PerformClick(); }
                            catch (Exception e) { abiertos.Add("excepción: " + e.Message); }
                        }
                }, DialogResult.Cancel));
                // Closing the main window ends the message loop, so the entry-point call returns.
                // If the menu had no "&Salir" entry, salir is null here.
                salir.PerformClick();
            };
            conductor.Start();
            try
            {
                // Main: Singleton.Run(new FormPrincipal()), vuelve al cerrarse la ventana principal.
                typeof(FormPrincipal).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                // The timer is disposed and the rows are cleaned up even when the entry point
                // throws.
                conductor.Dispose();
                Borrar(nombre, idCliente);
            }

            // The expected order is the menu walk order: group by group, entry by entry, with
            // Salir left out.
            Assert.Equal(new[] { "FormClientes", "FormEmpleados", "FormLaboratorios", "FormProductos",
                "FormLibroCitas", "FormCitas", "FormFacturas", "FormMailing", "FormEnviarMailing",
                "FormNuevoPedido", "FormRecibirPedido", "FormAcercaDe" }, abiertos.ToArray());
        }

        [Fact]
        public void Historial_MuestraElDelCliente()
        {
            string nombre = Unico("Prog");
            int idCliente = NuevoCliente(nombre);
            try
            {
                Assert.Empty(Dialogos(delegate
                {
                    FormHistorial fh = new FormHistorial();
                    fh.gsCodigoCliente = idCliente;
                    fh.Show();
                    // DoEvents handles the messages queued by Show before the controls are read.
                    Application.DoEvents();
                    Assert.Equal("Primera visita.", Caja(fh, "textBoxHistorial").Text);
                    Assert.Equal("Historial de " + nombre, fh.Text);
                    fh.Close();
                }, DialogResult.Cancel));
            }
            finally { Borrar(nombre, idCliente); }
        }

        [Fact]
        public void Dentadura_MuestraCambiaYGuardaLasPiezas()
        {
            string nombre = Unico("Prog");
            int idCliente = NuevoCliente(nombre);
            try
            {
                Assert.Empty(Dialogos(delegate
                {
                    FormDentadura fd = new FormDentadura();
                    fd.gsCodigoCliente = idCliente;
                    fd.Show();
                    Application.DoEvents();
                    // buttonPiezas1 stands for column s1, seeded as 1 (Gold), and buttonPiezai16
                    // for i16, which was never set (Green); the query at the end checks both
                    // columns.
                    Button s1 = C<Button>(fd, "buttonPiezas1"), i16 = C<Button>(fd, "buttonPiezai16");
                    Assert.Equal(Color.Gold, s1.BackColor);
                    Assert.Equal(Color.Green, i16.BackColor);
                    s1.PerformClick();
                    s1.PerformClick();
                    s1.PerformClick();                 // 1 -> 2 -> 3 -> 0: vuelve al verde
                    // A single click moves i16 from 0 to 1, which shows as Gold, as s1 did before
                    // its clicks.
                    i16.PerformClick();
                    Assert.Equal(Color.Green, s1.BackColor);
                    Assert.Equal(Color.Gold, i16.BackColor);
                    C<Button>(fd, "buttonAceptar").PerformClick();
                    Assert.False(fd.Visible);
                }, DialogResult.Cancel));
                // Traced: s1 went 1→2→3→0, s2 was never touched and reads 0, and i16 went 0→1,
                // which gives "0 0 1".
                Assert.Equal("0 0 1", Dato("select s1 || ' ' || s2 || ' ' || i16 from historiales where idcliente = ?", idCliente));
            }
            finally { Borrar(nombre, idCliente); }
        }
    }
}
