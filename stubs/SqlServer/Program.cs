// Stand-in for SQL Server, which can't be had here: a small TDS 7.4 listener on 127.0.0.1 that
// speaks as much of the protocol as a plain query from SqlClient needs (PRELOGIN without TLS,
// LOGIN7, SQL batch, attention) and runs every batch on SQLite over the seed script beside it.
// Usage: SqlServer [port]   (default 1433)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

static class Program
{
	const string Database = "Data Source=seed;Mode=Memory;Cache=Shared";

	static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
		// The database lives while this first connection stays open.
		var keeper = new SqliteConnection(Database);
		keeper.Open();
		using (var seed = keeper.CreateCommand())
		{
			seed.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql"));
			seed.ExecuteNonQuery();
		}
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Task.Run(() => Serve(client));
		}
	}

	static void Serve(TcpClient client)
	{
		using (client)
		using (var db = new SqliteConnection(Database))
		{
			db.Open();
			var conn = new Connection(client.GetStream());
			try
			{
				byte type;
				byte[] message;
				while ((message = conn.Read(out type)) != null)
				{
					switch (type)
					{
						case 0x12: conn.Send(PreLogin()); break;
						case 0x10: conn.Send(Login(message, conn)); break;
						case 0x01: conn.Send(Batch(message, db)); break;
						case 0x06: conn.Send(Done(0x0020, 0, 0)); break;
					}
				}
			}
			catch (IOException)
			{
			}
		}
	}

	// One side of a TDS connection: reads whole messages and writes them cut into packets.
	class Connection
	{
		readonly Stream stream;
		public int PacketSize = 4096;

		public Connection(Stream stream)
		{
			this.stream = stream;
		}

		public byte[] Read(out byte type)
		{
			var message = new MemoryStream();
			type = 0;
			byte status;
			do
			{
				byte[] header = ReadExactly(8);
				if (header == null) return null;
				type = header[0];
				status = header[1];
				int length = (header[2] << 8) | header[3];
				message.Write(ReadExactly(length - 8));
			} while ((status & 0x01) == 0);
			return message.ToArray();
		}

		byte[] ReadExactly(int count)
		{
			var buffer = new byte[count];
			for (int read = 0; read < count; )
			{
				int n = stream.Read(buffer, read, count - read);
				if (n == 0) return null;
				read += n;
			}
			return buffer;
		}

		public void Send(byte[] message)
		{
			int chunk = PacketSize - 8;
			byte id = 1;
			for (int offset = 0; ; offset += chunk, id++)
			{
				int length = Math.Min(chunk, message.Length - offset);
				bool last = offset + length >= message.Length;
				stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id, 0 });
				stream.Write(message, offset, length);
				if (last) break;
			}
			stream.Flush();
		}
	}

	static byte[] PreLogin()
	{
		// Options: VERSION, ENCRYPTION (0x02: not supported), INSTOPT, THREADID, MARS; then 0xFF.
		byte[][] values = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
		var w = new MemoryStream();
		int offset = values.Length * 5 + 1;
		for (int i = 0; i < values.Length; i++)
		{
			w.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length });
			offset += values[i].Length;
		}
		w.WriteByte(0xFF);
		foreach (byte[] v in values) w.Write(v);
		return w.ToArray();
	}

	/// <summary>
	/// Accepts any user name and password without checking them, unlike SQL Server, which refuses a
	/// login whose credentials it does not accept.
	/// </summary>
	static byte[] Login(byte[] login, Connection conn)
	{
		int packetSize = BitConverter.ToInt32(login, 8);
		string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
		var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
		// The requested database is only echoed back to the client. Every batch still runs on the
		// one SQLite database, whereas SQL Server switches to the requested database or refuses
		// the login.
		EnvChange(w, 1, database.Length > 0 ? database : "master", "master");

		w.Write((byte)0xAD); // LOGINACK
		string program = "Microsoft SQL Server";
		w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
		w.Write((byte)1);
		w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
		BVarChar(w, program);
		w.Write(new byte[] { 16, 0, 0, 0 });

		if (packetSize >= 512)
		{
			EnvChange(w, 4, packetSize.ToString(), conn.PacketSize.ToString());
			conn.PacketSize = packetSize;
		}
		w.Write(Done(0, 0, 0));
		return ((MemoryStream)w.BaseStream).ToArray();
	}

	static byte[] Batch(byte[] batch, SqliteConnection db)
	{
		int headers = BitConverter.ToInt32(batch, 0);
		string sql = Encoding.Unicode.GetString(batch, headers, batch.Length - headers);
		var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
		try
		{
			using (var command = db.CreateCommand())
			{
				command.CommandText = sql;
				using (var reader = command.ExecuteReader())
				{
					do
					{
						if (reader.FieldCount > 0) ResultSet(w, reader);
					} while (reader.NextResult());
					if (reader.RecordsAffected >= 0) w.Write(Done(0x0010, 0, reader.RecordsAffected));
					else w.Write(Done(0, 0, 0));
				}
			}
		}
		catch (SqliteException e)
		{
			// Every SQLite error is sent with one fixed number, state and class, unlike SQL
			// Server, which reports each error's own number and severity.
			string message = e.Message;
			w.Write((byte)0xAA); // ERROR
			w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4));
			w.Write(50000);
			w.Write((byte)1);
			w.Write((byte)16);
			w.Write((ushort)message.Length);
			w.Write(Encoding.Unicode.GetBytes(message));
			w.Write((byte)0);
			w.Write((byte)0);
			w.Write(1);
			w.Write(Done(0x0002, 0, 0));
		}
		return ((MemoryStream)w.BaseStream).ToArray();
	}

	enum Kind { Int, BigInt, Float, NVarChar }

	// COLMETADATA, one ROW a row, and DONE (with MORE: the batch's own DONE follows).
	static void ResultSet(BinaryWriter w, SqliteDataReader reader)
	{
		int count = reader.FieldCount;
		var rows = new List<object[]>();
		while (reader.Read())
		{
			var row = new object[count];
			reader.GetValues(row);
			rows.Add(row);
		}

		// Column types are guessed from the returned values. Whole numbers give int, or bigint
		// when any value is outside the int range; a mix with doubles gives float; anything else,
		// including an empty or all-null column, gives nvarchar. SQL Server instead reports each
		// column's declared type.
		var kinds = new Kind[count];
		for (int i = 0; i < count; i++)
		{
			bool any = false, ints = true, numbers = true, small = true;
			foreach (object[] row in rows)
			{
				object v = row[i];
				if (v is DBNull) continue;
				any = true;
				ints &= v is long;
				numbers &= v is long || v is double;
				small &= !(v is long) || ((long)v >= int.MinValue && (long)v <= int.MaxValue);
			}
			kinds[i] = !any ? Kind.NVarChar : ints ? (small ? Kind.Int : Kind.BigInt) : numbers ? Kind.Float : Kind.NVarChar;
		}

		w.Write((byte)0x81);
		w.Write((ushort)count);
		for (int i = 0; i < count; i++)
		{
			w.Write(0);              // user type
			w.Write((ushort)0x0001); // nullable
			switch (kinds[i])
			{
				case Kind.Int: w.Write(new byte[] { 0x26, 4 }); break;
				case Kind.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
				case Kind.Float: w.Write(new byte[] { 0x6D, 8 }); break;
				default: w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
			}
			BVarChar(w, reader.GetName(i));
		}

		foreach (object[] row in rows)
		{
			w.Write((byte)0xD1);
			for (int i = 0; i < count; i++)
			{
				object v = row[i];
				bool isNull = v is DBNull;
				switch (kinds[i])
				{
					case Kind.Int: w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write((int)(long)v); break;
					case Kind.BigInt: w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write((long)v); break;
					case Kind.Float: w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToDouble(v)); break;
					default:
						if (isNull) { w.Write((ushort)0xFFFF); break; }
						byte[] text = Encoding.Unicode.GetBytes(v is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
						w.Write((ushort)text.Length);
						w.Write(text);
						break;
				}
			}
		}
		w.Write(Done(0x0011, 0xC1, rows.Count));
	}

	static byte[] Done(ushort status, ushort command, long rows)
	{
		var w = new BinaryWriter(new MemoryStream());
		w.Write((byte)0xFD);
		w.Write(status);
		w.Write(command);
		w.Write(rows);
		return ((MemoryStream)w.BaseStream).ToArray();
	}

	static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
	{
		w.Write((byte)0xE3);
		w.Write((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
		w.Write(type);
		BVarChar(w, newValue);
		BVarChar(w, oldValue);
	}

	static void BVarChar(BinaryWriter w, string s)
	{
		w.Write((byte)s.Length);
		w.Write(Encoding.Unicode.GetBytes(s));
	}
}
