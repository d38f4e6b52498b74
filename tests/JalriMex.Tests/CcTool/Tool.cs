using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.UI;
using JalriMex.CcTool.Utility;
using JalriMex.ScaleStub;
using JalriMex.StubServer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace JalriMex.Tests.CcTool
{
    /// <summary>
    /// CcTool keeps its settings in Cache\Setting.ini (shared with DBAPI) and its goods in
    /// Cache\data\cctool.db beside the program: its tests run one at a time, in DBAPI's collection.
    /// </summary>
    static class Tool
    {
        public static IniUtil Ini => new IniUtil(DirUtil.CacheDir + "Setting.ini");

        public static T Resolve<T>() => AutoFac.Resolve<T>();

        /// <summary>No settings and an empty local database, made by the program's DbUpdateBLL.</summary>
        public static void Reset()
        {
            File.Delete(DirUtil.CacheDir + "Setting.ini");
            File.Delete(DirUtil.DataDir + "cctool.db");
            Resolve<IDbUpdateBLL>().Update();
        }

        public static Tb_Shopsp Good(string barcode, string mc, decimal price, int flag_czfs = 1) =>
            new Tb_Shopsp { barcode = barcode, bm = barcode, plu = barcode.Substring(barcode.Length - 3), mc = mc, dj_ls = price, dj_tj = price, dj_yj = price, flag_czfs = flag_czfs };

        static readonly Lazy<Device> scale = new Lazy<Device>(() => new Device(Folder("scale")).Start());

        /// <summary>The scale stand-in on 127.0.0.1 (TCP 5001/4001/3001, UDP 5001), started once.</summary>
        public static Device Scale => scale.Value;

        static readonly List<Server> clouds = new List<Server>();
        static readonly List<string> temps = new List<string>();
        static IWebProxy proxy;

        /// <summary>
        /// A stand-in cloud server on a free port, reached as the program reaches its hosts: through
        /// the proxy setting (http_proxy).
        /// </summary>
        public static Server Cloud(string state = null)
        {
            var server = new Server(0, state ?? Temp("cloud")).Start();
            if (clouds.Count == 0) proxy = WebRequest.DefaultWebProxy;
            clouds.Add(server);
            WebRequest.DefaultWebProxy = new WebProxy(server.Url);
            return server;
        }

        /// <summary>A test's own folder, deleted by Restore.</summary>
        public static string Temp(string name)
        {
            temps.Add(Folder(name));
            return temps[temps.Count - 1];
        }

        static string Folder(string name) => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cctool-" + name + "-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>After a test: its clouds stop, the proxy is put back and its folders go.</summary>
        public static void Restore()
        {
            if (clouds.Count > 0) WebRequest.DefaultWebProxy = proxy;
            clouds.ForEach(c => c.Stop());
            clouds.Clear();
            temps.ForEach(t => Directory.Delete(t, true));
            temps.Clear();
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static bool Until(Func<bool> done, int seconds = 15)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
                if (done()) return true;
            return done();
        }
    }
}
