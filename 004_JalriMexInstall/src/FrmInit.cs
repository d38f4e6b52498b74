/*
 * Runs the main installer form's message loop when FrmInit_Load is called.
 */
using System.Security.Principal;
using System.Windows.Forms;

namespace JalriMex.Install
{
    public class FrmInit
    {
        public FrmInit()
        {
        }

        public void FrmInit_Load()
        {
            Application.Run(new FrmMain());
        }
    }
}
