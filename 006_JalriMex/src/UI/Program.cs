/*
 * Sets up the process: unhandled exceptions on the UI thread and elsewhere are shown in a message
 * box and logged. The embedded-assembly resolver is registered before startup work is handed to
 * Initialize.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using JalriMex.LabelBuild.Utility;


namespace JalriMex.UI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Sends UI-thread exceptions to ThreadException instead of ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (o, e) =>
            {
                MessageBox.Show(e.Exception.ToString());
                Log.Info(e.Exception.ToString());
            };
            AppDomain.CurrentDomain.UnhandledException += (o, e) => 
            { 
                MessageBox.Show(e.ExceptionObject.ToString()); 
                Log.Info(e.ExceptionObject.ToString()); 
            };
            // Uses the static handler directly, so no FrmInit instance is created.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(FrmInit.AssemblyResolve);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Initialize Initialize = new Initialize();
            Initialize.Init(args);
        }
    }
}
