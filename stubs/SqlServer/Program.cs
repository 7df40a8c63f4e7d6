// Stand-in for Microsoft SQL Server: a small TDS 7.4 server over plain TCP (no TLS) that runs
// what System.Data.SqlClient sends on the local PostgreSQL through Npgsql.
// Usage: dotnet SqlServerStub.dll <port>   (listens on 127.0.0.1)
// Handled: PRELOGIN, LOGIN7 (SQL login -> PostgreSQL role), SQL batch, RPC sp_executesql (parameters
// int, nvarchar, datetime, decimal), transaction begin/commit/rollback, attention. Columns go back as
// int, numeric, datetime or nvarchar.
// Translated, and only this (see Sql below): a batch starting with a procedure name calls the
// PostgreSQL function of that name; statements separated by white space alone are split;
// @name parameters go to Npgsql by name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

static class Program
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Log($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    static readonly object logLock = new();
    public static void Log(string s) { lock (logLock) Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {s}"); }
}

record Msg(byte Type, byte Status, byte[] Data);

sealed class Param { public string Name; public object Value; public NpgsqlDbType Type; }

/// <summary>One client connection: reads TDS messages, answers them, owns one Npgsql connection.</summary>
sealed class Session
{
    // Chinese_PRC_CI_AS (LCID 0x0804, code page 936); all strings we send are nvarchar anyway.
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    const int DONE_MORE = 1, DONE_ERROR = 2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
    static int nextId;

    readonly TcpClient tcp;
    readonly NetworkStream ns;
    readonly int id = Interlocked.Increment(ref nextId);
    readonly BlockingCollection<Msg> inbox = new();
    NpgsqlConnection pg;
    int packetSize = 4096, newPacketSize;
    volatile NpgsqlCommand running;
    volatile bool attn;
    bool inTx, txFailed;
    long txId;

    public Session(TcpClient c) { tcp = c; tcp.NoDelay = true; ns = c.GetStream(); }

    public void Run()
    {
        try
        {
            new Thread(ReadLoop) { IsBackground = true }.Start();
            foreach (var m in inbox.GetConsumingEnumerable())
                if (!Handle(m)) break;
        }
        catch (Exception e) { Program.Log($"#{id} {e.GetType().Name}: {e.Message}"); }
        finally { pg?.Dispose(); tcp.Close(); }
    }

    void ReadLoop()
    {
        try
        {
            for (Msg m; (m = ReadMessage()) != null;)
            {
                if (m.Type == 6) { attn = true; try { running?.Cancel(); } catch (Exception e) { Program.Log($"#{id} cancel: {e.Message}"); } }
                inbox.Add(m);
            }
        }
        catch { }
        finally { inbox.CompleteAdding(); try { running?.Cancel(); } catch { } }
    }

    Msg ReadMessage()
    {
        var body = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadFull(h)) return null;
            var p = new byte[(h[2] << 8 | h[3]) - 8];
            if (!ReadFull(p)) return null;
            if (first) { type = h[0]; status = h[1]; }
            body.Write(p);
            if ((h[1] & 1) != 0) return new Msg(type, status, body.ToArray());
        }
    }

    bool ReadFull(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = ns.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Send(W w)
    {
        var data = w.ToArray();
        int max = packetSize - 8, pid = 1;
        for (int off = 0; off < data.Length; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = 4; pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8); pkt[5] = (byte)id; pkt[6] = (byte)pid++;
            Array.Copy(data, off, pkt, 8, n);
            ns.Write(pkt);
        }
    }

    bool Handle(Msg m)
    {
        var w = new W();
        if ((m.Status & 0x08) != 0 && pg != null)   // reset connection (pooled connection reused)
        {
            // A reset here only rolls back an open transaction, unless the keep-transaction flag
            // is set, and then acknowledges; SQL Server also drops temporary tables and restores
            // session settings, which stay as they are on the PostgreSQL connection.
            if (inTx && (m.Status & 0x10) == 0) { TrySql("ROLLBACK"); inTx = false; }
            w.EnvBin(18, Array.Empty<byte>(), Array.Empty<byte>());
        }
        switch (m.Type)
        {
            case 0x12: PreLogin(w); break;
            case 0x10: if (!Login(w, m.Data)) { Send(w); return false; } break;
            case 0x01: Batch(w, m.Data); break;
            case 0x03: Rpc(w, m.Data); break;
            case 0x0E: Tm(w, m.Data); break;
            case 0x06: attn = false; w.Done(0xFD, DONE_ATTN, 0, 0); break;
            default:
                Program.Log($"#{id} unsupported packet type {m.Type}");
                w.Error(50000, 16, $"Unsupported TDS packet type {m.Type}"); w.Done(0xFD, DONE_ERROR, 0, 0); break;
        }
        Send(w);
        if (newPacketSize > 0) { packetSize = newPacketSize; newPacketSize = 0; }
        return true;
    }

    void PreLogin(W w)
    {
        // option table: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, terminator
        byte[] opts = { 0, 1, 2, 3, 4 };
        int[] lens = { 6, 1, 1, 0, 1 };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { w.U8(opts[i]); w.U8(off >> 8); w.U8(off); w.U8(0); w.U8(lens[i]); off += lens[i]; }
        w.U8(0xFF);
        w.Bytes(new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }); w.U8(2); w.U8(0); w.U8(0);
    }

    bool Login(W w, byte[] d)
    {
        string S(int at, bool pw = false)
        {
            int off = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2) * 2;
            var b = d.AsSpan(off, n).ToArray();
            if (pw) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }
        int size = BitConverter.ToInt32(d, 8);
        string user = S(40), pass = S(44, true), db = S(68);
        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = "127.0.0.1", Port = 5432, Username = user, Password = pass, CommandTimeout = 0,
            Database = db.Length > 0 ? db : null,
        };
        try { pg = new NpgsqlConnection(csb.ConnectionString); pg.Open(); }
        catch (Exception e)
        {
            Program.Log($"#{id} login failed for '{user}' db '{db}': {e.Message}");
            w.Error(18456, 14, $"Login failed for user '{user}'. {(e as PostgresException)?.MessageText ?? e.Message}");
            w.Done(0xFD, DONE_ERROR, 0, 0);
            return false;
        }
        Program.Log($"#{id} login '{user}' db '{pg.Database}'");
        w.EnvStr(1, pg.Database, "master");
        w.EnvBin(7, Collation, Array.Empty<byte>());
        w.LoginAck();
        if (size >= 512 && size <= 32767) { w.EnvStr(4, size.ToString(), "4096"); newPacketSize = size; }
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    void Batch(W w, byte[] d)
    {
        var r = new Rd(d); r.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(d, r.Pos, d.Length - r.Pos);
        RunSql(w, sql, new Dictionary<string, Param>(), 0xFD);
        if (!w.ClearLastMore()) w.Done(0xFD, 0, 0, 0);
    }

    void Rpc(W w, byte[] d)
    {
        var r = new Rd(d); r.SkipAllHeaders();
        while (r.Pos < d.Length)
        {
            int nl = r.U16(), procId = 0;
            string proc = null;
            if (nl == 0xFFFF) procId = r.U16(); else proc = r.Str(nl);   // SqlClient sends sp_executesql as id 10
            r.U16(); // option flags
            var ps = new List<Param>();
            while (r.Pos < d.Length && d[r.Pos] != 0xFF && d[r.Pos] != 0xFE && d[r.Pos] != 0x80) ps.Add(Tds.ReadParam(r));
            bool more = r.Pos < d.Length;
            if (more) r.Pos++;
            bool ok = procId == 10;   // sp_executesql @stmt, @params, args...
            if (ok)
            {
                var named = new Dictionary<string, Param>();
                foreach (var p in ps.Skip(2)) named[p.Name.ToLowerInvariant()] = p;
                ok = RunSql(w, (string)ps[0].Value, named, 0xFF);
            }
            else w.Error(50000, 16, $"RPC {proc ?? "procedure id " + procId} is not supported by the SQL Server stand-in");
            w.ReturnStatus(0);
            w.Done(0xFE, (more ? DONE_MORE : 0) | (ok ? 0 : DONE_ERROR), 0, 0);
        }
    }

    void Tm(W w, byte[] d)
    {
        var r = new Rd(d); r.SkipAllHeaders();
        int type = r.U16();
        try
        {
            switch (type)
            {
                case 5:   // no isolation level: PostgreSQL's default READ COMMITTED is SQL Server's too
                    Exec("BEGIN"); inTx = true; txFailed = false; txId++;
                    w.EnvBin(8, TxDesc(), Array.Empty<byte>());
                    break;
                case 7: case 8:
                    {
                        // SQL Server by default undoes only the failing statement and lets COMMIT
                        // keep the rest of the transaction; here PostgreSQL has aborted the whole
                        // transaction, so a COMMIT after a failed statement rolls back and reports
                        // an error.
                        bool failed = txFailed && type == 7;
                        Exec(type == 7 && !failed ? "COMMIT" : "ROLLBACK");
                        inTx = txFailed = false;
                        w.EnvBin(type == 7 && !failed ? 9 : 10, Array.Empty<byte>(), TxDesc());
                        if (failed) throw new InvalidOperationException("The transaction was rolled back on PostgreSQL because a statement in it failed; COMMIT is not possible.");
                        break;
                    }
                default: throw new NotSupportedException($"Transaction manager request {type} is not supported by the SQL Server stand-in");
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            w.Error(e is PostgresException pe ? Tds.ErrorNumber(pe.SqlState) : 50000, 16, e is PostgresException pe2 ? pe2.MessageText : e.Message);
            w.Done(0xFD, DONE_ERROR, 0, 0);
        }
    }

    byte[] TxDesc() => BitConverter.GetBytes(txId + ((long)id << 32));

    void Exec(string sql) { EnsureOpen(); using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }
    void TrySql(string sql) { try { Exec(sql); } catch (Exception e) { Program.Log($"#{id} {sql}: {e.Message}"); } }
    void EnsureOpen() { if (pg.State != ConnectionState.Open) { pg.Close(); pg.Open(); inTx = false; } }

    /// <summary>Runs each statement of a batch; one DONE (or DONEINPROC) per statement, all with DONE_MORE.</summary>
    bool RunSql(W w, string sql, Dictionary<string, Param> ps, byte doneTok)
    {
        var stmts = Sql.Split(sql);
        for (int i = 0; i < stmts.Count; i++)
        {
            if (attn) return false;
            var (text, proc) = Sql.Translate(stmts[i], i == 0);
            if (!RunStatement(w, text, proc, ps, doneTok)) return false;
        }
        return true;
    }

    bool RunStatement(W w, string sql, bool proc, Dictionary<string, Param> ps, byte doneTok)
    {
        try
        {
            EnsureOpen();
            using var cmd = new NpgsqlCommand(sql, pg);
            foreach (var name in Sql.ParamRefs(sql))
                if (ps.TryGetValue("@" + name.ToLowerInvariant(), out var p))
                    cmd.Parameters.Add(new NpgsqlParameter(name, p.Type) { Value = p.Value ?? DBNull.Value });
            int curCmd = Sql.FirstWord(sql) switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
            running = cmd;
            if (attn) return false;
            using var rd = cmd.ExecuteReader();
            if (rd.FieldCount == 0)
            {
                while (rd.NextResult()) { }
                rd.Close();
                w.Done(doneTok, DONE_MORE | (rd.RecordsAffected >= 0 ? DONE_COUNT : 0), curCmd, Math.Max(rd.RecordsAffected, 0));
            }
            else if (proc && rd.FieldCount == 1 && rd.GetDataTypeName(0) == "void")
            {
                while (rd.Read()) { }
                w.Done(doneTok, DONE_MORE, 0, 0);
            }
            else
            {
                int n = rd.FieldCount;
                var rows = new List<object[]>();
                while (rd.Read())
                {
                    var v = new object[n];
                    for (int i = 0; i < n; i++) v[i] = rd.IsDBNull(i) ? null : Tds.Get(rd, i);
                    rows.Add(v);
                }
                var cols = Enumerable.Range(0, n).Select(i => Col.For(rd.GetName(i), Tds.FieldType(rd, i), rows, i)).ToArray();
                w.ColMeta(cols);
                foreach (var row in rows) w.Row(cols, row);
                w.Done(doneTok, DONE_MORE | DONE_COUNT, curCmd == 0 || proc ? 0xC1 : curCmd, rows.Count);
            }
            return true;
        }
        catch (Exception e)
        {
            var pe = e as PostgresException;
            string msg = pe?.MessageText ?? e.Message;
            Program.Log($"#{id} error: {msg}  [{sql.Replace('\n', ' ')}]");
            if (inTx) txFailed = true;
            w.Error(pe != null ? Tds.ErrorNumber(pe.SqlState) : 50000, 16, msg);
            w.Done(doneTok, DONE_MORE | DONE_ERROR, 0, 0);
            return false;
        }
        finally { running = null; }
    }
}

