using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryClinica;
using WindowsApplicationClinica;
using Xunit;

namespace Clinica.Tests
{
    // El programa de escritorio (007) bajo Xvfb contra la base de datos: su arranque por Main, la
    // ventana principal y cada entrada de su menú, y los formularios de historial y piezas dentales.
    // Un cuadro de mensaje o una excepción se anota como fallo y se cierra: ningún test lo espera.
    [Collection("Formularios")]
    public class ProgramaTests
    {
        private static string Unico()
        {
            return "Prog " + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        private static void Sql(string orden, params object[] valores)
        {
            Consulta c = new Consulta();
            c.ExecNQ(orden, valores);
            c.Cierre();
        }

        private static int NuevoCliente(string nombre)
        {
            Sql("insert into clientes (cliente, email) values (?, ?)", nombre, "prog@correo.example");
            Sql("insert into historiales (idcliente, historiadental, s1) select idcliente, ?, 1 from clientes where cliente = ?",
                "Primera visita.", nombre);
            Cliente cl = new Cliente();
            cl.CargarNombreDB(nombre);
            return cl.gsIdCliente;
        }

        private static void Borrar(string nombre, int idCliente)
        {
            Sql("delete from historiales where idcliente = ?", idCliente);
            Sql("delete from clientes where idcliente = ?", idCliente);
            Sql("delete from pedidos where idlaboratorio in (select idlaboratorio from laboratorios where laboratorio = ?)", nombre);
            Sql("delete from laboratorios where laboratorio = ?", nombre);
            Sql("delete from empleados where empleado = ?", nombre);
            Sql("delete from tiposmailings where tipomailing = ?", nombre);
        }

        // Cierra cada ventana modal (diálogo o cuadro de mensaje) en cuanto se ve, y anota cuál fue.
        // La cierra como su botón Cancelar, por DialogResult, sin validar sus controles.
        private static Timer Cerrador(List<string> abiertos)
        {
            Timer t = new Timer();
            t.Interval = 300;
            t.Tick += delegate
            {
                foreach (Form f in new List<Form>(EnumerarFormularios()))
                {
                    if (!f.Modal || !f.Visible) continue;
                    FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    abiertos.Add(f.GetType().Namespace == "WindowsApplicationClinica" ? f.GetType().Name
                        : "mensaje: " + f.Text + " " + (texto == null ? "" : texto.GetValue(f)));
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            return t;
        }

        private static IEnumerable<Form> EnumerarFormularios()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        [Fact]
        public void Arranque_LaVentanaPrincipalAbreCadaFormulario()
        {
            string nombre = Unico();
            int idCliente = NuevoCliente(nombre);
            Sql("insert into empleados (empleado, numerocolegiado) values (?, ?)", nombre, "C-1");
            Sql("insert into laboratorios (laboratorio) values (?)", nombre);
            Sql("insert into pedidos (idlaboratorio) select idlaboratorio from laboratorios where laboratorio = ?", nombre);
            Sql("insert into tiposmailings (tipomailing) values (?)", nombre);

            List<string> abiertos = new List<string>();
            Timer cerrador = Cerrador(abiertos);
            Timer conductor = new Timer();
            conductor.Interval = 500;
            conductor.Tick += delegate
            {
                conductor.Stop();
                FormPrincipal principal = null;
                foreach (Form f in Application.OpenForms) if (f is FormPrincipal) principal = (FormPrincipal)f;
                cerrador.Start();
                MenuItem salir = null;
                foreach (MenuItem grupo in principal.Menu.MenuItems)
                    foreach (MenuItem entrada in grupo.MenuItems)
                    {
                        if (entrada.Text == "&Salir") { salir = entrada; continue; }
                        try { entrada.PerformClick(); }
                        catch (Exception e) { abiertos.Add("excepción: " + e.Message); }
                    }
                cerrador.Stop();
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
                conductor.Dispose();
                cerrador.Dispose();
                Borrar(nombre, idCliente);
            }

            Assert.Equal(new[] { "FormClientes", "FormEmpleados", "FormLaboratorios", "FormProductos",
                "FormLibroCitas", "FormCitas", "FormFacturas", "FormMailing", "FormEnviarMailing",
                "FormNuevoPedido", "FormRecibirPedido", "FormAcercaDe" }, abiertos.ToArray());
        }

        [Fact]
        public void Historial_MuestraElDelCliente()
        {
            string nombre = Unico();
            int idCliente = NuevoCliente(nombre);
            List<string> mensajes = new List<string>();
            Timer cerrador = Cerrador(mensajes);
            cerrador.Start();
            try
            {
                FormHistorial fh = new FormHistorial();
                fh.gsCodigoCliente = idCliente;
                fh.Show();
                Application.DoEvents();
                Assert.Equal("Primera visita.", fh.Controls.Find("textBoxHistorial", true)[0].Text);
                Assert.Equal("Historial de " + nombre, fh.Text);
                fh.Close();
            }
            finally
            {
                cerrador.Dispose();
                Borrar(nombre, idCliente);
            }
            Assert.Empty(mensajes);
        }

        [Fact]
        public void Dentadura_MuestraCambiaYGuardaLasPiezas()
        {
            string nombre = Unico();
            int idCliente = NuevoCliente(nombre);
            List<string> mensajes = new List<string>();
            Timer cerrador = Cerrador(mensajes);
            cerrador.Start();
            try
            {
                FormDentadura fd = new FormDentadura();
                fd.gsCodigoCliente = idCliente;
                fd.Show();
                Application.DoEvents();
                Button s1 = (Button)fd.Controls.Find("buttonPiezas1", true)[0];
                Button i16 = (Button)fd.Controls.Find("buttonPiezai16", true)[0];
                Assert.Equal(Color.Gold, s1.BackColor);
                Assert.Equal(Color.Green, i16.BackColor);
                s1.PerformClick();
                s1.PerformClick();
                s1.PerformClick();                 // 1 -> 2 -> 3 -> 0: vuelve al verde
                i16.PerformClick();
                Assert.Equal(Color.Green, s1.BackColor);
                Assert.Equal(Color.Gold, i16.BackColor);
                ((Button)fd.Controls.Find("buttonAceptar", true)[0]).PerformClick();
                Assert.False(fd.Visible);

                Consulta c = new Consulta();
                System.Data.Odbc.OdbcDataReader r = c.ExecR("select s1, s2, i16 from historiales where idcliente = ?", idCliente);
                Assert.True(r.Read());
                Assert.Equal("0 0 1", r["s1"] + " " + r["s2"] + " " + r["i16"]);
                r.Close();
                c.Cierre();
            }
            finally
            {
                cerrador.Dispose();
                Borrar(nombre, idCliente);
            }
            Assert.Empty(mensajes);
        }
    }
}
