/*
 * Entry point: reports unhandled exceptions in message boxes, loads referenced assemblies from
 * embedded resources, exits when another process with the same name is running, then shows the
 * installer form.
 */
using JalriMex.Install;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace JalriMex.Install
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // CatchException sends UI-thread exceptions to the ThreadException handler instead of
            // terminating.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (o, e) =>
            {
                MessageBox.Show(e.Exception.ToString());
            };
            AppDomain.CurrentDomain.UnhandledException += (o, e) =>
            {
                MessageBox.Show(e.ExceptionObject.ToString());
            };
            AppDomain.CurrentDomain.AssemblyResolve += delegate (Object o, ResolveEventArgs args)
            {
                var name = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", "");
                name = name.Replace(".", "_");
                // Satellite resource assemblies get null, leaving normal resolution to handle
                // them.
                if (name.EndsWith("_resources")) return null;
                return Assembly.Load((byte[])new ResourceManager($"{MethodInfo.GetCurrentMethod().DeclaringType.Namespace}.Properties.Resources", Assembly.GetExecutingAssembly()).GetObject(name));
            };

            var current = Process.GetCurrentProcess();
            // Any other process with the same name ends this one before a window opens.
            foreach (var process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id) return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var frmInit = new FrmInit();
            frmInit.FrmInit_Load();
        }
    }
}