/// <summary>Column of a result set as sent in COLMETADATA.</summary>
sealed class Col
{
    public string Name; public char Kind; public int Size; public int Scale; public bool Plp;
    // Kind: i int, n numeric, d datetime, s nvarchar

    public static Col For(string name, Type t, List<object[]> rows, int i)
    {
        // PostgreSQL types other than integers, numeric and timestamp, booleans and floating point
        // included, go back as nvarchar text, where SQL Server would send bit, float and other
        // native types.
        var c = new Col { Name = name, Kind = 's' };
        var vals = rows.Select(r => r[i]).Where(v => v != null);
        if (t == typeof(short) || t == typeof(byte) || t == typeof(sbyte)) { c.Kind = 'i'; c.Size = 2; }
        else if (t == typeof(int)) { c.Kind = 'i'; c.Size = 4; }
        else if (t == typeof(long)) { c.Kind = 'i'; c.Size = 8; }
        else if (t == typeof(decimal) && vals.All(v => v is decimal)) { c.Kind = 'n'; c.Scale = vals.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max(); }
        else if (t == typeof(DateTime)) c.Kind = 'd';
        if (c.Kind == 's')
        {
            for (int r = 0; r < rows.Count; r++) if (rows[r][i] != null) rows[r][i] = Tds.Text(rows[r][i]);
            c.Plp = vals.Any(v => ((string)v).Length > 4000);
        }
        return c;
    }
}

