// Stands in for Microsoft SQL Server on 127.0.0.1: one client connection spoken to in TDS 7.4 (PRELOGIN without
// encryption, LOGIN7 accepting any login, SQL batches, sp_executesql RPCs, attention), answering with result
// sets typed from the columns' declared types, row counts and ERROR tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Run reads one client message at a time, dispatches on its TDS type, collects the reply
    /// tokens in a W and sends them as one or more response packets; batches and RPCs both reach
    /// Execute, which runs the SQL on the Engine and writes each Result's column metadata, rows and
    /// DONE token.
    /// </summary>
    sealed class Tds
    {
        const int PacketSize = 4096;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };  // Latin1_General, case-insensitive, sort 52
        readonly Stream s;
        readonly Engine eng;
        byte packetId;

        public Tds(Stream s, Engine eng)
        {
            this.s = s;
            this.eng = eng;
        }

        public void Run()
        {
            while (true)
            {
                int type = Read(out byte[] m);
                if (type < 0) return;
                var w = new W();
                switch (type)
                {
                    case 0x12: Prelogin(w); break;
                    case 0x10: Login(w, m); break;
                    case 0x01: Execute(w, Encoding.Unicode.GetString(m, Skip(m), m.Length - Skip(m)), null, false); break;
                    case 0x03:
                        try { Rpc(w, m); }
                        catch (SqlError e) { w = new W(); w.Error(e.Message); w.Done(0xFE, DoneError, 0, 0); }
                        break;
                    case 0x06: w.Done(0xFD, DoneAttn, 0, 0); break;
                    default: w.Error("The stand-in does not support TDS message type " + type + "."); w.Done(0xFD, DoneError, 0, 0); break;
                }
                Send(w.ToArray());
            }
        }

        static int Skip(byte[] m) => BitConverter.ToInt32(m, 0);   // ALL_HEADERS

        int Read(out byte[] msg)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            int type;
            while (true)
            {
                if (!Fill(h, 8)) { msg = null; return -1; }
                type = h[0];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(body, body.Length)) { msg = null; return -1; }
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) break;
            }
            msg = ms.ToArray();
            return type;
        }

        bool Fill(byte[] b, int n)
        {
            for (int o = 0; o < n;)
            {
                int r = s.Read(b, o, n - o);
                if (r <= 0) return false;
                o += r;
            }
            return true;
        }

        void Send(byte[] body)
        {
            int o = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, body.Length - o);
                bool last = o + n >= body.Length;
                var p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                // Bytes 4 and 5 of the header, the SPID, stay zero, whereas SQL Server puts the
                // session's id there.
                p[6] = ++packetId;
                Buffer.BlockCopy(body, o, p, 8, n);
                s.Write(p, 0, p.Length);
                o += n;
            } while (o < body.Length);
            s.Flush();
        }

        static void Prelogin(W w)
        {
            // options VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off)
            byte[][] data = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] ids = { 0, 1, 2, 4 };
            int off = ids.Length * 5 + 1;
            for (int i = 0; i < ids.Length; i++)
            {
                w.B(ids[i]);
                w.B((byte)(off >> 8)); w.B((byte)off);
                w.B(0); w.B((byte)data[i].Length);
                off += data[i].Length;
            }
            w.B(0xFF);
            foreach (var d in data) w.Bytes(d);
        }

        static void Login(W w, byte[] m)
        {
            int ib = BitConverter.ToUInt16(m, 68), cch = BitConverter.ToUInt16(m, 70);
            string database = cch > 0 ? Encoding.Unicode.GetString(m, ib, cch * 2) : "master";
            // No INFO messages or language change are sent before LOGINACK, unlike SQL Server, and
            // the requested database is taken without checking that it exists.
            w.EnvChange(1, database, "master");
            w.B(0xE3); w.U16(8); w.B(7); w.B(5); w.Bytes(Collation); w.B(0);
            w.EnvChange(4, PacketSize.ToString(CultureInfo.InvariantCulture), PacketSize.ToString(CultureInfo.InvariantCulture));
            string prog = "SQL Server";
            w.B(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
            w.B(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(prog);
            w.Bytes(new byte[] { 11, 0, 0x08, 0x34 });
            w.Done(0xFD, 0, 0, 0);
        }

        // The client calls sp_executesql only, by its procedure id: the statement, the parameter declarations, the values.
        void Rpc(W w, byte[] m)
        {
            int p = Skip(m) + 6;  // 0xFFFF, the procedure id, option flags
            var values = new List<object>();
            var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
            {
                int nl = m[p++];
                string name = Encoding.Unicode.GetString(m, p, nl * 2);
                p += nl * 2 + 1;  // name, status flags
                object v = Value(m, ref p);
                values.Add(v);
                if (values.Count > 2 && name.Length > 0) prms[name] = v;
            }
            Execute(w, (string)values[0], prms, true);
        }

        void Execute(W w, string sql, IDictionary<string, object> prms, bool proc)
        {
            var results = new List<Result>();
            string error = null;
            try { eng.Run(sql, prms, results.Add); }
            catch (Exception e) { error = e.Message; }
            byte done = proc ? (byte)0xFF : (byte)0xFD;
            foreach (var r in results)
            {
                if (r.Names != null) Write(w, r);
                w.Done(done, (ushort)(DoneMore | (r.Count >= 0 ? DoneCount : 0)), (ushort)r.Cmd, r.Count >= 0 ? r.Count : 0);
            }
            if (error != null) w.Error(error);
            if (proc) { w.B(0x79); w.U32(error == null ? 0 : 1); }
            w.Done(proc ? (byte)0xFE : (byte)0xFD, error != null ? DoneError : (ushort)0, 0, 0);
        }

        // ---- parameter values of an RPC request ----

        static object Value(byte[] m, ref int p)
        {
            byte t = m[p++];
            switch (t)
            {
                case 0xE7: case 0xA5: case 0xAD:   // NVARCHAR, VARBINARY, BINARY
                {
                    int max = BitConverter.ToUInt16(m, p);
                    p += 2;
                    bool text = t == 0xE7;
                    if (text) p += 5;
                    byte[] b;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(m, p);
                        p += 8;
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = BitConverter.ToInt32(m, p)) != 0; p += 4 + n) ms.Write(m, p + 4, n);
                        p += 4;
                        b = ms.ToArray();
                    }
                    else
                    {
                        int n = BitConverter.ToUInt16(m, p);
                        p += 2;
                        if (n == 0xFFFF) return null;
                        b = m.Skip(p).Take(n).ToArray();
                        p += n;
                    }
                    return text ? Encoding.Unicode.GetString(b) : (object)b;
                }
                // Parameters of any other TDS type, such as integers or datetimes, end the request
                // with an error here, whereas SQL Server accepts every parameter type.
                default:
                    throw new SqlError("The stand-in does not support parameters of TDS type 0x" + t.ToString("X2") + ".");
            }
        }

        // ---- result sets: each column's TDS type comes from its declared type, else from its values ----

        enum T { I4, I8, Bit, Dec, F8, Dt, Str, Bin }

        sealed class Col
        {
            public T T;
            public int P = 18, S;
            public bool Max;
        }

        static Col FromDecl(string decl)
        {
            if (decl == null) return null;
            decl = decl.ToLowerInvariant().Replace(" ", "");
            int i = decl.IndexOf('(');
            string b = i < 0 ? decl : decl.Substring(0, i);
            var args = i < 0 ? new string[0] : decl.Substring(i + 1).TrimEnd(')').Split(',');
            switch (b)
            {
                case "int": return new Col { T = T.I4 };
                case "bit": return new Col { T = T.Bit };
                case "decimal":
                    return new Col { T = T.Dec, P = args.Length > 0 ? int.Parse(args[0]) : 18, S = args.Length > 1 ? int.Parse(args[1]) : 0 };
                // A date column is sent as an 8-byte datetime with a time part, whereas SQL Server
                // returns date columns as the TDS DATE type.
                case "datetime": case "date": return new Col { T = T.Dt };
                case "varchar": case "nvarchar": return new Col { T = T.Str };
                case "image": return new Col { T = T.Bin };
                default: return null;
            }
        }

        static bool Accepts(Col c, object v)
        {
            switch (c.T)
            {
                case T.I4: case T.I8: case T.Bit:
                    if (!(v is long l)) return v is double d && d == Math.Floor(d) && Accepts(c, (long)d);
                    return c.T != T.I4 || l >= int.MinValue && l <= int.MaxValue;
                case T.Dec:
                    return Dec(v, out var m) && Math.Abs(decimal.Round(m, c.S)) < (decimal)Math.Pow(10, Math.Min(c.P - c.S, 28));
                case T.F8: return v is long || v is double;
                case T.Dt: return Engine.TryDate(v, false, out _);
                case T.Str: return !(v is byte[]);
                default: return v is byte[];
            }
        }

        static bool Dec(object v, out decimal m)
        {
            m = 0;
            try
            {
                if (v is long l) { m = l; return true; }
                if (v is double d) { m = (decimal)d; return true; }
                return v is string s && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out m);
            }
            catch (OverflowException) { return false; }
        }

        static Col Decide(string decl, List<object> values)
        {
            var c = FromDecl(decl);
            // The type here can follow the values when the declaration is unknown or a value does
            // not fit it, while SQL Server fixes a result column's type from the query alone.
            if (c == null || !values.All(v => v == null || Accepts(c, v)))
            {
                c = values.All(v => v == null) || values.Any(v => v is string) || values.Any(v => v is byte[]) && !values.All(v => v == null || v is byte[]) ? new Col { T = T.Str }
                    : values.Any(v => v is byte[]) ? new Col { T = T.Bin }
                    : values.Any(v => v is double) ? new Col { T = T.F8 }
                    : values.All(v => v == null || (long)v >= int.MinValue && (long)v <= int.MaxValue) ? new Col { T = T.I4 } : new Col { T = T.I8 };
            }
            if (c.T == T.Str) c.Max = values.Any(v => v != null && Text(v).Length > 4000);
            if (c.T == T.Bin) c.Max = values.Any(v => v != null && ((byte[])v).Length > 8000);
            return c;
        }

        static string Text(object v) => v is double d ? d.ToString("G15", CultureInfo.InvariantCulture) : v is byte[] b ? Encoding.Latin1.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);

        static void Write(W w, Result r)
        {
            int n = r.Names.Length;
            var cols = new Col[n];
            for (int c = 0; c < n; c++) cols[c] = Decide(r.Types[c], r.Rows.Select(x => x[c]).ToList());
            w.B(0x81);
            w.U16(n);
            for (int c = 0; c < n; c++)
            {
                var col = cols[c];
                w.U32(0);
                w.U16(0x0001);   // nullable
                switch (col.T)
                {
                    case T.I4: w.B(0x26); w.B(4); break;
                    case T.I8: w.B(0x26); w.B(8); break;
                    case T.Bit: w.B(0x68); w.B(1); break;
                    case T.Dec: w.B(0x6A); w.B(17); w.B((byte)col.P); w.B((byte)col.S); break;
                    case T.F8: w.B(0x6D); w.B(8); break;
                    case T.Dt: w.B(0x6F); w.B(8); break;
                    case T.Str: w.B(0xE7); w.U16(col.Max ? 0xFFFF : 8000); w.Bytes(Collation); break;
                    default: w.B(0xA5); w.U16(col.Max ? 0xFFFF : 8000); break;
                }
                w.BVarChar(r.Names[c]);
            }
            foreach (var row in r.Rows)
            {
                w.B(0xD1);
                for (int c = 0; c < n; c++) Cell(w, cols[c], row[c]);
            }
        }

        static void Cell(W w, Col c, object v)
        {
            if (v == null)
            {
                if (c.T == T.Str || c.T == T.Bin) { if (c.Max) w.U64(ulong.MaxValue); else w.U16(0xFFFF); }
                else w.B(0);
                return;
            }
            switch (c.T)
            {
                case T.I4: case T.I8: case T.Bit:
                    long l = v is double d ? (long)d : (long)v;
                    int size = c.T == T.Bit ? 1 : c.T == T.I4 ? 4 : 8;
                    w.B((byte)size);
                    for (int i = 0; i < size; i++) w.B((byte)(c.T == T.Bit ? (l != 0 ? 1 : 0) : l >> (8 * i)));
                    break;
                case T.Dec:
                {
                    Dec(v, out var m);
                    var mag = BigInteger.Parse(Math.Abs(decimal.Round(m, c.S, MidpointRounding.AwayFromZero)).ToString("F" + c.S, CultureInfo.InvariantCulture).Replace(".", ""));
                    var bytes = mag.ToByteArray();
                    int len = c.P <= 9 ? 4 : c.P <= 19 ? 8 : c.P <= 28 ? 12 : 16;
                    w.B((byte)(len + 1));
                    w.B((byte)(m < 0 ? 0 : 1));
                    for (int i = 0; i < len; i++) w.B(i < bytes.Length ? bytes[i] : (byte)0);
                    break;
                }
                case T.F8: w.B(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); break;
                case T.Dt:
                {
                    Engine.TryDate(v, false, out var t);
                    w.B(8);
                    w.U32((uint)(t.Date - new DateTime(1900, 1, 1)).Days);
                    w.U32((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 3 / 10));
                    break;
                }
                default:
                {
                    byte[] b = c.T == T.Str ? Encoding.Unicode.GetBytes(Text(v)) : (byte[])v;
                    if (!c.Max) { w.U16(b.Length); w.Bytes(b); break; }
                    w.U64((ulong)b.Length);
                    if (b.Length > 0) { w.U32((uint)b.Length); w.Bytes(b); }
                    w.U32(0);
                    break;
                }
            }
        }
    }

    // Little-endian writer of TDS tokens.
    sealed class W
    {
        readonly MemoryStream m = new MemoryStream();
        public void B(byte b) => m.WriteByte(b);
        public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
        public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        public void U32(uint v) => Bytes(BitConverter.GetBytes(v));
        public void U32(int v) => Bytes(BitConverter.GetBytes(v));
        public void U64(ulong v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() => m.ToArray();

        public void Done(byte token, ushort status, ushort cmd, long count)
        {
            B(token); U16(status); U16(cmd); U64((ulong)count);
        }

        public void EnvChange(byte type, string now, string old)
        {
            B(0xE3); U16(1 + 2 + 2 * (now.Length + old.Length)); B(type); BVarChar(now); BVarChar(old);
        }

        public void Error(string msg)
        {
            const string server = "SQLSERVER";
            B(0xAA);
            U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            U32(50000); B(1); B(16);
            U16(msg.Length); Bytes(Encoding.Unicode.GetBytes(msg));
            BVarChar(server);
            B(0);
            U32(1);
        }
    }
}
