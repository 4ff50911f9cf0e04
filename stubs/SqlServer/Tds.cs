// Stand-in for Microsoft SQL Server (SQL Server cannot run on these machines): the TDS 7.4 side,
// i.e. packets, PRELOGIN/LOGIN7, request decoding (SQL batch, RPC, transaction manager) and token output.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Builds the token stream of one response.</summary>
public class TdsOut
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
    readonly MemoryStream ms = new();
    readonly BinaryWriter w;
    public readonly List<string> Errors = new();
    long lastDone = -1;

    public TdsOut() { w = new BinaryWriter(ms, Encoding.Unicode); }

    void BVarChar(string s) { s ??= ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { s ??= ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void Token(byte t) { w.Write(t); lastDone = -1; }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        int len = 1 + 1 + 2 * (newValue ?? "").Length + 1 + 2 * (oldValue ?? "").Length;
        Token(0xE3); w.Write((ushort)len); w.Write(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Token(0xE3); w.Write((ushort)(3 + newValue.Length + oldValue.Length)); w.Write(type);
        w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)oldValue.Length); w.Write(oldValue);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        Token(0xAD); w.Write((ushort)(1 + 4 + 1 + 2 * prog.Length + 4));
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(prog);
        // The version reported is always 15.0.2000, whatever engine serves the data. SQL Server
        // reports its own build.
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
    }

    public void FeatureExtAck(byte feature) { Token(0xAE); w.Write(feature); w.Write(0); w.Write((byte)0xFF); }

    public void Error(int number, string message, byte cls = 16, byte state = 1, string proc = "", int line = 1, bool info = false)
    {
        if (!info) Errors.Add($"{number}: {message}");
        Token(info ? (byte)0xAB : (byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * "SQLSTANDIN".Length + 1 + 2 * (proc ?? "").Length + 4));
        // The server name in every error and info token is fixed; SQL Server sends its own
        // instance name.
        w.Write(number); w.Write(state); w.Write(cls); UsVarChar(message); BVarChar("SQLSTANDIN"); BVarChar(proc); w.Write(line);
    }

    public void Info(int number, string message) => Error(number, message, 0, 1, "", 1, true);

    /// <summary>DONE/DONEPROC/DONEINPROC; the MORE bit is set and cleared again on the last one by Finish.</summary>
    public void Done(byte token, ushort status, ushort cmd, long count)
    {
        Token(token); lastDone = ms.Position; w.Write((ushort)(status | 0x01)); w.Write(cmd); w.Write(count);
    }

    public void ReturnStatus(int value) { Token(0x79); w.Write(value); }

    public byte[] Finish()
    {
        if (lastDone < 0) Done(DONE, 0, 0, 0);
        byte[] b = ms.ToArray();
        b[lastDone] &= 0xFE;
        return b;
    }

    enum Kind { NVarChar, Bit, Int4, Int8, Float, DateTime, Numeric }

    static Kind KindOf(string t, out byte prec, out byte scale)
    {
        prec = 18; scale = 0;
        if (t.Contains("char") || t.Contains("text") || t.Contains("unique")) return Kind.NVarChar;
        if (t.StartsWith("bit")) return Kind.Bit;
        if (t.StartsWith("bigint")) return Kind.Int8;
        if (t.Contains("int")) return Kind.Int4;
        if (t.StartsWith("float") || t.StartsWith("real") || t.StartsWith("double")) return Kind.Float;
        if (t.Contains("date") || t.StartsWith("time")) return Kind.DateTime;
        if (t.Contains("money")) { prec = 19; scale = 4; return Kind.Numeric; }
        if (t.StartsWith("decimal") || t.StartsWith("numeric"))
        {
            var m = System.Text.RegularExpressions.Regex.Match(t, @"\((\d+)\s*(?:,\s*(\d+))?\)");
            if (m.Success) { prec = byte.Parse(m.Groups[1].Value); scale = m.Groups[2].Success ? byte.Parse(m.Groups[2].Value) : (byte)0; }
            return Kind.Numeric;
        }
        return Kind.NVarChar;
    }

    static bool Fits(Kind k, object v)
    {
        if (v == null) return true;
        try
        {
            switch (k)
            {
                case Kind.Bit: case Kind.Int8: Val.ToLong(v); return true;
                case Kind.Int4: long l = Val.ToLong(v); return l >= int.MinValue && l <= int.MaxValue;
                case Kind.Float: Val.ToDouble(v); return true;
                case Kind.Numeric: return Math.Abs(Val.ToDouble(v)) < 1e28;
                case Kind.DateTime: Val.ToDate(v); return true;
                default: return true;
            }
        }
        catch { return false; }
    }

    /// <summary>COLMETADATA, ROWs and the closing DONE(INPROC) of a result set.</summary>
    public void ResultSet(Rowset rs, IList<string> hints, byte doneToken)
    {
        int n = rs.Names.Count;
        var kinds = new Kind[n]; var precs = new byte[n]; var scales = new byte[n]; var plp = new bool[n];
        for (int i = 0; i < n; i++)
        {
            // Column types come from the rowset, a hint or the values themselves, and all text
            // maps to nvarchar. SQL Server instead sends each column's declared type, such as
            // varchar, money, date or datetime2.
            string t = rs.Types[i] ?? (hints != null && i < hints.Count ? hints[i] : null);
            if (t != null) kinds[i] = KindOf(t, out precs[i], out scales[i]);
            else
            {
                var vals = rs.Rows.Select(r => r[i]).Where(v => v != null).ToList();
                kinds[i] = vals.Count > 0 && vals.All(v => v is long) ? (vals.All(v => Fits(Kind.Int4, v)) ? Kind.Int4 : Kind.Int8)
                         : vals.Count > 0 && vals.All(v => v is long || v is double) ? Kind.Float : Kind.NVarChar;
            }
            if (!rs.Rows.All(r => Fits(kinds[i], r[i]))) kinds[i] = Kind.NVarChar;
            if (kinds[i] == Kind.Numeric) // the declared scale is not visible through SQLite: take what the values need
                foreach (var r in rs.Rows.Where(r => r[i] != null))
                    scales[i] = Math.Max(scales[i], Math.Min((byte)10, (byte)((decimal.GetBits((decimal)Val.ToDouble(r[i]))[3] >> 16) & 0xFF)));
            // Every decimal, numeric or money column is announced with precision 38. SQL Server
            // sends the declared precision, and for money columns it sends the money type itself.
            if (kinds[i] == Kind.Numeric) precs[i] = 38;
            plp[i] = kinds[i] == Kind.NVarChar && rs.Rows.Any(r => r[i] != null && Val.ToStr(r[i]).Length > 4000);
        }
        Token(0x81); w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            w.Write(0); w.Write((ushort)0x0009); // user type; flags nullable | updatable-unknown
            switch (kinds[i])
            {
                case Kind.NVarChar: w.Write((byte)0xE7); w.Write(plp[i] ? (ushort)0xFFFF : (ushort)8000); w.Write(Collation); break;
                case Kind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case Kind.Int4: w.Write((byte)0x26); w.Write((byte)4); break;
                case Kind.Int8: w.Write((byte)0x26); w.Write((byte)8); break;
                case Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case Kind.Numeric: w.Write((byte)0x6C); w.Write((byte)17); w.Write(precs[i]); w.Write(scales[i]); break;
            }
            BVarChar(rs.Names[i]);
        }
        foreach (var row in rs.Rows)
        {
            Token(0xD1);
            for (int i = 0; i < n; i++) Value(kinds[i], plp[i], scales[i], row[i]);
        }
        Done(doneToken, 0x10, 0xC1, rs.Rows.Count);
    }

    void Value(Kind k, bool plp, byte scale, object v)
    {
        if (v == null)
        {
            if (k != Kind.NVarChar) w.Write((byte)0);
            else if (plp) w.Write(ulong.MaxValue);
            else w.Write((ushort)0xFFFF);
            return;
        }
        switch (k)
        {
            case Kind.NVarChar:
                byte[] b = Encoding.Unicode.GetBytes(Val.ToStr(v));
                if (!plp) { w.Write((ushort)b.Length); w.Write(b); }
                else { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
                break;
            case Kind.Bit: w.Write((byte)1); w.Write(Val.ToLong(v) != 0 ? (byte)1 : (byte)0); break;
            case Kind.Int4: w.Write((byte)4); w.Write((int)Val.ToLong(v)); break;
            case Kind.Int8: w.Write((byte)8); w.Write(Val.ToLong(v)); break;
            case Kind.Float: w.Write((byte)8); w.Write(Val.ToDouble(v)); break;
            case Kind.DateTime:
                DateTime d = Val.ToDate(v);
                int ticks = (int)Math.Min(Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3), 300 * 86400 - 1);
                w.Write((byte)8); w.Write((d.Date - new DateTime(1900, 1, 1)).Days); w.Write(ticks); break;
            case Kind.Numeric:
                decimal m = Math.Round((decimal)Val.ToDouble(v), scale);
                var bits = decimal.GetBits(m);
                var big = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                big *= BigInteger.Pow(10, scale - ((bits[3] >> 16) & 0xFF));
                var mag = new byte[16]; big.ToByteArray(true).CopyTo(mag, 0);
                w.Write((byte)17); w.Write(m < 0 ? (byte)0 : (byte)1); w.Write(mag); break;
        }
    }
}

