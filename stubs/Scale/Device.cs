// Stand-in of the electronic scales and devices on the shop's network that CcTool (001) sends goods
// to (FrmSend, SendBLL.Send) and pulls goods from (FrmFishing, Tb_ShopspBLL.Async). It is not a
// scale: it listens on 127.0.0.1 only, on the brands' TCP ports (5001 顶尖, 4001 大华, 3001 托利多)
// and on UDP 5001 for the online probe, and keeps every good sent to it (by barcode) in goods.json
// of its folder, so that what was sent can be read back.
// Each TCP connection carries one JSON request, ended by the sender closing its side, and gets one
// JSON answer {Success, Message[], Data}: a request with "items" keeps those goods; any other
// request is answered with the goods kept (Data). Every UDP datagram is answered {Success:true}.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace JalriMex.ScaleStub
{
    public class Device
    {
        readonly string file;
        readonly object gate = new object();
        readonly List<IDisposable> sockets = new List<IDisposable>();

        public Device(string dir)
        {
            file = Path.Combine(Directory.CreateDirectory(dir).FullName, "goods.json");
        }

        /// <summary>The goods kept so far, each as sent (plus the brand, model and identifier of its send).</summary>
        public List<JObject> Goods
        {
            get { lock (gate) return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)).Cast<JObject>().ToList() : new List<JObject>(); }
        }

        public Device Start(int udpPort = 5001, params int[] tcpPorts)
        {
            foreach (var port in tcpPorts.Length > 0 ? tcpPorts : new[] { 5001, 4001, 3001 })
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                sockets.Add(new Closer(listener.Stop));
                new Thread(() => { while (true) { TcpClient c; try { c = listener.AcceptTcpClient(); } catch { return; } ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }) { IsBackground = true }.Start();
            }
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            sockets.Add(udp);
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        udp.Receive(ref from);
                        var answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { Success = true, Message = new[] { "在线" } }));
                        udp.Send(answer, answer.Length, from);
                    }
                    catch (ObjectDisposedException) { return; }
                    catch (SocketException) { }
                }
            }) { IsBackground = true }.Start();
            return this;
        }

        public void Stop() => sockets.ForEach(s => s.Dispose());

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var request = JObject.Parse(new StreamReader(stream, Encoding.UTF8).ReadToEnd());
                    object answer;
                    if (request["items"] is JArray items)
                    {
                        lock (gate)
                        {
                            var goods = Goods.ToDictionary(g => (string)g["barcode"] ?? "");
                            foreach (JObject item in items)
                            {
                                item["brand"] = request["brand"];
                                item["type"] = request["type"];
                                item["bs"] = request["bs"];
                                goods[(string)item["barcode"] ?? ""] = item;
                            }
                            File.WriteAllText(file, new JArray(goods.Values).ToString());
                        }
                        Console.WriteLine($"port {((IPEndPoint)client.Client.LocalEndPoint).Port}: kept {items.Count} goods");
                        answer = new { Success = true, Message = new[] { $"下传成功{items.Count}条" } };
                    }
                    else
                    {
                        answer = new { Success = true, Message = new[] { $"共{Goods.Count}条" }, Data = Goods };
                    }
                    var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                    stream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        class Closer : IDisposable
        {
            readonly Action close;
            public Closer(Action close) => this.close = close;
            public void Dispose() => close();
        }

        static void Main(string[] args)
        {
            var device = new Device(args.Length > 0 ? args[0] : "scale").Start();
            Console.WriteLine($"scale stand-in on 127.0.0.1 (TCP 5001/4001/3001, UDP 5001), goods in {device.file}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
