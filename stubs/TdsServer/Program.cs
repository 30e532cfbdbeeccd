// TdsServer: a stand-in for Microsoft SQL Server, used because SQL Server can't be had on these machines.
// It speaks the subset of TDS 7.4 (MS-TDS) that Mono's System.Data.SqlClient uses and hands every statement
// to PostgreSQL through Npgsql. RPC (sp_executesql) parameter values are put into the statement text as SQL
// literals; nothing else in the SQL is rewritten. No TLS (PRELOGIN answers ENCRYPT_NOT_SUP).
// Usage: TdsServer <port> <npgsql-connection-string>   (listens on 127.0.0.1:<port>)
// Set TDSSERVER_VERBOSE=1 to log every statement sent to PostgreSQL on stderr.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;

static class Program
{
    static void Main(string[] args)
    {
        int port = 0;
        if (args.Length != 2 || !int.TryParse(args[0], out port))
        {
            Console.Error.WriteLine("usage: TdsServer <port> <npgsql-connection-string>");
            Environment.Exit(2);
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        int spid = 50;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var session = new Session(client, args[1], (ushort)Interlocked.Increment(ref spid));
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }
}

sealed class Session
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // LCID 0x0409, CI_AS flags, sort 52 = SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] None = new byte[0];
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
    static readonly bool Verbose = Environment.GetEnvironmentVariable("TDSSERVER_VERBOSE") == "1";

    readonly TcpClient client;
    readonly NetworkStream net;
    readonly string connString;
    readonly ushort spid;
    readonly MemoryStream o = new MemoryStream(); // response being built
    NpgsqlConnection pg;
    int packetSize = 4096;
    bool inTx;
    long txId;

    public Session(TcpClient client, string connString, ushort spid)
    {
        this.client = client; this.connString = connString; this.spid = spid;
        client.NoDelay = true;
        net = client.GetStream();
    }

