using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryClinica;
using WindowsApplicationClinica;
using Xunit;

namespace Clinica.Tests
{
    // Las ventanas de Mono y Application.OpenForms son de todo el proceso, y el relé de Correo ocupa
    // el puerto 25 que usa el sitio web: estas pruebas van solas.
    [CollectionDefinition("Formularios", DisableParallelization = true)]
    public class ColeccionFormularios { }

    // Ayudas de las pruebas: base de datos, y formularios manejados como lo haría el usuario.
    // Cada ventana modal (mensajes, visor de informes) la contesta un temporizador y queda anotada:
    // ninguna prueba espera a un mensaje.
    internal static class Ayudas
    {
        // Distinto en cada prueba; con letras, solo letras (ERTexto).
        public static string Unico(string prefijo, bool letras = false)
        {
            char[] c = Guid.NewGuid().ToString("N").Substring(0, 10).ToCharArray();
            for (int i = 0; letras && i < c.Length; i++) c[i] = (char)('a' + Convert.ToInt32(c[i].ToString(), 16));
            return prefijo + " " + new string(c);
        }

        public static void Sql(string orden, params object[] valores)
        {
            Consulta c = new Consulta();
            c.ExecNQ(orden, valores);
            c.Cierre();
        }

        // Primera columna de la primera fila, o null sin filas.
        public static string Dato(string orden, params object[] valores)
        {
            Consulta c = new Consulta();
            System.Data.Odbc.OdbcDataReader r = c.ExecR(orden, valores);
            string dato = r.Read() ? r[0].ToString() : null;
            r.Close();
            c.Cierre();
            return dato;
        }

        public static int Id(string orden, params object[] valores)
        {
            return int.Parse(Dato(orden, valores));
        }

        // Hace la acción contestando cada ventana modal que abra; devuelve "título: texto" de cada
        // mensaje, "informe <ruta>" del visor de informes y el nombre de la clase de otra ventana.
        public static List<string> Dialogos(Action accion, DialogResult respuesta)
        {
            List<string> vistos = new List<string>();
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                List<Form> abiertos = new List<Form>();
                foreach (Form f in Application.OpenForms) if (f.Modal && f.Visible) abiertos.Add(f);
                foreach (Form f in abiertos)
                {
                    FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    vistos.Add(f is FormReporte ? "informe " + ((FormReporte)f).crystalReportViewerListado.ReportSource
                        : texto == null ? f.GetType().Name : f.Text + ": " + texto.GetValue(f));
                    f.DialogResult = respuesta;
                }
            };
            t.Start();
            try { accion(); Application.DoEvents(); }
            finally { t.Dispose(); }
            return vistos;
        }

        public static Form Abrir(Type tipo)
        {
            Form f = (Form)Activator.CreateInstance(tipo);
            Assert.Empty(Dialogos(delegate { f.Show(); }, DialogResult.OK));
            return f;
        }

        public static T Abrir<T>() where T : Form, new()
        {
            return (T)Abrir(typeof(T));
        }

        public static T C<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true)[0];
        }

        public static Control Caja(Form f, string nombre)
        {
            return C<Control>(f, nombre);
        }

        public static List<string> Pulsar(Form f, string boton)
        {
            return Dialogos(delegate { C<Button>(f, boton).PerformClick(); }, DialogResult.Yes);
        }

        // Lanza un evento del control como Windows Forms (On<evento>).
        public static void Evento(Control c, string evento, EventArgs e)
        {
            typeof(Control).GetMethod("On" + evento, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        // Escribe en la caja y sale de ella: Leave y luego Validating, como al pasar al control
        // siguiente; devuelve los mensajes.
        public static List<string> Escribir(Form f, string caja, string texto)
        {
            Control c = Caja(f, caja);
            return Dialogos(delegate { c.Text = texto; Evento(c, "Leave", EventArgs.Empty); Evento(c, "Validating", new CancelEventArgs()); }, DialogResult.OK);
        }

        // La rejilla de la lista de un mantenimiento.
        public static DataGrid Rejilla(Form f)
        {
            foreach (string nombre in new string[] { "dataGridClientes", "dataGridEmpleados", "dataGridLaboratorios", "dataGridVista" })
            {
                Control[] c = f.Controls.Find(nombre, true);
                if (c.Length > 0) return (DataGrid)c[0];
            }
            return null;
        }

        // Filas de la rejilla dada (o la de la lista), celdas separadas por '|'; las columnas
        // ocultas (las últimas) no salen, como en la rejilla.
        public static List<string> Filas(Form f, string rejilla = null)
        {
            DataGrid g = rejilla == null ? Rejilla(f) : C<DataGrid>(f, rejilla);
            List<string> filas = new List<string>();
            CurrencyManager cm = (CurrencyManager)f.BindingContext[g.DataSource, g.DataMember];
            int columnas = 0;
            foreach (System.Data.DataColumn c in ((System.Data.DataView)cm.List).Table.Columns)
                if (c.ColumnMapping != System.Data.MappingType.Hidden) columnas++;
            for (int i = 0; i < cm.Count; i++)
            {
                string fila = g[i, 0].ToString();
                for (int j = 1; j < columnas; j++) fila += "|" + g[i, j];
                filas.Add(fila);
            }
            return filas;
        }

        public static void Cerrar(Form f)
        {
            if (!f.IsDisposed) Dialogos(delegate { f.Close(); }, DialogResult.OK);
        }
    }
}
