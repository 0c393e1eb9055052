/*
 * Round-trip tests for the ClassLibraryClinica data classes against the live database. Each
 * database test fills an object's properties and saves it with its Add method. It then reloads the
 * row into a fresh instance by id or by name, compares fields, changes and reloads some of them,
 * and finally deletes the rows it inserted. Unico gives each run its own names, so rows from
 * separate runs are kept apart. Several tests pin how unset fields come back after being stored as
 * NULL (as -1, 0 or ""). The last group checks the ExpresionesRegulares validators against lists
 * of accepted and rejected strings.
 */
using System;
using ClassLibraryClinica;
using Xunit;
using static Clinica.Tests.Ayudas;

namespace Clinica.Tests
{
    // Clases de ClassLibraryClinica sobre la base de datos real (DSN clinica), con las llamadas que
    // hacen los formularios y las páginas.
    public class ClasesTests
    {
        [Fact]
        public void Cliente_IdaYVuelta_YLogin()
        {
            // The address is a GUID in "N" format (32 hex digits, no dashes) plus a domain, so
            // every run uses an address no other client has, which Login later looks up.
            string nombre = Unico("Cliente"), email = Guid.NewGuid().ToString("N") + "@prueba.es";
            Cliente cl = new Cliente();
            cl.gsNombre = nombre;
            cl.gsEmail = email;
            cl.gsFechaNacimiento = new DateTime(1980, 5, 17);
            // AgregarDB returns the new row's id, and a value above zero means the insert
            // succeeded.
            int id = cl.AgregarDB();
            Assert.True(id > 0);

            // A fresh instance is used so the compared values can only have come from the
            // database, not from cl's fields.
            Cliente leido = new Cliente();
            Assert.True(leido.CargarIdDB(id));
            Assert.Equal(nombre, leido.gsNombre);
            // The expected value has no time part, so the stored birth date must come back with
            // midnight as its time.
            Assert.Equal(new DateTime(1980, 5, 17), leido.gsFechaNacimiento);
            leido.gsPoblacion = "Logroño";
            // The population change is written with ModificarDB, and the reload by name below
            // checks both the update and that name lookup finds the same id.
            Assert.True(leido.ModificarDB());
            Cliente porNombre = new Cliente();
            Assert.True(porNombre.CargarNombreDB(nombre));
            Assert.Equal(id, porNombre.gsIdCliente);
            Assert.Equal("Logroño", porNombre.gsPoblacion);

            Consulta c = new Consulta();
            // ExecNQ fills the ? placeholders in order, first the plain password and then the id,
            // and returns the number of rows changed. The password is hashed with the SQL md5
            // function, so Login must match that hash for "x" to pass and for "y" to fail.
            Assert.Equal(1, c.ExecNQ("update clientes set clave = md5(?) where idcliente = ?", "x", id));
            c.Cierre();
            Assert.True(cl.Login(email, "x"));
            Assert.False(cl.Login(email, "y"));

            // EliminarDB deletes by name, after which loading by the old id returns false.
            Assert.True(cl.EliminarDB(nombre));
            Assert.False(new Cliente().CargarIdDB(id));
        }

        [Fact]
        public void Consulta_CodigosDeError()
        {
            Consulta c = new Consulta();
            // gsConsulta reads 0 on a new Consulta and again after a successful DLookup, so it
            // tracks the last call's status.
            Assert.Equal(0, c.gsConsulta);
            // ExecNQ returns -3 when the statement fails, here because the table does not exist.
            Assert.Equal(-3, c.ExecNQ("update tabla_inexistente set x = 1"));
            // ExecS returns -4 when the single value it reads is not a number.
            Assert.Equal(-4, c.ExecS("select 'no es un número'"));
            // DLookup returns the first value as a string, so the number 1 comes back as "1".
            Assert.Equal("1", c.DLookup("select 1"));
            Assert.Equal(0, c.gsConsulta);
            // The reader is closed at once. A query that matches no row, as id -1 never does,
            // leaves gsConsulta at -1.
            c.ExecR("select idcliente from clientes where idcliente = -1").Close();
            Assert.Equal(-1, c.gsConsulta);
            c.Cierre();
        }

