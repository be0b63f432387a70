// SQL Server stand-in for this site (not SQL Server): a small TDS 7.4 server on 127.0.0.1 that runs the
// statements it receives on SQLite (Microsoft.Data.Sqlite). It loads the site's schema and seed data into a
// fresh database at start and implements only what the site's SqlClient calls use: prelogin without
// encryption, login, SQL batches, sp_executesql with typed parameters, transactions, result sets, errors.
// Settings: appsettings.json beside the program (Port, SchemaFile), or --port N / --schema FILE.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

var settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))).RootElement;
int port = settings.GetProperty("Port").GetInt32();
string schemaFile = settings.GetProperty("SchemaFile").GetString();
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--schema") schemaFile = args[i + 1];
}

string dbFile = Path.Combine(Path.GetTempPath(), $"tds-sqlite-{port}.db");
foreach (var f in new[] { dbFile, dbFile + "-wal", dbFile + "-shm" }) File.Delete(f);
string connStr = new SqliteConnectionStringBuilder { DataSource = dbFile }.ToString();
using (var init = new SqliteConnection(connStr))
{
    init.Open();
    using var cmd = init.CreateCommand();
    cmd.CommandText = "PRAGMA journal_mode=WAL;\n" + File.ReadAllText(schemaFile);
    cmd.ExecuteNonQuery();
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"TDS stand-in listening on 127.0.0.1:{port}, database {dbFile}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() =>
    {
        try { new TdsSession(client, connStr).Run(); }
        catch (Exception ex) when (ex is IOException || ex is EndOfStreamException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally { client.Dispose(); }
    });
}

class TdsSession
{
    const byte Tabular = 0x04;
    readonly NetworkStream stream;
    readonly SqliteConnection db;
    SqliteTransaction transaction;
    int packetSize = 4096;
    long transactionId;

