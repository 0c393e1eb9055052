// SqlServerTds: a stand-in for a SQL Server endpoint, so that ObjetoDb (part 004) can run on this
// machine. It is NOT SQL Server: it listens on 127.0.0.1 and speaks only the TDS 7.x (MS-TDS) that
// System.Data.SqlClient uses for a login without encryption (PRELOGIN answered with ENCRYPT_NOT_SUP,
// LOGIN7 answered with ENVCHANGE/LOGINACK/DONE, any user and password accepted) and for a
// stored-procedure call (RPC), also on a pooled connection that asks for a reset.
// A call, whatever procedure it names, is answered with what it was sent: one result set of one row
// holding the values of the parameters (one column per parameter, named after it without "@", with
// its type), the number of parameters as the procedure's return status, and each output
// parameter's value sent back as it came. Nothing is stored and no SQL is run.
// Start: mono SqlServerTds.exe [port]   (port 1433 if none is given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerTds
{
	public class Servidor
	{
		private TcpListener escucha;

		public Servidor(int puerto)
		{
			escucha=new TcpListener(IPAddress.Loopback, puerto);
		}

		/// <summary>Port listened on (useful when created with port 0).</summary>
		public int Puerto
		{
			get{return ((IPEndPoint)escucha.LocalEndpoint).Port;}
		}

		public void Iniciar()
		{
			escucha.Start();
			Thread hilo=new Thread(Aceptar);
			hilo.IsBackground=true;
			hilo.Start();
		}

		public void Detener()
		{
			escucha.Stop();
		}

		private void Aceptar()
		{
			try{
				while(true){
					TcpClient cliente=escucha.AcceptTcpClient();
					Thread hilo=new Thread(()=>Atender(cliente));
					hilo.IsBackground=true;
					hilo.Start();
				}
			}catch(SocketException){
			}catch(ObjectDisposedException){
			}
		}

		private static void Atender(TcpClient cliente)
		{
			using(cliente){
				try{
					new Sesion(cliente.GetStream()).Procesar();
				}catch(Exception ex){
					if(!(ex is IOException || ex is EndOfStreamException))
						Console.Error.WriteLine("SqlServerTds: "+ex.Message);
				}
			}
		}

		public static void Main(string[] args)
		{
			int puerto=args.Length>0?int.Parse(args[0]):1433;
			Servidor servidor=new Servidor(puerto);
			servidor.Iniciar();
			Console.WriteLine("SqlServerTds escuchando en 127.0.0.1:"+servidor.Puerto+" (Ctrl+C para terminar)");
			Thread.Sleep(Timeout.Infinite);
		}
	}

	/// <summary>One client connection: reads TDS messages and answers each.</summary>
	class Sesion
	{
		private Stream red;
		private int tamPaquete=4096;
		private byte tipo, estado;	// packet type and status of the message just read
		private byte idPaquete;

		public Sesion(Stream red)
		{
			this.red=red;
		}

		public void Procesar()
		{
			byte[] m;
			while((m=LeerMensaje())!=null){
				switch(tipo){
					case 0x12: Enviar(PreLogin()); break;
					case 0x10:
						int tam;
						Enviar(Login(m, out tam));
						tamPaquete=tam;	// used from the message after the login response on
						break;
					case 0x03: Enviar(Rpc(m)); break;
					case 0x06: Enviar(Done(0xFD, 0x20, 0, 0)); break;	// attention: acknowledged
					default: throw new InvalidDataException("tipo de mensaje TDS no atendido: 0x"+tipo.ToString("X2"));
				}
			}
		}

		// Reads the packets of one message up to the one marked end of message; null at end of stream.
		private byte[] LeerMensaje()
		{
			MemoryStream datos=new MemoryStream();
			byte[] cabecera=new byte[8];
			bool primero=true;
			while(true){
				if(!Leer(cabecera, primero))
					return null;
				if(primero){
					tipo=cabecera[0];
					estado=cabecera[1];
					primero=false;
				}
				byte[] cuerpo=new byte[((cabecera[2]<<8)|cabecera[3])-8];
				Leer(cuerpo, false);
				datos.Write(cuerpo, 0, cuerpo.Length);
				if((cabecera[1]&0x01)!=0)
					return datos.ToArray();
			}
		}

		private bool Leer(byte[] b, bool finPermitido)
		{
			int n=0;
			while(n<b.Length){
				int r=red.Read(b, n, b.Length-n);
				if(r==0){
					if(n==0 && finPermitido)
						return false;
					throw new EndOfStreamException();
				}
				n+=r;
			}
			return true;
		}

		// Sends a tabular response (type 0x04) cut into packets of the negotiated size.
		private void Enviar(byte[] datos)
		{
			int maximo=tamPaquete-8, p=0;
			do{
				int n=Math.Min(maximo, datos.Length-p);
				byte[] paquete=new byte[n+8];
				paquete[0]=0x04;
				paquete[1]=(byte)(p+n==datos.Length?0x01:0x00);
				paquete[2]=(byte)((n+8)>>8);
				paquete[3]=(byte)(n+8);
				paquete[5]=51;	// SPID
				paquete[6]=++idPaquete;
				Buffer.BlockCopy(datos, p, paquete, 8, n);
				red.Write(paquete, 0, paquete.Length);
				p+=n;
			}while(p<datos.Length);
			red.Flush();
		}

		private static byte[] PreLogin()
		{
			// Options: VERSION (6 bytes), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT (empty name), MARS off.
			byte[][] opciones={
				new byte[]{0x00, 0x0B, 0x00, 0x08, 0xFC, 0x00, 0x00},
				new byte[]{0x01, 0x02},
				new byte[]{0x02, 0x00},
				new byte[]{0x04, 0x00}};
			Escritor e=new Escritor();
			int desplazamiento=opciones.Length*5+1;
			foreach(byte[] o in opciones){
				e.Byte(o[0]);
				e.Byte((byte)(desplazamiento>>8)); e.Byte((byte)desplazamiento);
				e.Byte(0); e.Byte((byte)(o.Length-1));
				desplazamiento+=o.Length-1;
			}
			e.Byte(0xFF);
			foreach(byte[] o in opciones)
				e.Bytes(o, 1, o.Length-1);
			return e.ToArray();
		}

		private static byte[] Login(byte[] m, out int tamPaquete)
		{
			// LOGIN7 fixed part: TDSVersion at 4, PacketSize at 8; ibDatabase/cchDatabase at 68.
			uint version=BitConverter.ToUInt32(m, 4);
			tamPaquete=BitConverter.ToInt32(m, 8);
			int ibBase=BitConverter.ToUInt16(m, 68), cchBase=BitConverter.ToUInt16(m, 70);
			string baseDatos=cchBase>0?Encoding.Unicode.GetString(m, ibBase, cchBase*2):"master";

			Escritor e=new Escritor();
			EnvChange(e, 1, baseDatos, "master");
			Escritor c=new Escritor();	// collation Latin1_General_CI_AS: LCID 0x0409, CI/AI-off/KI/WI, sort id 0
			c.Byte(0x07); c.Byte(5); c.Bytes(new byte[]{0x09, 0x04, 0xD0, 0x00, 0x00}); c.Byte(0);
			e.Byte(0xE3); e.UShort(c.Largo); e.Bytes(c.ToArray());

			Escritor a=new Escritor();
			a.Byte(1);	// SQL_TSQL
			a.Byte((byte)(version>>24)); a.Byte((byte)(version>>16)); a.Byte((byte)(version>>8)); a.Byte((byte)version);
			a.BVarChar("SqlServerTds");
			a.Bytes(new byte[]{11, 0, 0x08, 0xFC});
			e.Byte(0xAD); e.UShort(a.Largo); e.Bytes(a.ToArray());

			EnvChange(e, 4, tamPaquete.ToString(), "4096");
			e.Bytes(Done(0xFD, 0, 0, 0));
			return e.ToArray();
		}

		private static void EnvChange(Escritor e, byte tipoCambio, string nuevo, string anterior)
		{
			Escritor c=new Escritor();
			c.Byte(tipoCambio); c.BVarChar(nuevo); c.BVarChar(anterior);
			e.Byte(0xE3); e.UShort(c.Largo); e.Bytes(c.ToArray());
		}

		private static byte[] Done(byte token, ushort estadoDone, ushort comando, long filas)
		{
			Escritor e=new Escritor();
			e.Byte(token); e.UShort(estadoDone); e.UShort(comando); e.Bytes(BitConverter.GetBytes(filas));
			return e.ToArray();
		}

		class Parametro
		{
			public string Nombre;
			public bool Salida;
			public byte[] TipoInfo, Valor;
		}

		private byte[] Rpc(byte[] m)
		{
			int p=BitConverter.ToInt32(m, 0);	// skip ALL_HEADERS (TotalLength counts itself)
			int largoNombre=BitConverter.ToUInt16(m, p);
			p+=largoNombre==0xFFFF?4:2+largoNombre*2;	// ProcIDSwitch+ProcID, or ProcName
			p+=2;	// OptionFlags
			List<Parametro> parametros=new List<Parametro>();
			while(p<m.Length && m[p]!=0x80 && m[p]!=0xFF){	// a batch of several RPCs: only the first is answered
				Parametro par=new Parametro();
				par.Nombre=Encoding.Unicode.GetString(m, p+1, m[p]*2);
				p+=1+m[p]*2;
				par.Salida=(m[p++]&0x01)!=0;	// fByRefValue
				LeerTipoYValor(m, ref p, par);
				parametros.Add(par);
			}

			Escritor e=new Escritor();
			if((estado&0x18)!=0){	// RESETCONNECTION / RESETCONNECTIONSKIPTRAN: nothing to reset, acknowledged
				e.Byte(0xE3); e.UShort(3); e.Byte(18); e.Byte(0); e.Byte(0);
			}
			if(parametros.Count>0){
				e.Byte(0x81); e.UShort((ushort)parametros.Count);	// COLMETADATA
				foreach(Parametro par in parametros){
					e.UInt(0); e.UShort(Nulable(par.TipoInfo[0])?(ushort)1:(ushort)0);
					e.Bytes(par.TipoInfo);
					e.BVarChar(par.Nombre.TrimStart('@'));
				}
				e.Byte(0xD1);	// ROW
				foreach(Parametro par in parametros)
					e.Bytes(par.Valor);
				e.Bytes(Done(0xFF, 0x11, 0xC1, 1));	// DONEINPROC: more, count; a SELECT of one row
			}
			e.Byte(0x79); e.UInt((uint)parametros.Count);	// RETURNSTATUS
			for(int i=0;i<parametros.Count;i++){
				Parametro par=parametros[i];
				if(!par.Salida)
					continue;
				e.Byte(0xAC); e.UShort((ushort)i); e.BVarChar(par.Nombre);	// RETURNVALUE
				e.Byte(0x01); e.UInt(0); e.UShort(1);
				e.Bytes(par.TipoInfo); e.Bytes(par.Valor);
			}
			e.Bytes(Done(0xFE, 0, 0xE0, 0));	// DONEPROC, final
			return e.ToArray();
		}

		private static int LargoFijo(byte t)
		{
			switch(t){
				case 0x1F: return 0;	// NULLTYPE
				case 0x30: case 0x32: return 1;	// INT1, BIT
				case 0x34: return 2;	// INT2
				case 0x38: case 0x3A: case 0x3B: case 0x7A: return 4;	// INT4, DATETIM4, FLT4, MONEY4
				case 0x3C: case 0x3D: case 0x3E: case 0x7F: return 8;	// MONEY, DATETIME, FLT8, INT8
				default: return -1;
			}
		}

		private static bool Nulable(byte t)
		{
			return LargoFijo(t)<0;
		}

		// Reads a parameter's TYPE_INFO and value, keeping them as they go in COLMETADATA and ROW.
		// TEXT, NTEXT and IMAGE (whose ROW form differs) are given back as VARCHAR/NVARCHAR/VARBINARY(MAX).
		private static void LeerTipoYValor(byte[] m, ref int p, Parametro par)
		{
			int inicio=p, tipoFin, largo;
			byte t=m[p++];
			int fijo=LargoFijo(t);
			if(fijo>=0){
				tipoFin=p;
				p+=fijo;
			}else switch(t){
				case 0x28:	// DATEN
					tipoFin=p;
					p+=1+m[p];
					break;
				case 0x29: case 0x2A: case 0x2B:	// TIMEN, DATETIME2N, DATETIMEOFFSETN: scale
					tipoFin=++p;
					p+=1+m[p];
					break;
				case 0x37: case 0x3F: case 0x6A: case 0x6C:	// DECIMAL(N), NUMERIC(N): length, precision, scale
					tipoFin=p+=3;
					p+=1+m[p];
					break;
				case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:	// GUID, INTN, BITN, FLTN, MONEYN, DATETIMN
				case 0x25: case 0x27: case 0x2D: case 0x2F:	// VARBINARY, VARCHAR, BINARY, CHAR
					tipoFin=++p;
					p+=1+m[p];
					break;
				case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:	// BIG(VAR)BINARY, BIG(VAR)CHAR, N(VAR)CHAR
					largo=BitConverter.ToUInt16(m, p);
					p+=2+(t==0xA5 || t==0xAD?0:5);	// collation for the character types
					tipoFin=p;
					if(largo==0xFFFF)
						SaltarPlp(m, ref p);
					else{
						largo=BitConverter.ToUInt16(m, p);
						p+=2+(largo==0xFFFF?0:largo);
					}
					break;
				case 0xF1:	// XML: schema present, then database, owner (B_VARCHAR) and collection (US_VARCHAR)
					if(m[p++]!=0){
						p+=1+m[p]*2;
						p+=1+m[p]*2;
						p+=2+BitConverter.ToUInt16(m, p)*2;
					}
					tipoFin=p;
					SaltarPlp(m, ref p);
					break;
				case 0x62:	// SSVARIANT
					tipoFin=p+=4;
					largo=BitConverter.ToInt32(m, p);
					p+=4+largo;
					break;
				case 0x22: case 0x23: case 0x63:	// IMAGE, TEXT, NTEXT
					Escritor ti=new Escritor(), v=new Escritor();
					ti.Byte(t==0x22?(byte)0xA5:t==0x23?(byte)0xA7:(byte)0xE7); ti.UShort(0xFFFF);
					p+=4;
					if(t!=0x22){
						ti.Bytes(m, p, 5);
						p+=5;
					}
					largo=BitConverter.ToInt32(m, p);
					p+=4;
					if(largo<0)
						v.Bytes(BitConverter.GetBytes(-1L));
					else{
						v.Bytes(BitConverter.GetBytes((long)largo));
						if(largo>0){
							v.UInt((uint)largo); v.Bytes(m, p, largo);
						}
						v.UInt(0);
						p+=largo;
					}
					par.TipoInfo=ti.ToArray();
					par.Valor=v.ToArray();
					return;
				default:
					throw new NotSupportedException("tipo de parámetro TDS no atendido: 0x"+t.ToString("X2"));
			}
			par.TipoInfo=Parte(m, inicio, tipoFin);
			par.Valor=Parte(m, tipoFin, p);
		}

		// PLP value: ULONGLONG total length (all ones = NULL), then chunks (ULONG length) up to one of length 0.
		private static void SaltarPlp(byte[] m, ref int p)
		{
			long total=BitConverter.ToInt64(m, p);
			p+=8;
			if(total==-1)
				return;
			int trozo;
			while((trozo=BitConverter.ToInt32(m, p))!=0)
				p+=4+trozo;
			p+=4;
		}

		private static byte[] Parte(byte[] m, int desde, int hasta)
		{
			byte[] r=new byte[hasta-desde];
			Buffer.BlockCopy(m, desde, r, 0, r.Length);
			return r;
		}
	}

	/// <summary>Little-endian writer of TDS data.</summary>
	class Escritor
	{
		private MemoryStream ms=new MemoryStream();

		public ushort Largo{get{return (ushort)ms.Length;}}
		public void Byte(byte b){ms.WriteByte(b);}
		public void Bytes(byte[] b){ms.Write(b, 0, b.Length);}
		public void Bytes(byte[] b, int desde, int n){ms.Write(b, desde, n);}
		public void UShort(ushort v){Bytes(BitConverter.GetBytes(v));}
		public void UInt(uint v){Bytes(BitConverter.GetBytes(v));}
		public void BVarChar(string s){Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s));}
		public byte[] ToArray(){return ms.ToArray();}
	}
}