/// <summary>Token stream writer (little-endian).</summary>
sealed class W
{
    MemoryStream m = new();
    int lastDone = -1;
    public byte[] ToArray() => m.ToArray();
    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U32(long v) { U16((int)v); U16((int)(v >> 16)); }
    public void U64(ulong v) { U32((long)(v & 0xFFFFFFFF)); U32((long)(v >> 32)); }
    public void Bytes(byte[] b) => m.Write(b);
    public void BStr(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    void Token(int tok, Action<W> body)
    {
        var t = new W(); body(t);
        var b = t.ToArray();
        U8(tok); U16(b.Length); Bytes(b);
    }

    public void EnvStr(int type, string nv, string ov) => Token(0xE3, t => { t.U8(type); t.BStr(nv); t.BStr(ov); });
    public void EnvBin(int type, byte[] nv, byte[] ov) => Token(0xE3, t => { t.U8(type); t.U8(nv.Length); t.Bytes(nv); t.U8(ov.Length); t.Bytes(ov); });

    public void LoginAck() => Token(0xAD, t =>
    {
        t.U8(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 });
        t.BStr("Microsoft SQL Server"); t.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
    });

    public void Error(int number, int cls, string msg) => Token(0xAA, t =>
    {
        t.U32(number); t.U8(1); t.U8(cls);
        t.UsStr(msg.Length > 4000 ? msg[..4000] : msg); t.BStr("pgstub"); t.BStr(""); t.U32(1);
    });