        [Fact]
        public void Empleado_IdaYVuelta()
        {
            // The apostrophe in the name checks that saving and loading quote it correctly. The
            // count query below has to pass it through Consulta.Escapar because it builds the SQL
            // by concatenation.
            string nombre = Unico("Médico O'Neill");
            Empleado e = new Empleado();
            e.gsNombre = nombre;
            e.gsFechaNacimiento = new DateTime(1975, 11, 3);
            e.gsCp = "26001";
            // 1200.5 is exact in binary floating point, so the float comes back equal and
            // Assert.Equal needs no tolerance.
            e.gsSueldo = 1200.5f;
            e.gsNumColegiado = "26/1234";
            Assert.True(e.agregarDB() > 0);

            Empleado leido = new Empleado();
            Assert.True(leido.cargarNombreDB(nombre));
            Assert.Equal(new DateTime(1975, 11, 3), leido.gsFechaNacimiento);
            Assert.Equal("26001", leido.gsCp);
            Assert.Equal(1200.5f, leido.gsSueldo);
            Assert.Equal("26/1234", leido.gsNumColegiado);
            // An address that was never set loads as "", not null.
            Assert.Equal("", leido.gsDireccion);

            // Pasa a administrativo: el número de colegiado vacío se guarda como NULL.
            leido.gsNumColegiado = "";
            leido.gsSueldo = 980f;
            Assert.True(leido.modificarDB());
            Consulta c = new Consulta();
            // A count of 1 proves there is exactly one row with this name, a NULL number and the
            // new salary of 980.
            Assert.Equal(1, c.ExecS("select count(*) from empleados where empleado = '" + Consulta.Escapar(nombre) + "' and numerocolegiado is null and sueldo = 980"));
            c.Cierre();

            Assert.True(new Empleado().eliminarDB(nombre));
            Assert.False(new Empleado().cargarNombreDB(nombre));
        }

        [Fact]
        public void Laboratorio_IdaYVuelta()
        {
            // The apostrophe is in the name again, because both loading and deleting here look the
            // row up by name.
            string nombre = Unico("Laboratorio D'Ortiz");
            Laboratorio l = new Laboratorio();
            l.gsNombre = nombre;
            l.gsCif = "B26123456";
            l.gsTelefono = "941123456";
            l.gsWeb = "www.ortiz.es";
            l.gsPersonaContacto = "Begoña Ruiz";
            Assert.True(l.AgregarDB() > 0);

            Laboratorio leido = new Laboratorio();
            Assert.True(leido.CargarNombreDB(nombre));
            Assert.Equal("B26123456", leido.gsCif);
            Assert.Equal("941123456", leido.gsTelefono);
            Assert.Equal("www.ortiz.es", leido.gsWeb);
            Assert.Equal("Begoña Ruiz", leido.gsPersonaContacto);
            // A fax that was never set loads as "".
            Assert.Equal("", leido.gsFax);

            leido.gsFax = "941654321";
            Assert.True(leido.ModificarDB());
            Laboratorio otra = new Laboratorio();
            Assert.True(otra.CargarNombreDB(nombre));
            // Both loads return the same id, so ModificarDB updated the existing row rather than
            // inserting another one.
            Assert.Equal(leido.gsIdLaboratorio, otra.gsIdLaboratorio);
            Assert.Equal("941654321", otra.gsFax);

            Assert.True(new Laboratorio().EliminarDB(nombre));
            Assert.False(new Laboratorio().CargarNombreDB(nombre));
            // A second delete finds no row and returns false, so EliminarDB reports whether it
            // removed anything.
            Assert.False(new Laboratorio().EliminarDB(nombre));
        }

