// Stand-in of the cloud servers that JalriMex talks to (the main API, the POP API, the update server,
// the language service and the file downloads). It is not the real server: it listens on 127.0.0.1
// only, keeps what the programs post in JSON files of its state folder, and answers from that.
// The programs reach it through their own settings (ini [Remember] URL/POPURL/BUSIN_URL), and the
// hosts that the code names outright through http_proxy, which this server also answers as a proxy.
// Each service is a file of its own: a `partial class Server` with a method Register<Name>() that
// maps its paths; all Register* methods run at start.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;

namespace JalriMex.StubServer
{
    /// <summary>One HTTP request as the handlers see it.</summary>
    public class Request
    {
        public string Method, Path, Host;
        public NameValueCollection Query = new NameValueCollection(), Form = new NameValueCollection(), Headers = new NameValueCollection();
        public Dictionary<string, (string FileName, byte[] Data)> Files = new Dictionary<string, (string, byte[])>();
        public byte[] Body = new byte[0];

        /// <summary>A value from the form or the query string.</summary>
        public string this[string key] => Form[key] ?? Query[key];

        /// <summary>A form value that may be gzip+base64 ("H4s…") or plain, parsed as JSON.</summary>
        public JToken Json(string key)
        {
            var v = this[key];
            return string.IsNullOrEmpty(v) ? null : JToken.Parse(Server.Gunzip(v));
        }
    }

