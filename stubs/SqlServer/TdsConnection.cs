// Stand-in for SQL Server's network side: the part of TDS 7.4 that System.Data.SqlClient speaks
// (pre-login without encryption, login, SQL batches, sp_executesql, transactions, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer {
	class TdsConnection {
		const int PacketSize = 4096;
		const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		readonly Stream stream;
		readonly Database database;
		readonly BinaryWriter output = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
		byte[] transaction = new byte[8];

		public TdsConnection(TcpClient client, string databasePath) {
			stream = client.GetStream();
			database = new Database(databasePath);
		}

		public void Run() {
			using (stream)
			using (database) {
				while (true) {
					var payload = new MemoryStream();
					int type = ReadMessage(payload);
					if (type < 0) return;
					var input = new BinaryReader(payload, Encoding.Unicode);
					payload.Position = 0;
					switch (type) {
						case 0x12: WritePreLogin(); break;
						case 0x10: WriteLogin(); break;
						case 0x01: RunBatch(Encoding.Unicode.GetString(SkipHeaders(input).ReadBytes((int)payload.Length)), new Dictionary<string, object>(), false); break;
						case 0x03: RunProcedure(input); break;
						case 0x0E: RunTransactionRequest(input); break;
						// An attention gets only a DONE token with the attention bit set, and
						// nothing is cancelled. Each earlier request has already been answered
						// before the next message is read. SQL Server instead stops the request it
						// is still running.
						case 0x06: WriteDone(0xFD, DoneAttention, 0, 0); break;
						default: WriteError(0, "TDS message type " + type + " is not supported here."); WriteDone(0xFD, DoneError, 0, 0); break;
					}
					Send();
				}
			}
		}

		/// <summary>Reads one message (its packets up to the one marked last); returns its type, or -1 when the client has gone.</summary>
		int ReadMessage(MemoryStream payload) {
			var header = new byte[8];
			while (true) {
				if (!ReadFully(header)) return -1;
				var body = new byte[(header[2] << 8 | header[3]) - 8];
				if (!ReadFully(body)) return -1;
				payload.Write(body, 0, body.Length);
				if ((header[1] & 0x01) != 0) return header[0];
			}
		}

		bool ReadFully(byte[] buffer) {
			for (int read = 0, count; read < buffer.Length; read += count)
				if ((count = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
			return true;
		}

		/// <summary>Sends what was written as a reply, in packets of the agreed size.</summary>
		void Send() {
			var data = ((MemoryStream)output.BaseStream).ToArray();
			output.BaseStream.SetLength(0);
			byte packetId = 1;
			for (int offset = 0; offset < data.Length || offset == 0; offset += PacketSize - 8) {
				int length = Math.Min(PacketSize - 8, data.Length - offset);
				bool last = offset + length >= data.Length;
				stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 }, 0, 8);
				stream.Write(data, offset, length);
				if (last) break;
			}
			stream.Flush();
		}

		static BinaryReader SkipHeaders(BinaryReader input) {
			int length = input.ReadInt32();
			input.BaseStream.Position += length - 4;
			return input;
		}

		/// <summary>Pre-login answer: version 11.0, no encryption, no MARS.</summary>
		void WritePreLogin() {
			byte[] options = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
			output.Write(options);
			output.Write(new byte[] { 11, 0, 0x0B, 0xB8, 0, 0, 0x02, 0x00, 0x00 });
		}

		/// <summary>Any user and password are let in.</summary>
		void WriteLogin() {
			// The database the client names at login is never read: the reply always reports the
			// same fixed change of database. SQL Server switches to the database the client asks
			// for.
			WriteEnvChange(1, "SolleFen", "master");
			output.Write((byte)0xE3);
			output.Write((ushort)8);
			output.Write((byte)7);
			output.Write((byte)5);
			output.Write(Collation);
			output.Write((byte)0);
			// The packet size the client asks for in its login is ignored. This stub always
			// announces and sends 4096-byte packets, where SQL Server normally grants the
			// requested size.
			WriteEnvChange(4, PacketSize.ToString(), PacketSize.ToString());
			string server = "SolleFen SqlServer stand-in";
			output.Write((byte)0xAD);
			output.Write((ushort)(10 + 2 * server.Length));
			output.Write((byte)1);
			output.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			WriteBVarChar(server);
			output.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
			WriteDone(0xFD, 0, 0, 0);
		}

		void WriteEnvChange(byte type, string newValue, string oldValue) {
			output.Write((byte)0xE3);
			output.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
			output.Write(type);
			WriteBVarChar(newValue);
			WriteBVarChar(oldValue);
		}

		void WriteBVarChar(string text) {
			output.Write((byte)text.Length);
			output.Write(Encoding.Unicode.GetBytes(text));
		}

		void WriteDone(byte token, ushort status, ushort command, long count) {
			output.Write(token);
			output.Write(status);
			output.Write(command);
			output.Write(count);
		}

		void WriteError(int number, string message) {
			string server = "SqlServer";
			output.Write((byte)0xAA);
			output.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
			output.Write(number);
			output.Write((byte)1);
			output.Write((byte)16);
			output.Write((ushort)message.Length);
			output.Write(Encoding.Unicode.GetBytes(message));
			WriteBVarChar(server);
			output.Write((byte)0);
			output.Write(1);
		}

		/// <summary>Runs a batch and writes each statement's result set and count, then the error that ended it, if one did.</summary>
		void RunBatch(string sql, Dictionary<string, object> parameters, bool inProcedure) {
			byte doneToken = inProcedure ? (byte)0xFF : (byte)0xFD;
			ushort status = 0;
			try {
				foreach (var result in database.Execute(sql, parameters)) {
					if (result.Columns != null) {
						WriteColumns(result.Columns);
						foreach (var row in result.Rows) WriteRow(result.Columns, row);
						WriteDone(doneToken, DoneMore | DoneCount, result.Command, result.Rows.Count);
					} else if (result.RecordsAffected >= 0) {
						WriteDone(doneToken, DoneMore | DoneCount, result.Command, result.RecordsAffected);
					}
				}
			} catch (Exception e) {
				Console.Error.WriteLine("SqlServer: " + e.Message + "\n  in: " + sql.Trim());
				WriteError(e is SqlError error ? error.Number : 50000, e.Message);
				status = DoneError;
			}
			if (inProcedure) {
				output.Write((byte)0x79);
				output.Write(status == 0 ? 0 : -6);
				WriteDone(0xFE, status, 0, 0);
			} else {
				WriteDone(0xFD, status, 0, 0);
			}
		}

		/// <summary>An RPC call; only sp_executesql (statement, declarations, then the parameter values) is known.</summary>
		void RunProcedure(BinaryReader input) {
			SkipHeaders(input);
			ushort nameLength = input.ReadUInt16();
			// A procedure given by number is taken as sp_executesql only when that number is 10.
			// SQL Server also runs the other numbered system procedures, such as sp_prepare and
			// sp_execute.
			string name = nameLength == 0xFFFF ? (input.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(input.ReadChars(nameLength));
			input.ReadUInt16();
			var values = new List<KeyValuePair<string, object>>();
			try {
				if (!name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
				while (input.BaseStream.Position < input.BaseStream.Length) {
					string parameter = new string(input.ReadChars(input.ReadByte()));
					// Each parameter's status byte is skipped, so output parameters get no value
					// back. SQL Server returns them in RETURNVALUE tokens.
					input.ReadByte();
					values.Add(new KeyValuePair<string, object>(parameter, ReadValue(input)));
				}
			} catch (SqlError e) {
				WriteError(e.Number, e.Message);
				WriteDone(0xFE, DoneError, 0, 0);
				return;
			}
			var parameters = new Dictionary<string, object>();
			for (int i = 2; i < values.Count; i++) parameters[values[i].Key] = values[i].Value;
			RunBatch((string)values[0].Value, parameters, true);
		}

		/// <summary>Reads a parameter's TYPE_INFO and value.</summary>
		static object ReadValue(BinaryReader input) {
			byte type = input.ReadByte();
			switch (type) {
				case 0x24:
				case 0x26:
				case 0x68:
				case 0x6D:
				case 0x6F:
					input.ReadByte();
					int length = input.ReadByte();
					if (length == 0) return null;
					var bytes = input.ReadBytes(length);
					switch (type) {
						case 0x24: return new Guid(bytes);
						case 0x68: return bytes[0] != 0;
						case 0x6D: return length == 4 ? BitConverter.ToSingle(bytes, 0) : BitConverter.ToDouble(bytes, 0);
						case 0x6F:
							if (length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes, 0)).AddMinutes(BitConverter.ToUInt16(bytes, 2));
							return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(bytes, 4) * 100000.0 / 3));
						default: return length == 1 ? bytes[0] : length == 2 ? BitConverter.ToInt16(bytes, 0) : length == 4 ? BitConverter.ToInt32(bytes, 0) : (object)BitConverter.ToInt64(bytes, 0);
					}
				case 0xE7:
				case 0xEF:
				case 0xA7:
				case 0xAF:
				case 0xA5:
				case 0xAD:
					ushort maxLength = input.ReadUInt16();
					bool text = type != 0xA5 && type != 0xAD;
					if (text) input.ReadBytes(5);
					byte[] data = maxLength == 0xFFFF ? ReadPartlyLengthPrefixed(input) : ReadShortLengthPrefixed(input);
					if (data == null || !text) return data;
					return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
				case 0x63:
				case 0x23:
				case 0x22:
					input.ReadInt32();
					if (type != 0x22) input.ReadBytes(5);
					int size = input.ReadInt32();
					if (size < 0) return null;
					var value = input.ReadBytes(size);
					return type == 0x63 ? Encoding.Unicode.GetString(value) : type == 0x23 ? Encoding.Latin1.GetString(value) : (object)value;
				// Parameter types outside this list, decimal among them, are refused with an
				// error, though SQL Server accepts them.
				default: throw new SqlError(8016, "Parameter type 0x" + type.ToString("X2") + " is not supported here.");
			}
		}

		static byte[] ReadShortLengthPrefixed(BinaryReader input) {
			ushort length = input.ReadUInt16();
			return length == 0xFFFF ? null : input.ReadBytes(length);
		}

		static byte[] ReadPartlyLengthPrefixed(BinaryReader input) {
			if (input.ReadUInt64() == ulong.MaxValue) return null;
			var data = new MemoryStream();
			for (uint chunk = input.ReadUInt32(); chunk != 0; chunk = input.ReadUInt32()) data.Write(input.ReadBytes((int)chunk));
			return data.ToArray();
		}

		/// <summary>Begin (5), commit (7) and rollback (8) of a transaction, announced back with its 8-byte descriptor.</summary>
		void RunTransactionRequest(BinaryReader input) {
			SkipHeaders(input);
			ushort request = input.ReadUInt16();
			string statement = request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : request == 8 ? "ROLLBACK" : null;
			try {
				if (statement == null) throw new SqlError(8500, "Transaction request " + request + " is not supported here.");
				foreach (var result in database.Execute(statement, new Dictionary<string, object>())) { }
			} catch (Exception e) {
				WriteError(e is SqlError error ? error.Number : 50000, e.Message);
				WriteDone(0xFD, DoneError, 0, 0);
				return;
			}
			var previous = transaction;
			if (request == 5) transaction = BitConverter.GetBytes(BitConverter.ToInt64(transaction, 0) + 1);
			output.Write((byte)0xE3);
			output.Write((ushort)11);
			output.Write((byte)(request == 5 ? 8 : request == 7 ? 9 : 10));
			output.Write((byte)(request == 5 ? 8 : 0));
			if (request == 5) output.Write(transaction);
			output.Write((byte)(request == 5 ? 0 : 8));
			if (request != 5) output.Write(previous);
			WriteDone(0xFD, 0, 0, 0);
		}

		void WriteColumns(List<Column> columns) {
			output.Write((byte)0x81);
			output.Write((ushort)columns.Count);
			foreach (var column in columns) {
				output.Write(0);
				output.Write((ushort)0x0001);
				switch (column.Type) {
					case SqlType.Guid: output.Write(new byte[] { 0x24, 16 }); break;
					case SqlType.Bit: output.Write(new byte[] { 0x68, 1 }); break;
					case SqlType.TinyInt: output.Write(new byte[] { 0x26, 1 }); break;
					case SqlType.SmallInt: output.Write(new byte[] { 0x26, 2 }); break;
					case SqlType.Int: output.Write(new byte[] { 0x26, 4 }); break;
					case SqlType.BigInt: output.Write(new byte[] { 0x26, 8 }); break;
					case SqlType.Float: output.Write(new byte[] { 0x6D, 8 }); break;
					case SqlType.DateTime: output.Write(new byte[] { 0x6F, 8 }); break;
					case SqlType.VarBinary:
						output.Write((byte)0xA5);
						output.Write((ushort)(column.Max ? 0xFFFF : 8000));
						break;
					default:
						output.Write((byte)0xE7);
						output.Write((ushort)(column.Max ? 0xFFFF : 8000));
						output.Write(Collation);
						break;
				}
				WriteBVarChar(column.Name);
			}
		}

		void WriteRow(List<Column> columns, object[] row) {
			output.Write((byte)0xD1);
			for (int i = 0; i < columns.Count; i++) {
				var value = row[i];
				byte[] bytes;
				switch (value) {
					case DBNull _:
						if (columns[i].Max) output.Write(ulong.MaxValue);
						else if (columns[i].Type <= SqlType.NVarChar) output.Write(ushort.MaxValue);
						else output.Write((byte)0);
						continue;
					case Guid guid: bytes = guid.ToByteArray(); break;
					case bool bit: bytes = new[] { (byte)(bit ? 1 : 0) }; break;
					case byte number: bytes = new[] { number }; break;
					case short number: bytes = BitConverter.GetBytes(number); break;
					case int number: bytes = BitConverter.GetBytes(number); break;
					case long number: bytes = BitConverter.GetBytes(number); break;
					case double number: bytes = BitConverter.GetBytes(number); break;
					case DateTime date: bytes = DateTimeBytes(date); break;
					case string text: bytes = Encoding.Unicode.GetBytes(text); break;
					default: bytes = (byte[])value; break;
				}
				if (columns[i].Max) {
					output.Write((ulong)bytes.Length);
					if (bytes.Length > 0) {
						output.Write(bytes.Length);
						output.Write(bytes);
					}
					output.Write(0);
				} else if (columns[i].Type <= SqlType.NVarChar) {
					output.Write((ushort)bytes.Length);
					output.Write(bytes);
				} else {
					output.Write((byte)bytes.Length);
					output.Write(bytes);
				}
			}
		}

		/// <summary>datetime on the wire: days since 1900-01-01 and the time in 1/300 seconds.</summary>
		static byte[] DateTimeBytes(DateTime date) {
			int days = (date.Date - new DateTime(1900, 1, 1)).Days;
			long ticks = (long)Math.Round(date.TimeOfDay.Ticks * 3 / 100000.0);
			if (ticks >= 300L * 86400) {
				days++;
				ticks = 0;
			}
			var bytes = new byte[8];
			BitConverter.GetBytes(days).CopyTo(bytes, 0);
			BitConverter.GetBytes((uint)ticks).CopyTo(bytes, 4);
			return bytes;
		}
	}
}