    public void Done(int tok, int status, int curCmd, long count)
    {
        lastDone = (int)m.Length;
        U8(tok); U16(status); U16(curCmd); U64((ulong)count);
    }

    /// <summary>Clears DONE_MORE on the last DONE token written; false if there is none.</summary>
    public bool ClearLastMore()
    {
        if (lastDone < 0) return false;
        var b = m.GetBuffer(); b[lastDone + 1] &= 0xFE;
        return true;
    }

    public void ReturnStatus(int v) { U8(0x79); U32(v); }

    public void ColMeta(Col[] cols)
    {
        U8(0x81); U16(cols.Length);
        foreach (var c in cols)
        {
            U32(0); U16(0x0009);
            switch (c.Kind)
            {
                case 'i': U8(0x26); U8(c.Size); break;
                // Every numeric column is described with precision 38 and the largest scale found
                // among its returned values, not the declared precision and scale SQL Server would
                // report; with no rows the scale is 0.
                case 'n': U8(0x6C); U8(17); U8(38); U8(c.Scale); break;
                case 'd': U8(0x6F); U8(8); break;
                default: U8(0xE7); U16(c.Plp ? 0xFFFF : 8000); Bytes(new byte[] { 0x04, 0x08, 0xD0, 0x00, 0x00 }); break;
            }
            BStr(c.Name);
        }
    }

