/*
 * Tests the client, employee, laboratory and product maintenance forms and the About box. Each
 * test drives the form's own event handlers and then checks the grid, the labels and the tables.
 * Data is seeded with Sql under a name from Unico, the check goes through Dato, and each finally
 * block deletes by that name. Pestaña, IrA and Elegir are small tab and row helpers shared by
 * every test. Elegir leaves one found row current, which Modificar, Eliminar and the double-click
 * detail view then act on. The theories at the end run one scenario over several forms, with the
 * boxes, buttons and SQL named in each data row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindowsApplicationClinica;
using Xunit;
using static Clinica.Tests.Ayudas;

namespace Clinica.Tests
{
    // Mantenimiento de clientes, empleados, laboratorios y productos, y el cuadro Acerca de, bajo Xvfb
    // contra la base de datos: cada prueba escribe en los controles, lanza los eventos que el
    // diseñador conectó (TextChanged, Leave, Validating, Click, DoubleClick) y mira la rejilla, las
    // etiquetas y la base de datos.
    [Collection("Formularios")]
    public class RegistrosTests
    {
        /// <summary>
        /// Returns the selected index of the first TabControl placed directly on the form, or -1
        /// when there is none, so a check such as &lt;= 0 also passes on a form without tabs.
        /// </summary>
        private static int Pestaña(Form f)
        {
            foreach (Control c in f.Controls) if (c is TabControl) return ((TabControl)c).SelectedIndex;
            return -1;
        }

        // Abre la pestaña dada, como al pulsar su cabecera.
        private static void IrA(Form f, int pestaña)
        {
            // Only TabControls that sit directly on the form are reached; a TabControl nested
            // inside another container is not searched.
            foreach (Control c in f.Controls) if (c is TabControl) ((TabControl)c).SelectedIndex = pestaña;
        }

        // Busca por nombre en la caja de búsqueda y deja elegida la única fila que debe salir.
        private static void Elegir(Form f, string caja, string nombre)
        {
            // Setting Text raises TextChanged, which refilters the grid. Assert.Single then fails
            // if the unique name matched no row or several rows.
            Caja(f, caja).Text = nombre;
            Assert.Single(Filas(f));
            // Row 0 is made current because Modificar, Eliminar and the double-click detail view
            // act on the current grid row.
            Rejilla(f).CurrentRowIndex = 0;
        }

        // ---- Clientes

        [Fact]
        public void Clientes_BuscarPorNombreYCodigoPostal()
        {
            string nombre = Unico("Buscado", true);
            // Both clients share the unique prefix. The second has a NULL población, which appears
            // as an empty cell in its row string.
            Sql("insert into clientes (cliente, cp, poblacion) values (?, '26001', 'Haro'), (?, '28001', NULL)", nombre + " uno", nombre + " dos");
            FormClientes f = Abrir<FormClientes>();
            try
            {
                Caja(f, "textBoxClientesNombre").Text = nombre;
                // Each row compares as its cells joined with '|': name, CP, población, and a
                // months cell that reads "0 meses" for these fresh rows.
                Assert.Equal(new[] { nombre + " uno|26001|Haro|0 meses", nombre + " dos|28001||0 meses" }, Filas(f));
                // The CP goes through Escribir instead of a bare Text set, so its validation
                // events run too. The name filter stays in place, so both filters apply together.
                Escribir(f, "textBoxClientesCP", "28001");
                Assert.Equal(new[] { nombre + " dos|28001||0 meses" }, Filas(f));
            }
            finally { Cerrar(f); Sql("delete from clientes where cliente like ?", nombre + "%"); }
        }

        [Fact]
        public void Clientes_Nuevo_ConSuHistorialVacio()
        {
            string nombre = Unico("Nueva", true);
            FormClientes f = Abrir<FormClientes>();
            try
            {
                // Nuevo must move to tab 1 without raising any message.
                Assert.Empty(Pulsar(f, "buttonNuevo"));
                Assert.Equal(1, Pestaña(f));
                // Boxes with validation rules go through Escribir, and their warnings are
                // collected for one empty check. Población and observaciones only get Text.
                List<string> avisos = Escribir(f, "textBoxNuevoNombre", nombre);
                avisos.AddRange(Escribir(f, "textBoxNuevoCP", "26003"));
                avisos.AddRange(Escribir(f, "textBoxNuevoTelefono", "941123456"));
                avisos.AddRange(Escribir(f, "textBoxNuevoMovil", "612345678"));
                Caja(f, "textBoxNuevoPoblacion").Text = "Haro";
                Caja(f, "textBoxNuevoObservaciones").Text = "Alergia a la penicilina";
                ((DateTimePicker)Caja(f, "dateTimePickerNuevoFechaNacimiento")).Value = new DateTime(1980, 5, 17);
                avisos.AddRange(Pulsar(f, "buttonAceptar"));
                Assert.Empty(avisos);
                // After Aceptar the form returns to the list tab (0) and shows the new row.
                Assert.Equal(0, Pestaña(f));
                Assert.Contains(nombre + "|26003|Haro|0 meses", Filas(f));
                // Every typed field reaches its column. The birth date is compared as 1980-05-17
                // in the database text, while the detail view elsewhere shows it without zero
                // padding.
                Assert.Equal("26003 941123456 612345678 Alergia a la penicilina 1980-05-17",
                    Dato("select cp || ' ' || telefono || ' ' || movil || ' ' || observaciones || ' ' || fechanacimiento from clientes where cliente = ?", nombre));
                // Saving a new client also creates a history row with empty text, found through
                // the idcliente join.
                Assert.Equal("", Dato("select h.historiadental from historiales h join clientes c using (idcliente) where c.cliente = ?", nombre));
                // The Nuevo boxes are cleared after saving, ready for the next record.
                Assert.Equal("", Caja(f, "textBoxNuevoNombre").Text);
            }
            finally
            {
                Cerrar(f);
                // The history row is deleted before the client it references by idcliente.
                Sql("delete from historiales where idcliente in (select idcliente from clientes where cliente = ?)", nombre);
                Sql("delete from clientes where cliente = ?", nombre);
            }
        }

        [Fact]
        public void Clientes_Modificar()
        {
            string nombre = Unico("Cambiada", true);
            Sql("insert into clientes (cliente, direccion, telefono) values (?, 'Calle Mayor 3', '941000111')", nombre);
            FormClientes f = Abrir<FormClientes>();
            try
            {
                Elegir(f, "textBoxClientesNombre", nombre);
                Assert.Empty(Pulsar(f, "buttonModificar"));
                // Modificar opens tab 1 with the boxes filled from the current row.
                Assert.Equal(1, Pestaña(f));
                Assert.Equal("Calle Mayor 3", Caja(f, "textBoxNuevoDireccion").Text);
                Assert.Equal("941000111", Caja(f, "textBoxNuevoTelefono").Text);
                Caja(f, "textBoxNuevoDireccion").Text = "Calle Mayor 5";
                Assert.Empty(Pulsar(f, "buttonAceptar"));
                Assert.Equal("Calle Mayor 5 941000111", Dato("select direccion || ' ' || telefono from clientes where cliente = ?", nombre));
                // A count of 1 shows that Aceptar updated the loaded row instead of inserting a
                // second one.
                Assert.Equal("1", Dato("select count(*) from clientes where cliente = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from clientes where cliente = ?", nombre); }
        }

        [Fact]
        public void Clientes_Eliminar()
        {
            string nombre = Unico("Borrada", true);
            Sql("insert into clientes (cliente) values (?)", nombre);
            FormClientes f = Abrir<FormClientes>();
            try
            {
                Elegir(f, "textBoxClientesNombre", nombre);
                // Eliminar gives exactly one message, the confirmation prompt, and the row is gone
                // afterward, which the next line checks.
                Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminar"));
                Assert.Null(Dato("select idcliente from clientes where cliente = ?", nombre));
                // The grid is refreshed after the delete and no longer lists the name.
                Assert.DoesNotContain(Filas(f), fila => fila.StartsWith(nombre));
            }
            finally { Cerrar(f); Sql("delete from clientes where cliente = ?", nombre); }
        }

        [Fact]
        public void Clientes_Ficha()
        {
            string nombre = Unico("Fichada", true);
            Sql("insert into clientes (cliente, fechanacimiento, cp, email, observaciones) values (?, '1980-05-17', '26004', 'ficha@correo.es', 'Nota')", nombre);
            FormClientes f = Abrir<FormClientes>();
            try
            {
                Elegir(f, "textBoxClientesNombre", nombre);
                // A double-click on the grid opens the detail tab, index 2, for the current row.
                Evento(Rejilla(f), "DoubleClick", EventArgs.Empty);
                Assert.Equal(2, Pestaña(f));
                DateTime hoy = DateTime.Today;
                // Dates on the detail tab are year-month-day without zero padding, so 17 May 1980
                // reads "1980-5-17". The sign-up date is expected to be today's date, built the
                // same way.
                Assert.Equal(new[] { nombre, "1980-5-17", "26004", "ficha@correo.es", hoy.Year + "-" + hoy.Month + "-" + hoy.Day, "Nota" },
                    new[] { Caja(f, "labelFichaDatoNombre").Text, Caja(f, "labelFichaDatoFechaNacimiento").Text, Caja(f, "labelFichaDatoCP").Text,
                        Caja(f, "labelFichaDatoCorreo").Text, Caja(f, "labelDatoFechaAlta").Text, Caja(f, "labelFichaObservaciones").Text });
            }
            finally { Cerrar(f); Sql("delete from clientes where cliente = ?", nombre); }
        }

        // Dos clientes con el mismo nombre: la ficha, Modificar y Eliminar van a la fila elegida.
        [Fact]
        public void Clientes_MismoNombre_ActuaSobreLaFilaElegida()
        {
            string nombre = Unico("Tocaya", true);
            // Both rows share the name and differ only in CP and address, so only the selected row
            // can tell them apart.
            Sql("insert into clientes (cliente, cp, direccion) values (?, '26001', 'Calle Mayor 3'), (?, '26002', 'Calle Ancha 1')", nombre, nombre);
            FormClientes f = Abrir<FormClientes>();
            try
            {
                // The row is chosen by its position in the grid, found through its full row string
                // with CP 26002.
                Rejilla(f).CurrentRowIndex = Filas(f).IndexOf(nombre + "|26002||0 meses");
                Evento(Rejilla(f), "DoubleClick", EventArgs.Empty);
                Assert.Equal("26002", Caja(f, "labelFichaDatoCP").Text);
                // Back to the list tab, where the Modificar button sits.
                IrA(f, 0);
                Assert.Empty(Pulsar(f, "buttonModificar"));
                Assert.Equal("Calle Ancha 1", Caja(f, "textBoxNuevoDireccion").Text);
                Caja(f, "textBoxNuevoDireccion").Text = "Calle Ancha 2";
                Assert.Empty(Pulsar(f, "buttonAceptar"));
                // Only the 26002 row received the new address.
                Assert.Equal("Calle Ancha 2", Dato("select direccion from clientes where cliente = ? and cp = '26002'", nombre));
                // The grid is reloaded after Aceptar, so the row index is looked up again before
                // the delete.
                Rejilla(f).CurrentRowIndex = Filas(f).IndexOf(nombre + "|26002||0 meses");
                Assert.Single(Pulsar(f, "buttonEliminar"));
                // string_agg over the rows that remain leaves only the untouched 26001 client.
                Assert.Equal("26001 Calle Mayor 3", Dato("select string_agg(cp || ' ' || direccion, ',') from clientes where cliente = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from clientes where cliente = ?", nombre); }
        }

        // ---- Empleados

        [Fact]
        public void Empleados_NuevoMedico_SueldoConComa()
        {
            string nombre = Unico("Doctora", true);
            FormEmpleados f = Abrir<FormEmpleados>();
            try
            {
                Pulsar(f, "buttonNuevo");
                List<string> avisos = Escribir(f, "textBoxNuevoNombre", nombre);
                ((RadioButton)Caja(f, "radioButtonNuevoMedico")).Checked = true;
                // Choosing Médico enables the colegiado box.
                Assert.True(Caja(f, "textBoxNuevoNumColegiado").Enabled);
                Caja(f, "textBoxNuevoNumColegiado").Text = "26-1234";
                avisos.AddRange(Escribir(f, "textBoxNuevoSueldo", "1850.75"));
                // The sueldo box turns the typed dot into a comma, while the column stores 1850.75
                // with a dot, as the query below shows.
                Assert.Equal("1850,75", Caja(f, "textBoxNuevoSueldo").Text);
                avisos.AddRange(Pulsar(f, "buttonAceptar"));
                Assert.Empty(avisos);
                Assert.Equal("26-1234 1850.75", Dato("select numerocolegiado || ' ' || sueldo from empleados where empleado = ?", nombre));
                // The row cells are name, two empty columns and the type, here Médico.
                Assert.Contains(nombre + "|||Médico", Filas(f));
                // After saving, the colegiado box is disabled again, as it is for a new record.
                Assert.False(Caja(f, "textBoxNuevoNumColegiado").Enabled);
            }
            finally { Cerrar(f); Sql("delete from empleados where empleado = ?", nombre); }
        }

        [Fact]
        public void Empleados_BuscarPorNombreYTipo()
        {
            string nombre = Unico("Plantilla", true);
            // The type shown follows numerocolegiado: a value gives Médico and NULL gives
            // Administrativo, which the filters below confirm.
            Sql("insert into empleados (empleado, numerocolegiado, cp) values (?, 'C-1', '26001'), (?, NULL, '26002')", nombre + " medico", nombre + " administrativo");
            FormEmpleados f = Abrir<FormEmpleados>();
            try
            {
                Caja(f, "textBoxEmpleadosNombre").Text = nombre;
                // With no type filter chosen yet, both seeded rows are listed.
                Assert.Equal(2, Filas(f).Count);
                ((RadioButton)Caja(f, "radioButtonEmpleadosMedico")).Checked = true;
                Assert.Equal(new[] { nombre + " medico||26001|Médico" }, Filas(f));
                ((RadioButton)Caja(f, "radioButtonEmpleadosAdministrativo")).Checked = true;
                Assert.Equal(new[] { nombre + " administrativo||26002|Administrativo" }, Filas(f));
            }
            finally { Cerrar(f); Sql("delete from empleados where empleado like ?", nombre + "%"); }
        }

        [Fact]
        public void Empleados_Modificar_DeMedicoAAdministrativo()
        {
            string nombre = Unico("Cambiado", true);
            Sql("insert into empleados (empleado, numerocolegiado, sueldo) values (?, 'C-9', 1200.5)", nombre);
            FormEmpleados f = Abrir<FormEmpleados>();
            try
            {
                Elegir(f, "textBoxEmpleadosNombre", nombre);
                Assert.Empty(Pulsar(f, "buttonModificar"));
                Assert.True(((RadioButton)Caja(f, "radioButtonNuevoMedico")).Checked);
                // The seeded number fills the colegiado box, and 1200.5 shows with a comma.
                Assert.Equal("C-9 1200,5", Caja(f, "textBoxNuevoNumColegiado").Text + " " + Caja(f, "textBoxNuevoSueldo").Text);
                ((RadioButton)Caja(f, "radioButtonNuevoAdministrativo")).Checked = true;
                // Typed with a comma already; it is stored as 1300.25.
                Escribir(f, "textBoxNuevoSueldo", "1300,25");
                Assert.Empty(Pulsar(f, "buttonAceptar"));
                // Switching to Administrativo saves numerocolegiado as NULL, so the is-null test
                // prints true.
                Assert.Equal("true 1300.25", Dato("select (numerocolegiado is null) || ' ' || sueldo from empleados where empleado = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from empleados where empleado = ?", nombre); }
        }

        [Fact]
        public void Empleados_Eliminar()
        {
            string nombre = Unico("Despedido", true);
            Sql("insert into empleados (empleado) values (?)", nombre);
            FormEmpleados f = Abrir<FormEmpleados>();
            try
            {
                Elegir(f, "textBoxEmpleadosNombre", nombre);
                // One message, the confirmation prompt, and then no idempleado is left for that
                // name.
                Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminar"));
                Assert.Null(Dato("select idempleado from empleados where empleado = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from empleados where empleado = ?", nombre); }
        }

        [Fact]
        public void Empleados_Ficha()
        {
            string nombre = Unico("Fichado", true);
            Sql("insert into empleados (empleado, numerocolegiado, sueldo, movil) values (?, 'C-7', 1850.75, '622333444')", nombre);
            FormEmpleados f = Abrir<FormEmpleados>();
            try
            {
                Elegir(f, "textBoxEmpleadosNombre", nombre);
                Evento(Rejilla(f), "DoubleClick", EventArgs.Empty);
                Assert.Equal(2, Pestaña(f));
                // The type label reads "Medico" without an accent, unlike the grid's "Médico"; the
                // sueldo shows with a comma.
                Assert.Equal(new[] { nombre, "Medico", "C-7", "1850,75", "622333444" },
                    new[] { Caja(f, "labelFichaDatoNombre").Text, Caja(f, "labelFichaDatoTipo").Text, Caja(f, "labelFichaDatoNumColegiado").Text,
                        Caja(f, "labelFichaDatoSueldo").Text, Caja(f, "labelFichaDatoMovil").Text });
            }
            finally { Cerrar(f); Sql("delete from empleados where empleado = ?", nombre); }
        }

        // ---- Laboratorios

        [Fact]
        public void Laboratorios_Nuevo()
        {
            string nombre = Unico("Protesis", true);
            FormLaboratorios f = Abrir<FormLaboratorios>();
            try
            {
                Pulsar(f, "buttonNuevo");
                // Each validated box goes through Escribir, and all their warnings together must
                // be empty. The contact has no rule and only gets Text.
                List<string> avisos = Escribir(f, "textBoxNuevoNombre", nombre);
                avisos.AddRange(Escribir(f, "textBoxNuevoCIF", "B26123456"));
                avisos.AddRange(Escribir(f, "textBoxNuevoFax", "941333445"));
                avisos.AddRange(Escribir(f, "textBoxNuevoWeb", "www.protesisebro.es"));
                avisos.AddRange(Escribir(f, "textBoxNuevoCorreo", "pedidos@protesisebro.es"));
                Caja(f, "textBoxNuevoContacto").Text = "Juan Perez";
                avisos.AddRange(Pulsar(f, "buttonAceptar"));
                Assert.Empty(avisos);
                Assert.Equal("B26123456 941333445 www.protesisebro.es pedidos@protesisebro.es Juan Perez",
                    Dato("select cif || ' ' || fax || ' ' || web || ' ' || email || ' ' || personacontacto from laboratorios where laboratorio = ?", nombre));
                // The grid cells are name, población, a third column and the contact; the middle
                // two are empty for this row.
                Assert.Contains(nombre + "|||Juan Perez", Filas(f));
            }
            finally { Cerrar(f); Sql("delete from laboratorios where laboratorio = ?", nombre); }
        }

        [Fact]
        public void Laboratorios_BuscarPorContacto()
        {
            string nombre = Unico("Laboratorio", true);
            // Only "uno" has the unique name as its contact; "dos" has "Otra".
            Sql("insert into laboratorios (laboratorio, personacontacto, poblacion) values (?, ?, 'Haro'), (?, 'Otra', NULL)", nombre + " uno", nombre, nombre + " dos");
            FormLaboratorios f = Abrir<FormLaboratorios>();
            try
            {
                // The search in upper case still finds the row, so the contact filter ignores
                // case.
                Caja(f, "textBoxLaboratoriosContacto").Text = nombre.ToUpper();
                Assert.Equal(new[] { nombre + " uno|Haro||" + nombre }, Filas(f));
            }
            finally { Cerrar(f); Sql("delete from laboratorios where laboratorio like ?", nombre + "%"); }
        }

        [Fact]
        public void Laboratorios_Modificar()
        {
            string nombre = Unico("Cambiado", true);
            Sql("insert into laboratorios (laboratorio, cif, fax) values (?, 'B26123456', '941333445')", nombre);
            FormLaboratorios f = Abrir<FormLaboratorios>();
            try
            {
                Elegir(f, "textBoxLaboratoriosNombre", nombre);
                Assert.Empty(Pulsar(f, "buttonModificar"));
                Assert.Equal("B26123456", Caja(f, "textBoxNuevoCIF").Text);
                // The fax goes through Escribir so its rule runs. The CIF keeps the value loaded
                // by Modificar.
                Escribir(f, "textBoxNuevoFax", "941999888");
                Assert.Empty(Pulsar(f, "buttonAceptar"));
                Assert.Equal("B26123456 941999888", Dato("select cif || ' ' || fax from laboratorios where laboratorio = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from laboratorios where laboratorio = ?", nombre); }
        }

        [Fact]
        public void Laboratorios_Eliminar()
        {
            string nombre = Unico("Cerrado", true);
            Sql("insert into laboratorios (laboratorio) values (?)", nombre);
            FormLaboratorios f = Abrir<FormLaboratorios>();
            try
            {
                Elegir(f, "textBoxLaboratoriosNombre", nombre);
                Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminar"));
                // No idlaboratorio remains for the name after the confirmed delete.
                Assert.Null(Dato("select idlaboratorio from laboratorios where laboratorio = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from laboratorios where laboratorio = ?", nombre); }
        }

        [Fact]
        public void Laboratorios_Ficha()
        {
            string nombre = Unico("Fichado", true);
            Sql("insert into laboratorios (laboratorio, cif, fax, web) values (?, 'B26123456', '941333445', 'www.lab.es')", nombre);
            FormLaboratorios f = Abrir<FormLaboratorios>();
            try
            {
                Elegir(f, "textBoxLaboratoriosNombre", nombre);
                Evento(Rejilla(f), "DoubleClick", EventArgs.Empty);
                Assert.Equal(2, Pestaña(f));
                // The detail labels show the seeded CIF, fax and web as stored.
                Assert.Equal(new[] { nombre, "B26123456", "941333445", "www.lab.es" },
                    new[] { Caja(f, "labelFichaDatoNombre").Text, Caja(f, "labelFichaDatoCIF").Text, Caja(f, "labelFichaDatoFax").Text, Caja(f, "labelFichaDatoWeb").Text });
            }
            finally { Cerrar(f); Sql("delete from laboratorios where laboratorio = ?", nombre); }
        }

        // ---- Productos

        [Fact]
        public void Productos_Nuevo_PrecioConComa()
        {
            string nombre = Unico("Corona", true);
            FormProductos f = Abrir<FormProductos>();
            try
            {
                // Productos has no Nuevo button: filling the boxes with no row loaded and pressing
                // Aceptar adds a product.
                Caja(f, "textBoxProducto").Text = nombre;
                List<string> avisos = Escribir(f, "textBoxPrecio", "250.5");
                // As with sueldo, the price box turns the dot into a comma.
                Assert.Equal("250,5", Caja(f, "textBoxPrecio").Text);
                avisos.AddRange(Escribir(f, "textBoxPuntoReposicion", "5"));
                avisos.AddRange(Pulsar(f, "buttonAceptar"));
                Assert.Empty(avisos);
                // cantidad was never typed and reads 0. The price is stored as 250.5 with a dot.
                Assert.Equal("250.5 0 5", Dato("select precio || ' ' || cantidad || ' ' || puntoreposicion from productos where producto = ?", nombre));
                // The grid shows name and price, with a decimal comma.
                Assert.Contains(nombre + "|250,5", Filas(f));
            }
            finally { Cerrar(f); Sql("delete from productos where producto = ?", nombre); }
        }

        [Fact]
        public void Productos_Buscar()
        {
            string nombre = Unico("Buscado", true);
            Sql("insert into productos (producto, precio) values (?, 12.25), (?, 3)", nombre + " uno", nombre + " dos");
            FormProductos f = Abrir<FormProductos>();
            try
            {
                Caja(f, "textBoxBusqueda").Text = nombre.ToUpper();
                // The search ignores case. The price 3 is shown as plain "3", and 12.25 as
                // "12,25".
                Assert.Equal(new[] { nombre + " uno|12,25", nombre + " dos|3" }, Filas(f));
            }
            finally { Cerrar(f); Sql("delete from productos where producto like ?", nombre + "%"); }
        }

        [Fact]
        public void Productos_Modificar_PrecioYPuntoDeReposicion()
        {
            string nombre = Unico("Cambiado", true);
            Sql("insert into productos (producto, precio, cantidad, puntoreposicion) values (?, 250.5, 7, 5)", nombre);
            FormProductos f = Abrir<FormProductos>();
            try
            {
                Elegir(f, "textBoxBusqueda", nombre);
                Assert.Empty(Pulsar(f, "buttonModificar"));
                // Modificar loads precio and punto de reposición into their boxes. cantidad has no
                // box here.
                Assert.Equal("250,5 5", Caja(f, "textBoxPrecio").Text + " " + Caja(f, "textBoxPuntoReposicion").Text);
                Escribir(f, "textBoxPrecio", "275.25");
                Escribir(f, "textBoxPuntoReposicion", "8");
                Assert.Empty(Pulsar(f, "buttonAceptar"));
                // cantidad keeps its seeded 7, while precio and punto de reposición take the typed
                // values.
                Assert.Equal("275.25 7 8", Dato("select precio || ' ' || cantidad || ' ' || puntoreposicion from productos where producto = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from productos where producto = ?", nombre); }
        }

        [Fact]
        public void Productos_Eliminar()
        {
            string nombre = Unico("Borrado", true);
            Sql("insert into productos (producto) values (?)", nombre);
            FormProductos f = Abrir<FormProductos>();
            try
            {
                Elegir(f, "textBoxBusqueda", nombre);
                Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminar"));
                Assert.Null(Dato("select idproducto from productos where producto = ?", nombre));
            }
            finally { Cerrar(f); Sql("delete from productos where producto = ?", nombre); }
        }

        // ---- Listados, Acerca de

        [Theory]
        [InlineData(typeof(FormClientes), "buttonClientesImprimir", "CrystalReportClientes.rpt")]
        [InlineData(typeof(FormEmpleados), "buttonEmpleadosImprimir", "CrystalReportEmpleados.rpt")]
        [InlineData(typeof(FormLaboratorios), "buttonLaboratoriosImprimir", "CrystalReportLaboratorios.rpt")]
        public void Imprimir_AbreElListadoEnElVisor(Type tipo, string boton, string informe)
        {
            Form f = Abrir(tipo);
            // The print button must give exactly one entry, naming the report file with a path two
            // folders up.
            try { Assert.Equal(new[] { "informe ..\\..\\" + informe }, Pulsar(f, boton)); }
            finally { Cerrar(f); }
        }

        [Fact]
        public void AcercaDe_AbreYCierra()
        {
            FormAcercaDe f = Abrir<FormAcercaDe>();
            Assert.Equal("Acerca de dentalNet 2.1", f.Text);
            Assert.Equal("30 Mayo 2006", Caja(f, "labelFecha").Text);
            Assert.Empty(Pulsar(f, "buttonCerrar"));
            // The Cerrar button disposes the form instead of only hiding it.
            Assert.True(f.IsDisposed);
        }

        // ---- Reglas y caminos de error

        // Una caja rechazada queda vacía con el aviso; la vacía, sin aviso.
        [Theory]
        [InlineData(typeof(FormClientes), "textBoxClientesCP", "99999")]
        [InlineData(typeof(FormClientes), "buttonNuevo textBoxNuevoNombre", "Ana2")]
        [InlineData(typeof(FormClientes), "buttonNuevo textBoxNuevoNombre", "")]
        [InlineData(typeof(FormClientes), "buttonNuevo textBoxNuevoCorreo", "ana@")]
        [InlineData(typeof(FormEmpleados), "buttonNuevo textBoxNuevoSueldo", "12a")]
        [InlineData(typeof(FormLaboratorios), "buttonNuevo textBoxNuevoCIF", "X1234")]
        [InlineData(typeof(FormLaboratorios), "buttonNuevo textBoxNuevoWeb", "no es web")]
        [InlineData(typeof(FormProductos), "textBoxPuntoReposicion", "x")]
        public void Validacion_VaciaLaCajaRechazada(Type tipo, string camino, string escrito)
        {
            Form f = Abrir(tipo);
            try
            {
                // camino is a single box name, or a button and a box separated by a space. For
                // example, "buttonNuevo textBoxNuevoCIF" presses Nuevo and then writes into the
                // CIF box.
                string[] pasos = camino.Split(' ');
                if (pasos.Length > 1) Pulsar(f, pasos[0]);
                List<string> avisos = Escribir(f, pasos[pasos.Length - 1], escrito);
                Assert.Equal("", Caja(f, pasos[pasos.Length - 1]).Text);
                // Rejected non-empty input gives exactly one warning; the empty-string case gives
                // none, yet the box is still empty.
                Assert.Equal(escrito != "" ? new[] { "Expresión no válida: Por favor, inserta de nuevo el campo" } : new string[0], avisos);
            }
            finally { Cerrar(f); }
        }

        // Sin los campos obligatorios no se guarda nada y se avisa.
        [Theory]
        [InlineData(typeof(FormClientes), "buttonNuevo", "textBoxNuevoDireccion", "select count(*) from clientes where direccion = ?")]
        [InlineData(typeof(FormEmpleados), "buttonNuevo radioButtonNuevoMedico textBoxNuevoNombre textBoxNuevoSueldo", "textBoxNuevoDireccion", "select count(*) from empleados where direccion = ?")]
        [InlineData(typeof(FormLaboratorios), "buttonNuevo textBoxNuevoNombre", "textBoxNuevoDireccion", "select count(*) from laboratorios where direccion = ?")]
        [InlineData(typeof(FormProductos), "textBoxPuntoReposicion", "textBoxProducto", "select count(*) from productos where producto = ?")]
        public void Aceptar_SinLosObligatorios_NoGuarda(Type tipo, string rellenos, string marca, string cuenta)
        {
            string valor = Unico("Incompleto", true);
            Form f = Abrir(tipo);
            try
            {
                // Each step is pressed if it is a button or checked if it is a radio button. Any
                // other box gets the unique value if its name ends in Nombre, or else "12". For
                // FormProductos, only punto de reposición and the product name are filled, so the
                // price stays empty.
                foreach (string paso in rellenos.Split(' '))
                {
                    Control c = Caja(f, paso);
                    if (c is Button) Pulsar(f, paso);
                    else if (c is RadioButton) ((RadioButton)c).Checked = true;
                    else c.Text = paso.EndsWith("Nombre") ? valor : "12";
                }
                // The marca box receives the unique value so the count query can look for a saved
                // row by it.
                Caja(f, marca).Text = valor;
                Assert.Equal(new[] { "Error: No ha rellenado todos los campos obligatorios" }, Pulsar(f, "buttonAceptar"));
                // A count of 0 rows with that value shows that nothing was stored.
                Assert.Equal("0", Dato(cuenta, valor));
            }
            finally { Cerrar(f); }
        }

        // Con la búsqueda sin resultados no hay fila: Modificar y Eliminar avisan, la ficha no se abre.
        [Theory]
        [InlineData(typeof(FormClientes), "textBoxClientesNombre", "cliente")]
        [InlineData(typeof(FormEmpleados), "textBoxEmpleadosNombre", "empleado")]
        [InlineData(typeof(FormLaboratorios), "textBoxLaboratoriosNombre", "laboratorio")]
        [InlineData(typeof(FormProductos), "textBoxBusqueda", "producto")]
        public void SinFila_ModificarYEliminarAvisan(Type tipo, string busqueda, string cosa)
        {
            Form f = Abrir(tipo);
            try
            {
                // A fresh unique name matches nothing, which leaves the grid empty.
                Caja(f, busqueda).Text = Unico("Nadie", true);
                Assert.Empty(Filas(f));
                Assert.Equal(new[] { "Error: Error al modificar el " + cosa + ", " + cosa + " inexistente" }, Pulsar(f, "buttonModificar"));
                // Only the end of Eliminar's warning is checked, while Modificar's message is
                // compared in full.
                Assert.Single(Pulsar(f, "buttonEliminar"), aviso => aviso.EndsWith(cosa + " inexistente"));
                Evento(Rejilla(f), "DoubleClick", EventArgs.Empty);
                // <= 0 accepts the list tab, or -1 on a form without a TabControl.
                Assert.True(Pestaña(f) <= 0);
            }
            finally { Cerrar(f); }
        }

        // Tras cargar uno con Modificar y salir (Cancelar o Aceptar), la pestaña Nuevo abierta por su
        // cabecera da de alta otro y no pisa el cargado.
        [Theory]
        [InlineData(typeof(FormLaboratorios), "buttonCancelar", "textBoxLaboratoriosNombre", "laboratorios", "laboratorio", "textBoxNuevoCIF", "B26123456")]
        [InlineData(typeof(FormLaboratorios), "buttonAceptar", "textBoxLaboratoriosNombre", "laboratorios", "laboratorio", "textBoxNuevoCIF", "B26123456")]
        [InlineData(typeof(FormClientes), "buttonCancelar", "textBoxClientesNombre", "clientes", "cliente", "textBoxNuevoCP", "26001")]
        [InlineData(typeof(FormClientes), "buttonAceptar", "textBoxClientesNombre", "clientes", "cliente", "textBoxNuevoCP", "26001")]
        [InlineData(typeof(FormEmpleados), "buttonAceptar", "textBoxEmpleadosNombre", "empleados", "empleado", "textBoxNuevoSueldo", "1200")]
        public void Modificar_YSalir_NuevoPorLaPestaña_NoPisaElCargado(Type tipo, string salida, string busqueda, string tabla, string columna, string caja, string valor)
        {
            string nombre = Unico("Cargado", true), otro = Unico("Otro", true);
            // The seeded column comes from the box name: Substring(12) drops the 12 characters of
            // "textBoxNuevo", so "textBoxNuevoCIF" gives "cif" and "textBoxNuevoSueldo" gives
            // "sueldo".
            Sql("insert into " + tabla + " (" + columna + ", " + caja.Substring(12).ToLower() + ") values (?, ?)", nombre, valor);
            Form f = Abrir(tipo);
            try
            {
                Elegir(f, busqueda, nombre);
                Assert.Empty(Pulsar(f, "buttonModificar"));
                // Leaving through Cancelar or Aceptar must raise no message.
                Assert.Empty(Pulsar(f, salida));
                // The tab is opened by index, not through buttonNuevo; this is the path under
                // test.
                IrA(f, 1);
                Caja(f, "textBoxNuevoNombre").Text = otro;
                Caja(f, caja).Text = valor;
                Assert.Empty(Pulsar(f, "buttonAceptar"));
                // count(*) filter counts each name on its own. "1 1" means the loaded row still
                // exists once and the other was added as a new row instead of overwriting it.
                Assert.Equal("1 1", Dato("select count(*) filter (where " + columna + " = ?) || ' ' || count(*) filter (where " + columna + " = ?) from " + tabla, nombre, otro));
            }
            finally { Cerrar(f); Sql("delete from " + tabla + " where " + columna + " in (?, ?)", nombre, otro); }
        }

        // Cerrar sin haber tocado nada no avisa (Mono valida todas las cajas al cerrar).
        [Theory]
        [InlineData(typeof(FormClientes))]
        [InlineData(typeof(FormEmpleados))]
        [InlineData(typeof(FormLaboratorios))]
        public void Cerrar_SinTocarNada_NoAvisa(Type tipo)
        {
            Form f = Abrir(tipo);
            // A fresh form closed with its Cerrar button gives no warning even though its boxes
            // are empty, and it ends disposed.
            Assert.Empty(Pulsar(f, "buttonCerrar"));
            Assert.True(f.IsDisposed);
        }
    }
}