    /// <summary>What a handler answers.</summary>
    public class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body = new byte[0];
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Reply Json(object o) => new Reply { Body = Encoding.UTF8.GetBytes(o is string s ? s : JsonConvert.SerializeObject(o)) };
        /// <summary>The envelope of the main and POP APIs: {State:"Done", Message, Data, Level}.</summary>
        public static Reply Done(object data = null, string message = "") => Json(new { State = "Done", Message = message, Data = data, Level = 0 });
        public static Reply Fail(string message, int level = 2) => Json(new { State = "Fail", Message = message, Data = (object)null, Level = level });
        public static Reply File(byte[] data, string type = "application/octet-stream") => new Reply { Body = data, ContentType = type };
        public static Reply NotFound() => new Reply { Status = 404, ContentType = "text/plain", Body = Encoding.UTF8.GetBytes("not found") };
    }

    public partial class Server
    {
        readonly TcpListener listener;
        readonly Dictionary<string, Func<Request, Reply>> routes = new Dictionary<string, Func<Request, Reply>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The folder whose JSON files hold the state; seeded from data/ beside the program.</summary>
        public readonly string StateDir;
        readonly Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        readonly object gate = new object();
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
        public string Url => $"http://127.0.0.1:{Port}";

        public Server(int port, string stateDir)
        {
            StateDir = Path.GetFullPath(stateDir);
            Directory.CreateDirectory(StateDir);
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            if (Directory.Exists(seed))
                foreach (var f in Directory.GetFiles(seed, "*.json"))
                    if (!System.IO.File.Exists(Path.Combine(StateDir, Path.GetFileName(f)))) System.IO.File.Copy(f, Path.Combine(StateDir, Path.GetFileName(f)));
            listener = new TcpListener(IPAddress.Loopback, port);
            foreach (var m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                         .Where(m => m.Name.StartsWith("Register") && m.GetParameters().Length == 0))
                m.Invoke(this, null);
        }

        /// <summary>Maps a path ("/AccountService/Login"); a request matches when its path ends with it.</summary>
        public void Map(string path, Func<Request, Reply> handler) => routes[path.TrimEnd('/')] = handler;

        public Server Start()
        {
            listener.Start();
            new Thread(() => { while (true) { TcpClient c; try { c = listener.AcceptTcpClient(); } catch { return; } ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }) { IsBackground = true }.Start();
            return this;
        }

        public void Stop() => listener.Stop();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            var server = new Server(port, args.Length > 1 ? args[1] : "state").Start();
            Console.WriteLine($"stand-in server on {server.Url}, state in {server.StateDir}");
            Thread.Sleep(Timeout.Infinite);
        }

        #region store
        /// <summary>A table of the store (state/NAME.json, a JSON array), loaded on first use.</summary>
        public List<JObject> Table(string name)
        {
            lock (gate)
            {
                if (!tables.TryGetValue(name, out var t))
                {
                    var f = Path.Combine(StateDir, name + ".json");
                    t = System.IO.File.Exists(f) ? JArray.Parse(System.IO.File.ReadAllText(f)).Cast<JObject>().ToList() : new List<JObject>();
                    tables[name] = t;
                }
                return t;
            }
        }

        /// <summary>Writes a table back to its file.</summary>
        public void Save(string name)
        {
            lock (gate) System.IO.File.WriteAllText(Path.Combine(StateDir, name + ".json"), new JArray(Table(name)).ToString());
        }

        /// <summary>A number that grows with each call, kept across runs: ids and nlast values.</summary>
        public long Next()
        {
            lock (gate)
            {
                var f = Path.Combine(StateDir, "counter.txt");
                long n = (System.IO.File.Exists(f) ? long.Parse(System.IO.File.ReadAllText(f)) : 1000) + 1;
                System.IO.File.WriteAllText(f, n.ToString());
                return n;
            }
        }

        /// <summary>A stored file (uploads, downloads): state/files/NAME.</summary>
        public string FilePath(string name) => Path.Combine(Directory.CreateDirectory(Path.Combine(StateDir, "files")).FullName, name);
        #endregion

        #region gzip
        /// <summary>Text that is base64 of gzip ("H4s…") is unpacked; other text stays as it is.</summary>
        public static string Gunzip(string text)
        {
            if (text == null || !text.StartsWith("H4s")) return text;
            using (var gz = new GZipStream(new MemoryStream(Convert.FromBase64String(text)), CompressionMode.Decompress))
            using (var r = new StreamReader(gz, Encoding.UTF8)) return r.ReadToEnd();
        }

        public static string Gzip(string text)
        {
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionMode.Compress)) { var b = Encoding.UTF8.GetBytes(text); gz.Write(b, 0, b.Length); }
            return Convert.ToBase64String(ms.ToArray());
        }
        #endregion

        #region http
        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var req = ReadRequest(stream);
                    if (req == null) return;
                    Reply reply;
                    try { reply = Dispatch(req); }
                    catch (Exception ex) { Console.WriteLine(ex); reply = Reply.Fail(ex.Message); }
                    Write(stream, req, reply);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        Reply Dispatch(Request req)
        {
            Console.WriteLine($"{req.Method} {req.Host}{req.Path}");
            var path = req.Path.TrimEnd('/');
            var key = routes.Keys.Where(k => path.EndsWith(k, StringComparison.OrdinalIgnoreCase)).OrderByDescending(k => k.Length).FirstOrDefault();
            if (key != null) return routes[key](req);
            // Anything else is a download of a stored file by its name.
            var file = FilePath(Path.GetFileName(HttpUtility.UrlDecode(path)));
            return path.Length > 1 && System.IO.File.Exists(file) ? Reply.File(System.IO.File.ReadAllBytes(file)) : Reply.NotFound();
        }

        static string ReadLine(Stream s)
        {
            var b = new List<byte>();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n') if (c != '\r') b.Add((byte)c);
            return c < 0 && b.Count == 0 ? null : Encoding.UTF8.GetString(b.ToArray());
        }

        static Request ReadRequest(NetworkStream stream)
        {
            var first = ReadLine(stream);
            if (string.IsNullOrEmpty(first)) return null;
            var parts = first.Split(' ');
            var req = new Request { Method = parts[0].ToUpper() };
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int i = line.IndexOf(':');
                if (i > 0) req.Headers[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            // A proxy request carries the absolute address; a plain one the path alone.
            var target = parts[1];
            var uri = target.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? new Uri(target) : new Uri("http://" + (req.Headers["Host"] ?? "localhost") + target);
            req.Host = uri.Host;
            req.Path = uri.AbsolutePath;
            req.Query = HttpUtility.ParseQueryString(uri.Query);
            if (string.Equals(req.Headers["Expect"], "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            int length = int.TryParse(req.Headers["Content-Length"], out var n) ? n : 0;
            var body = new MemoryStream();
            if (string.Equals(req.Headers["Transfer-Encoding"], "chunked", StringComparison.OrdinalIgnoreCase))
            {
                int size;
                while ((size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16)) > 0) { Copy(stream, body, size); ReadLine(stream); }
                ReadLine(stream);
            }
            else Copy(stream, body, length);
            req.Body = body.ToArray();
            var type = req.Headers["Content-Type"] ?? "";
            if (type.StartsWith("application/x-www-form-urlencoded")) req.Form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(req.Body), Encoding.UTF8);
            else if (type.StartsWith("multipart/form-data")) ParseMultipart(req, type);
            return req;
        }

        static void Copy(Stream from, Stream to, int count)
        {
            var buf = new byte[8192];
            while (count > 0)
            {
                int r = from.Read(buf, 0, Math.Min(buf.Length, count));
                if (r <= 0) break;
                to.Write(buf, 0, r);
                count -= r;
            }
        }

        static void ParseMultipart(Request req, string type)
        {
            var boundary = "--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"');
            var body = req.Body;
            var sep = Encoding.ASCII.GetBytes(boundary);
            int pos = IndexOf(body, sep, 0);
            while (pos >= 0)
            {
                int start = pos + sep.Length + 2;
                int next = IndexOf(body, sep, start);
                if (next < 0) break;
                int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                var head = Encoding.UTF8.GetString(body, start, headEnd - start);
                var data = body.Skip(headEnd + 4).Take(next - 2 - headEnd - 4).ToArray();
                string Attr(string a) { var m = System.Text.RegularExpressions.Regex.Match(head, a + "=\"?([^\";\r\n]*)\"?"); return m.Success ? m.Groups[1].Value : null; }
                var name = Attr("name");
                var file = Attr("filename");
                if (file != null) req.Files[name ?? file] = (file, data);
                else if (name != null) req.Form[name] = Encoding.UTF8.GetString(data);
                pos = next;
            }
        }

        static int IndexOf(byte[] hay, byte[] needle, int from)
        {
            for (int i = from; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }

        static void Write(Stream stream, Request req, Reply reply)
        {
            var body = reply.Body;
            int status = reply.Status;
            // Each connection carries only one request: the reply says Connection: close and Serve
            // disposes the client after writing it, unlike HTTP/1.1, which keeps a connection open
            // for further requests by default.
            var headers = new Dictionary<string, string>(reply.Headers) { ["Content-Type"] = reply.ContentType, ["Accept-Ranges"] = "bytes", ["Connection"] = "close" };
            // Downloads resume with a Range header ("bytes=N-").
            var range = req.Headers["Range"];
            if (status == 200 && range != null && range.StartsWith("bytes="))
            {
                var r = range.Substring(6).Split('-');
                long from = long.Parse(r[0]), to = r.Length > 1 && r[1] != "" ? long.Parse(r[1]) : body.Length - 1;
                headers["Content-Range"] = $"bytes {from}-{to}/{body.Length}";
                body = body.Skip((int)from).Take((int)(to - from + 1)).ToArray();
                status = 206;
            }
            headers["Content-Length"] = body.Length.ToString();
            var head = new StringBuilder($"HTTP/1.1 {status} {(status < 300 ? "OK" : "Error")}\r\n");
            foreach (var h in headers) head.Append($"{h.Key}: {h.Value}\r\n");
            head.Append("\r\n");
            var hb = Encoding.UTF8.GetBytes(head.ToString());
            stream.Write(hb, 0, hb.Length);
            if (req.Method != "HEAD") stream.Write(body, 0, body.Length);
            stream.Flush();
        }
        #endregion
    }
}
