/*
 * Drives the clinic's appointment book, consultation, invoice payment, laboratory order, order
 * reception and mailing forms end to end. Each test seeds rows through Sql, opens a form with
 * Abrir, and then sets controls, presses buttons or raises events through the Ayudas helpers,
 * which answer every modal dialog and collect its text. It then checks those texts, the grid rows
 * shown by Filas and the database contents. The Datos fixture creates uniquely named rows and
 * deletes them on Dispose. Forms are closed in finally blocks inside the using blocks, so each
 * form is gone before its data is deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsApplicationClinica;
using Xunit;
using static Clinica.Tests.Ayudas;

namespace Clinica.Tests
{
    // Libro de citas, consulta, cobro de facturas, pedidos al laboratorio, recepción y textos de
    // mailing, bajo Xvfb contra la base de datos: cada prueba escribe en los controles, lanza los
    // eventos que conectó el diseñador y mira rejillas, etiquetas y base de datos.
    [Collection("Formularios")]
    public class CitasPedidosTests
    {
        // Deja como fila actual la que empieza por el texto dado.
        private static void Elegir(Form f, string rejilla, string inicio)
        {
            // Filas joins cells with '|', so callers match on "id|" to pick a row by key; the
            // trailing '|' keeps id 12 from matching row 123.
            int i = Filas(f, rejilla).FindIndex(fila => fila.StartsWith(inicio));
            Assert.True(i >= 0, inicio);
            // Moving CurrentRowIndex is the only selection a test makes, so the form's buttons act
            // on this row.
            C<DataGrid>(f, rejilla).CurrentRowIndex = i;
        }

        // Un médico (el primero por nombre), un cliente con historial, un laboratorio y dos productos,
        // uno sin existencias; Dispose borra todo lo que cuelga de ellos.
        private sealed class Datos : IDisposable
        {
            /// <summary>
            /// Unico appends ten characters from a new Guid, so lookups by name find only this
            /// fixture's rows. The doctor's "Aa" prefix is relied on by LibroCitas, which expects
            /// this doctor as the combo's text when the form opens.
            /// </summary>
            public string Medico = Unico("Aa Dra"), Cliente = Unico("Cliente"), Lab = Unico("Lab"), Producto = Unico("Empaste"), Agotado = Unico("Agotado");
            public int IdMedico, IdCliente, IdLab, IdProducto, IdAgotado;
            /// <summary>
            /// Every client made through NuevoCliente, including namesakes added by a test, so
            /// Dispose can remove each one with its history.
            /// </summary>
            private List<int> clientes = new List<int>();

            public Datos()
            {
                // The CIF 'B26000001' is what NuevoPedido expects in labelLaboratorioCIF.
                Sql("insert into empleados (empleado, numerocolegiado) values (?, '26/9999')", Medico);
                Sql("insert into laboratorios (laboratorio, cif) values (?, 'B26000001')", Lab);
                // Producto has price 35.5 and stock 10. Agotado has stock 0, which is why Consulta
                // expects it to be missing from the products combo. The reception test checks
                // stock against these values: 10 + 5 = 15, and 0 + 2 = 2.
                Sql("insert into productos (producto, descripcion, precio, cantidad) values (?, 'Resina', 35.5, 10), (?, '', 2, 0)", Producto, Agotado);
                IdMedico = Id("select idempleado from empleados where empleado = ?", Medico);
                IdLab = Id("select idlaboratorio from laboratorios where laboratorio = ?", Lab);
                IdProducto = Id("select idproducto from productos where producto = ?", Producto);
                IdAgotado = Id("select idproducto from productos where producto = ?", Agotado);
                // The history "Inicial." is what Consulta later asserts is left unchanged when a
                // namesake's history is written.
                IdCliente = NuevoCliente(Cliente, "Inicial.");
            }

            public int NuevoCliente(string nombre, string historia)
            {
                Sql("insert into clientes (cliente) values (?)", nombre);
                // Two clients can share a name, as in the Consulta test, so the highest id with
                // that name is taken as the row just inserted.
                int id = Id("select max(idcliente) from clientes where cliente = ?", nombre);
                Sql("insert into historiales (idcliente, historiadental) values (?, ?)", id, historia);
                clientes.Add(id);
                return id;
            }

            public int Cita(int idCliente, string hora, string descripcion)
            {
                // The appointment is for today (current_date), confirmed, and 30 minutes long, so
                // FormCitas lists it when Confirmar loads today's appointments for the doctor.
                Sql("insert into citas (idcliente, idempleado, fecha, hora, duracionestimada, descripcion, confirmada) values (?, ?, current_date, cast(? as time), 30, ?, true)",
                    idCliente, IdMedico, hora, descripcion);
                // The highest id for this doctor is the one just inserted, since every appointment
                // of the test belongs to this doctor.
                return Id("select max(idcita) from citas where idempleado = ?", IdMedico);
            }

            public int Pedido()
            {
                // The order gets only its laboratory; its other columns keep their database
                // defaults, and the reception test expects recibido to read 0 until all of its
                // lines are received.
                Sql("insert into pedidos (idlaboratorio) values (?)", IdLab);
                return Id("select max(idpedido) from pedidos where idlaboratorio = ?", IdLab);
            }

            public void Dispose()
            {
                // Deleting by doctor and by laboratory also removes appointments, invoices and
                // orders that the forms created during the test, which the fixture never recorded
                // by id.
                Sql("delete from facturascliente where idcita in (select idcita from citas where idempleado = ?)", IdMedico);
                // Rows that point at others by id go first: invoices and detail lines before
                // appointments, order lines before orders, histories before clients, and products
                // last.
                Sql("delete from detallescita where idcita in (select idcita from citas where idempleado = ?)", IdMedico);
                Sql("delete from citas where idempleado = ?", IdMedico);
                Sql("delete from detallespedidos where idpedido in (select idpedido from pedidos where idlaboratorio = ?)", IdLab);
                Sql("delete from pedidos where idlaboratorio = ?", IdLab);
                foreach (int id in clientes)
                {
                    Sql("delete from historiales where idcliente = ?", id);
                    Sql("delete from clientes where idcliente = ?", id);
                }
                Sql("delete from empleados where idempleado = ?", IdMedico);
                Sql("delete from laboratorios where idlaboratorio = ?", IdLab);
                Sql("delete from productos where idproducto in (?, ?)", IdProducto, IdAgotado);
            }
        }

        [Fact]
        public void LibroCitas_NuevaCitaDelDiaYEliminar()
        {
            // Datos is disposed after the finally block has closed the form.
            using (Datos d = new Datos())
            {
                // Abrir also asserts that opening the form shows no dialog.
                FormLibroCitas f = Abrir<FormLibroCitas>();
                try
                {
                    // The view combo starts on this doctor because of the "Aa" prefix given by
                    // Datos.
                    Assert.Equal(d.Medico, C<ComboBox>(f, "comboBoxVistaMedico").Text);
                    // Twenty days ahead, so the new appointment cannot be confused with today's
                    // fixture appointments.
                    DateTime dia = DateTime.Today.AddDays(20);
                    C<MonthCalendar>(f, "monthCalendar").SetDate(dia);
                    C<ComboBox>(f, "comboBoxCitaCliente").SelectedItem = d.Cliente;
                    C<ComboBox>(f, "comboBoxCitaMedico").SelectedItem = d.Medico;
                    C<NumericUpDown>(f, "numericUpDownNuevaDuracion").Value = 60;
                    C<TextBox>(f, "textBoxCitaDescripcion").Text = "Limpieza";
                    // An hour out of range; the test expects it to be refused without any message.
                    C<TextBox>(f, "textBoxCitaHora").Text = "25:00";
                    // An empty list means no dialog opened; together with the unchanged text and
                    // the missing row, this shows the save was refused silently.
                    Assert.Empty(Pulsar(f, "buttonAceptar"));
                    Assert.Equal("25:00", C<TextBox>(f, "textBoxCitaHora").Text);
                    Assert.Null(Dato("select idcita from citas where idempleado = ?", d.IdMedico));

                    C<TextBox>(f, "textBoxCitaHora").Text = "10:30";
                    Assert.Equal(new[] { "Nueva cita: Cita agregada correctamente" }, Pulsar(f, "buttonAceptar"));
                    // The date is formatted as yyyy-MM-dd so that it compares with the fecha
                    // column.
                    string id = Dato("select idcita from citas where idempleado = ? and idcliente = ? and fecha = ? and hora = '10:30' and duracionestimada = 60",
                        d.IdMedico, d.IdCliente, dia.ToString("yyyy-MM-dd"));
                    // Hidden columns are left out by Filas, so the row shows id, time with
                    // seconds, duration and description.
                    Assert.Equal(new[] { id + "|10:30:00|60|Limpieza" }, Filas(f, "dataGridVista"));
                    // After a successful save, the hour box is expected to be empty.
                    Assert.Equal("", C<TextBox>(f, "textBoxCitaHora").Text);

                    // Pulsar answers Yes, so the confirmation question goes on to the deletion and
                    // its success message.
                    Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?", "Eliminación de cita: Cita eliminada correctamente" }, Pulsar(f, "buttonEliminar"));
                    Assert.Empty(Filas(f, "dataGridVista"));
                    Assert.Null(Dato("select idcita from citas where idempleado = ?", d.IdMedico));
                }
                finally { Cerrar(f); }
            }
        }

        [Fact]
        public void Consulta_DeLaCitaElegida_Productos_YFinalizar()
        {
            using (Datos d = new Datos())
            {
                // Dos clientes con el mismo nombre; la cita elegida es la segunda fila, no la que miró Confirmar.
                int tocayo = d.NuevoCliente(d.Cliente, "Tocayo.");
                // The 09:00 appointment belongs to the original client and the 10:00 one to the
                // namesake. Later checks show that only the chosen appointment and the namesake's
                // history change.
                int citaOtro = d.Cita(d.IdCliente, "09:00", "Revisión");
                int cita = d.Cita(tocayo, "10:00", "Empaste");
                FormCitas f = Abrir<FormCitas>();
                try
                {
                    // The combo's Text is set instead of SelectedItem, as when the name is typed.
                    C<ComboBox>(f, "comboBoxMedico").Text = d.Medico;
                    Assert.Empty(Pulsar(f, "buttonConfirmar"));
                    Assert.Equal(2, Filas(f, "dataGridCita").Count);
                    // Rows come ordered by hour, so the selection made below is not simply the
                    // first row.
                    Assert.StartsWith("09:00:00|", Filas(f, "dataGridCita")[0]);
                    // Both rows carry the same client name, so the hour prefix is what picks the
                    // namesake's appointment.
                    Elegir(f, "dataGridCita", "10:00:00|" + d.Cliente);
                    Assert.Empty(Pulsar(f, "buttonRealizarConsulta"));
                    Assert.Equal(d.Cliente, C<Label>(f, "labelCliente").Text);
                    ComboBox productos = C<ComboBox>(f, "comboBoxProductos");
                    Assert.Contains(d.Producto, productos.Items.Cast<string>());
                    // Agotado has stock 0 and must not be offered.
                    Assert.DoesNotContain(d.Agotado, productos.Items.Cast<string>());

                    // The product is set again before the second add, so both lines name the same
                    // product.
                    productos.Text = d.Producto;
                    // The quantity stays at 2 for both adds.
                    C<NumericUpDown>(f, "numericUpDownCantidad").Value = 2;
                    Assert.Empty(Pulsar(f, "buttonAgregar"));
                    productos.Text = d.Producto;
                    Assert.Empty(Pulsar(f, "buttonAgregar"));
                    Assert.Equal(2, Filas(f, "dataGridProductos").Count);
                    // The second line is made current, so Eliminar (answered Yes) removes it,
                    // leaving a single line.
                    C<DataGrid>(f, "dataGridProductos").CurrentRowIndex = 1;
                    Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminar"));
                    // The grid shows the price as 35,5, while the database keeps 35.5 (checked
                    // below).
                    Assert.EndsWith("|" + d.Producto + "|2|35,5", Assert.Single(Filas(f, "dataGridProductos")));

                    // Finalizar is refused while the service box is empty.
                    Assert.Equal(new[] { "Error: Por favor, introduzca el servicio realizado" }, Pulsar(f, "buttonFinalizar"));
                    C<TextBox>(f, "textBoxServicio").Text = "pieza 26";
                    // Escribir raises Leave and then Validating; "45.5" is accepted without a
                    // message.
                    Assert.Empty(Escribir(f, "textBoxServicioPrecio", "45.5"));
                    C<TextBox>(f, "textBoxAgregarHistorial").Text = "Caries en 26.";
                    Assert.Empty(Pulsar(f, "buttonFinalizar"));
                    // A successful Finalizar hides the form.
                    Assert.False(f.Visible);

                    // The service text is added to the appointment's description: "Empaste"
                    // becomes "Empaste pieza 26".
                    Assert.Equal("1|1|Empaste pieza 26", Dato("select realizada::int || '|' || confirmada::int || '|' || descripcion from citas where idcita = ?", cita));
                    Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 10:00:00", Dato("select fecha || ' ' || hora from citas where idcita = ?", cita));
                    Assert.Equal("0", Dato("select realizada::int from citas where idcita = ?", citaOtro));
                    // The remaining product line (2 × 35.5) comes first, then the service, stored
                    // as product id 1 with quantity 1 and price 45.5, ordered by detail id.
                    Assert.Equal(d.IdProducto + "x2x35.5 1x1x45.5",
                        Dato("select string_agg(idproducto || 'x' || cantidad || 'x' || precio, ' ' order by iddetallecita) from detallescita where idcita = ?", cita));
                    // Finalizar also creates the appointment's invoice, with no discount, not
                    // issued and not paid.
                    Assert.Equal("0|0|0", Dato("select descuento || '|' || emitida::int || '|' || pagada::int from facturascliente where idcita = ?", cita));
                    // CR is dropped and LF becomes '/', so the expected history is "Tocayo.", a
                    // blank line, a line with the doctor and today's short date, and then the
                    // note.
                    Assert.Equal("Tocayo.//" + d.Medico + " " + DateTime.Now.ToShortDateString() + "/Caries en 26.",
                        Dato("select replace(replace(historiadental, chr(13), ''), chr(10), '/') from historiales where idcliente = ?", tocayo));
                    Assert.Equal("Inicial.", Dato("select historiadental from historiales where idcliente = ?", d.IdCliente));
                }
                finally { Cerrar(f); }
            }
        }

        [Fact]
        public void Facturas_CobroConDescuentoEfectivoYTarjeta()
        {
            using (Datos d = new Datos())
            {
                int cita = d.Cita(d.IdCliente, "11:00", "Empaste");
                // The lines are 2 × 35.5 = 71 plus a service of 1 × 45.5, giving 116.5, the amount
                // the form is expected to show.
                Sql("insert into detallescita (idcita, idproducto, cantidad, precio) values (?, ?, 2, 35.5), (?, 1, 1, 45.5)", cita, d.IdProducto, cita);
                Sql("insert into facturascliente (idcita) values (?)", cita);
                string factura = Dato("select idfacturacliente from facturascliente where idcita = ?", cita);
                FormFacturas f = Abrir<FormFacturas>();
                try
                {
                    C<ComboBox>(f, "comboBoxCliente").Text = d.Cliente;
                    Assert.Empty(Pulsar(f, "buttonConfirmar"));
                    // The single invoice row ends with its total, shown with a decimal comma.
                    Assert.EndsWith("|116,5", Assert.Single(Filas(f, "dataGridVista")));
                    // Aceptar fills the detail labels for the chosen invoice; Cobrar then copies
                    // the amount to the payment price.
                    Assert.Empty(Pulsar(f, "buttonAceptar"));
                    Assert.Equal(new[] { factura, "No", "No", "Empaste", "116,5" }, new[] { C<Label>(f, "labelNumero").Text,
                        C<Label>(f, "labelEmitidaDato").Text, C<Label>(f, "labelPagadaDato").Text, C<TextBox>(f, "textBoxDescripcion").Text, C<Label>(f, "labelImporteDato").Text });
                    Assert.Empty(Pulsar(f, "buttonCobrar"));
                    Assert.Equal("116,5", C<Label>(f, "labelCobroPrecio").Text);

                    // El descuento se escribe tecla a tecla, como lo teclea el usuario.
                    Assert.Empty(Dialogos(delegate { foreach (char k in "2,5") C<TextBox>(f, "textBoxDescuento").Text += k; }, DialogResult.OK));
                    // 116.5 × (1 − 0.025) = 113.5875. Only the prefix is checked, because of how
                    // many decimals the label shows. The intermediate texts "2" and "2," raised no
                    // message.
                    Assert.StartsWith("113,58", C<Label>(f, "labelCobroPrecio").Text);
                    // "5o" is not a number: one message is expected, and the box is emptied.
                    Assert.Equal(new[] { "Expresión no válida: Por favor, inserta de nuevo el campo" },
                        Dialogos(delegate { C<TextBox>(f, "textBoxEfectivo").Text = "5o"; }, DialogResult.OK));
                    Assert.Equal("", C<TextBox>(f, "textBoxEfectivo").Text);
                    C<TextBox>(f, "textBoxEfectivo").Text = "50";
                    C<TextBox>(f, "textBoxTarjeta").Text = "70";
                    // 50 + 70 = 120, and 120 − 113.5875 = 6.4125, shown starting "6,41".
                    Assert.StartsWith("6,41", C<Label>(f, "labelCambio").Text);
                    Assert.Empty(Pulsar(f, "buttonConfirmarVenta"));
                    Assert.False(f.Visible);
                    // The discount is stored as 2.5, the invoice is marked issued and paid, and
                    // the payment method names both means.
                    Assert.Equal("2.5|1|1|efectivo y tarjeta",
                        Dato("select descuento || '|' || emitida::int || '|' || pagada::int || '|' || formapago from facturascliente where idfacturacliente = ?", int.Parse(factura)));
                }
                finally { Cerrar(f); }
            }
        }

        // Descuento (hasta 100) y cambio: el cobro se confirma sólo cuando efectivo más tarjeta cubren el total.
        [Fact]
        public void Facturas_ReglasDeDescuentoYCambio()
        {
            // No data is needed; the labels are set directly, and the form recalculates from what
            // they hold.
            FormFacturas f = Abrir<FormFacturas>();
            try
            {
                C<Label>(f, "labelImporteDato").Text = "80";
                TextBox descuento = C<TextBox>(f, "textBoxDescuento");
                descuento.Text = "10";
                // A discount of 10 on 80 gives 80 × 0.9 = 72.
                Assert.Equal("72", C<Label>(f, "labelCobroPrecio").Text);
                descuento.Text = "0";
                Assert.Equal("80", C<Label>(f, "labelCobroPrecio").Text);
                // 150 is over 100: one message is expected, the box is cleared, and the price goes
                // back to the undiscounted 80.
                Assert.Single(Dialogos(delegate { descuento.Text = "150"; }, DialogResult.OK));
                Assert.Equal("", descuento.Text);
                Assert.Equal("80", C<Label>(f, "labelCobroPrecio").Text);

                // The payment group must be enabled, or changes to cash and card would not be
                // taken as a payment.
                C<GroupBox>(f, "groupBoxCobro").Enabled = true; // como lo deja Cobrar
                C<Label>(f, "labelCobroPrecio").Text = "45";
                C<TextBox>(f, "textBoxEfectivo").Text = "30";
                // 30 against 45 does not cover the total, so the change shows 0 € and confirmation
                // stays disabled.
                Assert.Equal("0 €", C<Label>(f, "labelCambio").Text);
                Assert.False(C<Button>(f, "buttonConfirmarVenta").Enabled);
                C<TextBox>(f, "textBoxTarjeta").Text = "20";
                // 30 + 20 = 50 covers 45: the change is 5 € and confirmation is enabled.
                Assert.Equal("5 €", C<Label>(f, "labelCambio").Text);
                Assert.True(C<Button>(f, "buttonConfirmarVenta").Enabled);
                C<TextBox>(f, "textBoxTarjeta").Text = "15";
                // 30 + 15 = 45 exactly: no change, but confirmation is still allowed.
                Assert.Equal("0 €", C<Label>(f, "labelCambio").Text);
                Assert.True(C<Button>(f, "buttonConfirmarVenta").Enabled);
            }
            finally { Cerrar(f); }
        }

        [Fact]
        public void NuevoPedido_LineasBorrarEImprimir()
        {
            using (Datos d = new Datos())
            {
                FormNuevoPedido f = Abrir<FormNuevoPedido>();
                try
                {
                    Assert.Empty(Dialogos(delegate { C<ComboBox>(f, "comboBoxLaboratorio").SelectedItem = d.Lab; }, DialogResult.OK));
                    Assert.Equal("B26000001", C<Label>(f, "labelLaboratorioCIF").Text);
                    Assert.Empty(Pulsar(f, "buttonNuevoPedido"));
                    // Two orders are created; the later one, the highest id, is the one used. The
                    // other is left for Datos to delete by laboratory.
                    Assert.Empty(Pulsar(f, "buttonNuevoPedido"));
                    int pedido = Id("select max(idpedido) from pedidos where idlaboratorio = ?", d.IdLab);
                    Elegir(f, "dataGridPedidos", pedido + "|" + d.Lab);
                    // A double-click on the order list opens the lines tab (index 1) for the
                    // current order.
                    Assert.Empty(Dialogos(delegate { Evento(C<DataGrid>(f, "dataGridPedidos"), "DoubleClick", EventArgs.Empty); }, DialogResult.OK));
                    Assert.Equal(1, C<TabControl>(f, "tabControlPedido").SelectedIndex);
                    Assert.Equal(pedido.ToString(), C<Label>(f, "labelNumero").Text);

                    // Agregar with no unit price is refused with a message.
                    Assert.Equal(new[] { "Error: Por favor, inserte el campo precio unitario" }, Pulsar(f, "buttonAgregar"));
                    // Prices are written with a dot and with a comma, and both are expected to be
                    // stored as 18.75 and 0.9. An out-of-stock product can still be ordered.
                    foreach (string[] linea in new[] { new[] { d.Producto, "18.75", "5" }, new[] { d.Agotado, "0,9", "10" } })
                    {
                        C<ComboBox>(f, "comboBoxProducto").Text = linea[0];
                        Assert.Empty(Escribir(f, "textBoxPrecioUnitario", linea[1]));
                        C<NumericUpDown>(f, "numericUpDownCantidad").Value = int.Parse(linea[2]);
                        Assert.Empty(Pulsar(f, "buttonAgregar"));
                    }
                    Assert.Equal(d.IdProducto + "x5x18.75 " + d.IdAgotado + "x10x0.9", Dato("select string_agg(idproducto || 'x' || cantidadpedida || 'x' || preciounitario, ' ' " +
                        "order by iddetallepedido) from detallespedidos where idpedido = ?", pedido));
                    // The newest line is picked by its id followed by '|', then deleted with the
                    // confirmation answered Yes.
                    Elegir(f, "dataGridLineas", Dato("select max(iddetallepedido) from detallespedidos where idpedido = ?", pedido) + "|");
                    Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminar"));
                    // The order number stays shown after a line is deleted.
                    Assert.Equal(pedido.ToString(), C<Label>(f, "labelNumero").Text);
                    Assert.EndsWith("|" + d.Producto + "|18.75|5", Assert.Single(Filas(f, "dataGridLineas")));
                    // Imprimir opens the report viewer, which Dialogos records with its report
                    // source path.
                    Assert.Equal(new[] { "informe ..\\..\\CrystalReportPedidos.rpt" }, Pulsar(f, "buttonImprimir"));

                    C<TabControl>(f, "tabControlPedido").SelectedIndex = 0;
                    Elegir(f, "dataGridPedidos", pedido + "|");
                    Assert.Equal(new[] { "Eliminar: ¿Quieres borrar el registro?" }, Pulsar(f, "buttonEliminarPedido"));
                    // Deleting from the first tab removes the order from the database as well.
                    Assert.Null(Dato("select idpedido from pedidos where idpedido = ?", pedido));
                }
                finally { Cerrar(f); }
            }
        }

        // Recibir sube las existencias y cierra la línea, la de su propio pedido aunque arriba se haya
        // movido la fila con el teclado; el pedido se cierra cuando no le queda ninguna abierta.
        [Fact]
        public void RecibirPedido_LineasHastaCerrarElPedido()
        {
            using (Datos d = new Datos())
            {
                int pedido = d.Pedido();
                // Three lines: 5 × Producto and two of Agotado (2 and 1). One Agotado line is
                // deleted below, so receiving the other two closes the order.
                Sql("insert into detallespedidos (idpedido, idproducto, cantidadpedida, preciounitario) values (?, ?, 5, 18.75), (?, ?, 2, 1), (?, ?, 1, 1)",
                    pedido, d.IdProducto, pedido, d.IdAgotado, pedido, d.IdAgotado);
                // A second order with no lines, used only to move the order list away from the
                // order being received.
                int otro = d.Pedido();
                FormRecibirPedido f = Abrir<FormRecibirPedido>();
                try
                {
                    Elegir(f, "dataGridPedido", pedido + "|");
                    // Selecting a row is not enough: the lines load on the grid's Click event.
                    Evento(C<DataGrid>(f, "dataGridPedido"), "Click", EventArgs.Empty);
                    Assert.Equal(3, Filas(f, "dataGridLinPedido").Count);
                    Elegir(f, "dataGridLinPedido", Dato("select max(iddetallepedido) from detallespedidos where idpedido = ?", pedido) + "|");
                    // The line is deleted without a confirmation dialog, unlike the other forms.
                    Assert.Empty(Pulsar(f, "buttonLinPedidoEliminar"));
                    Assert.Equal("2", Dato("select count(*) from detallespedidos where idpedido = ?", pedido));

                    Elegir(f, "dataGridLinPedido", Dato("select min(iddetallepedido) from detallespedidos where idpedido = ?", pedido) + "|");
                    // The upper list moves to the other order with no Click, so the lines grid
                    // still shows the first order; Recibir must act on that line.
                    Elegir(f, "dataGridPedido", otro + "|");
                    C<TextBox>(f, "textBoxCantidad").Text = "cinco";
                    // "cinco" is not a number, so the stock update is refused with an error.
                    Assert.Equal(new[] { "Error: Error al actualizar los productos" }, Pulsar(f, "buttonLinPedidoRecibir"));
                    C<TextBox>(f, "textBoxCantidad").Text = "5";
                    Assert.Empty(Pulsar(f, "buttonLinPedidoRecibir"));
                    // Stock goes from 10 to 15 and the line closes, but the order stays open while
                    // one line is still pending.
                    Assert.Equal("15", Dato("select cantidad from productos where idproducto = ?", d.IdProducto));
                    Assert.Equal("0", Dato("select recibido::int from pedidos where idpedido = ?", pedido));
                    Assert.EndsWith("|" + d.Agotado + "|2", Assert.Single(Filas(f, "dataGridLinPedido")));

                    // The remaining Agotado line is now row 0.
                    C<DataGrid>(f, "dataGridLinPedido").CurrentRowIndex = 0;
                    C<TextBox>(f, "textBoxCantidad").Text = "2";
                    // The dialogs are not checked here; the database checks below carry the test.
                    Pulsar(f, "buttonLinPedidoRecibir");
                    Assert.Equal("2", Dato("select cantidad from productos where idproducto = ?", d.IdAgotado));
                    // The order is now received, and its received lines hold 5 and 2 in line
                    // order.
                    Assert.Equal("1|5 2", Dato("select p.recibido::int || '|' || string_agg(l.cantidadrecibida::text, ' ' order by iddetallepedido) " +
                        "from pedidos p join detallespedidos l using (idpedido) where idpedido = ? and l.recibido group by p.recibido", pedido));
                    // A received order is no longer listed.
                    Assert.DoesNotContain(Filas(f, "dataGridPedido"), fila => fila.StartsWith(pedido + "|"));
                }
                finally { Cerrar(f); }
            }
        }

        [Fact]
        public void Mailing_TiposYTextos()
        {
            // Both names are unique, so the final cleanup's LIKE on tipo + "%" also removes the
            // renamed "tipo anual".
            string tipo = Unico("Tipo"), otro = Unico("Otro");
            // Otro tipo con un detalle del mismo asunto, que nada de lo de abajo debe tocar.
            Sql("insert into tiposmailings (tipomailing) values (?)", otro);
            // The other type's detail has the same subject as the one created below, so the checks
            // show that deletes go by type, not by subject.
            Sql("insert into detallestipomailing (idtipomailing, asunto, texto) select idtipomailing, ?, 'Otro texto' from tiposmailings where tipomailing = ?", "Revisión " + tipo, otro);
            FormMailing f = Abrir<FormMailing>();
            try
            {
                C<TextBox>(f, "textBoxTipoMailingNuevo").Text = tipo;
                Assert.Empty(Pulsar(f, "buttonTipoMailingAceptar"));
                Elegir(f, "dataGridTipoMailing", tipo);
                // Modificar loads the type's name into the box; the next Aceptar renames the type
                // instead of adding one.
                Assert.Empty(Pulsar(f, "buttonTipoMailingModificar"));
                Assert.Equal(tipo, C<TextBox>(f, "textBoxTipoMailingNuevo").Text);
                C<TextBox>(f, "textBoxTipoMailingNuevo").Text = tipo + " anual";
                Assert.Empty(Pulsar(f, "buttonTipoMailingAceptar"));
                int id = Id("select idtipomailing from tiposmailings where tipomailing = ?", tipo + " anual");

                Assert.Empty(Dialogos(delegate { C<TabControl>(f, "tabControlMailing").SelectedIndex = 1; }, DialogResult.OK));
                C<ComboBox>(f, "comboBoxDetallesMailingTipo").SelectedItem = tipo + " anual";
                C<TextBox>(f, "textBoxDetallesMailingAsunto").Text = "Revisión " + tipo;
                // A subject without a text is refused.
                Assert.Equal(new[] { "Error: No ha rellenado todos los campos obligatorios" }, Pulsar(f, "buttonDetallesMailingAceptar"));
                // The apostrophe checks that the text is saved and reloaded unchanged.
                C<TextBox>(f, "textBoxDetallesMailingTexto").Text = "Le toca la revisión, O'Neill.";
                Assert.Empty(Pulsar(f, "buttonDetallesMailingAceptar"));
                Assert.Equal(tipo + " anual", C<ComboBox>(f, "comboBoxDetallesMailingTipo").Text);
                Assert.Equal(new[] { "Revisión " + tipo }, Filas(f, "dataGridDetallesMailing"));
                Assert.Empty(Pulsar(f, "buttonDetallesMailingModificar"));
                Assert.Equal("Le toca la revisión, O'Neill.", C<TextBox>(f, "textBoxDetallesMailingTexto").Text);
                C<TextBox>(f, "textBoxDetallesMailingTexto").Text = "Pida cita.";
                // Aceptar after Modificar updates the existing detail, as the count of 2 below
                // confirms.
                Assert.Empty(Pulsar(f, "buttonDetallesMailingAceptar"));
                Assert.Equal("Revisión " + tipo + "|Pida cita.", Dato("select asunto || '|' || texto from detallestipomailing where idtipomailing = ?", id));
                // Modificar y Cancelar: el siguiente Aceptar da de alta otro detalle.
                Assert.Empty(Pulsar(f, "buttonDetallesMailingModificar"));
                // Cancelar ends modify mode, so the next Aceptar inserts a new detail.
                Assert.Empty(Pulsar(f, "buttonDetallesMailingCancelar"));
                C<TextBox>(f, "textBoxDetallesMailingAsunto").Text = "Aviso " + tipo;
                C<TextBox>(f, "textBoxDetallesMailingTexto").Text = "Nuevo.";
                Assert.Empty(Pulsar(f, "buttonDetallesMailingAceptar"));
                Assert.Equal("2", Dato("select count(*) from detallestipomailing where idtipomailing = ?", id));
                Elegir(f, "dataGridDetallesMailing", "Aviso " + tipo);
                // Pulsar answers the single confirmation with Yes.
                Assert.Single(Pulsar(f, "buttonDetallesMailingEliminar"));

                C<ComboBox>(f, "comboBoxDetallesMailingTipo").SelectedItem = tipo + " anual";
                // After the type is selected again, the remaining detail is current and is
                // deleted, so none is left for this type.
                Assert.Single(Pulsar(f, "buttonDetallesMailingEliminar"));
                Assert.Null(Dato("select asunto from detallestipomailing where idtipomailing = ?", id));
                // The other type's detail with the same subject survives.
                Assert.Equal("Otro texto", Dato("select texto from detallestipomailing join tiposmailings using (idtipomailing) where tipomailing = ?", otro));
                C<TabControl>(f, "tabControlMailing").SelectedIndex = 0;
                Elegir(f, "dataGridTipoMailing", tipo + " anual");
                Assert.Single(Pulsar(f, "buttonTipoMailingEliminar"));
                Assert.Null(Dato("select tipomailing from tiposmailings where idtipomailing = ?", id));
            }
            finally
            {
                Cerrar(f);
                Sql("delete from detallestipomailing where idtipomailing in (select idtipomailing from tiposmailings where tipomailing = ?)", otro);
                // The cleanup runs even if the test fails midway, covering the original name, the
                // renamed type and the other type.
                Sql("delete from tiposmailings where tipomailing like ? or tipomailing = ?", tipo + "%", otro);
            }
        }

        // Sin fila elegida (también tras una lista con filas): cada botón avisa (o no hace nada) en
        // vez de actuar. La lista de pedidos está vacía, pues cada prueba borra los suyos.
        [Fact]
        public void SinSeleccion_AvisaYNoActua()
        {
            string tipo = Unico("Vacio");
            // A type with no details, so the details grid is empty.
            Sql("insert into tiposmailings (tipomailing) values (?)", tipo);
            FormMailing m = Abrir<FormMailing>();
            try
            {
                Assert.Empty(Dialogos(delegate { C<TabControl>(m, "tabControlMailing").SelectedIndex = 1; }, DialogResult.OK));
                C<ComboBox>(m, "comboBoxDetallesMailingTipo").SelectedItem = tipo;
                // With no row, Modificar and Eliminar each show exactly one message instead of
                // acting.
                Assert.Single(Pulsar(m, "buttonDetallesMailingModificar"));
                Assert.Single(Pulsar(m, "buttonDetallesMailingEliminar"));
            }
            finally { Cerrar(m); Sql("delete from tiposmailings where tipomailing = ?", tipo); }

            using (Datos d = new Datos())
            {
                d.Cita(d.IdCliente, "09:00", "Revisión");
                FormCitas c = Abrir<FormCitas>();
                try
                {
                    C<ComboBox>(c, "comboBoxMedico").Text = d.Medico;
                    Assert.Empty(Pulsar(c, "buttonConfirmar"));
                    // The appointment list has a row, and consultation is enabled.
                    Assert.True(C<Button>(c, "buttonRealizarConsulta").Enabled);
                    // Marking the appointment done outside the form empties the list that
                    // Confirmar loads next.
                    Sql("update citas set realizada = true where idempleado = ?", d.IdMedico);
                    Assert.Equal(new[] { "Error: Error al cargar la cita" }, Pulsar(c, "buttonConfirmar"));
                    // After a load with no rows, consultation is disabled again, so a row chosen
                    // earlier cannot be used.
                    Assert.False(C<Button>(c, "buttonRealizarConsulta").Enabled);
                }
                finally { Cerrar(c); }

                FormNuevoPedido n = Abrir<FormNuevoPedido>();
                try
                {
                    Assert.Empty(Filas(n, "dataGridPedidos"));
                    // A double-click on the empty order list shows an error instead of opening the
                    // lines.
                    Assert.Equal(new[] { "Error: Error al cargar las lineas de pedido, no existe pedido" },
                        Dialogos(delegate { Evento(C<DataGrid>(n, "dataGridPedidos"), "DoubleClick", EventArgs.Empty); }, DialogResult.OK));
                    // Switching to the lines tab directly is refused with the same message.
                    Assert.Equal(new[] { "Error: Error al cargar las lineas de pedido, no existe pedido" },
                        Dialogos(delegate { C<TabControl>(n, "tabControlPedido").SelectedIndex = 1; }, DialogResult.OK));
                }
                finally { Cerrar(n); }

                // An order with no lines, so the lines grid is empty after the Click.
                int pedido = d.Pedido();
                FormRecibirPedido r = Abrir<FormRecibirPedido>();
                try
                {
                    Elegir(r, "dataGridPedido", pedido + "|");
                    Evento(C<DataGrid>(r, "dataGridPedido"), "Click", EventArgs.Empty);
                    Assert.Empty(Filas(r, "dataGridLinPedido"));
                    // Recibir with no current line shows an error instead of acting.
                    Assert.Equal(new[] { "Error: Error al elminar la linea de pedido, linea inexistente" }, Pulsar(r, "buttonLinPedidoRecibir"));
                }
                finally { Cerrar(r); }
            }
        }
    }
}