    public TdsSession(TcpClient client, string connStr)
    {
        stream = client.GetStream();
        db = new SqliteConnection(connStr);
        db.Open();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, reset, payload) = ReadMessage();
                // A reset-connection flag only rolls back an open transaction here, whereas SQL
                // Server's reset also clears the rest of the session's state, such as temporary
                // tables and SET options.
                if (reset && transaction != null) { transaction.Rollback(); transaction = null; }
                var r = new Reader(payload);
                var w = new MemoryStream();
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(r, w); break;
                    case 0x01: r.SkipAllHeaders(); Execute(w, r.Chars(r.Remaining / 2), new List<SqliteParameter>(), false); break;
                    case 0x03: Rpc(r, w); break;
                    case 0x0E: TransactionRequest(r, w); break;
                    case 0x06: Done(w, 0xFD, 0x20, 0, 0); break;
                    default: throw new IOException("unsupported TDS packet type " + type);
                }
                Send(w.ToArray());
            }
        }
        finally
        {
            transaction?.Rollback();
            db.Dispose();
        }
    }

    (byte, bool, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        byte type = 0;
        bool reset = false;
        var header = new byte[8];
        while (true)
        {
            stream.ReadExactly(header);
            type = header[0];
            reset |= (header[1] & 0x08) != 0;
            var part = new byte[((header[2] << 8) | header[3]) - 8];
            stream.ReadExactly(part);
            body.Write(part);
            if ((header[1] & 0x01) != 0) return (type, reset, body.ToArray());
        }
    }

    void Send(byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - offset);
            bool last = offset + n == data.Length;
            var packet = new byte[n + 8];
            packet[0] = Tabular;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < data.Length);
    }

    static void PreLogin(MemoryStream w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator; then their data.
        byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.WriteByte((byte)i);
            w.WriteByte((byte)(offset >> 8)); w.WriteByte((byte)offset);
            w.WriteByte(0); w.WriteByte((byte)data[i].Length);
            offset += data[i].Length;
        }
        w.WriteByte(0xFF);
        foreach (var d in data) w.Write(d);
    }

    void Login(Reader r, MemoryStream w)
    {
        packetSize = BitConverter.ToInt32(r.Data, 8);
        // Login name and password are never checked, unlike SQL Server, which refuses a wrong
        // login; the requested database is only echoed back, and every session works on the same
        // SQLite file.
        int dbOffset = BitConverter.ToUInt16(r.Data, 68), dbLength = BitConverter.ToUInt16(r.Data, 70);
        string database = Encoding.Unicode.GetString(r.Data, dbOffset, dbLength * 2);
        EnvChange(w, 1, BVarChar(database), BVarChar("master"));
        EnvChange(w, 7, BVarByte(Collation), BVarByte(new byte[0]));
        EnvChange(w, 4, BVarChar(packetSize.ToString()), BVarChar("4096"));
        var ack = new MemoryStream();
        ack.WriteByte(1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.Write(BVarChar("TdsSqlite"));
        ack.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Token(w, 0xAD, ack.ToArray());
        Done(w, 0xFD, 0, 0, 0);
    }

    void Rpc(Reader r, MemoryStream w)
    {
        r.SkipAllHeaders();
        int nameLength = r.UInt16();
        string proc = nameLength == 0xFFFF ? (r.UInt16() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
        r.UInt16(); // option flags
        // Only sp_executesql runs here; any other procedure call gets error 2812, where SQL Server
        // would run a stored procedure of that name.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            Error(w, 2812, $"Could not find stored procedure '{proc}'.");
            Done(w, 0xFE, 0x02, 0, 0);
            return;
        }
        string sql = null;
        var parameters = new List<SqliteParameter>();
        for (int i = 0; r.Remaining > 0; i++)
        {
            string name = r.Chars(r.Byte());
            r.Byte(); // status flags
            object value = r.TypedValue();
            if (i == 0) sql = (string)value;
            else if (i > 1) parameters.Add(new SqliteParameter(name, value ?? DBNull.Value));
        }
        Execute(w, sql, parameters, true);
    }

    void TransactionRequest(Reader r, MemoryStream w)
    {
        r.SkipAllHeaders();
        int request = r.UInt16();
        var descriptor = BVarByte(BitConverter.GetBytes(transactionId));
        // Only begin, commit and rollback requests act; the isolation level and name sent with a
        // begin are ignored, and other requests such as save points just get DONE.
        if (request == 5)
        {
            transaction = db.BeginTransaction();
            transactionId++;
            EnvChange(w, 8, BVarByte(BitConverter.GetBytes(transactionId)), BVarByte(new byte[0]));
        }
        else if (request == 7 || request == 8)
        {
            if (request == 7) transaction?.Commit(); else transaction?.Rollback();
            transaction = null;
            EnvChange(w, (byte)(request == 7 ? 9 : 10), BVarByte(new byte[0]), descriptor);
        }
        Done(w, 0xFD, 0, 0, 0);
    }

    void Execute(MemoryStream w, string sql, List<SqliteParameter> parameters, bool rpc)
    {
        byte inner = rpc ? (byte)0xFF : (byte)0xFD;
        int recordsAffected = -1;
        try
        {
            using var cmd = db.CreateCommand();
            // The statement text goes to SQLite unchanged, so SQL Server syntax that SQLite does
            // not know ends in an error here.
            cmd.CommandText = sql;
            cmd.Transaction = transaction;
            cmd.Parameters.AddRange(parameters);
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                WriteResultSet(w, reader, rows);
                Done(w, inner, 0x11, 0xC1, rows.Count);
            } while (reader.NextResult());
            recordsAffected = reader.RecordsAffected;
        }
        catch (Exception ex) when (ex is SqliteException || ex is InvalidOperationException || ex is FormatException)
        {
            // Each failure is reported as error 50000 with severity 16 and SQLite's message,
            // unlike SQL Server, which gives each error its own number.
            Error(w, 50000, ex.Message);
            if (rpc) Done(w, 0xFE, 0x02, 0, 0); else Done(w, 0xFD, 0x02, 0, 0);
            return;
        }
        ushort count = (ushort)(recordsAffected >= 0 ? 0x10 : 0);
        if (rpc)
        {
            if (recordsAffected >= 0) Done(w, 0xFF, (ushort)(0x01 | count), 0, recordsAffected);
            Token(w, 0x79, BitConverter.GetBytes(0), false);
            Done(w, 0xFE, 0, 0, 0);
        }
        else
        {
            Done(w, 0xFD, count, 0, Math.Max(recordsAffected, 0));
        }
    }

    // Column types: INTN(8), FLTN(8), BITN, DATETIMN or NVARCHAR(MAX), chosen from the declared type and the values.
    static void WriteResultSet(MemoryStream w, SqliteDataReader reader, List<object[]> rows)
    {
        int n = reader.FieldCount;
        var types = new char[n];
        for (int c = 0; c < n; c++)
        {
            string declared;
            try { declared = reader.GetDataTypeName(c).ToUpperInvariant(); } catch (InvalidOperationException) { declared = ""; }
            var values = rows.Select(row => row[c]).Where(v => v is not DBNull).ToList();
            if ((declared.Contains("DATE") || declared.Contains("TIME")) && values.All(v => v is string s && DateTime.TryParse(s, out _))) types[c] = 'd';
            else if (declared.Contains("BIT") && values.All(v => v is long l && (l == 0 || l == 1))) types[c] = 'b';
            else if (values.Count == 0) types[c] = declared.Contains("INT") ? 'i' : declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB") || declared.Contains("DEC") || declared.Contains("NUM") ? 'f' : 's';
            else if (values.All(v => v is long)) types[c] = 'i';
            else if (values.All(v => v is long || v is double)) types[c] = 'f';
            else types[c] = 's';
        }
        w.WriteByte(0x81);
        w.Write(BitConverter.GetBytes((ushort)n));
        for (int c = 0; c < n; c++)
        {
            w.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 });
            switch (types[c])
            {
                case 'i': w.Write(new byte[] { 0x26, 8 }); break;
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                default: w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Collation); break;
            }
            w.Write(BVarChar(reader.GetName(c)));
        }
        foreach (var row in rows)
        {
            w.WriteByte(0xD1);
            for (int c = 0; c < n; c++)
            {
                object v = row[c];
                if (v is DBNull)
                {
                    if (types[c] == 's') w.Write(BitConverter.GetBytes(ulong.MaxValue)); else w.WriteByte(0);
                    continue;
                }
                switch (types[c])
                {
                    case 'i': w.WriteByte(8); w.Write(BitConverter.GetBytes(Convert.ToInt64(v))); break;
                    case 'f': w.WriteByte(8); w.Write(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                    case 'b': w.WriteByte(1); w.WriteByte((byte)(long)v); break;
                    case 'd':
                        var dt = DateTime.Parse((string)v);
                        w.WriteByte(8);
                        w.Write(BitConverter.GetBytes((dt.Date - new DateTime(1900, 1, 1)).Days));
                        w.Write(BitConverter.GetBytes((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3)));
                        break;
                    default:
                        var bytes = Encoding.Unicode.GetBytes(v is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        w.Write(BitConverter.GetBytes((ulong)bytes.Length));
                        if (bytes.Length > 0) { w.Write(BitConverter.GetBytes(bytes.Length)); w.Write(bytes); }
                        w.Write(BitConverter.GetBytes(0));
                        break;
                }
            }
        }
    }

    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Error(MemoryStream w, int number, string message)
    {
        var e = new MemoryStream();
        e.Write(BitConverter.GetBytes(number));
        e.WriteByte(1);
        e.WriteByte(16);
        e.Write(BitConverter.GetBytes((ushort)message.Length));
        e.Write(Encoding.Unicode.GetBytes(message));
        e.Write(BVarChar("TdsSqlite"));
        e.Write(BVarChar(""));
        e.Write(BitConverter.GetBytes(1));
        Token(w, 0xAA, e.ToArray());
    }

    static void Done(MemoryStream w, byte token, ushort status, ushort command, long count)
    {
        w.WriteByte(token);
        w.Write(BitConverter.GetBytes(status));
        w.Write(BitConverter.GetBytes(command));
        w.Write(BitConverter.GetBytes(count));
    }

    static void EnvChange(MemoryStream w, byte type, byte[] newValue, byte[] oldValue)
    {
        Token(w, 0xE3, new[] { type }.Concat(newValue).Concat(oldValue).ToArray());
    }

    static void Token(MemoryStream w, byte token, byte[] data, bool withLength = true)
    {
        w.WriteByte(token);
        if (withLength) w.Write(BitConverter.GetBytes((ushort)data.Length));
        w.Write(data);
    }

    static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
    static byte[] BVarByte(byte[] b) => new[] { (byte)b.Length }.Concat(b).ToArray();
}