    bool PgLost => pg != null && pg.State != System.Data.ConnectionState.Open;

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) break;
                // Here a reset only rolls back an open transaction. SQL Server also drops
                // temporary tables and restores SET options, which here carry over to the
                // connection's next use.
                if ((status & 0x18) != 0 && inTx) // RESETCONNECTION / RESETCONNECTIONSKIPTRAN
                {
                    TryExec("ROLLBACK");
                    inTx = false;
                }
                bool keep = true;
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: keep = Login(data); break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    case 0x0E: TransactionManager(data); break;
                    case 0x06: Done(0x20, 0, 0); break; // attention: DONE_ATTN
                    default:
                        Message(0xAA, 50000, 16, "TdsServer: unsupported TDS message type 0x" + type.ToString("X2"));
                        Done(0x02, 0, 0);
                        break;
                }
                Send();
                if (!keep || PgLost) break;
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("[spid " + spid + "] " + e); }
        finally
        {
            if (inTx && !PgLost) TryExec("ROLLBACK");
            pg?.Dispose();
            client.Close();
        }
    }

    // ---------------------------------------------------------------- packets

    (byte type, byte status, byte[] data) ReadMessage()
    {
        var ms = new MemoryStream();
        var hdr = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadFull(hdr)) return (0, 0, null);
            int len = hdr[2] << 8 | hdr[3];
            if (len < 8) throw new IOException("bad TDS packet length");
            var body = new byte[len - 8];
            if (!ReadFull(body)) return (0, 0, null);
            if (first) { type = hdr[0]; status = hdr[1]; }
            ms.Write(body, 0, body.Length);
            if ((hdr[1] & 0x01) != 0) return (type, status, ms.ToArray());
        }
    }

    bool ReadFull(byte[] buf)
    {
        for (int got = 0, n; got < buf.Length; got += n)
            if ((n = net.Read(buf, got, buf.Length - got)) == 0) return false;
        return true;
    }

    void Send() // splits the built response into packets of the negotiated size; type 4 = tabular result
    {
        byte[] data = o.ToArray();
        o.SetLength(0);
        int pos = 0, max = packetSize - 8;
        byte id = 1;
        var outBuf = new MemoryStream();
        do
        {
            int n = Math.Min(max, data.Length - pos), len = n + 8;
            bool last = pos + n >= data.Length;
            outBuf.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)(len >> 8), (byte)len, (byte)(spid >> 8), (byte)spid, id++, 0 });
            outBuf.Write(data, pos, n);
            pos += n;
        } while (pos < data.Length);
        net.Write(outBuf.GetBuffer(), 0, (int)outBuf.Length);
    }

    // ---------------------------------------------------------------- token writing

    void B(int v) => o.WriteByte((byte)v);
    void U16(int v) { B(v); B(v >> 8); }
    void I32(long v) { U16((int)v); U16((int)(v >> 16)); }
    void I64(long v) { I32(v); I32(v >> 32); }
    void Bytes(byte[] b) => o.Write(b, 0, b.Length);
    void Str(string s) => Bytes(Encoding.Unicode.GetBytes(s));
    void BVarChar(string s) { if (s.Length > 255) s = s.Substring(0, 255); B(s.Length); Str(s); }
    void UsVarChar(string s) { if (s.Length > 4000) s = s.Substring(0, 4000); U16(s.Length); Str(s); }

    int Token(int token) { B(token); U16(0); return (int)o.Position; } // token with a USHORT length, patched by EndToken
    void EndToken(int start)
    {
        int len = (int)o.Position - start;
        var buf = o.GetBuffer();
        buf[start - 2] = (byte)len; buf[start - 1] = (byte)(len >> 8);
    }

    void EnvString(int type, string newValue, string oldValue)
    {
        int t = Token(0xE3); B(type); BVarChar(newValue); BVarChar(oldValue); EndToken(t);
    }

    void EnvBinary(int type, byte[] newValue, byte[] oldValue)
    {
        int t = Token(0xE3); B(type); B(newValue.Length); Bytes(newValue); B(oldValue.Length); Bytes(oldValue); EndToken(t);
    }

    void Message(int token, int number, int cls, string text) // ERROR (0xAA) or INFO (0xAB)
    {
        int t = Token(token);
        I32(number); B(1); B(cls); UsVarChar(text); BVarChar("TDSSERVER"); BVarChar(""); I32(1);
        EndToken(t);
    }

    void Done(int status, int curCmd, long count) { B(0xFD); U16(status); U16(curCmd); I64(count); }

    void Fail(Exception e)
    {
        string msg = e is PostgresException pe ? pe.MessageText : e.Message;
        bool lost = PgLost; // class 20 makes SqlClient drop the connection; the session then ends
        if (Verbose || lost) Console.Error.WriteLine("[spid " + spid + "] error: " + msg);
        Message(0xAA, 50000, lost ? 20 : 16, msg);
        Done(0x02, 0, 0);
    }

    // ---------------------------------------------------------------- PRELOGIN / LOGIN7

    void PreLogin()
    {
        byte[][] options =
        {
            new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, // VERSION 15.0.2000
            new byte[] { 2 },                       // ENCRYPTION = ENCRYPT_NOT_SUP
            new byte[] { 0 },                       // INSTOPT
            new byte[] { 0, 0, 0, 0 },              // THREADID
            new byte[] { 0 },                       // MARS off
        };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            B(i); B(offset >> 8); B(offset); B(0); B(options[i].Length);
            offset += options[i].Length;
        }
        B(0xFF);
        foreach (var opt in options) Bytes(opt);
    }

    bool Login(byte[] d)
    {
        int U(int at) => d[at] | d[at + 1] << 8;
        string Field(int at) => Encoding.Unicode.GetString(d, U(at), U(at + 2) * 2);
        uint clientVersion = BitConverter.ToUInt32(d, 4);
        int requested = BitConverter.ToInt32(d, 8);
        if (requested >= 512 && requested <= 32767) packetSize = requested;
        bool featureExt = (d[27] & 0x10) != 0;
        // Only the database name is read from the login record. Unlike SQL Server, the user name
        // and password are never checked, and every session runs with the credentials of the
        // Npgsql connection string.
        string database = Field(68);
        try
        {
            var csb = new NpgsqlConnectionStringBuilder(connString);
            if (database.Length > 0) csb.Database = database;
            pg = new NpgsqlConnection(csb.ConnectionString);
            pg.Open();
            Exec("SET DateStyle = 'ISO, MDY'");
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("[spid " + spid + "] login failed: " + e.Message);
            Message(0xAA, 18456, 14, "Login failed: " + e.Message);
            Done(0x02, 0, 0);
            return false;
        }
        if (Verbose) Console.Error.WriteLine($"[spid {spid}] login db={pg.Database} tds=0x{clientVersion:X8} packet={packetSize} featureext={featureExt}");
        EnvString(1, pg.Database, "master");
        EnvBinary(7, Collation, None);
        EnvString(2, "us_english", "");
        int t = Token(0xAD); // LOGINACK
        B(1);                            // interface: SQL_TSQL
        B(0x74); B(0); B(0); B(4);       // TDS 7.4, big-endian
        BVarChar("Microsoft SQL Server");
        B(15); B(0); B(0x07); B(0xD0);   // server version 15.0.2000
        EndToken(t);
        if (featureExt) { B(0xAE); B(0xFF); } // FEATUREEXTACK: nothing acknowledged
        EnvString(4, packetSize.ToString(Inv), "4096");
        Done(0, 0, 0);
        return true;
    }

    // ---------------------------------------------------------------- SQL batch, RPC, transactions

    void Batch(byte[] d)
    {
        int start = BitConverter.ToInt32(d, 0); // ALL_HEADERS total length (the transaction descriptor in it is not needed)
        RunSql(Encoding.Unicode.GetString(d, start, d.Length - start));
    }

    void Rpc(byte[] d)
    {
        var r = new Reader(d, BitConverter.ToInt32(d, 0));
        object[] values;
        var names = new List<string>();
        string proc;
        try
        {
            int nameLen = r.U16();
            proc = nameLen == 0xFFFF ? "#" + r.U16() : Encoding.Unicode.GetString(r.Bytes(nameLen * 2));
            r.U16(); // option flags
            var list = new List<object>();
            while (r.P < d.Length && d[r.P] < 0x80) // 0xFF / 0xFE separate further RPCs: only the first is run
            {
                names.Add(r.BVarChar());
                r.Byte(); // status flags
                list.Add(r.Value());
            }
            values = list.ToArray();
        }
        catch (Exception e) { Fail(e); return; }
        // SQL Server runs any stored procedure sent as an RPC. Here anything but sp_executesql
        // fails, including a SqlCommand with CommandType.StoredProcedure.
        bool executeSql = proc == "#10" || proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
        if (!executeSql || values.Length == 0 || !(values[0] is string stmt))
        {
            Fail(new NotSupportedException("TdsServer: only sp_executesql RPCs are supported (got " + proc + ")"));
            return;
        }
        var literals = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // Values start at index 2 because index 0 is the statement and index 1 the declaration
        // list. Unlike SQL Server, the declared types are ignored, so PostgreSQL types each value
        // from its literal.
        for (int i = 2; i < values.Length; i++) literals[names[i]] = Literal(values[i]);
        RunSql(Substitute(stmt, literals));
    }

    void TransactionManager(byte[] d)
    {
        var r = new Reader(d, BitConverter.ToInt32(d, 0));
        int request = r.U16();
        try
        {
            switch (request)
            {
                // The requested isolation level is not read, so the transaction runs at the
                // connection's default level, not the level SQL Server would apply.
                case 5: // TM_BEGIN_XACT: isolation level, name
                    BeginTx();
                    break;
                case 7: // TM_COMMIT_XACT: name, flags (0x01 = begin a new transaction), [isolation, name]
                case 8: // TM_ROLLBACK_XACT
                    r.BVarChar();
                    int flags = r.P < d.Length ? r.Byte() : 0;
                    Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                    inTx = false;
                    EnvBinary(request == 7 ? 9 : 10, None, BitConverter.GetBytes(txId));
                    if ((flags & 1) != 0) BeginTx();
                    break;
                default:
                    throw new NotSupportedException("TdsServer: unsupported transaction manager request " + request);
            }
            Done(0, 0, 0);
        }
        catch (Exception e) { Fail(e); }
    }

    void BeginTx()
    {
        Exec("BEGIN");
        inTx = true;
        EnvBinary(8, BitConverter.GetBytes(++txId), None);
    }

    void Exec(string sql)
    {
        if (Verbose) Console.Error.WriteLine("[spid " + spid + "] " + sql);
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    void TryExec(string sql)
    {
        try { Exec(sql); } catch (Exception e) { Console.Error.WriteLine("[spid " + spid + "] " + sql + ": " + e.Message); }
    }

    void RunSql(string text)
    {
        var statements = Split(text);
        if (statements.Count == 0) { Done(0, 0, 0); return; }
        for (int n = 0; n < statements.Count; n++)
        {
            int more = n < statements.Count - 1 ? 0x01 : 0;
            long mark = o.Position;
            try
            {
                if (Verbose) Console.Error.WriteLine("[spid " + spid + "] " + statements[n]);
                using var cmd = new NpgsqlCommand(statements[n], pg);
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount > 0)
                {
                    long rows = WriteResultSet(rd);
                    Done(more | 0x10, 0xC1, rows);
                }
                else
                {
                    rd.Close();
                    int count = rd.RecordsAffected;
                    Done(more | (count >= 0 ? 0x10 : 0), 0xC3, Math.Max(count, 0));
                }
            }
            catch (Exception e) when (!(e is IOException))
            {
                o.SetLength(mark); // drop a partly written result set
                Fail(e);
                return; // PostgreSQL stops at the first error; so does this server
            }
        }
    }

    // ---------------------------------------------------------------- result sets

    long WriteResultSet(NpgsqlDataReader rd)
    {
        int n = rd.FieldCount;
        var kinds = new char[n];
        var scales = new int[n];
        B(0x81); U16(n); // COLMETADATA
        for (int i = 0; i < n; i++)
        {
            Type t = rd.GetFieldType(i);
            I32(0);      // user type
            // Every column is described as nullable, whatever its constraint, unlike SQL Server.
            U16(0x0009); // nullable, updatability unknown
            // Int16 and Byte columns go out as 4-byte integers, so the client reads Int32 where
            // SQL Server would give Int16 or Byte.
            if (t == typeof(short) || t == typeof(int) || t == typeof(byte)) { kinds[i] = 'i'; B(0x26); B(4); }
            else if (t == typeof(long)) { kinds[i] = 'l'; B(0x26); B(8); }
            else if (t == typeof(decimal))
            {
                // Precision is always reported as 38, and the scale comes from the type name:
                // numeric(12,3) gives 3. An unconstrained numeric gets scale 6, so its values are
                // rounded to six places. SQL Server reports the declared precision and scale.
                var m = Regex.Match(rd.GetDataTypeName(i), @"\(\d+,\s*(\d+)\)");
                scales[i] = Math.Min(m.Success ? int.Parse(m.Groups[1].Value, Inv) : 6, 28);
                kinds[i] = 'd'; B(0x6C); B(17); B(38); B(scales[i]);
            }
            else if (t == typeof(float) || t == typeof(double)) { kinds[i] = 'f'; B(0x6D); B(8); }
            else if (t == typeof(DateTime) || t == typeof(DateOnly) || t == typeof(DateTimeOffset)) { kinds[i] = 't'; B(0x6F); B(8); }
            else if (t == typeof(bool)) { kinds[i] = 'b'; B(0x68); B(1); }
            else { kinds[i] = 's'; B(0xE7); U16(8000); Bytes(Collation); }
            string name = rd.GetName(i);
            BVarChar(name == "?column?" ? "" : name);
        }
        long rows = 0;
        while (rd.Read())
        {
            rows++;
            B(0xD1); // ROW
            for (int i = 0; i < n; i++)
            {
                if (rd.IsDBNull(i)) { if (kinds[i] == 's') U16(0xFFFF); else B(0); continue; }
                object v = rd.GetValue(i);
                switch (kinds[i])
                {
                    case 'i': B(4); I32(Convert.ToInt32(v, Inv)); break;
                    case 'l': B(8); I64((long)v); break;
                    case 'd': WriteDecimal((decimal)v, scales[i]); break;
                    case 'f': B(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, Inv))); break;
                    case 't': B(8); WriteDateTime(v); break;
                    case 'b': B(1); B((bool)v ? 1 : 0); break;
                    default:
                        string s = v is byte[] bytes ? "0x" + Convert.ToHexString(bytes) : Convert.ToString(v, Inv);
                        if (s.Length > 4000) s = s.Substring(0, 4000); // NVARCHAR(4000): longer text is cut
                        U16(s.Length * 2); Str(s);
                        break;
                }
            }
        }
        return rows;
    }

    void WriteDecimal(decimal v, int scale)
    {
        v = Math.Round(v, scale, MidpointRounding.AwayFromZero);
        var magnitude = BigInteger.Parse(Math.Abs(v).ToString("F" + scale, Inv).Replace(".", ""), Inv);
        byte[] b = magnitude.ToByteArray(isUnsigned: true);
        if (b.Length > 16) throw new OverflowException("numeric value out of range for SQL Server");
        B(17); B(v < 0 ? 0 : 1); Bytes(b);
        for (int k = b.Length; k < 16; k++) B(0);
    }

    void WriteDateTime(object v) // DATETIME: days since 1900-01-01, 1/300 s since midnight
    {
        DateTime dt = v switch
        {
            DateTime d when d.Kind == DateTimeKind.Utc => d.ToLocalTime(),
            DateTime d => d,
            DateOnly d => d.ToDateTime(TimeOnly.MinValue),
            DateTimeOffset d => d.LocalDateTime,
            _ => throw new InvalidCastException("not a date: " + v),
        };
        long ticks = dt.Ticks - Base1900.Ticks;
        long days = ticks >= 0 ? ticks / TimeSpan.TicksPerDay : -((-ticks + TimeSpan.TicksPerDay - 1) / TimeSpan.TicksPerDay);
        long t300 = ((ticks - days * TimeSpan.TicksPerDay) * 3 + 50000) / 100000;
        if (t300 >= 300L * 86400) { days++; t300 -= 300L * 86400; }
        I32(days); I32(t300);
    }

    // ---------------------------------------------------------------- SQL text handling

    // If s[i] starts a quoted string/identifier, comment or dollar-quoted string, returns the index after it; else i.
    static int Skip(string s, int i)
    {
        char c = s[i];
        char next = i + 1 < s.Length ? s[i + 1] : '\0';
        if (c == '\'' || c == '"')
        {
            for (int k = i + 1; k < s.Length; k++)
                if (s[k] == c) { if (k + 1 < s.Length && s[k + 1] == c) k++; else return k + 1; }
            return s.Length;
        }
        if (c == '-' && next == '-') { int k = s.IndexOf('\n', i); return k < 0 ? s.Length : k; }
        if (c == '/' && next == '*') { int k = s.IndexOf("*/", i + 2, StringComparison.Ordinal); return k < 0 ? s.Length : k + 2; }
        if (c == '$' && !char.IsDigit(next) && (i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_')))
        {
            int k = i + 1;
            while (k < s.Length && (char.IsLetterOrDigit(s[k]) || s[k] == '_')) k++;
            if (k < s.Length && s[k] == '$')
            {
                string tag = s.Substring(i, k - i + 1);
                int e = s.IndexOf(tag, k + 1, StringComparison.Ordinal);
                return e < 0 ? s.Length : e + tag.Length;
            }
        }
        return i;
    }

    static bool IsNameChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

    // Replaces each whole @name outside quotes and comments by its literal.
    static string Substitute(string sql, Dictionary<string, string> literals)
    {
        if (literals.Count == 0) return sql;
        var sb = new StringBuilder(sql.Length + 64);
        for (int i = 0; i < sql.Length;)
        {
            int j = Skip(sql, i);
            if (j > i) { sb.Append(sql, i, j - i); i = j; continue; }
            if (sql[i] == '@' && (i == 0 || !IsNameChar(sql[i - 1])))
            {
                int k = i + 1;
                while (k < sql.Length && IsNameChar(sql[k])) k++;
                string name = sql.Substring(i, k - i);
                sb.Append(literals.TryGetValue(name, out var lit) ? lit : name);
                i = k;
                continue;
            }
            sb.Append(sql[i++]);
        }
        return sb.ToString();
    }

    // Splits at ';' outside quotes and comments; drops statements that are only blanks and comments.
    static List<string> Split(string sql)
    {
        var list = new List<string>();
        int start = 0;
        bool content = false;
        for (int i = 0; i <= sql.Length;)
        {
            if (i == sql.Length || sql[i] == ';')
            {
                if (content) list.Add(sql.Substring(start, i - start));
                start = ++i; content = false;
                continue;
            }
            int j = Skip(sql, i);
            if (j > i) { if (sql[i] != '-' && sql[i] != '/') content = true; i = j; continue; }
            if (!char.IsWhiteSpace(sql[i])) content = true;
            i++;
        }
        return list;
    }

    static string Literal(object v)
    {
        string Neg(string s) => s.StartsWith("-") ? "(" + s + ")" : s; // "x-@p" must not become "x--5" (a comment)
        string Quote(string s) => "'" + s.Replace("'", "''") + "'";
        switch (v)
        {
            case null: return "NULL";
            case string s: return Quote(s);
            case bool b: return b ? "'1'" : "'0'"; // untyped: fits boolean as well as smallint/int columns
            case long l: return Neg(l.ToString(Inv));
            case double d: return double.IsFinite(d) ? Neg(d.ToString("R", Inv)) : Quote(d.ToString(Inv));
            case decimal m: return Neg(m.ToString(Inv));
            // Only milliseconds are kept, so a datetime2 parameter loses the finer digits that SQL
            // Server would keep.
            case DateTime dt: return Quote(dt.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv));
            case DateTimeOffset dto: return Quote(dto.ToString("yyyy-MM-dd HH:mm:ss.fffffffzzz", Inv));
            case TimeSpan ts: return Quote(ts.ToString("c", Inv));
            case byte[] bytes: return "'\\x" + Convert.ToHexString(bytes) + "'";
            case Numeric n: return Neg(n.Text);
            default: return Quote(Convert.ToString(v, Inv));
        }
    }

    sealed record Numeric(string Text);

    // Reads RPC parameter data (TYPE_INFO followed by the value) from a request.
    sealed class Reader
    {
        readonly byte[] d;
        public int P;
        public Reader(byte[] d, int p) { this.d = d; P = p; }
        public int Byte() => d[P++];
        public int U16() { int v = d[P] | d[P + 1] << 8; P += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(d, P); P += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(d, P); P += 8; return v; }
        public long UInt(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)d[P++] << (8 * i); return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(d, P, b, 0, n); P += n; return b; }
        public string BVarChar() => Encoding.Unicode.GetString(Bytes(Byte() * 2));

        byte[] Plp()
        {
            if (I64() == -1) return null; // PLP_NULL
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
            return ms.ToArray();
        }

        static DateTime DateTime(long days, long t300) => Base1900.AddDays(days).AddTicks((t300 * 100000 + 1) / 3);
        static DateTime SmallDateTime(long days, long minutes) => Base1900.AddDays(days).AddMinutes(minutes);

        public object Value()
        {
            int t = Byte();
            switch (t)
            {
                case 0x1F: return null;                                  // NULLTYPE
                case 0x30: return (long)Byte();                          // INT1
                case 0x34: return (long)(short)U16();                    // INT2
                case 0x38: return (long)I32();                           // INT4
                case 0x7F: return I64();                                 // INT8
                case 0x32: return Byte() != 0;                           // BIT
                case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32()); // FLT4
                case 0x3E: return BitConverter.Int64BitsToDouble(I64()); // FLT8
                case 0x3D: return DateTime(I32(), (uint)I32());          // DATETIME
                case 0x3A: return SmallDateTime(U16(), U16());           // DATETIM4
                case 0x3C: { long hi = I32(); return (hi << 32 | (uint)I32()) / 10000m; } // MONEY
                case 0x7A: return I32() / 10000m;                        // MONEY4
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
                {
                    Byte(); // max length
                    int len = Byte();
                    if (len == 0) return null;
                    switch (t)
                    {
                        case 0x26: return len == 1 ? Byte() : len == 2 ? (short)U16() : len == 4 ? I32() : I64(); // long
                        case 0x68: return Byte() != 0;
                        case 0x6D: return len == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
                        case 0x6F: return len == 4 ? SmallDateTime(U16(), U16()) : DateTime(I32(), (uint)I32());
                        case 0x6E: if (len == 4) return I32() / 10000m; long hi = I32(); return (hi << 32 | (uint)I32()) / 10000m;
                        default: return new Guid(Bytes(16));
                    }
                }
                case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                {
                    Byte(); Byte(); // max length, precision
                    int scale = Byte(), len = Byte();
                    if (len == 0) return null;
                    bool positive = Byte() != 0;
                    string digits = new BigInteger(Bytes(len - 1), isUnsigned: true).ToString(Inv).PadLeft(scale + 1, '0');
                    if (scale > 0) digits = digits.Insert(digits.Length - scale, ".");
                    return new Numeric(positive ? digits : "-" + digits);
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // N/VAR/CHAR, VAR/BINARY (PLP when max)
                {
                    int max = U16();
                    bool isText = t != 0xA5 && t != 0xAD;
                    if (isText) P += 5; // collation
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int len = U16(); b = len == 0xFFFF ? null : Bytes(len); }
                    if (b == null) return null;
                    return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : isText ? Encoding.Latin1.GetString(b) : b;
                }
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    I32(); // max length
                    if (t != 0x22) P += 5;
                    int len = I32();
                    if (len < 0) return null;
                    byte[] b = Bytes(len);
                    return t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? Encoding.Latin1.GetString(b) : b;
                }
                case 0x28: // DATEN
                {
                    int len = Byte();
                    return len == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(UInt(3));
                }
                case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                {
                    int scale = Byte(), len = Byte();
                    if (len == 0) return null;
                    int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long ticks = UInt(timeLen);
                    for (int s = scale; s < 7; s++) ticks *= 10;
                    if (t == 0x29) return new TimeSpan(ticks);
                    DateTime dt = new DateTime(1, 1, 1).AddDays(UInt(3)).AddTicks(ticks);
                    if (t == 0x2A) return dt;
                    var offset = TimeSpan.FromMinutes((short)U16());
                    return new DateTimeOffset(dt + offset, offset); // stored as UTC
                }
                default:
                    throw new NotSupportedException("TdsServer: unsupported parameter type 0x" + t.ToString("X2"));
            }
        }
    }
}