    public void Row(Col[] cols, object[] row)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Length; i++)
        {
            var c = cols[i]; var v = row[i];
            if (v == null)
            {
                if (c.Plp) U64(ulong.MaxValue);
                else if (c.Kind == 's') U16(0xFFFF);
                else U8(0);
                continue;
            }
            switch (c.Kind)
            {
                case 'i':
                    U8(c.Size); long l = Convert.ToInt64(v);
                    if (c.Size == 2) U16((int)l); else if (c.Size == 4) U32(l); else U64((ulong)l);
                    break;
                case 'n':
                    {
                        var bits = decimal.GetBits((decimal)v);
                        var mant = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        mant *= BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
                        var mb = new byte[16]; mant.TryWriteBytes(mb, out _, isUnsigned: true);
                        U8(17); U8(bits[3] < 0 ? 0 : 1); Bytes(mb);
                        break;
                    }
                case 'd':
                    {
                        var dt = (DateTime)v;
                        // Times before 1753-01-01 are sent as 1753-01-01, the earliest datetime,
                        // where SQL Server would refuse to convert them.
                        if (dt < new DateTime(1753, 1, 1)) dt = new DateTime(1753, 1, 1);
                        long days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        U8(8); U32(days); U32(ticks);
                        break;
                    }
                default:
                    {
                        var b = Encoding.Unicode.GetBytes((string)v);
                        if (!c.Plp) { U16(b.Length); Bytes(b); break; }
                        U64((ulong)b.Length);
                        if (b.Length > 0) { U32(b.Length); Bytes(b); }
                        U32(0);
                        break;
                    }
            }
        }
    }
}

/// <summary>Byte reader for incoming messages.</summary>
sealed class Rd
{
    readonly byte[] d; public int Pos;
    public Rd(byte[] data) { d = data; }
    public int U8() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(d, Pos); Pos += 4; return v; }
    public ulong U64() { ulong v = BitConverter.ToUInt64(d, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BStr() => Str(U8());
    public void SkipAllHeaders() { if (d.Length >= 4) Pos += (int)BitConverter.ToUInt32(d, 0); }
}

/// <summary>TDS parameter decoding and PostgreSQL value helpers.</summary>
static class Tds
{
    /// <summary>
    /// Only these four PostgreSQL states get the number SQL Server uses for the same failure: 2627
    /// duplicate key, 547 constraint conflict, 515 NULL in a NOT NULL column and 8134 divide by
    /// zero; every other error reports 50000.
    /// </summary>
    public static int ErrorNumber(string sqlState) => sqlState switch { "23505" => 2627, "23503" => 547, "23502" => 515, "22012" => 8134, _ => 50000 };

    public static object Get(NpgsqlDataReader rd, int i)
    {
        try { return rd.GetValue(i); } catch (Exception) { return rd.GetFieldValue<string>(i); }
    }

    public static Type FieldType(NpgsqlDataReader rd, int i)
    {
        try { return rd.GetFieldType(i); } catch (Exception) { return typeof(string); }
    }

    public static string Text(object v) => v switch
    {
        string s => s,
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    /// <summary>Reads one RPC parameter of the types SqlClient sends for int, string, DateTime and decimal values.</summary>
    public static Param ReadParam(Rd r)
    {
        var p = new Param { Name = r.BStr() };
        r.U8(); // status flags (output etc.)
        int t = r.U8(), len = 0, scale = 0;
        switch (t)
        {
            // An intn of a length other than 4 (bigint, smallint, tinyint) or a datetimen of a
            // length other than 8 (smalldatetime) falls to default and is rejected, as are bit,
            // float, varbinary and other types, all of which SQL Server accepts.
            case 0x26 or 0x6F: if (r.U8() != (t == 0x26 ? 4 : 8)) goto default; break;   // int, datetime
            case 0x6C: r.U8(); r.U8(); scale = r.U8(); break;                          // decimal
            case 0xE7: len = r.U16(); r.Bytes(5); break;                               // nvarchar
            default: throw new NotSupportedException($"TDS parameter type 0x{t:X2} is not supported");
        }
        byte[] v;
        if (len == 0xFFFF)
        {
            ulong total = r.U64();
            if (total == ulong.MaxValue) v = null;
            else { var ms = new MemoryStream(); for (uint n; (n = r.U32()) != 0;) ms.Write(r.Bytes((int)n)); v = ms.ToArray(); }
        }
        else if (t == 0xE7) { int n = r.U16(); v = n == 0xFFFF ? null : r.Bytes(n); }
        else { int n = r.U8(); v = n == 0 ? null : r.Bytes(n); }
        (p.Type, p.Value) = Decode(t, v, scale);
        return p;
    }

    static (NpgsqlDbType, object) Decode(int t, byte[] v, int scale)
    {
        switch (t)
        {
            case 0x26: return (NpgsqlDbType.Integer, v == null ? null : BitConverter.ToInt32(v));
            case 0x6F:
                if (v == null) return (NpgsqlDbType.Timestamp, null);
                return (NpgsqlDbType.Timestamp, new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * (TimeSpan.TicksPerSecond / 300.0))));
            case 0x6C:
                {
                    if (v == null) return (NpgsqlDbType.Numeric, null);
                    var mag = new BigInteger(v.AsSpan(1), isUnsigned: true);
                    decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                    return (NpgsqlDbType.Numeric, v[0] == 0 ? -d : d);
                }
            default: return (NpgsqlDbType.Text, v == null ? null : Encoding.Unicode.GetString(v));
        }
    }
}