        [Fact]
        public void Historial_SeCreaConElClienteYAcumulaNotas()
        {
            Cliente cl = new Cliente();
            cl.gsNombre = Unico("Paciente");
            // The history row refers to a client, so a client is created first and its id is used.
            int idCliente = cl.AgregarDB();
            Historial h = new Historial();
            h.gsIdCliente = idCliente;
            Assert.True(h.AgregarDB() > 0);

            Historial leido = new Historial();
            Assert.True(leido.CargarClienteDB(idCliente));
            // A new history loads with an empty dental text.
            Assert.Equal("", leido.gsHistoriaDental);
            // The appended text has "\n" line breaks and an apostrophe, so saving it tests both
            // quoting and the line-break conversion checked below.
            leido.gsHistoriaDental = leido.gsHistoriaDental + "\n\nDra. Peña 01/02/2024\nCaries en la 16, 'empaste'";
            Assert.True(leido.ModificarDB());

            Historial otra = new Historial();
            Assert.True(otra.CargarClienteDB(idCliente));
            // LFConversion=1 de Consulta devuelve los saltos de línea como "\r\n", los del TextBox.
            Assert.Equal("\r\n\r\nDra. Peña 01/02/2024\r\nCaries en la 16, 'empaste'", otra.gsHistoriaDental);
            // No history exists for id -1, so the load returns false.
            Assert.False(new Historial().CargarClienteDB(-1));

            // The history row is deleted before the client it points to.
            Sql("delete from historiales where idcliente = ?", idCliente);
            cl.EliminarDB(cl.gsNombre);
        }

        [Fact]
        public void FacturaCliente_SeCreaAlFinalizarYSeCobra()
        {
            Citas cita = new Citas();
            cita.gsDescripcion = Unico("Revisión");
            // The invoice is tied to an appointment, so an appointment is created first and its id
            // is used.
            int idCita = cita.AgregarDB();
            FacturaCliente f = new FacturaCliente();
            f.gsIdCita = idCita;
            f.gsDescuento = 0;
            int id = f.AgregarDB();
            Assert.True(id > 0);

            FacturaCliente leida = new FacturaCliente();
            Assert.True(leida.CargarIdFacturaClienteDB(id));
            Assert.Equal(idCita, leida.gsIdCita);
            Assert.False(leida.gsEmitida);
            Assert.False(leida.gsPagada);
            // The invoice date is set at insert time. A five-minute window around now accepts any
            // small clock gap between the test and the database.
            Assert.InRange(leida.gsFecha, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));

            // A new object carrying only the id and the new values is passed to ModificarDB.
            // Reloading into leida then shows that the update reached that row.
            FacturaCliente cobro = new FacturaCliente();
            cobro.gsIdFacturaCliente = id;
            cobro.gsIdCita = idCita;
            cobro.gsDescuento = 12.5f;
            cobro.gsEmitida = true;
            cobro.gsPagada = true;
            cobro.gsFormaPago = "efectivo y tarjeta";
            Assert.True(cobro.ModificarDB());
            Assert.True(leida.CargarIdFacturaClienteDB(id));
            Assert.True(leida.gsEmitida && leida.gsPagada);
            // 12.5 is exact in binary floating point, so the discount can be compared without
            // tolerance.
            Assert.Equal(12.5f, leida.gsDescuento);
            Assert.Equal("efectivo y tarjeta", leida.gsFormaPago);

            Sql("delete from facturascliente where idfacturacliente = ?", id);
            cita.EliminarDB(idCita);
        }

