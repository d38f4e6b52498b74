/*
 * Emulates just enough of a SQL Server endpoint on a loopback port for SqlClient. The constructor
 * starts an accept loop, and each connection gets its own background thread running Serve. Serve
 * reads whole messages, dispatches on the message type and writes one reply packet. SQL batches
 * and sp_executesql RPCs both go through Answer, which records the statement and tracks created
 * objects. It answers existence, version and modify_date queries from those objects, and answers
 * an exec of a created procedure with Columns and Rows. Statements, Paras and the object table are
 * shared by all connection threads under one lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace JalriMex.Tests.DBAPI
{
    /// <summary>
    /// No SQL Server runs here: this listener speaks enough of its wire protocol (TDS 7.4, no
    /// encryption) for SqlClient to log in and send its statements, which it records. It keeps the
    /// names of the functions and procedures created and dropped, answers the sysobjects, version and
    /// modify_date queries from them, and answers "exec p_ai_receive_goods" with the rows it is given.
    /// </summary>
    sealed class TdsRecorder : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Maps a created function or procedure name to its creation time, ignoring case; exec is
        /// answered with rows only for names found here.
        /// </summary>
        readonly Dictionary<string, DateTime> objects = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Every statement text received, from batches and from RPCs alike, in arrival order.
        /// </summary>
        public readonly List<string> Statements = new List<string>();
        public readonly List<string> Paras = new List<string>();
        public (string User, string Password, string Database) Login;
        public string[] Columns = new string[0];
        public List<string[]> Rows = new List<string[]>();

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public TdsRecorder()
        {
            listener.Start();
            // Background threads let the test process exit while they wait; Dispose stops the
            // listener, AcceptTcpClient then throws, and the empty catch ends the loop.
            new Thread(() => { try { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } } catch { } }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Stop();

        void Serve(TcpClient client)
        {
            using (client)
            {
                var s = client.GetStream();
                try
                {
                    while (true)
                    {
                        var (type, data) = ReadMessage(s);
                        // Message types: 0x12 pre-login, 0x10 LOGIN7, 0x01 SQL batch (Unicode text
                        // after the ALL_HEADERS block, whose first four bytes give its total
                        // length), 0x03 RPC; 0x0E and 0x06 just get an empty DONE.
                        if (type == 0x12) Send(s, PreloginReply());
                        else if (type == 0x10) { ReadLogin(data); Send(s, LoginReply()); }
                        else if (type == 0x01) Send(s, Answer(Encoding.Unicode.GetString(data, AllHeaders(data), data.Length - AllHeaders(data)), null));
                        else if (type == 0x03) Send(s, Rpc(data));
                        else if (type == 0x0E || type == 0x06) Send(s, Done(0));
                    }
                }
                catch (EndOfStreamException) { }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// Joins packets until one has bit 0 of its status set, which marks the end of a message.
        /// The type comes from the last packet, and a lost connection surfaces as
        /// EndOfStreamException or IOException, ending Serve.
        /// </summary>
        static (int, byte[]) ReadMessage(Stream s)
        {
            var body = new MemoryStream();
            int type, status;
            do
            {
                var head = Read(s, 8);
                type = head[0];
                status = head[1];
                // The packet length is big-endian and includes the 8-byte header: a length of
                // 0x0010 leaves 8 data bytes.
                var data = Read(s, (head[2] << 8 | head[3]) - 8);
                body.Write(data, 0, data.Length);
            } while ((status & 1) == 0);
            return (type, body.ToArray());
        }

        static byte[] Read(Stream s, int n)
        {
            var b = new byte[n];
            // Stream.Read may return fewer bytes than asked, so it loops; a return of 0 means the
            // client closed, and is raised as EndOfStreamException.
            for (int r = 0, k; r < n; r += k) if ((k = s.Read(b, r, n - r)) <= 0) throw new EndOfStreamException();
            return b;
        }

        static void Send(Stream s, byte[] body)
        {
            // Sends the whole reply as one packet of type 0x04 with end-of-message status; the
            // two-byte length means the body plus header must stay below 65536 bytes.
            var head = new byte[] { 0x04, 0x01, (byte)((body.Length + 8) >> 8), (byte)(body.Length + 8), 0, 0x33, 1, 0 };
            s.Write(head, 0, 8);
            s.Write(body, 0, body.Length);
        }

        static int AllHeaders(byte[] data) => BitConverter.ToInt32(data, 0);

        static byte[] PreloginReply()
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS = off.
            var opts = new List<(byte, byte[])> { (0, new byte[] { 16, 0, 0x03, 0xE8, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            var b = new List<byte>();
            // The option table takes 5 bytes per option plus the 0xFF terminator, so data starts
            // at 26. The offsets come out as VERSION 26, ENCRYPTION 32, INSTOPT 33, and THREADID
            // and MARS both 34, because THREADID is empty.
            int offset = opts.Count * 5 + 1;
            foreach (var (t, v) in opts) { b.AddRange(new[] { t, (byte)(offset >> 8), (byte)offset, (byte)(v.Length >> 8), (byte)v.Length }); offset += v.Length; }
            b.Add(0xFF);
            foreach (var (_, v) in opts) b.AddRange(v);
            return b.ToArray();
        }

        void ReadLogin(byte[] d)
        {
            string Field(int at, bool password = false)
            {
                // Each LOGIN7 field is a two-byte offset from the start of the login data and a
                // length in UTF-16 characters, hence the doubling to bytes.
                int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2) * 2;
                var b = d.Skip(off).Take(len).ToArray();
                // Reverses the password encoding of LOGIN7, in the opposite order to the client:
                // XOR with 0xA5 first, then swap the two nibbles of each byte.
                if (password) for (int i = 0; i < b.Length; i++) { var x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
                return Encoding.Unicode.GetString(b);
            }
            // The offset/length pairs at 40, 44 and 68 are the user name, password and database
            // entries of the LOGIN7 header.
            Login = (Field(40), Field(44, true), Field(68));
        }

        static byte[] LoginReply()
        {
            var b = new List<byte>();
            var prog = Encoding.Unicode.GetBytes("TdsRecorder");
            // LOGINACK: the TDS 7.4 version, then the program name preceded by its length in
            // characters.
            var ack = new List<byte> { 1, 0x74, 0, 0, 0x04, (byte)(prog.Length / 2) };
            ack.AddRange(prog);
            ack.AddRange(new byte[] { 16, 0, 0x03, 0xE8 });
            // Token 0xAD is followed by the ack's length as two little-endian bytes.
            b.Add(0xAD); b.AddRange(BitConverter.GetBytes((ushort)ack.Count)); b.AddRange(ack);
            // ENVCHANGE: the default collation, which string parameters are sent in.
            b.AddRange(new byte[] { 0xE3, 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
            b.AddRange(Done(0));
            return b.ToArray();
        }

        /// <summary>
        /// A DONE token with an 8-byte row count; the default status 0x10 marks that count as
        /// valid.
        /// </summary>
        static byte[] Done(long count, int status = 0x10) =>
            new byte[] { 0xFD, (byte)status, 0, 0xC1, 0 }.Concat(BitConverter.GetBytes(count)).ToArray();

        /// <summary>A result of nvarchar columns; null values are NULL.</summary>
        static byte[] Table(string[] columns, IEnumerable<string[]> rows)
        {
            var b = new List<byte> { 0x81 };
            b.AddRange(BitConverter.GetBytes((ushort)columns.Length));
            foreach (var c in columns)
            {
                // Each column is declared nvarchar with the collation sent at login, followed by
                // its name length in characters; a name over 255 characters would not fit the
                // single length byte.
                b.AddRange(new byte[] { 0, 0, 0, 0, 0x09, 0, 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34, (byte)c.Length });
                b.AddRange(Encoding.Unicode.GetBytes(c));
            }
            long n = 0;
            foreach (var r in rows)
            {
                n++;
                b.Add(0xD1);
                foreach (var v in r)
                {
                    // NULL is sent as length 0xFFFF with no data, which is also why a non-null
                    // value must stay under 65535 bytes.
                    if (v == null) { b.AddRange(new byte[] { 0xFF, 0xFF }); continue; }
                    var bytes = Encoding.Unicode.GetBytes(v);
                    b.AddRange(BitConverter.GetBytes((ushort)bytes.Length));
                    b.AddRange(bytes);
                }
            }
            b.AddRange(Done(n));
            return b.ToArray();
        }

        byte[] Answer(string sql, string para)
        {
            lock (Statements)
            {
                Statements.Add(sql);
                Match m;
                // The existence check returns one row when the name was created and is not yet
                // dropped, and no rows otherwise.
                if ((m = Regex.Match(sql, @"^\s*select 1 from sysobjects where name='(\w+)'", RegexOptions.IgnoreCase)).Success)
                    return Table(new[] { "c" }, objects.ContainsKey(m.Groups[1].Value) ? new[] { new[] { "1" } } : new string[0][]);
                if (sql.Contains("SERVERPROPERTY('productversion')"))
                    return Table(new[] { "v" }, new[] { new[] { "16.0.1000.6" } });
                if ((m = Regex.Match(sql, @"select modify_date from sys.objects where name='(\w+)'", RegexOptions.IgnoreCase)).Success)
                    return Table(new[] { "modify_date" }, objects.TryGetValue(m.Groups[1].Value, out var d) ? new[] { new[] { d.ToString("yyyy-MM-dd HH:mm:ss") } } : new string[0][]);
                // Drop is tested before create, so a statement holding both only removes the name;
                // a create keyed with or without the dbo. prefix records the same name.
                if ((m = Regex.Match(sql, @"drop (function|procedure) (\w+)", RegexOptions.IgnoreCase)).Success)
                    objects.Remove(m.Groups[2].Value);
                else if ((m = Regex.Match(sql, @"create (function|procedure) (?:dbo\.)?(\w+)", RegexOptions.IgnoreCase)).Success)
                    objects[m.Groups[2].Value] = DateTime.Now;
                else if ((m = Regex.Match(sql, @"^\s*exec (\w+) @para", RegexOptions.IgnoreCase)).Success && objects.ContainsKey(m.Groups[1].Value))
                {
                    Paras.Add(para);
                    return Table(Columns, Rows);
                }
                return Done(0);
            }
        }

        /// <summary>sp_executesql(@stmt, @params, @para): the statement and the value of @para.</summary>
        byte[] Rpc(byte[] d)
        {
            // Skips ALL_HEADERS, the four bytes naming the procedure by id, and the two
            // option-flag bytes, leaving the parameter list.
            int i = AllHeaders(d) + 4 + 2;
            var values = new List<string>();
            while (i < d.Length)
            {
                // Each parameter starts with its name length in characters, the name, and one
                // status byte.
                i += 1 + d[i] * 2 + 1;
                int type = d[i++];
                // Only nvarchar and nchar parameters are understood; any other type ends the
                // connection through the IOException caught in Serve.
                if (type != 0xE7 && type != 0xEF) throw new IOException("type " + type);
                // Skips the two-byte maximum length and the five-byte collation of the type info.
                i += 2 + 5;
                int len = BitConverter.ToUInt16(d, i);
                i += 2;
                values.Add(len == 0xFFFF ? null : Encoding.Unicode.GetString(d, i, len));
                if (len != 0xFFFF) i += len;
            }
            // Parameter 0 is the statement, 1 the parameter declarations, and 2 the value of @para
            // when present.
            return Answer(values[0], values.Count > 2 ? values[2] : null);
        }
    }
}
