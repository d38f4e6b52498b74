using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalriMex.Update
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The main program writes this exe alone into cache\update\: the libraries it uses are
            // embedded in it by their file names, and each is loaded once.
            AppDomain.CurrentDomain.AssemblyResolve += (o, e) =>
            {
                var name = new AssemblyName(e.Name).Name;
                var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
                if (loaded != null) return loaded;
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name + ".dll"))
                {
                    if (stream == null) return null;
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return Assembly.Load(bytes);
                }
            };

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());

            // The window closes by itself only once the update is done: the updated program starts again.
            var fileName = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "..\\Setting.ini").GetValue("Update", "FileName");
            if (File.Exists(fileName)) Process.Start(fileName);
        }
    }
}
