// Part of a stand-in for SQL Server, used because no SQL Server runs on these machines; it is not a
// real SQL Server. TdsServer.cs: the TDS 7.4 wire protocol of one client connection: PRELOGIN (no
// encryption), LOGIN7, SQL batches, RPC (sp_executesql and stored procedures), transaction
// requests and ATTENTION.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub
{
    /// <summary>Serves one client connection until it closes.</summary>
    internal sealed class TdsConnection : IResults
    {
        /// <summary>
        /// Read joins each request's packets up to end-of-message, and Run dispatches the request
        /// by message type. Handlers write response tokens through w into buf, and Flush sends them
        /// as one message after every request. A thrown error becomes an ERROR token followed by an
        /// error DONE. Login must come first, because the other handlers use the session it opens,
        /// and its new packet size applies only after its own answer is flushed.
        /// </summary>
        const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;

        readonly Stream net;
        readonly string folder;
        readonly MemoryStream buf = new MemoryStream();
        readonly BinaryWriter w;
        Session session;
        int packetSize = 4096;
        byte packetId;
        bool inProc;

        public TdsConnection(Stream net, string folder)
        {
            this.net = net;
            this.folder = folder;
            w = new BinaryWriter(buf);
        }

        /// <summary>Answers requests until the client goes away.</summary>
        public void Run()
        {
            try
            {
                byte type;
                for (byte[] msg; (msg = Read(out type)) != null; Flush())
                {
                    inProc = false;
                    try
                    {
                        switch (type)
                        {
                            case 18: PreLogin(); break;
                            case 16: Login(msg); break;
                            case 1: Batch(msg); break;
                            case 3: Rpc(msg); break;
                            case 14: Transaction(msg); break;
                            case 6: WriteDone(Done, 0x20, 0); break; // attention: the answer is already sent
                            default: throw new SqlError(50000, "TDS message type " + type + " is not supported by the stand-in.");
                        }
                    }
                    catch (Exception e)
                    {
                        WriteError(SqlError.From(e));
                        WriteDone(inProc ? DoneProc : Done, 2, 0);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
            {
            }
            finally
            {
                session?.Dispose();
                net.Dispose();
            }
        }

        void IResults.Rows(ResultSet rs)
        {
            long mark = buf.Length;
            try
            {
                w.Write((byte)0x81); // COLMETADATA
                w.Write((ushort)rs.Types.Length);
                for (int i = 0; i < rs.Types.Length; i++)
                {
                    w.Write(0);
                    w.Write((ushort)0x09); // nullable, updatability unknown
                    rs.Types[i].WriteInfo(w);
                    WriteBVarChar(rs.Names[i]);
                }
                foreach (object[] row in rs.Rows)
                {
                    w.Write((byte)0xD1); // ROW
                    for (int i = 0; i < row.Length; i++)
                        rs.Types[i].WriteValue(w, row[i]);
                }
            }
            catch
            {
                buf.SetLength(mark);
                throw;
            }
        }

        void IResults.Done(long count) => WriteDone(inProc ? DoneInProc : Done, 0x11, count);

        /// <summary>Reads one message, its packets up to end-of-message; null when the connection ends.</summary>
        byte[] Read(out byte type)
        {
            MemoryStream ms = new MemoryStream();
            byte[] h = new byte[8], body;
            do
            {
                type = 0;
                if (!Fill(h) || !Fill(body = new byte[((h[2] << 8) | h[3]) - 8]))
                    return null;
                type = h[0];
                ms.Write(body, 0, body.Length);
            }
            while ((h[1] & 1) == 0);
            return ms.ToArray();
        }

        bool Fill(byte[] b)
        {
            for (int o = 0, n; o < b.Length; o += n)
            {
                if ((n = net.Read(b, o, b.Length - o)) <= 0)
                    return false;
            }
            return true;
        }

        /// <summary>Sends the buffered tokens as one message, in packets of the negotiated size.</summary>
        void Flush()
        {
            byte[] data = buf.ToArray();
            buf.SetLength(0);
            for (int off = 0, n; off < data.Length; off += n)
            {
                n = Math.Min(packetSize - 8, data.Length - off);
                byte[] p = new byte[n + 8];
                p[0] = 4;
                p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[5] = 51;
                p[6] = ++packetId;
                Buffer.BlockCopy(data, off, p, 8, n);
                net.Write(p, 0, p.Length);
            }
            net.Flush();
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (2: not supported), INSTOPT, MARS, terminator, then the values
            w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 11, 0, 0x08, 0x34, 0, 0, 2, 0, 0 });
        }

        void Login(byte[] m)
        {
            // The user name and password in LOGIN7 are never checked, so any login naming an
            // openable database succeeds. SQL Server checks them and refuses a bad login with
            // error 18456.
            int size = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            string db = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
            db = db.Length == 0 ? "master" : db;
            try
            {
                session = new Session(folder, db);
            }
            catch (Exception e)
            {
                throw new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. " + e.Message);
            }
            WriteEnvChange(1, db, "master");
            w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }); // collation
            string prog = "SQL Server stand-in";
            w.Write((byte)0xAD); // LOGINACK: SQL_TSQL, TDS 7.4, name, version 11.0.2100
            w.Write((ushort)(10 + prog.Length * 2));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            WriteBVarChar(prog);
            w.Write(new byte[] { 11, 0, 0x08, 0x34 });
            WriteEnvChange(4, size.ToString(), packetSize.ToString());
            WriteDone(Done, 0, 0);
            Flush();
            packetSize = size;
        }

        /// <summary>The length of the ALL_HEADERS that starts a batch, RPC or transaction request.</summary>
        static int Headers(byte[] m)
        {
            int n = m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;
            return n >= 4 && n <= m.Length ? n : 0;
        }

        void Batch(byte[] m)
        {
            int h = Headers(m);
            session.Batch(Encoding.Unicode.GetString(m, h, m.Length - h), null, this);
            WriteDone(Done, 0, 0);
        }

        void Transaction(byte[] m)
        {
            // begin (5), commit (7), rollback (8): ENVCHANGE 8, 9 or 10 with an 8-byte descriptor
            int h = Headers(m);
            // Only begin, commit and rollback act. Other transaction request types get a plain
            // DONE and do nothing, and a begin's isolation level and name are ignored, unlike in
            // SQL Server. The descriptor sent back is always 1.
            if (m[h] == 5 || m[h] == 7 || m[h] == 8)
            {
                session.Exec(m[h] == 5 ? "BEGIN IMMEDIATE" : m[h] == 7 ? "COMMIT" : "ROLLBACK");
                w.Write(m[h] == 5 ? new byte[] { 0xE3, 11, 0, 8, 8, 1, 0, 0, 0, 0, 0, 0, 0, 0 }
                    : new byte[] { 0xE3, 11, 0, (byte)(m[h] == 7 ? 9 : 10), 0, 8, 1, 0, 0, 0, 0, 0, 0, 0 });
            }
            WriteDone(Done, 0, 0);
        }

        void Rpc(byte[] m)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(m));
            r.BaseStream.Position = Headers(m);
            inProc = true;
            while (r.BaseStream.Position < m.Length)
            {
                ushort len = r.ReadUInt16();
                int procId = len == 0xFFFF ? r.ReadUInt16() : 0, first = 0;
                string name = len == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(len * 2));
                r.ReadUInt16(); // option flags
                List<Arg> ps = new List<Arg>();
                while (r.BaseStream.Position < m.Length && m[r.BaseStream.Position] != 0x80 && m[r.BaseStream.Position] != 0xFF)
                {
                    Arg a = new Arg { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)), Output = (r.ReadByte() & 1) != 0 };
                    a.Value = ReadParam(r, out a.Type);
                    ps.Add(a);
                }
                if (r.BaseStream.Position < m.Length)
                    r.ReadByte(); // batch separator
                // Of the procedures called by id, only sp_executesql runs here; SQL Server also
                // accepts the other ids, such as that of sp_prepare.
                if (procId == 10 || (name != null && name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)))
                {
                    // sp_executesql @stmt, @params, then the parameters, which are the batch's variables
                    Dictionary<string, Variable> vars = new Dictionary<string, Variable>();
                    for (int i = 2; i < ps.Count; i++)
                        vars[Session.Key(ps[i].Name)] = new Variable { Type = ps[i].Type, Value = Conv.Coerce(ps[i].Type, ps[i].Value) };
                    session.Batch(Conv.ToText(ps[0].Value), vars, this);
                    for (int i = first = 2; i < ps.Count; i++)
                        ps[i].Value = vars[Session.Key(ps[i].Name)].Value;
                }
                else if (name == null)
                    throw new SqlError(2812, "Could not find stored procedure with id " + procId + ".");
                else
                    session.Call(name, ps, this);
                // The status is always 0, whereas SQL Server sends the value the procedure
                // returned.
                w.Write((byte)0x79); // RETURNSTATUS
                w.Write(0);
                for (int i = first; i < ps.Count; i++)
                {
                    if (!ps[i].Output)
                        continue;
                    SqlType t = (ps[i].Type ?? SqlType.Infer(new[] { ps[i].Value })).Fit(new[] { ps[i].Value });
                    w.Write((byte)0xAC); // RETURNVALUE: ordinal, name, status 1 (output), user type, flags
                    w.Write((ushort)i);
                    WriteBVarChar(ps[i].Name);
                    w.Write((byte)1);
                    w.Write(0);
                    w.Write((ushort)0x09);
                    t.WriteInfo(w);
                    t.WriteValue(w, ps[i].Value);
                }
                WriteDone(DoneProc, r.BaseStream.Position < m.Length ? 1 : 0, 0);
            }
        }

        /// <summary>Reads a parameter's TYPE_INFO and value; the value comes back in SQLite form.</summary>
        static object ReadParam(BinaryReader r, out SqlType type)
        {
            byte code = r.ReadByte(), prec = 0, scale = 0;
            // Type codes in none of the lists below fail with error 8009, while SQL Server also
            // accepts types such as date, time, datetime2 and xml.
            int max, kind = 1, i = Array.IndexOf(new byte[] { 0x30, 0x32, 0x34, 0x38, 0x7F, 0x3E, 0x3B, 0x3D, 0x3A, 0x3C, 0x7A, 0x1F }, code);
            if (code == 0x6A || code == 0x6C)
            {
                max = r.ReadByte();
                prec = r.ReadByte();
                scale = r.ReadByte();
            }
            else if (code == 0x26 || code == 0x68 || code == 0x6D || code == 0x6E || code == 0x6F || code == 0x24)
                max = r.ReadByte();
            else if (code == 0xA5 || code == 0xAD || code == 0xA7 || code == 0xAF || code == 0xE7 || code == 0xEF)
            {
                max = r.ReadUInt16();
                kind = 2;
            }
            else if (code == 0x62 || code == 0x22 || code == 0x23 || code == 0x63)
            {
                max = r.ReadInt32();
                kind = 4;
            }
            else if (i >= 0)
            {
                max = new[] { 1, 1, 2, 4, 8, 8, 4, 8, 4, 8, 4, 0 }[i];
                kind = 0;
            }
            else
                throw new SqlError(8009, "Parameter type 0x" + code.ToString("X2") + " is not supported by the stand-in.");
            if (code == 0xA7 || code == 0xAF || code == 0xE7 || code == 0xEF || code == 0x23 || code == 0x63)
                r.ReadBytes(5); // collation
            type = SqlType.FromTds(code, max, prec, scale);
            int n = kind == 0 ? max : kind == 1 ? r.ReadByte() : kind == 4 ? r.ReadInt32() : max == 0xFFFF ? -2 : r.ReadUInt16();
            if (n == -2)
            {
                // PLP: total length (all ones: NULL), then chunks up to a zero length
                MemoryStream ms = new MemoryStream();
                if (r.ReadUInt64() == ulong.MaxValue)
                    return null;
                while ((n = r.ReadInt32()) > 0)
                    ms.Write(r.ReadBytes(n), 0, n);
                return Decode(code, ms.ToArray(), scale);
            }
            return (n == 0 && (kind == 1 || code == 0x62)) || (n == 0xFFFF && kind == 2) || n == -1 ? null : Decode(code, r.ReadBytes(n), scale);
        }

        static object Decode(byte code, byte[] d, byte scale)
        {
            switch (code)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : BitConverter.ToInt64(d, 0);
                case 0x68: case 0x32:
                    return d[0] != 0 ? 1L : 0L;
                case 0x6D: case 0x3E: case 0x3B:
                    return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x6E: case 0x3C: case 0x7A:
                    return (d.Length == 4 ? BitConverter.ToInt32(d, 0) : ((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000.0;
                case 0x6F: case 0x3D: case 0x3A:
                    return Conv.FormatDate(d.Length == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                        : Conv.FromTds(BitConverter.ToInt32(d, 0), BitConverter.ToUInt32(d, 4)));
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    byte[] b = new byte[12];
                    Buffer.BlockCopy(d, 1, b, 0, Math.Min(12, d.Length - 1));
                    // Decimal and numeric values become double, so digits beyond double precision
                    // are lost; SQL Server keeps them exact.
                    return (double)new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), d[0] == 0, scale);
                case 0x24:
                    return new Guid(d).ToString().ToUpperInvariant();
                case 0xA7: case 0xAF: case 0x23:
                    return SqlType.Latin.GetString(d);
                case 0xE7: case 0xEF: case 0x63:
                    return Encoding.Unicode.GetString(d);
                case 0x62:
                    // sql_variant: base type, property bytes (precision and scale for decimal), value
                    byte[] v = new byte[d.Length - 2 - d[1]];
                    Buffer.BlockCopy(d, 2 + d[1], v, 0, v.Length);
                    return Decode(d[0], v, d[0] == 0x6A || d[0] == 0x6C || d[0] == 0x37 || d[0] == 0x3F ? d[3] : (byte)0);
                default:
                    return d;
            }
        }

        void WriteBVarChar(string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        void WriteEnvChange(byte type, string now, string old)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 2 * (now.Length + old.Length)));
            w.Write(type);
            WriteBVarChar(now);
            WriteBVarChar(old);
        }

        void WriteDone(byte token, int status, long count)
        {
            w.Write(token);
            w.Write((ushort)status);
            w.Write((ushort)0);
            w.Write(count);
        }

        void WriteError(SqlError e)
        {
            // ERROR: number, state, class 16, message, server, procedure, line
            byte[] msg = Encoding.Unicode.GetBytes(e.Message), server = Encoding.Unicode.GetBytes("127.0.0.1");
            w.Write((byte)0xAA);
            w.Write((ushort)(14 + msg.Length + server.Length));
            w.Write(e.Number);
            // State 1 and class 16 are fixed, unlike SQL Server, which sends each error's own
            // severity.
            w.Write(new byte[] { 1, 16 });
            w.Write((ushort)(msg.Length / 2));
            w.Write(msg);
            w.Write((byte)(server.Length / 2));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
        }
    }
}