/// <summary>The little T-SQL handling there is: statement splitting, procedure calls, parameter names.</summary>
static class Sql
{
    record struct Tok(int S, int E, char K, string U); // K: w word, s string/quoted, p @param, c comment, x other

    static bool IdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

    static List<Tok> Lex(string q)
    {
        var l = new List<Tok>();
        int i = 0, n = q.Length;
        while (i < n)
        {
            char c = q[i]; int s = i; char k = 'x';
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && q[i + 1] == '-') { while (i < n && q[i] != '\n') i++; k = 'c'; }
            else if (c == '/' && i + 1 < n && q[i + 1] == '*') { int e = q.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; k = 'c'; }
            else if (c is '\'' or '"' or '[')
            {
                char close = c == '[' ? ']' : c; i++;
                while (i < n) { if (q[i] == close) { i++; if (i < n && q[i] == close) i++; else break; } else i++; }
                k = 's';
            }
            else if (c == '$' && DollarTag(q, i) is string tag)
            {
                int e = q.IndexOf(tag, i + tag.Length, StringComparison.Ordinal);
                i = e < 0 ? n : e + tag.Length; k = 's';
            }
            else if (c == '@' && i + 1 < n && (IdChar(q[i + 1]) || q[i + 1] == '@'))
            {
                i++; k = 'p';
                if (q[i] == '@') { i++; k = 'w'; }
                while (i < n && IdChar(q[i])) i++;
            }
            else if (IdChar(c)) { while (i < n && IdChar(q[i])) i++; k = 'w'; }
            else i++;
            l.Add(new Tok(s, i, k, q[s..i].ToUpperInvariant()));
        }
        return l;
    }

    static string DollarTag(string q, int i)
    {
        int j = i + 1;
        while (j < q.Length && (char.IsLetter(q[j]) || q[j] == '_')) j++;
        return j < q.Length && q[j] == '$' ? q[i..(j + 1)] : null;
    }

    static readonly HashSet<string> Starters = new() { "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "SET", "DECLARE", "TRUNCATE", "DROP", "CREATE", "ALTER" };
    static readonly HashSet<string> Joiners = new() { "UNION", "ALL", "EXCEPT", "INTERSECT", "AS", "DO", "FOR", "THEN", "ON", "OR", "AFTER", "BEFORE", "OF", "GRANT", "REVOKE", ",", "(", "EXPLAIN", "ANALYZE", "DISTINCT" };
    static readonly HashSet<string> NoSplit = new() { "CREATE", "ALTER", "GRANT", "REVOKE", "DO", "COMMENT", "EXPLAIN" };

    /// <summary>Splits a batch at top-level semicolons and before statement keywords that begin a new statement.</summary>
    public static List<string> Split(string q)
    {
        var res = new List<string>();
        int depth = 0, start = -1;
        string first = null, prev = null;
        bool verb = false, sawUpdate = false;
        void End(int at) { if (start >= 0 && at > start) { var s = q[start..at].Trim(); if (s.Length > 0) res.Add(s); } start = -1; first = prev = null; verb = sawUpdate = false; }
        foreach (var t in Lex(q))
        {
            if (t.K == 'c') continue;
            if (t.U == ";" && depth == 0) { End(t.S); continue; }
            if (t.K == 'w' && depth == 0 && first != null && StartsNew(t.U, first, prev, verb, sawUpdate)) End(t.S);
            if (start < 0) { start = t.S; first = t.U; }
            else if (t.K == 'w' && depth == 0)
            {
                if (t.U is "SELECT" or "VALUES" && first == "INSERT") verb = true;
                if (t.U is "SELECT" or "INSERT" or "UPDATE" or "DELETE" && first == "WITH") verb = true;
                if (t.U == "UPDATE") sawUpdate = true;
            }
            if (t.U == "(") depth++; else if (t.U == ")" && depth > 0) depth--;
            prev = t.U;
        }
        End(q.Length);
        return res;
    }

    static bool StartsNew(string w, string first, string prev, bool verb, bool sawUpdate)
    {
        if (!Starters.Contains(w) || NoSplit.Contains(first) || Joiners.Contains(prev)) return false;
        if (first is "INSERT" or "WITH" && !verb) return false;
        if (w == "SET") return first != "UPDATE" && !sawUpdate;
        return true;
    }

    static readonly HashSet<string> Keywords = new()
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "SET", "DECLARE", "CREATE", "DROP", "ALTER", "TRUNCATE", "BEGIN",
        "COMMIT", "ROLLBACK", "START", "END", "GRANT", "REVOKE", "VALUES", "TABLE", "SHOW", "EXPLAIN", "ANALYZE", "VACUUM",
        "COPY", "DO", "CALL", "LOCK", "MERGE", "COMMENT", "REINDEX", "CLUSTER", "LISTEN", "NOTIFY", "UNLISTEN", "PREPARE",
        "DISCARD", "RESET", "SAVEPOINT", "RELEASE", "ABORT", "CHECKPOINT", "FETCH", "MOVE", "CLOSE", "DEALLOCATE", "LOAD",
        "SECURITY", "IMPORT", "REFRESH", "PRINT", "IF", "WHILE", "RETURN", "USE", "GO",
    };

    /// <summary>EXEC name args / name args (first statement) → SELECT * FROM name(args); anything else unchanged.</summary>
    public static (string, bool) Translate(string stmt, bool first)
    {
        var t = Lex(stmt).Where(x => x.K != 'c').ToList();
        if (t.Count == 0) return (stmt, false);
        int k = 0;
        if (t[0].U is "EXEC" or "EXECUTE") k = 1;
        else if (!first || t[0].K != 'w' || Keywords.Contains(t[0].U)) return (stmt, false);
        if (k >= t.Count || t[k].K is not ('w' or 's')) return (stmt, false);
        var name = new StringBuilder(Ident(stmt, t[k]));
        while (k + 2 < t.Count && t[k + 1].U == "." && t[k + 2].K is 'w' or 's') { name.Append('.').Append(Ident(stmt, t[k + 2])); k += 2; }
        k++;
        if (k < t.Count && t[k].U is "=" or "(" or ".") return (stmt, false);
        string args = k < t.Count ? stmt[t[k].S..t[^1].E] : "";
        return ($"SELECT * FROM {name}({args})", true);
    }

    static string Ident(string q, Tok t) => t.K == 's' && q[t.S] == '[' ? q[(t.S + 1)..(t.E - 1)] : q[t.S..t.E];

    public static string FirstWord(string q) => Lex(q).FirstOrDefault(x => x.K != 'c').U ?? "";

    /// <summary>Distinct @name placeholders (without @) outside strings and comments.</summary>
    public static IEnumerable<string> ParamRefs(string q) =>
        Lex(q).Where(x => x.K == 'p').Select(x => q[(x.S + 1)..x.E]).DistinctBy(s => s.ToLowerInvariant());
}
