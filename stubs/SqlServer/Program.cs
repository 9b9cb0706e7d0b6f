// A stand-in for SQL Server, for running and testing the form where no SQL Server can be had.
// It listens on the loopback address, speaks the part of TDS that System.Data.SqlClient uses
// (prelogin, login, SQL batches and sp_executesql with NVARCHAR parameters) and runs each
// statement for real on an in-memory SQLite database, loaded at start from the form's schema
// (src/BaseDatos.sql) and the sample data beside this file, after rewriting the T-SQL that
// SQLite lacks. Every column goes back as NVARCHAR. Usage: SqlServer [port], 1433 by default.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace SqlServer{
	static class Program{
		static readonly SqliteConnection BASE_DATOS = new SqliteConnection("Data Source=:memory:");
		static readonly byte[] COLACION = {0x09,0x04,0xD0,0x00,0x34};

		static void Main(string[] args){
			int puerto = args.Length > 0 ? int.Parse(args[0]) : 1433;
			BASE_DATOS.Open();
			foreach (String script in new[]{"BaseDatos.sql","DatosMuestra.sql"}){
				// A script for SQL Server separates its batches with GO lines.
				foreach (String lote in Regex.Split(File.ReadAllText(Path.Combine(AppContext.BaseDirectory,script)),@"^\s*GO\s*$",RegexOptions.Multiline|RegexOptions.IgnoreCase)){
					if (lote.Trim() == "") continue;
					using (SqliteCommand comando = new SqliteCommand(traduce(lote),BASE_DATOS)) comando.ExecuteNonQuery();
				}
			}
			TcpListener escucha = new TcpListener(IPAddress.Loopback,puerto);
			escucha.Start();
			Console.WriteLine("SQL Server stand-in (TDS on SQLite) listening on localhost:"+puerto);
			while (true){
				TcpClient cliente = escucha.AcceptTcpClient();
				Task.Run(() => atiende(cliente));
			}
		}

		#region T-SQL A SQLITE
			/// <summary>
			/// Rewrites only what the form's queries and the scripts use: TOP (100) PERCENT goes,
			/// CONVERT(VARCHAR, x) becomes a cast to text, the dbo. prefix goes, and + outside
			/// string literals joins strings with ||.
			/// </summary>
			static String traduce(String sql){
				sql = Regex.Replace(sql,@"TOP\s*\(\s*100\s*\)\s*PERCENT","",RegexOptions.IgnoreCase);
				sql = Regex.Replace(sql,@"CONVERT\s*\(\s*VARCHAR\s*,\s*([^()]+?)\s*\)","CAST($1 AS TEXT)",RegexOptions.IgnoreCase);
				sql = Regex.Replace(sql,@"\bdbo\.","",RegexOptions.IgnoreCase);
				return Regex.Replace(sql,@"'(?:[^']|'')*'|\+",m => m.Value == "+" ? "||" : m.Value);
			}
		#endregion

		#region CONEXION
			/// <summary>
			/// Serves one client connection, one message at a time, until the client closes it.
			/// </summary>
			static void atiende(TcpClient cliente){
				using (cliente){
					NetworkStream red = cliente.GetStream();
					try{
						byte[] mensaje;
						int tipo;
						while ((mensaje = leeMensaje(red,out tipo)) != null){
							MemoryStream respuesta = new MemoryStream();
							BinaryWriter w = new BinaryWriter(respuesta);
							if (tipo == 0x12) preLogin(w);
							else if (tipo == 0x10) login(w);
							else if (tipo == 0x01){
								// SQL batch: ALL_HEADERS, whose first 4 bytes are its length, then the text.
								int encabezados = BitConverter.ToInt32(mensaje,0);
								consulta(w,Encoding.Unicode.GetString(mensaje,encabezados,mensaje.Length - encabezados),null);
							}else if (tipo == 0x03) rpc(mensaje,w);
							else continue;
							envia(red,respuesta.ToArray());
						}
					}catch (IOException){}
				}
			}
			/// <summary>
			/// Reads the packets of one message and returns their data joined, or null when the
			/// client has closed the connection.
			/// </summary>
			static byte[] leeMensaje(Stream red,out int tipo){
				MemoryStream datos = new MemoryStream();
				byte[] encabezado = new byte[8];
				tipo = 0;
				while (true){
					if (red.ReadAtLeast(encabezado,8,false) < 8) return null;
					tipo = encabezado[0];
					byte[] paquete = new byte[((encabezado[2] << 8) | encabezado[3]) - 8];
					if (red.ReadAtLeast(paquete,paquete.Length,false) < paquete.Length) return null;
					datos.Write(paquete);
					// Status bit 0x01 marks the last packet of the message.
					if ((encabezado[1] & 0x01) != 0) return datos.ToArray();
				}
			}
			/// <summary>
			/// Sends a reply as packets of type 0x04 of at most 4096 bytes, header included.
			/// </summary>
			static void envia(Stream red,byte[] datos){
				int pos = 0;
				byte numero = 1;
				do{
					int n = Math.Min(4096 - 8,datos.Length - pos);
					byte[] paquete = new byte[n + 8];
					paquete[0] = 0x04;
					paquete[1] = (byte)(pos + n == datos.Length ? 0x01 : 0x00);
					paquete[2] = (byte)((n + 8) >> 8);
					paquete[3] = (byte)(n + 8);
					paquete[6] = numero++;
					Array.Copy(datos,pos,paquete,8,n);
					red.Write(paquete);
					pos += n;
				}while (pos < datos.Length);
			}
		#endregion

		#region MENSAJES
			static void preLogin(BinaryWriter w){
				// Option rows (token, offset and length, big-endian) ended by 0xFF, then their data:
				// VERSION, ENCRYPTION 0x02 (not supported), INSTOPT and MARS.
				byte[] opciones = {0x00,0x01,0x02,0x04};
				byte[][] valores = {new byte[]{16,0,0,0,0,0},new byte[]{0x02},new byte[]{0x00},new byte[]{0x00}};
				int pos = opciones.Length * 5 + 1;
				for (int i = 0; i < opciones.Length; i++){
					w.Write(new byte[]{opciones[i],(byte)(pos >> 8),(byte)pos,0,(byte)valores[i].Length});
					pos += valores[i].Length;
				}
				w.Write((byte)0xFF);
				foreach (byte[] valor in valores) w.Write(valor);
			}
			static void login(BinaryWriter w){
				cambiaEntorno(w,1,bVarchar("Escolar"),bVarchar("master"));
				byte[] colacion = new byte[COLACION.Length + 1];
				colacion[0] = (byte)COLACION.Length;
				COLACION.CopyTo(colacion,1);
				cambiaEntorno(w,7,colacion,new byte[]{0});
				cambiaEntorno(w,4,bVarchar("4096"),bVarchar("4096"));
				MemoryStream ack = new MemoryStream();
				ack.WriteByte(1);
				ack.Write(new byte[]{0x74,0x00,0x00,0x04});
				ack.Write(bVarchar("SQL Server stand-in"));
				ack.Write(new byte[]{16,0,0,0});
				token(w,0xAD,ack.ToArray());
				done(w,0x0000,0);
			}
			/// <summary>
			/// sp_executesql: after ALL_HEADERS, the procedure id and the option flags come the
			/// NVARCHAR parameters: the statement, its declarations, then the named values.
			/// </summary>
			static void rpc(byte[] mensaje,BinaryWriter w){
				BinaryReader r = new BinaryReader(new MemoryStream(mensaje));
				r.ReadBytes(r.ReadInt32() - 4);
				r.ReadBytes(6);
				List<KeyValuePair<String,String>> parametros = new List<KeyValuePair<String,String>>();
				while (r.BaseStream.Position < mensaje.Length){
					String nombre = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
					r.ReadBytes(2);
					int maximo = r.ReadUInt16();
					r.ReadBytes(COLACION.Length);
					byte[] valor;
					if (maximo == 0xFFFF){
						// PLP: the total length, then chunks each with its length, a zero-length one last.
						if (r.ReadUInt64() == UInt64.MaxValue) valor = null;
						else{
							MemoryStream trozos = new MemoryStream();
							for (int n = r.ReadInt32(); n > 0; n = r.ReadInt32()) trozos.Write(r.ReadBytes(n));
							valor = trozos.ToArray();
						}
					}else{
						int n = r.ReadUInt16();
						valor = n == 0xFFFF ? null : r.ReadBytes(n);
					}
					parametros.Add(new KeyValuePair<String,String>(nombre,valor == null ? null : Encoding.Unicode.GetString(valor)));
				}
				consulta(w,parametros[0].Value,parametros.GetRange(2,parametros.Count - 2));
			}
			/// <summary>
			/// Runs the statement and answers with its rows, or with an ERROR token when it fails.
			/// </summary>
			static void consulta(BinaryWriter w,String sql,List<KeyValuePair<String,String>> parametros){
				MemoryStream resultado = new MemoryStream();
				BinaryWriter x = new BinaryWriter(resultado);
				try{
					lock (BASE_DATOS){
						using (SqliteCommand comando = new SqliteCommand(traduce(sql),BASE_DATOS)){
							if (parametros != null) foreach (KeyValuePair<String,String> p in parametros) comando.Parameters.AddWithValue(p.Key,(object)p.Value ?? DBNull.Value);
							using (SqliteDataReader lector = comando.ExecuteReader()){
								long filas = 0;
								if (lector.FieldCount > 0){
									x.Write((byte)0x81);
									x.Write((ushort)lector.FieldCount);
									for (int i = 0; i < lector.FieldCount; i++){
										// User type, flags (nullable), NVARCHAR(4000) with its collation, the name.
										x.Write(0);
										x.Write((ushort)0x0001);
										x.Write((byte)0xE7);
										x.Write((ushort)8000);
										x.Write(COLACION);
										x.Write(bVarchar(lector.GetName(i)));
									}
									while (lector.Read()){
										x.Write((byte)0xD1);
										for (int i = 0; i < lector.FieldCount; i++){
											if (lector.IsDBNull(i)){
												x.Write((ushort)0xFFFF);
												continue;
											}
											byte[] valor = Encoding.Unicode.GetBytes(Convert.ToString(lector.GetValue(i),CultureInfo.InvariantCulture));
											x.Write((ushort)valor.Length);
											x.Write(valor);
										}
										filas++;
									}
								}else filas = Math.Max(lector.RecordsAffected,0);
								done(x,0x0010,filas);
							}
						}
					}
					w.Write(resultado.ToArray());
				}catch (SqliteException e){
					MemoryStream error = new MemoryStream();
					BinaryWriter y = new BinaryWriter(error);
					y.Write(50000);
					y.Write((byte)1);
					y.Write((byte)16);
					y.Write((ushort)e.Message.Length);
					y.Write(Encoding.Unicode.GetBytes(e.Message));
					y.Write(bVarchar("localhost"));
					y.Write(bVarchar(""));
					y.Write(1);
					token(w,0xAA,error.ToArray());
					done(w,0x0002,0);
				}
			}
		#endregion

		#region TOKENS
			static byte[] bVarchar(String texto){
				byte[] b = new byte[texto.Length * 2 + 1];
				b[0] = (byte)texto.Length;
				Encoding.Unicode.GetBytes(texto,0,texto.Length,b,1);
				return b;
			}
			static void token(BinaryWriter w,byte tipo,byte[] datos){
				w.Write(tipo);
				w.Write((ushort)datos.Length);
				w.Write(datos);
			}
			static void cambiaEntorno(BinaryWriter w,byte tipo,byte[] nuevo,byte[] anterior){
				byte[] datos = new byte[1 + nuevo.Length + anterior.Length];
				datos[0] = tipo;
				nuevo.CopyTo(datos,1);
				anterior.CopyTo(datos,1 + nuevo.Length);
				token(w,0xE3,datos);
			}
			static void done(BinaryWriter w,ushort estado,long filas){
				w.Write((byte)0xFD);
				w.Write(estado);
				w.Write((ushort)0x00C1);
				w.Write(filas);
			}
		#endregion
	}
}
