/*
 * Sets up error reporting and loading of embedded assemblies, then opens FrmMain through FrmInit
 * unless another process with the same name is already running. Assembly requests the runtime
 * cannot satisfy are answered from byte arrays in the project's resources.
 */
using JalriMex.Install;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace JalriMex.Install
{
  /// <summary>
  /// It creates a message box that shows the exception when an unhandled exception is thrown in the
  /// application.
  /// </summary>
    static class Program
    {
        /// <summary>
        /// It's the main function of the program.
        /// </summary>
        /// <param name="args">Command line arguments</param>
        [STAThread]
        static void Main(string[] args)
        {


            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(
                (o, e) =>
                {
                    MessageBox.Show(e.Exception.ToString());
                }
            );

            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(
                (o, e) =>
                {
                    MessageBox.Show(e.ExceptionObject.ToString());
                }
            );

            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(
                (o, e) =>
                {
                    string assemblyName = e.Name;
                    if (assemblyName.Contains(",")) assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(','));
                    else assemblyName = assemblyName.Replace(".dll", "");

                    assemblyName = assemblyName.Replace(".", "_");
                    // Requests for satellite resource assemblies get null, so the runtime does not
                    // look for them in the embedded table.
                    if (assemblyName.EndsWith("_resources")) return null;
                    var rm = new ResourceManager(MethodInfo.GetCurrentMethod().DeclaringType.Namespace + ".Properties.Resources", Assembly.GetExecutingAssembly());

                    return Assembly.Load((byte[])rm.GetObject(assemblyName));
                }
            );

            Process thisProc = Process.GetCurrentProcess();

            // A second instance leaves Main at once and shows no window.
            foreach (Process otherPorc in Process.GetProcessesByName(thisProc.ProcessName))
            {
                if (otherPorc.Id != thisProc.Id)
                {
                    return;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmInit _FrmInit = new FrmInit();
            // Blocks inside Application.Run until FrmMain closes, after which Main returns.
            _FrmInit.FrmInit_Load();

        }
    }
}