/// <summary>One client connection: handshake, then requests until the client leaves or is killed.</summary>
public class Session
{
    public readonly Server Server;
    public bool NoCount;
    readonly TcpClient client;
    NetworkStream ns;
    public Db CurrentDb, LoginDb;
    public string User = "sa";
    int packetSize = 4096;
    long tranId;

    public Session(Server server, TcpClient client) { Server = server; this.client = client; }

    /// <summary>Drops the connection with a reset, so the client's idle-connection check sees it broken.</summary>
    public void Kill() { try { client.Client.LingerState = new LingerOption(true, 0); client.Close(); } catch { } }

    public void Run()
    {
        lock (Server.Sessions) Server.Sessions.Add(this);
        try
        {
            ns = client.GetStream();
            if (Handshake())
                while (true)
                {
                    var (type, status, data) = ReadMessage();
                    if (data == null) break;
                    // Only the current database and NOCOUNT go back to their login values here,
                    // and no reset acknowledgement is sent back. SQL Server resets the whole
                    // session state on RESETCONNECTION and confirms it with an ENVCHANGE token.
                    if ((status & 0x08) != 0) { CurrentDb = LoginDb; NoCount = false; } // RESETCONNECTION from the client's pool
                    var output = new TdsOut();
                    var ex = new Executor(this, output);
                    int skip = type is 1 or 3 or 14 && data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
                    switch (type)
                    {
                        case 1: ex.RunBatch(Encoding.Unicode.GetString(data, skip, data.Length - skip)); break;
                        case 3: ex.RunRpcs(ParseRpcs(data, skip)); break;
                        case 14: Transaction(data, skip, output); break;
                        case 6: output.Done(TdsOut.DONE, 0x20, 0, 0); break;
                        default: output.Error(50000, $"TDS message type {type} is not supported by the stand-in."); break;
                    }
                    Send(output.Finish());
                }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("session: " + e); }
        finally
        {
            lock (Server.Sessions) Server.Sessions.Remove(this);
            client.Close();
        }
    }

