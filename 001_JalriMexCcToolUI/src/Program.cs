/*
 * Sets up WinForms styling and runs FrmMain, resolved through AutoFac, until that window closes.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(AutoFac.Resolve<FrmMain>());
        }
    }
}
