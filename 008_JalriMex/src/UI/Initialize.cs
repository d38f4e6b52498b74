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

        public void Init(string[] args)
        {
            #region 防止多次打开程序主窗口
            //保存当前活动进程
            Process current = Process.GetCurrentProcess();
            //根据进程名称获取所有与当前活动进程名称相同的进程
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            //遍历这些进程，如果这些进程的ID不等于当前活动进程的ID，则激活已打开的主窗口或杀死该进程
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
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
            if (args.Length == 0)
            {
                using (FrmUpdate alert = AutoFac.Resolve<FrmUpdate>())
                {
                    alert.ShowDialog();
                }
            }
            var isSSOLogin = false;
            var frmMain = AutoFac.Resolve<FrmMain>();
            var login = AutoFac.Resolve<FrmLogin>();
            var isSSO = ini.GetValue(Global.Remember, "SSO");
            if ((args?.FirstOrDefault()) == "sso" || isSSO == "1")
            {
                Log.Info("自动登录验证");
                var key = ini.GetValue(Global.Remember, "KEY");
                if (!string.IsNullOrEmpty(key))
                {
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

            if (!isSSOLogin)
            {
                var result = login.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
            }

            if (args != null && args.Length >= 2 && args[1] == "min")
            {
                frmMain.ShowInTaskbar = false;
                frmMain.WindowState = FormWindowState.Minimized;
            }
            Application.Run(frmMain);
        }
    }
}