    bool Handshake()
    {
        var (type, _, pre) = ReadMessage();
        if (pre == null || type != 0x12) return false;
        // PRELOGIN answer: VERSION 15.0.2000, ENCRYPTION not supported, INSTOPT ok, THREADID, MARS off.
        Send(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                          15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
        var (t2, _, login) = ReadMessage();
        if (login == null || t2 != 0x10) return false;
        string Str(int at, bool pwd = false)
        {
            int off = BitConverter.ToUInt16(login, at), len = BitConverter.ToUInt16(login, at + 2) * 2;
            var b = login.Skip(off).Take(len).ToArray();
            if (pwd) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
            return Encoding.Unicode.GetString(b);
        }
        packetSize = Math.Clamp(BitConverter.ToInt32(login, 8), 512, 32767);
        User = Str(40);
        string password = Str(44, true), dbName = Str(68);
        var output = new TdsOut();
        // Only the single login and password pair held by Server is accepted. SQL Server checks
        // against its configured logins.
        if (User != Server.Login || password != Server.Password)
        {
            output.Error(18456, $"Login failed for user '{User}'.", 14);
            output.Done(TdsOut.DONE, 0x02, 0, 0);
            Send(output.Finish());
            return false;
        }
        LoginDb = CurrentDb = Server.Find(dbName.Length == 0 ? "master" : dbName);
        if (CurrentDb == null)
        {
            output.Error(4060, $"Cannot open database \"{dbName}\" requested by the login. The login failed.", 11);
            output.Error(18456, $"Login failed for user '{User}'.", 14);
            output.Done(TdsOut.DONE, 0x02, 0, 0);
            Send(output.Finish());
            return false;
        }
        output.EnvChange(1, CurrentDb.Name, "master");
        output.EnvChange(7, TdsOut.Collation, Array.Empty<byte>());
        output.LoginAck();
        // Acknowledge session recovery when asked (empty state), so the client's pool reconnects killed idle connections.
        if ((login[27] & 0x10) != 0 && FeatureIds(login).Contains((byte)1)) output.FeatureExtAck(1);
        output.EnvChange(4, packetSize.ToString(), "4096");
        output.Done(TdsOut.DONE, 0, 0, 0);
        Send(output.Finish());
        return true;
    }

    static List<byte> FeatureIds(byte[] login)
    {
        var ids = new List<byte>();
        int p = BitConverter.ToInt32(login, BitConverter.ToUInt16(login, 56));
        while (p > 0 && p < login.Length && login[p] != 0xFF)
        {
            ids.Add(login[p]);
            p += 5 + BitConverter.ToInt32(login, p + 1);
        }
        return ids;
    }

    void Transaction(byte[] d, int at, TdsOut output)
    {
        int kind = BitConverter.ToUInt16(d, at);
        var desc = BitConverter.GetBytes(kind == 5 ? ++tranId : tranId);
        // Begin, commit and rollback only issue or retire a transaction descriptor in ENVCHANGE;
        // nothing is passed to the database here. Any other request kind gets just a DONE. SQL
        // Server actually begins, commits or rolls back the work, and also handles save points.
        if (kind == 5) output.EnvChange(8, desc, Array.Empty<byte>());
        else if (kind == 7) output.EnvChange(9, Array.Empty<byte>(), desc);
        else if (kind == 8) output.EnvChange(10, Array.Empty<byte>(), desc);
        output.Done(TdsOut.DONE, 0, 0, 0);
    }

    void ReadExact(byte[] b, int n)
    {
        for (int got = 0; got < n;)
        {
            int r = ns.Read(b, got, n - got);
            if (r == 0) throw new IOException("closed");
            got += r;
        }
    }

    (byte type, byte status, byte[] data) ReadMessage()
    {
        var all = new MemoryStream();
        var head = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            try { ReadExact(head, 8); } catch (IOException) { return (0, 0, null); }
            if (first) { type = head[0]; status = head[1]; }
            int len = (head[2] << 8) | head[3];
            var body = new byte[len - 8];
            ReadExact(body, body.Length);
            all.Write(body);
            if ((head[1] & 0x01) != 0) return (type, status, all.ToArray());
        }
    }

