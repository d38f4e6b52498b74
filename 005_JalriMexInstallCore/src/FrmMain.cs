/*
 * Runs a borderless installer window that unpacks an embedded archive into a chosen folder,
 * records the user's choices and launches the installed program. On load the form either hands off
 * to a running updater process through WriteAllBytes, which ends the process, or restores the
 * earlier install path and checkbox choices from a per-user registry key named after exeName.
 * Install_Click passes three delegates to ExtensionAsync.DoWorkAsync. The work delegate writes bin
 * to bin.zip, stops a running copy of the program, extracts through ExeAllDeComp, then writes the
 * shortcut and registry entries. The other two show progress and handle the result, and the public
 * fields are settings that every step reads.
 */
using JalriMex.Install.Core.Properties;
using Ionic.Zip;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JalriMex.Install.Core
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Signature of the Finish event, which is raised when the install work completes, whether
        /// it succeeded or failed.
        /// </summary>
        public delegate void FinishHandler();

        /// <summary>
        /// Signature of the Upgrade event, which WriteAllBytes raises just before the process
        /// exits.
        /// </summary>
        public delegate void UpdateHandler();

        /// <summary>
        /// Carries the outcome from the install work delegate to the completion delegate; the work
        /// sets Success to true first and clears it on any failure.
        /// </summary>
        public class BaseResult
        {
            /// <summary>
            /// Reason appended to the failure tip; it is left unset on success.
            /// </summary>
            public string Message { get; set; }

            public bool Success { get; set; }
        }

        public event FinishHandler Finish;

        public event UpdateHandler Upgrade;

        /// <summary>
        /// Name of the desktop .lnk file and the display name in the uninstall entry; an existing
        /// shortcut with this name is deleted before each install.
        /// </summary>
        public string shortcutName = "JALRIMEX Installer";
        /// <summary>
        /// Starting text of the path box; FrmMain_Load replaces it with the folder of a stored Path
        /// value. The default has no drive, so it resolves against the current directory.
        /// </summary>
        public string defaultPath = "JALRIMEX";
        /// <summary>
        /// Serves as the executable name (exeName + ".exe"), the process name to stop, the folder
        /// that Browse appends, the registry subkey under SOFTWARE and the auto-start value name.
        /// </summary>
        public string exeName = "JALRIMEX";
        /// <summary>
        /// Written as DisplayVersion in the uninstall entry.
        /// </summary>
        public string exeVersion = "V1.0.0";
        /// <summary>
        /// Archive bytes to install; Install_Click writes them to bin.zip in the target folder, and
        /// WriteAllBytes writes them beside this program instead.
        /// </summary>
        public byte[] bin = new byte[1];
        /// <summary>
        /// Full path of the installed executable, set by Install_Click and then used for the
        /// shortcut, the registry values, the auto-start entry and the final launch.
        /// </summary>
        public string fileFullName = string.Empty;
        /// <summary>
        /// Selects English texts for labels, progress messages and errors; FrmMain_Load reads it,
        /// so it must be set before the form loads.
        /// </summary>
        public bool English = false;

        public FrmMain()
        {
            InitializeComponent();
            // The form has no border, so this height equals the client height; Expansion counts
            // its steps from exactly 330, and the rows below stay hidden until the form is
            // expanded.
            this.Height = 330;
            // The title and icon labels cover the header, so they get the drag handler instead of
            // the form itself.
            InitFormMove(lblTitle);
            InitFormMove(lblIcon);
            Icon = Resources.icon;
        }

        #region

        /// <summary>
        /// Native layout for DwmExtendFrameIntoClientArea; the field order left, right, top, bottom
        /// must match the native struct.
        /// </summary>
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        /// <summary>
        /// Set when CreateParams is read at handle creation and read by WndProc, so WndProc makes
        /// its DWM calls only if composition was on at that time.
        /// </summary>
        bool aeroEnabled;                           //变量存储DWM合成是否开启   
        const int CS_DROPSHADOW = 0x00020000;       //Win XP 窗口阴影常量   
        const int WM_NCPAINT = 0x0085;              //WIN32消息   
        const int WM_ACTIVATEAPP = 0x001C;
        const int WM_NCHITTEST = 0x84;
        const int HTCLIENT = 0x1;
        const int HTCAPTION = 0x2;
        /// <summary>
        /// Adds the drop-shadow class style only when composition is off; when it is on, WndProc
        /// extends the frame instead.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                aeroEnabled = CheckAeroEnabled(); //检查Aero是否开启        
                CreateParams cp = base.CreateParams;
                if (!aeroEnabled)
                    cp.ClassStyle |= CS_DROPSHADOW;  //Aero未开启的状态下 设定窗体模式为阴影  
                cp.ExStyle |= 0x02000000;      // 防止窗口闪烁 
                return cp;
            }
        }

        //检查系统“Aero效果”是否启用    
        private bool CheckAeroEnabled()
        {
            // Version 6 and later have dwmapi.dll; older systems return false without calling it.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // The call's return code is ignored; if the call fails, enabled stays 0 and the
                // method gives false.
                int enabled = 0; DwmIsCompositionEnabled(ref enabled);
                return enabled == 1;
            }
            return false;
        }

        [DllImport("Gdi32.dll")]
        static extern IntPtr CreateRoundRectRgn(int nLeftRect,    // left     
         int nTopRect,     // top     
         int nRightRect,   // right     
         int nBottomRect,  // bottom     
         int nWidthEllipse,  // width of ellipse     
         int nHeightEllipse   // height of ellipse    
         );

        [DllImport("dwmapi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        /// <summary>
        /// 重写WndProc方法   
        /// 以响应Windows消息。
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // On a non-client paint with composition on, sets a window attribute and extends the
            // frame one pixel into the bottom of the client area.
            if (m.Msg == WM_NCPAINT)             //关键就是这个消息  
            {
                if (aeroEnabled)
                {
                    int attrValue = 2;
                    DwmSetWindowAttribute(Handle, 2, ref attrValue, 4);

                    MARGINS margins = new MARGINS()
                    {
                        bottomHeight = 1
                    };
                    DwmExtendFrameIntoClientArea(Handle, ref margins);
                }
            }
            // Let the base class do the processing, then treat    
            // client-area hits as caption hits.    
            base.WndProc(ref m);

            // Runs after base processing so the base result can be checked; a hit the base reports
            // as client area is turned into a caption hit, which the system treats as the title
            // bar.
            if ((m.Msg == WM_NCHITTEST) && ((int)m.Result == HTCLIENT))
                m.Result = (IntPtr)HTCAPTION;
        }

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Releases mouse capture and sends a fixed system message to the given window;
        /// InitFormMove attaches this to MouseDown, passing the form's handle rather than the
        /// control's.
        /// </summary>
        public static void MouseDown(IntPtr hwnd)
        {
            ReleaseCapture();
            SendMessage(hwnd, 0x0112, 0xF012, 0);
        }

        /// <summary>
        /// Skips null or disposed controls; each handler reads Handle when the event fires, not
        /// when it is attached.
        /// </summary>
        private void InitFormMove(params Control[] cs)
        {
            foreach (var c in cs)
            {
                if (c != null && !c.IsDisposed)
                    c.MouseDown += (_o, _e) => { MouseDown(Handle); };
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// The chosen folder gets exeName appended, so the install always goes into a subfolder of
        /// that name; setting Text fires lblSelect_TextChanged.
        /// </summary>
        private void Path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbp = new FolderBrowserDialog();
            if (fbp.ShowDialog() == DialogResult.OK)
            {
                lblSelect.Text = fbp.SelectedPath + "\\" + exeName;
                // Joining onto a drive root doubles the separator, e.g. "D:\" + "\" + "JALRIMEX"
                // gives "D:\\JALRIMEX", which this reduces to "D:\JALRIMEX".
                lblSelect.Text = lblSelect.Text.Replace("\\\\", "\\");
            }
        }

        //延时执行，避免操作卡顿
        private void HighLevel_Click(object sender, EventArgs e) => ThreadPool.QueueUserWorkItem(Expansion);

        /// <summary>
        /// Runs the whole animation inside Invoke on the UI thread while the pool thread only
        /// waits. Each pass grows or shrinks the form by 10 pixels and stops at exactly 430 or 330:
        /// from 330 it takes 10 steps to reach 430, and expansion then flips so the next click
        /// reverses.
        /// </summary>
        private void Expansion(object obj)
        {
            Invoke(new Action(() =>
            {
                while (true)
                {
                    if (!expansion)
                    {
                        this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + 10);
                        if (this.Size.Height == 430)
                        {
                            expansion = true;
                            return;
                        }
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 10);
                        if (this.Size.Height == 330)
                        {
                            expansion = false;
                            return;
                        }
                    }
                    // Lets the form repaint between steps, since the loop holds the UI thread.
                    Application.DoEvents();
                }
            }));
        }

        /// <summary>
        /// True while the form is at its expanded height; Install_Click checks it to collapse the
        /// form before installing.
        /// </summary>
        private bool expansion = false;

        /// <summary>
        /// If any process named AuxiliaryToolUpdate is running, hides this window, writes bin to
        /// bin.zip in this program's base directory, raises Upgrade and ends the process. Returns
        /// false without doing anything when no such process exists.
        /// </summary>
        public bool WriteAllBytes()
        {
            var appUpdate = Process.GetProcessesByName("AuxiliaryToolUpdate").FirstOrDefault();
            if (appUpdate != null)
            {
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
                File.WriteAllBytes($"{AppDomain.CurrentDomain.BaseDirectory}\\bin.zip", bin);

                Upgrade?.Invoke();

                // Ends the whole process as soon as the Upgrade handlers return.
                Environment.Exit(0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hover and press show close_on; leaving restores close.
        /// </summary>
        private void Exit_MouseDown(object sender, MouseEventArgs e) => (sender as Label).Image = Resources.close_on;

        private void Exit_MouseLeave(object sender, System.EventArgs e) => (sender as Label).Image = Resources.close;

        private void Exit_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) => (sender as Label).Image = Resources.close_on;



        /// <summary>
        /// Same pattern for the install label, using button and button_on.
        /// </summary>
        private void Install_MouseDown(object sender, MouseEventArgs e) => (sender as Label).Image = Resources.button_on;

        private void Install_MouseLeave(object sender, System.EventArgs e) => (sender as Label).Image = Resources.button;

        private void Install_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) => (sender as Label).Image = Resources.button_on;



        /// <summary>
        /// The browse label darkens on hover or press and returns to its designer BackColor on
        /// leave.
        /// </summary>
        private void Path_MouseDown(object sender, MouseEventArgs e) => (sender as Label).BackColor = System.Drawing.Color.FromArgb(224, 87, 6);

        private void Path_MouseLeave(object sender, System.EventArgs e) => (sender as Label).BackColor = System.Drawing.Color.FromArgb(236, 102, 23);

        private void Path_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) => (sender as Label).BackColor = System.Drawing.Color.FromArgb(224, 87, 6);
        
        /// <summary>
        /// Ends the process directly, without closing the form or raising Finish.
        /// </summary>
        private void Close_Click(object sender, EventArgs e) => Environment.Exit(0);

        /// <summary>
        /// Extracts each entry of the archive at From into To, reading entry names as gb2312 so
        /// non-ASCII names keep their characters. Returns true if at least one entry was extracted,
        /// and false for an empty archive or one whose entries were all skipped.
        /// </summary>
        public static bool ExeAllDeComp(string From, string To, BackgroundWorker bw)
        {
            var upadte = false;
            using (ZipFile zip = ZipFile.Read(From, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
            {
                for (int i = 0; i < zip.Count; i++)
                {
                    ZipEntry z = zip[i];

                    // This path is used only for the existence checks and the progress text;
                    // Extract writes under To using the entry's own name.
                    string _file = To + "\\" + z.FileName.Replace('/', '\\');
                    // An entry whose name contains any of these names is skipped when its file
                    // already exists, so a repair keeps the existing databases, settings and
                    // layout files, while a fresh install extracts them. The match is on
                    // substrings, so "pos.ini.bak" would also count.
                    if (z.FileName.Contains("dbmain.db") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("remote.exe") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("yposmain.db") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("yposbill.db") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("init.zip") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("pos.ini") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("perform1.json") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("1024x768.json") && File.Exists(_file)) continue;
                    if (z.FileName.Contains("1366x768.json") && File.Exists(_file)) continue;

                    // Percent before extracting entry i, e.g. entry 5 of 20 gives 25; it never
                    // reaches 100 here and is measured within this loop, not between the 30 and 70
                    // steps around the call.
                    bw?.ReportProgress(i * 100 / zip.Count, "正在解压：" + _file);
                    // Existing files are replaced without prompting.
                    z.Extract(To, ExtractExistingFileAction.OverwriteSilently);
                    upadte = true;
                }
            }
            return upadte;
        }

        //设置桌面快捷方式
        public bool CreateDesktopShortcut(string FileName, string FileFullName)
        {
            // Any failure from the WSH COM objects or from saving becomes false; Install_Click
            // does not check the result.
            try
            {
                //快捷方式的目标路径和文件名
                string exePath = lblSelect.Text;
                // Builds "<Desktop>\<FileName>.lnk".
                string shortcutPath = string.Concat(Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\", FileName, ".lnk");
                IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);
                shortcut.TargetPath = FileFullName;
                // The working directory is the folder in the path box, read straight from the
                // control, so this must run while the form still exists.
                shortcut.WorkingDirectory = exePath;
                shortcut.WindowStyle = 1;
                shortcut.Description = FileName;
                // The shortcut uses the executable's own icon.
                shortcut.IconLocation = FileFullName;
                shortcut.Save();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //开机自动启动
        public static void SelfRunning(bool isStart, string appName, string appPath, string arguments = "sso min")
        {
            // Passing false removes the entry and stops.
            if (!isStart)
            {
                //移除开机启动
                RemoveAutoStart(appName);
                return;
            }

            // An existing value with this name is kept as it is, even if its command differs.
            if (IsAutoStartEnabled(appName))
                // Already Enabled
                return;

            // Per-user Run key, opened writable; Windows runs each value's command line when the
            // user signs in.
            var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

            if (string.IsNullOrEmpty(arguments))
            {
                rk.SetValue(appName, appPath);
            }
            else
            {
                // The path is quoted so that spaces survive before the arguments, e.g.
                // "D:\JALRIMEX\JALRIMEX.exe" sso min.
                rk.SetValue(appName, $"\"{appPath}\" {arguments}");
            }
        }

        //移除开机启动
        public static void RemoveAutoStart(string appName)
        {
            var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // Passing false means a missing value raises no error.
            rk.DeleteValue(appName, false);
        }

        private static bool IsAutoStartEnabled(string appName)
        {
            var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", false);
            var value = rk.GetValue(appName);

            // Any value, even an empty one, counts as enabled.
            return value != null;
        }

        /// <summary>
        /// Hides the install and change-folder labels and shows the bar, then runs the install. The
        /// install label is not shown again if the install fails.
        /// </summary>
        private void Install_Click(object sender, System.EventArgs e)
        {
            //安装进度条是否显示，安装按钮是否显示
            btnInstall.Visible = lblLevel.Visible = false;
            progressBar1.Visible = true;

            //选定的安装路径
            var exePath = lblSelect.Text;

            // The executable goes directly in the chosen folder, e.g. "D:\JALRIMEX" gives
            // "D:\JALRIMEX\JALRIMEX.exe".
            fileFullName = exePath + "\\" + exeName + ".exe";

            // Three delegates: the work fills the BaseResult and reports through the
            // BackgroundWorker, the completion receives that result object, and the progress
            // handler moves the bar.
            ExtensionAsync.DoWorkAsync(this, new Func<BaseResult, BackgroundWorker, BaseResult>((br, bw) =>
            {
                br.Success = true;

                // Collapses the form before working: HighLevel_Click queues the shrink animation,
                // and this loop pumps messages until the height is back at 330.
                if (expansion)
                {
                    HighLevel_Click(sender, e);
                    while (this.Size.Height != 330)
                    {
                        Application.DoEvents();
                    }
                }

                string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\";
                // 移除已存在的桌面快捷方式
                var shortcutFile = desktopPath + shortcutName + ".lnk";
                // Deleting the shortcut first means that unchecking the shortcut option leaves no
                // old shortcut from an earlier install.
                if (File.Exists(shortcutFile))
                {
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    shell.CreateShortcut(desktopPath + shortcutName + ".lnk");
                    File.Delete(shortcutFile);
                }

                //创建安装目录
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(exePath);
                    // Keeps the full path up to and including the last occurrence of the folder
                    // name, which drops a trailing separator: "D:\A\" has Name "A" and gives
                    // "D:\A". Any failure here ends the install with the directory message.
                    Directory.CreateDirectory(dir.FullName.Substring(0, dir.FullName.LastIndexOf(dir.Name) + dir.Name.Length));
                }
                catch
                {
                    br.Success = false;
                    br.Message = English ? "Can't install to the selected directory" : "无法安装到选定的目录";
                    return br;
                }

                try
                {
                    // 1 写入压缩文件
                    var compressPath = exePath + $"\\bin.zip";
                    // The archive is written into the install folder itself and deleted after
                    // extraction.
                    File.WriteAllBytes(compressPath, bin);
                    bw.ReportProgress(10, English ? "Start getting the compressed file" : "开始获取压缩文件......");

                    #region 如果框架程序已经启动，强制关闭进程

                    // 2 检测运行中的框架程序是否自身，强制关闭
                    var currentProcess = Process.GetCurrentProcess();
                    // Excludes this installer's own process in case it runs under the same name;
                    // Kill and the one-second wait let the program's files be overwritten.
                    var process = Process.GetProcessesByName(exeName).FirstOrDefault(t => t.Id != currentProcess.Id);
                    if (process != null)
                    {
                        process.Kill();
                        bw.ReportProgress(20, English ? "Closing process" : "正在关闭进程......");
                        Thread.Sleep(1000);
                    }

                    #endregion

                    // 4 解压Bin.zip文件
                    bw.ReportProgress(30, English ? "Start unzipping the file" : "开始解压文件......");
                    // The return value is not used; extraction errors throw and land in the outer
                    // catch.
                    ExeAllDeComp(compressPath, exePath, bw);

                    // 5 移除压缩文件
                    if (File.Exists(compressPath))
                    {
                        File.Delete(compressPath);
                    }
                    bw.ReportProgress(70, English ? "Starting to remove the archive" : "开始移除压缩包......");

                    // 6 创建桌面快捷方式
                    if (btnCreateShortcut.Checked)
                    {
                        CreateDesktopShortcut(shortcutName, fileFullName);
                        bw.ReportProgress(80, English ? "Start creating a desktop shortcut" : "开始创建桌面快捷方式......");
                    }

                    // 7 写入注册表                   
                    try
                    {
                        // Per-user settings key SOFTWARE\<exeName>; FrmMain_Load reads Path, Auto
                        // and Shortcut back, and "0" means unchecked.
                        var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey(exeName);
                        rk.SetValue("Path", fileFullName);
                        rk.SetValue("Auto", btnAutoRun.Checked ? "1" : "0");
                        rk.SetValue("Shortcut", btnCreateShortcut.Checked ? "1" : "0");

                        bw.ReportProgress(90, English ? "Starting to write to the registry" : "开始写入注册表......");

                        //添加控制面板相关注册表信息
                        var uninstallFile = $"{exePath}\\uninstall.exe";
                        // Writes the uninstall entry under HKLM, which needs write access there.
                        // CreateUninstall shows its own errors in lblTips rather than throwing,
                        // and the empty catch below keeps any registry failure from failing the
                        // install.
                        CreateUninstall(exeName, shortcutName, exeVersion, "Example Software Ltd.", uninstallFile, fileFullName, exePath);
                        // uninstall.exe is written from resources after the entry that points to
                        // it.
                        File.WriteAllBytes(uninstallFile, Resources.uninstall);
                    }
                    catch { }

                    bw.ReportProgress(100, English ? "Installation successful" : "安装成功");

                    
                }
                catch (Exception ex)
                {
                    // Any other exception, from writing, killing, extracting or deleting, fails
                    // the install with its message.
                    br.Success = false;
                    br.Message = ex.Message;
                    return br;
                }
                

                return br;
            }), new Action<object>(br =>
            {
                // Raised before the result is checked, so handlers run on success and on failure.
                Finish?.Invoke();

                // On failure the tip shows the reason in red and the bar is hidden.
                if (br is BaseResult bresult && !bresult.Success)
                {
                    lblTips.Text = (English ? "Installation failed，" : "安装失败，") + bresult.Message;
                    lblTips.ForeColor = System.Drawing.Color.Red;
                    progressBar1.Visible = false;
                    return;
                }
                // Close runs first; the auto-start entry and the launch still run afterwards in
                // this handler, using the checkbox state and fileFullName.
                this.Close();
                SelfRunning(btnAutoRun.Checked, exeName, fileFullName);
                // Under Mono the runtime takes the program's folder from this path, so it gets this system's separators.
                Process.Start(fileFullName.Replace('\\', Path.DirectorySeparatorChar));
                
            }), new Action<ProgressChangedEventArgs>(c =>
            {
                // Each reported percent replaces the bar value; a null UserState leaves the last
                // tip in place.
                progressBar1.Value = c.ProgressPercentage;
                if (c.UserState != null)
                    lblTips.Text = c.UserState?.ToString();
            }));
        }

        #endregion

        #region UI

        /// <summary>
        /// Runs on every change to the path box, including assignments from Path_Click and
        /// FrmMain_Load; it looks for &lt;path&gt;\bin\&lt;exeName&gt;.exe to choose Repair or
        /// Install.
        /// </summary>
        private void lblSelect_TextChanged(object sender, EventArgs e)
        {
            //已安装则提示修复，未安装则提示安装
            if (File.Exists($"{lblSelect.Text}\\bin\\{exeName}.exe"))
            {
                btnInstall.Text = English ? "Repair" : "开始修复";
            }
            else
            {
                btnInstall.Text = English ? "Install" : "开始安装";
            }
        }

        #endregion

        /// <summary>
        /// These check boxes are drawn as buttons, so their image is swapped to show the checked
        /// state; both start checked with select_on.
        /// </summary>
        private void btnCreateShortcut_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox c)
            {
                if (c.Checked)
                    c.Image = Resources.select_on;
                else
                    c.Image = Resources.select_off;
            }
        }

        private void btnAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox c)
            {
                if (c.Checked)
                    c.Image = Resources.select_on;
                else
                    c.Image = Resources.select_off;
            }
        }

        /// <summary>
        /// Order matters here: language texts come first, then the updater hand-off, then stored
        /// settings, then the path box, then the framework label.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            if (English)
            {
                btnInstall.Text = "Install";
                lblLevel.Text = "Installation path";
                lblPath.Text = "Browse";
                btnCreateShortcut.Text = "Create a desktop shortcut";
                btnAutoRun.Text = "Auto-start";
            }

            // When an updater process is running, this call ends the process, so nothing below
            // runs.
            if (WriteAllBytes())
                return;

            #region 查找运行配置参数

            try
            {
                // Opens the per-user key that Install_Click writes; a null key means no earlier
                // install, and any exception is swallowed so the defaults remain.
                var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true).OpenSubKey(exeName, true);
                if (rk != null)
                {
                    var lPath = rk.GetValue("Path")?.ToString() ?? "";
                    if (!string.IsNullOrEmpty(lPath))
                    {
                        //已安装则提示修复，未安装则提示安装
                        btnInstall.Text = English ? "Repair" : "开始修复";

                        // Install directory of the stored exe path, e.g.
                        // "D:\JALRIMEX\JALRIMEX.exe" gives "D:\JALRIMEX". A path with no backslash
                        // makes Substring throw; the catch below then keeps the default path.
                        var path = lPath.Substring(0, lPath.LastIndexOf("\\"));
                        if (!string.IsNullOrEmpty(path))
                            defaultPath = path;
                    }

                    var auto = rk.GetValue("Auto")?.ToString() ?? "";
                    var shor = rk.GetValue("Shortcut")?.ToString() ?? "";

                    // A missing value reads as "", which is not "0", so a box stays checked unless
                    // an earlier install stored "0".
                    btnAutoRun.Checked = auto != "0";
                    btnCreateShortcut.Checked = shor != "0";
                }
            }
            catch { }

            #endregion

            // Assigning fires lblSelect_TextChanged, which sets the button text again from the
            // bin\<exeName>.exe check, so that result replaces the Repair text set above. Focus
            // and a zero-length selection at TextLength put the caret at the end.
            lblSelect.Text = defaultPath;
            lblSelect.Focus();
            lblSelect.Select(lblSelect.TextLength, 0);


            // Reads the Release value of the .NET Framework 4 full profile from the machine key; a
            // missing key or value leaves the not-detected text.
            using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    // The cast assumes the value is stored as an integer.
                    string INet45 = CheckFor45PlusVersion((int)ndpKey.GetValue("Release"));
                    lblFramework.Text = @".NET Framework Version: " + INet45;
                    if (INet45 == "No 4.5 or later version detected")
                    {
                        return;
                    }
                }
                else
                {
                    lblFramework.Text = ".NET Framework Version 4.5 or later is not detected.";
                }
            }
            // Maps the release number to a version by testing thresholds from newest down, so the
            // first match wins: 461808 gives "4.7.2", and 400000 falls between 394802 and 460798,
            // giving "4.6.2".
            string CheckFor45PlusVersion(int releaseKey)
            {
                if (releaseKey >= 528040) return "4.8 or later";
                if (releaseKey >= 461808) return "4.7.2";
                if (releaseKey >= 461308) return "4.7.1";
                if (releaseKey >= 460798) return "4.7";
                if (releaseKey >= 394802) return "4.6.2";
                if (releaseKey >= 394254) return "4.6.1";
                if (releaseKey >= 393295) return "4.6";
                if (releaseKey >= 379893) return "4.5.2";
                if (releaseKey >= 378675) return "4.5.1";
                if (releaseKey >= 378389) return "4.5";
                // This code should never execute. A non-null release key should mean     
                // that 4.5 or later is installed.     
                return "No 4.5 or later version detected";
            }
        }

        /// <summary>
        /// Registers the program in the machine-wide uninstall list under a subkey named exeName.
        /// Errors, including missing access rights, are written to lblTips instead of being thrown.
        /// </summary>
        private void CreateUninstall(string exeName, string displayName, string displayVersion, string publisher, string uninstallString, string displayIcon, string installLocation)
        {
            //the base key for Microsoft's very usefull UnInstall information
            string regPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + exeName;
            try
            {
                //open the subkey with write permitions
                using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(regPath))
                {
                    if (rk != null)
                    {
                        //set the values of all of the subkey properties (these are what are shown in the control panel app...)
                        rk.SetValue("DisplayName", displayName);//Display Name
                        rk.SetValue("DisplayVersion", displayVersion);//Display Version
                        rk.SetValue("Publisher", publisher);//Publisher name
                        rk.SetValue("UninstallString", uninstallString);//path to the uninstall functionality of the app.  You can create a command line or gui version of the uninstaller in which you can prompt the user as to whether they would like to remove user settings
                        rk.SetValue("DisplayIcon", displayIcon);//path to an opional icon
                        rk.SetValue("InstallLocation", installLocation);//path to install directory
                        rk.SetValue("InstallDate", DateTime.Now.ToString("yyyyMMdd"));
                        // A fixed 1024, not worked out from the installed files.
                        rk.SetValue("EstimatedSize", 1024, RegistryValueKind.DWord);
                        rk.SetValue("NoModify", 1, RegistryValueKind.DWord);
                        rk.SetValue("NoRepair", 1, RegistryValueKind.DWord);
                        // Written as an integer, 1 or 0 from English.
                        rk.SetValue("English", English ? 1 : 0);
                    }
                }
            }
            catch (UnauthorizedAccessException UAEx) //catch access errors
            {
                lblTips.Text = UAEx.Message;
            }
            catch (Exception Ex) //catch all other errors
            {
                lblTips.Text = Ex.Message;
            }
        }

        /// <summary>
        /// Disposes the designer container first, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
