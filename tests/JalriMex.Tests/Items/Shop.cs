using JalriMex.IBLL;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.UI;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;

namespace JalriMex.Tests.ItemLabels
{
    /// <summary>
    /// A shop signed in to the stand-in server in-process, with a new local database and settings
    /// (cache\Setting.ini, cache\data\dbmain.db beside the tests); the edition, the proxy and the
    /// files it changed are put back on Dispose.
    /// </summary>
    sealed class Shop : IDisposable
    {
        public readonly Server Server;
        readonly PTYPE edition = PUtil.TYPE;
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        readonly string http_proxy = Environment.GetEnvironmentVariable("http_proxy");

        public Shop(PTYPE type, string username, string password = "123456")
        {
            PUtil.TYPE = type;
            foreach (var f in new[] { DirUtil.DataBase, DirUtil.CacheDir + "Setting.ini", DirUtil.LabelTemplate, DirUtil.ItemData, DirUtil.UserData, DirUtil.ShopData })
                File.Delete(f.Replace('\\', Path.DirectorySeparatorChar));
            Server = new Server(0, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N"))).FullName).Start();
            // Hosts the code names outright reach the stand-in as the program's start has them
            // reach it: through http_proxy, which Mono's HttpClient reads when it is made.
            WebRequest.DefaultWebProxy = new WebProxy(Server.Url);
            Environment.SetEnvironmentVariable("http_proxy", Server.Url);
            foreach (var (key, value) in new[] { ("URL", Server.Url), ("MAC", "00-11-22-33-44-55"), ("IP", "127.0.0.1"), ("Osversion", "Linux"), ("DeviceName", "items") })
                BaseUtil.ini.SetValue(Global.Remember, key, value);
            var bll = AutoFac.Resolve<IAccountBLL>() as JalriMex.BLL.BaseBLL;
            bll.domain = bll.mac = bll.ip = bll.osversion = bll.device_name = null;
            Resolve<IDbUpdateBLL>().Update();
            var login = Resolve<IAccountBLL>().Login(new Hashtable { { "username", username }, { "password", password } }).Result;
            if (!login.Success) throw new Exception(string.Join(",", login.Message));
        }

        public static T Resolve<T>() => AutoFac.Resolve<T>();

        /// <summary>The requests the stand-in served to a path while an action ran.</summary>
        public static int Requests(string path, Action action)
        {
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(log));
            try { action(); }
            finally { Console.SetOut(console); }
            return log.ToString().Split('\n').Count(l => l.TrimEnd().EndsWith(path));
        }

        /// <summary>Runs a program and gives its output.</summary>
        public static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        public void Dispose()
        {
            Server.Stop();
            Directory.Delete(Server.StateDir, true);
            PUtil.TYPE = edition;
            WebRequest.DefaultWebProxy = proxy;
            Environment.SetEnvironmentVariable("http_proxy", http_proxy);
            File.Delete((DirUtil.CacheDir + "Setting.ini").Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