class Reader
{
    public readonly byte[] Data;
    int pos;
    public Reader(byte[] data) { Data = data; }
    public int Remaining => Data.Length - pos;
    public byte Byte() => Data[pos++];
    public int UInt16() { int v = BitConverter.ToUInt16(Data, pos); pos += 2; return v; }
    public byte[] Bytes(int n) { var b = Data.AsSpan(pos, n).ToArray(); pos += n; return b; }
    public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
    public void SkipAllHeaders() => pos += BitConverter.ToInt32(Data, pos);

    // One RPC parameter value: TYPE_INFO then the value, as .NET values that SQLite binds.
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: // NVARCHAR, VARCHAR, NCHAR, CHAR
            {
                int max = UInt16();
                Bytes(5);
                var enc = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                if (max == 0xFFFF) return Plp(enc);
                int len = UInt16();
                return len == 0xFFFF ? null : enc.GetString(Bytes(len));
            }
            case 0x26: case 0x6D: case 0x68: case 0x6F: case 0x6E: // INTN, FLTN, BITN, DATETIMN, MONEYN
            {
                Byte();
                int len = Byte();
                if (len == 0) return null;
                var b = Bytes(len);
                if (type == 0x26) return len switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
                if (type == 0x6D) return len == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                if (type == 0x68) return (long)b[0];
                if (type == 0x6E) return len == 4 ? BitConverter.ToInt32(b) / 10000.0 : ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000.0;
                var day = new DateTime(1900, 1, 1).AddDays(len == 4 ? BitConverter.ToUInt16(b) : BitConverter.ToInt32(b));
                var time = len == 4 ? TimeSpan.FromMinutes(BitConverter.ToUInt16(b, 2)) : TimeSpan.FromMilliseconds(BitConverter.ToUInt32(b, 4) / 0.3);
                // Date and time parameters are bound as text in this fixed format, not as a
                // datetime value as SQL Server keeps them.
                return (day + time).ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                Byte(); Byte();
                int scale = Byte();
                int len = Byte();
                if (len == 0) return null;
                bool positive = Byte() == 1;
                var mag = Bytes(len - 1);
                var value = (decimal)new System.Numerics.BigInteger(mag, isUnsigned: true);
                for (int i = 0; i < scale; i++) value /= 10;
                // Decimal and numeric parameters are bound as double, not as the exact decimals
                // SQL Server keeps.
                return (double)(positive ? value : -value);
            }
            case 0xA5: case 0xAD: // VARBINARY, BINARY
            {
                int max = UInt16();
                if (max == 0xFFFF) return Plp(null);
                int len = UInt16();
                return len == 0xFFFF ? null : Bytes(len);
            }
            default:
                throw new FormatException($"parameter type 0x{type:X2} is not supported");
        }
    }

    object Plp(Encoding enc)
    {
        ulong total = BitConverter.ToUInt64(Data, pos);
        pos += 8;
        if (total == ulong.MaxValue) return null;
        var all = new MemoryStream();
        for (int len; (len = BitConverter.ToInt32(Data, pos)) != 0;)
        {
            pos += 4;
            all.Write(Bytes(len));
        }
        pos += 4;
        return enc == null ? all.ToArray() : enc.GetString(all.ToArray());
    }
}
