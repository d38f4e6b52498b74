/*
 * Runs program startup. It keeps a single instance, runs the update check when started with no
 * arguments, and logs in either automatically from the remembered key or through the login form.
 * It then runs FrmMain as the application's main form. Other instances are found by process name
 * and, under Mono, also by matching command-line arguments against this exe.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Properties;
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 启动初始化
    /// </summary>
    public class Initialize : BaseUtil
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Under Mono every program runs as the runtime's process (named after it, "mono-sgen"), so
        /// the other instances of this program are the runtime's processes whose command line
        /// names this exe file (found from that process's folder); none on Windows.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Process> MonoInstances(Process current)
        {
            // With no entry assembly the path "/" names a directory, so Exists is false and no
            // Mono instances are reported.
            var exe = new System.IO.FileInfo(System.Reflection.Assembly.GetEntryAssembly()?.Location ?? "/");
            if (Type.GetType("Mono.Runtime") == null || !exe.Exists) return Enumerable.Empty<Process>();
            bool Same(int pid, string arg)
            {
                if (System.IO.Path.GetFileName(arg) != exe.Name) return false;
                // A relative argument is resolved against that process's working directory through
                // the Linux /proc/<pid>/cwd link.
                var file = new System.IO.FileInfo(System.IO.Path.IsPathRooted(arg) ? arg : $"/proc/{pid}/cwd/{arg}");
                // Two files are judged the same by name, size and last write time, not by content.
                return file.Exists && file.Length == exe.Length && file.LastWriteTimeUtc == exe.LastWriteTimeUtc;
            }
            // Candidates are the processes named like the current main module, such as
            // "mono-sgen". Each one's /proc cmdline is split on the NUL separators and searched
            // for this exe.
            return Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(current.MainModule.FileName))
                .Where(p => p.Id != current.Id && System.IO.File.Exists($"/proc/{p.Id}/cmdline")
                    && System.IO.File.ReadAllText($"/proc/{p.Id}/cmdline").Split('\0').Any(arg => Same(p.Id, arg)));
        }

        public void Init(string[] args)
        {
            #region 防止多次打开程序主窗口
            //保存当前活动进程
            Process current = Process.GetCurrentProcess();
            //根据进程名称获取所有与当前活动进程名称相同的进程
            Process[] processes = Process.GetProcessesByName(current.ProcessName).Concat(MonoInstances(current)).ToArray();
            //遍历这些进程，如果这些进程的ID不等于当前活动进程的ID，则激活已打开的主窗口或杀死该进程
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    // With no arguments, an instance running the same file is shown (cmdShow 1 is
                    // SW_SHOWNORMAL) and brought to front, and this start ends. In every other
                    // case, the other process is killed and startup continues.
                    if (args.Length == 0 && current.MainModule.FileName == process.MainModule.FileName)
                    {
                        ShowWindowAsync(process.MainWindowHandle, 1);
                        SetForegroundWindow(process.MainWindowHandle);
                        return;
                    }
                    else
                    {
                        process?.Kill();
                    }
                }
            }
            #endregion
            // The update check runs only on a start without arguments.
            if (args.Length == 0)
            {
                using (FrmUpdate alert = AutoFac.Resolve<FrmUpdate>())
                {
                    alert.ShowDialog();
                }
            }
            var isSSOLogin = false;
            var login = AutoFac.Resolve<FrmLogin>();
            var isSSO = ini.GetValue(Global.Remember, "SSO");
            // Automatic login is tried when the first argument is "sso" or the ini holds SSO=1.
            if ((args?.FirstOrDefault()) == "sso" || isSSO == "1")
            {
                Log.Info("自动登录验证");
                var key = ini.GetValue(Global.Remember, "KEY");
                if (!string.IsNullOrEmpty(key))
                {
                    // KEY must have exactly four '|'-separated parts. Only the third (user name)
                    // and fourth (decrypted into the password) are used. Any other count falls
                    // through to the login form.
                    var arr = key.Split('|');
                    if (arr.Length == 4)
                    {
                        var username = arr[2];
                        var password = EncryptUtil.MD5Decrypt(arr[3]);
                        Hashtable ht_s = new Hashtable
                        {
                            { "username",username },
                            { "password",password }
                        };
                        var result_s = System.Threading.Tasks.Task.Run(() => login.AccountBLL.Login(ht_s)).Result;
                        if (result_s.Success)
                        {
                            isSSOLogin = true;
                        }
                        else
                        {
                            Log.Info(result_s.Message.FirstOrDefault());
                        }
                    }
                }
            }

            // A skipped or failed automatic login shows the login dialog. Any result other than OK
            // ends startup without a main window.
            if (!isSSOLogin)
            {
                var result = login.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
            }

            // Made after the login: its left menu shows 平台管理 by the account's accType.
            var frmMain = AutoFac.Resolve<FrmMain>();
            // A second argument of "min", as in "sso min", starts the main window minimized and
            // hidden from the taskbar.
            if (args != null && args.Length >= 2 && args[1] == "min")
            {
                frmMain.ShowInTaskbar = false;
                frmMain.WindowState = FormWindowState.Minimized;
            }
            // Application.Run blocks until the main form closes.
            Application.Run(frmMain);
        }
    }
}