        // Lo que no se fija (duración, precio, cantidad, ids) se guarda como NULL y se carga sin error.
        [Fact]
        public void Cita_FechaHoraYDetalle_IdaYVuelta()
        {
            Citas cita = new Citas();
            cita.gsDescripcion = Unico("Revisión");
            // The time includes seconds, so the round trip must keep hours, minutes and seconds.
            cita.gsFechaHora = new DateTime(2024, 3, 5, 10, 30, 15);
            cita.gsRealizada = true;
            int idCita = cita.AgregarDB();
            Citas leida = new Citas();
            Assert.True(leida.cargarDB(idCita));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 15), leida.gsFechaHora);
            // An unset duration comes back as -1, while an unset client id comes back as 0.
            Assert.Equal(-1, leida.gsDuracionEstimada);
            Assert.Equal(0, leida.gsIdCliente);
            Assert.True(leida.gsRealizada);

            leida.gsFechaHora = new DateTime(2024, 3, 6, 9, 0, 0);
            Assert.True(leida.ModificarDB());
            Assert.True(leida.cargarDB(idCita));
            Assert.Equal(new DateTime(2024, 3, 6, 9, 0, 0), leida.gsFechaHora);

            DetalleCita dc = new DetalleCita();
            dc.gsIdCita = idCita;
            DetalleCita leido = new DetalleCita();
            // The id returned by AgregarDB goes straight into CargarDB on another instance.
            Assert.True(leido.CargarDB(dc.AgregarDB()));
            Assert.Equal(idCita, leido.gsIdCita);
            Assert.Equal(-1, leido.gsCantidad);
            // An unset price loads as -1f, the same marker as an unset quantity.
            Assert.Equal(-1f, leido.gsPrecio);

            // Appointment details are deleted before the appointment they refer to.
            Sql("delete from detallescita where idcita = ?", idCita);
            cita.EliminarDB(idCita);
        }

        [Fact]
        public void Pedido_FechaSolicitudYLineaSinPrecio_IdaYVuelta()
        {
            Pedido p = new Pedido();
            p.gsFechaSolicitud = new DateTime(2024, 2, 1);
            p.gsRecibido = true;
            p.gsObservaciones = Unico("Pedido");
            int id = p.AgregarDB();
            Pedido leido = new Pedido();
            Assert.True(leido.CargarDB(id));
            Assert.Equal(new DateTime(2024, 2, 1), leido.gsFechaSolicitud);
            // An unset laboratory id loads as 0.
            Assert.Equal(0, leido.gsIdLaboratorio);
            Assert.True(leido.gsRecibido);

            DetallePedido dp = new DetallePedido();
            dp.gsIdPedido = id;
            dp.gsCantidadPedida = 3;
            DetallePedido linea = new DetallePedido();
            Assert.True(linea.CargarDB(dp.AgregarDB()));
            Assert.Equal(id, linea.gsIdPedido);
            Assert.Equal(3, linea.gsCantidadPedida);
            // An unset unit price loads as -1f.
            Assert.Equal(-1f, linea.gsPrecioUnitario);

            // Sin fecha de solicitud, la del día.
            Pedido hoy = new Pedido();
            // leido is reused for the second order, so leido.gsIdPedido below is that order's id,
            // and both orders are deleted.
            Assert.True(leido.CargarDB(hoy.AgregarDB()));
            Assert.Equal(DateTime.Today, leido.gsFechaSolicitud);

            // Order lines are deleted before the first order.
            Sql("delete from detallespedidos where idpedido = ?", id);
            p.EliminarDB(id);
            p.EliminarDB(leido.gsIdPedido);
        }

        [Fact]
        public void Presupuesto_YProductoSinCantidad_IdaYVuelta()
        {
            Presupuesto p = new Presupuesto();
            p.gsPresupuesto = Unico("Ortodoncia");
            int id = p.AgregarDB();
            Assert.True(id > 0);
            Presupuesto leido = new Presupuesto();
            // The budget is found by its unique text, and the matching id confirms the same row
            // was loaded.
            Assert.True(leido.CargarPresupuestoDB(p.gsPresupuesto));
            Assert.Equal(id, leido.gsIdPresupuesto);

            PresupuestoProducto pp = new PresupuestoProducto();
            pp.gsIdPresupuesto = id;
            pp.gsOpcional = true;
            PresupuestoProducto linea = new PresupuestoProducto();
            Assert.True(linea.CargarDB(pp.AgregarDB()));
            Assert.Equal(id, linea.gsIdPresupuesto);
            Assert.Equal(0, linea.gsIdProducto);
            // With no product set, the product id loads as 0 and the quantity as -1.
            Assert.Equal(-1, linea.gsCantidad);
            Assert.True(linea.gsOpcional);

            // Budget lines are deleted before the budget.
            Sql("delete from presupuestosproductos where idpresupuesto = ?", id);
            p.EliminarDB(id);
        }

        [Fact]
        public void MailingCliente_SinTipoNiCliente_SeCarga()
        {
            MailingCliente m = new MailingCliente();
            // A mailing is saved with nothing set at all. Both ids then load as 0, and the date
            // and time is filled in near the current time.
            int id = m.AgregarDB();
            Assert.True(m.CargarDB(id));
            Assert.Equal(0, m.gsIdCliente);
            Assert.Equal(0, m.gsIdDetalleTipoMailing);
            Assert.InRange(m.gsFechaHora, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
            m.EliminarDB(id);
        }

        [Fact]
        public void ER_CodigoPostal()
        {
            ExpresionesRegulares er = new ExpresionesRegulares();
            foreach (string s in new[] { "01001", "26004", "52080" }) Assert.True(er.ERCp(s), s);
            // These cases accept five digits from 01001 to 52080 and reject 00123, 53001, four or
            // six digits, and a letter O in place of a zero.
            foreach (string s in new[] { "00123", "53001", "2600", "260011", "26O04" }) Assert.False(er.ERCp(s), s);
        }

        [Fact]
        public void ER_TelefonoYMovil()
        {
            ExpresionesRegulares er = new ExpresionesRegulares();
            foreach (string s in new[] { "941123456", "812345678" }) Assert.True(er.ERTelefono(s), s);
            // ERTelefono accepts nine digits starting with 9 or 8 and rejects a leading 6, eight
            // or ten digits, and a space.
            foreach (string s in new[] { "612345678", "94112345", "9411234567", "941 12345" }) Assert.False(er.ERTelefono(s), s);
            foreach (string s in new[] { "612345678", "712345678" }) Assert.True(er.ERMovil(s), s);
            // ERMovil accepts nine digits starting with 6 or 7 and rejects numbers starting with 9
            // and wrong lengths.
            foreach (string s in new[] { "941123456", "61234567", "6123456789" }) Assert.False(er.ERMovil(s), s);
        }

        [Fact]
        public void ER_Cif()
        {
            ExpresionesRegulares er = new ExpresionesRegulares();
            foreach (string s in new[] { "B26123456", "A12345678", "Q2600001J" }) Assert.True(er.ERCif(s), s);
            foreach (string s in new[] { "12345678Z", "B2612345", "B261234567", "I12345678", "B1234567K" }) Assert.False(er.ERCif(s), s);
        }

        [Fact]
        public void ER_EmailYWeb()
        {
            ExpresionesRegulares er = new ExpresionesRegulares();
            foreach (string s in new[] { "ana.ruiz@clinica.es", "pedidos+lab@lab-dental.com.es" }) Assert.True(er.EREmail(s), s);
            // An email needs a local part, an @ and a dotted domain, and no spaces.
            foreach (string s in new[] { "ana.ruiz", "ana@", "@clinica.es", "ana@clinica", "ana ruiz@clinica.es" }) Assert.False(er.EREmail(s), s);
            foreach (string s in new[] { "www.lab.es", "http://lab.es", "https://www.lab-dental.com/pedidos" }) Assert.True(er.ERWeb(s), s);
            foreach (string s in new[] { "lab", "http://", "www.lab es", "ftp://lab.es" }) Assert.False(er.ERWeb(s), s);
        }

        [Fact]
        public void ER_Texto()
        {
            ExpresionesRegulares er = new ExpresionesRegulares();
            foreach (string s in new[] { "José María Núñez", "Begoña Güell" }) Assert.True(er.ERTexto(s), s);
            // ERTexto accepts accented letters and spaces but rejects an empty string, digits,
            // apostrophes and hyphens, so a name like the employee's above would not pass it.
            foreach (string s in new[] { "", "Ana2", "O'Brien", "Ana-Luz" }) Assert.False(er.ERTexto(s), s);
        }

        [Fact]
        public void ER_Numeros()
        {
            ExpresionesRegulares er = new ExpresionesRegulares();
            foreach (string s in new[] { "0", "150" }) Assert.True(er.ERNumero(s), s);
            foreach (string s in new[] { "-3", "1,5", "12a" }) Assert.False(er.ERNumero(s), s);
            // ERNumeroDecimal uses a comma as the separator. It allows a trailing comma and also
            // the empty string, which ERTexto rejects.
            foreach (string s in new[] { "12", "12,5", "12,", "" }) Assert.True(er.ERNumeroDecimal(s), s);
            // A dot separator, a leading comma, more than one comma, a minus sign and a unit
            // symbol are all rejected.
            foreach (string s in new[] { "1200.50", "2.", ",5", "1,2,3", "-1", "12 €" }) Assert.False(er.ERNumeroDecimal(s), s);
        }
    }
}