    void Send(byte[] payload, byte type = 4)
    {
        int max = packetSize - 8, id = 1, pos = 0;
        do
        {
            int n = Math.Min(max, payload.Length - pos);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(pos + n >= payload.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = (byte)id++;
            Array.Copy(payload, pos, p, 8, n);
            ns.Write(p);
            pos += n;
        } while (pos < payload.Length);
    }

    // ---- RPC decoding ----

    public class RpcParam { public string Name; public bool Output, IsDefault; public object Value; }
    public class Rpc { public string Name; public int ProcId; public List<RpcParam> Params = new(); }

    static List<Rpc> ParseRpcs(byte[] d, int p)
    {
        var list = new List<Rpc>();
        while (p < d.Length)
        {
            var rpc = new Rpc();
            int nameLen = BitConverter.ToUInt16(d, p); p += 2;
            if (nameLen == 0xFFFF) { rpc.ProcId = BitConverter.ToUInt16(d, p); p += 2; }
            else { rpc.Name = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2; }
            p += 2; // option flags
            while (p < d.Length && d[p] != 0xFF && d[p] != 0xFE && d[p] != 0x80)
            {
                var prm = new RpcParam();
                int n = d[p++];
                prm.Name = Encoding.Unicode.GetString(d, p, n * 2); p += n * 2;
                byte st = d[p++];
                prm.Output = (st & 1) != 0; prm.IsDefault = (st & 2) != 0;
                prm.Value = ReadValue(d, ref p);
                rpc.Params.Add(prm);
            }
            list.Add(rpc);
            if (p < d.Length) p++; // batch separator
        }
        return list;
    }

    static object ReadValue(byte[] d, ref int p)
    {
        byte type = d[p++];
        int fixedLen = type switch { 0x30 => 1, 0x32 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, 0x3B => 4, 0x3E => 8, 0x3D => 8, 0x3A => 4, 0x3C => 8, 0x7A => 4, _ => -1 };
        if (fixedLen > 0) { int at = p; p += fixedLen; return Fixed(type, d, at, fixedLen); }
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    p++; int len = d[p++]; int at = p; p += len;
                    if (len == 0) return null;
                    if (type == 0x24) return new Guid(d.AsSpan(at, 16)).ToString().ToUpperInvariant();
                    byte ft = type switch
                    {
                        0x26 => len switch { 1 => (byte)0x30, 2 => (byte)0x34, 4 => (byte)0x38, _ => (byte)0x7F },
                        0x68 => (byte)0x32, 0x6D => len == 4 ? (byte)0x3B : (byte)0x3E,
                        0x6E => len == 4 ? (byte)0x7A : (byte)0x3C, _ => len == 4 ? (byte)0x3A : (byte)0x3D
                    };
                    return Fixed(ft, d, at, len);
                }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    p++; p++; int scale = d[p++]; int len = d[p++]; int at = p; p += len;
                    if (len == 0) return null;
                    var mag = new BigInteger(d.AsSpan(at + 1, len - 1), true);
                    // Decimal, numeric and money parameters become doubles, so values with more
                    // than about 15 significant digits lose precision. SQL Server keeps them
                    // exact.
                    double v = (double)mag / Math.Pow(10, scale);
                    return d[at] == 0 ? -v : v;
                }
            case 0x28:
                {
                    int len = d[p++]; int at = p; p += len;
                    return len == 0 ? null : Val.DateStr(DateTime.MinValue.AddDays(d[at] | d[at + 1] << 8 | d[at + 2] << 16));
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = d[p++]; int len = d[p++]; int at = p; p += len;
                    if (len == 0) return null;
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    ulong t = 0;
                    for (int i = tlen - 1; i >= 0; i--) t = (t << 8) | d[at + i];
                    var time = TimeSpan.FromTicks((long)(t * (ulong)Math.Pow(10, 7 - scale)));
                    // A time parameter comes back as a date string on 1900-01-01, whereas SQL
                    // Server keeps it as a time of day.
                    if (type == 0x29) return Val.DateStr(new DateTime(1900, 1, 1) + time);
                    int days = d[at + tlen] | d[at + tlen + 1] << 8 | d[at + tlen + 2] << 16;
                    // For a datetimeoffset parameter, the two offset bytes after the date are
                    // skipped, so only the UTC date and time are kept. SQL Server keeps the offset
                    // as well.
                    return Val.DateStr(DateTime.MinValue.AddDays(days) + time);
                }
            case 0xE7: case 0xA7: case 0xAF: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = BitConverter.ToUInt16(d, p); p += 2;
                    bool text = type is not (0xA5 or 0xAD);
                    if (text) p += 5;
                    byte[] raw;
                    if (max == 0xFFFF) raw = ReadPlp(d, ref p);
                    else
                    {
                        int len = BitConverter.ToUInt16(d, p); p += 2;
                        if (len == 0xFFFF) return null;
                        raw = d.AsSpan(p, len).ToArray(); p += len;
                    }
                    if (raw == null) return null;
                    if (!text) return raw;
                    return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(1252).GetString(raw);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    p += 4; if (type != 0x22) p += 5;
                    int len = BitConverter.ToInt32(d, p); p += 4;
                    if (len < 0) return null;
                    int at = p; p += len;
                    return type == 0x63 ? Encoding.Unicode.GetString(d, at, len)
                         : type == 0x23 ? Encoding.GetEncoding(1252).GetString(d, at, len) : d.AsSpan(at, len).ToArray();
                }
        }
        // Parameter types not listed above, such as xml or table-valued parameters, raise error
        // 50000 here. SQL Server accepts them.
        throw new TsqlError(50000, $"Parameter type 0x{type:X2} is not supported by the stand-in.");
    }

    static byte[] ReadPlp(byte[] d, ref int p)
    {
        ulong total = BitConverter.ToUInt64(d, p); p += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = BitConverter.ToInt32(d, p); p += 4;
            if (n == 0) break;
            ms.Write(d, p, n); p += n;
        }
        return ms.ToArray();
    }

    static object Fixed(byte type, byte[] d, int at, int len)
    {
        switch (type)
        {
            case 0x30: return (long)d[at];
            case 0x32: return (long)(d[at] != 0 ? 1 : 0);
            case 0x34: return (long)BitConverter.ToInt16(d, at);
            case 0x38: return (long)BitConverter.ToInt32(d, at);
            case 0x7F: return BitConverter.ToInt64(d, at);
            case 0x3B: return (double)BitConverter.ToSingle(d, at);
            case 0x3E: return BitConverter.ToDouble(d, at);
            case 0x7A: return BitConverter.ToInt32(d, at) / 10000.0;
            case 0x3C: return ((long)BitConverter.ToInt32(d, at) << 32 | BitConverter.ToUInt32(d, at + 4)) / 10000.0;
            case 0x3A: return Val.DateStr(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, at)).AddMinutes(BitConverter.ToUInt16(d, at + 2)));
            default: // 0x3D datetime
                return Val.DateStr(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, at))
                    .AddMilliseconds(Math.Round(BitConverter.ToInt32(d, at + 4) / 0.3)));
        }
    }
}
