-- Esquema de la base de datos "clinica" (PostgreSQL): las tablas, columnas, secuencias y funciones
-- que usa el SQL de las siete partes. setup.sh la crea de nuevo a partir de este fichero.

create table clientes (
    idcliente serial primary key,
    cliente varchar(100),
    fechanacimiento date,
    direccion varchar(150),
    cp varchar(5),
    poblacion varchar(60),
    provincia varchar(60),
    telefono varchar(15),
    movil varchar(15),
    email varchar(100),
    clave varchar(32),
    observaciones text,
    fechaalta date default current_date
);

create table empleados (
    idempleado serial primary key,
    empleado varchar(100),
    fechanacimiento date,
    direccion varchar(150),
    cp varchar(5),
    poblacion varchar(60),
    provincia varchar(60),
    telefono varchar(15),
    movil varchar(15),
    email varchar(100),
    observaciones text,
    numerocolegiado varchar(20),
    sueldo real
);

create table laboratorios (
    idlaboratorio serial primary key,
    laboratorio varchar(100),
    cif varchar(9),
    direccion varchar(150),
    cp varchar(5),
    poblacion varchar(60),
    provincia varchar(60),
    telefono varchar(15),
    fax varchar(15),
    email varchar(100),
    web varchar(100),
    personacontacto varchar(100),
    observaciones text
);

create table productos (
    idproducto serial primary key,
    producto varchar(100),
    descripcion text,
    precio real,
    cantidad integer default 0,
    puntoreposicion integer
);

create table citas (
    idcita serial primary key,
    idcliente integer,
    idempleado integer,
    fecha date,
    hora time,
    confirmada boolean default false,
    realizada boolean default false,
    duracionestimada integer,
    descripcion text
);

create table detallescita (
    iddetallecita serial primary key,
    idcita integer,
    idproducto integer,
    cantidad integer,
    precio real
);

create table pedidos (
    idpedido serial primary key,
    idlaboratorio integer,
    fechasolicitud date default current_date,
    fecharecepcion date,
    recibido boolean default false,
    observaciones text
);

create table detallespedidos (
    iddetallepedido serial primary key,
    idpedido integer,
    idproducto integer,
    cantidadpedida integer,
    cantidadrecibida integer,
    preciounitario real,
    precioventa real,
    recibido boolean default false
);

create table presupuestos (
    idpresupuesto serial primary key,
    presupuesto varchar(100),
    descripcion text,
    observaciones text
);

create table presupuestosproductos (
    idpresupuestoproducto serial primary key,
    idpresupuesto integer,
    idproducto integer,
    cantidad integer,
    opcional boolean default false
);

create table tiposmailings (
    idtipomailing serial primary key,
    tipomailing varchar(100)
);

create table detallestipomailing (
    iddetalletipomailing serial primary key,
    idtipomailing integer,
    asunto varchar(200),
    texto text
);

create table mailingsclientes (
    idmailingcliente serial primary key,
    iddetalletipomailing integer,
    idcliente integer,
    fecha date default current_date,
    hora time(0) default localtime(0)
);

create table historiales (
    idhistorial serial primary key,
    idcliente integer unique,
    historiadental text default '',
    foto varchar(150) default '',
    s1 integer default 0, s2 integer default 0, s3 integer default 0, s4 integer default 0,
    s5 integer default 0, s6 integer default 0, s7 integer default 0, s8 integer default 0,
    s9 integer default 0, s10 integer default 0, s11 integer default 0, s12 integer default 0,
    s13 integer default 0, s14 integer default 0, s15 integer default 0, s16 integer default 0,
    i1 integer default 0, i2 integer default 0, i3 integer default 0, i4 integer default 0,
    i5 integer default 0, i6 integer default 0, i7 integer default 0, i8 integer default 0,
    i9 integer default 0, i10 integer default 0, i11 integer default 0, i12 integer default 0,
    i13 integer default 0, i14 integer default 0, i15 integer default 0, i16 integer default 0
);

create table facturascliente (
    idfacturacliente serial primary key,
    idcita integer,
    fecha timestamp(0) default localtimestamp(0),
    descuento real default 0,
    emitida boolean default false,
    pagada boolean default false,
    formapago varchar(20)
);

-- Crea una clave nueva para el cliente, guarda su md5 en clientes.clave y la devuelve.
create function generarclave(integer) returns text as $$
declare
    nueva text := substr(md5(random()::text || clock_timestamp()::text), 1, 8);
begin
    update clientes set clave = md5(nueva) where idcliente = $1;
    return nueva;
end;
$$ language plpgsql;

-- El producto 1 es el servicio de consulta (FormCitas y NuevaCita lo anotan en cada cita).
insert into productos (producto, descripcion, precio, cantidad) values ('Consulta', 'Servicio de consulta', 0, 0);
