/*
 * Runs a borderless updater window that checks a remote server for a newer package, downloads it
 * and installs it. On load, UpdateAsync reads the [Update] section of the shared Setting.ini and
 * starts a BackgroundWorker. The worker posts the product name and version to the configured URL.
 * If the reply names a higher version, it stops the matching service and processes, downloads the
 * package with resume support, copies it over the configured FileName and writes the new Version
 * back. ProgressChanged drives the progress bar and tips label. RunWorkerCompleted records
 * FailTime and retries once on failure, or starts the service and closes on success.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace JalriMex.Update
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// RunWorkerCompleted reruns UpdateAsync only while this is 0 and then raises it, so one
        /// form run makes at most one automatic retry.
        /// </summary>
        int _FailCount = 0;//更新失败次数
        /// <summary>
        /// Set every time CreateParams is read, before the handle exists. WndProc then reads it on
        /// WM_NCPAINT to decide whether to extend the DWM frame.
        /// </summary>
        bool aeroEnabled;   //是否启用aero
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse
            );
        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);
        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);
        /// <summary>
        /// ReleaseCapture and SendMessage are used as a pair by MouseDown, which hands a mouse
        /// press on a child control over to the window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// The path is the updater's base directory plus "..\\Setting.ini", so the settings live
        /// one folder above the updater's own. Every read and write of Url, FileName, Version,
        /// FailTime and Error goes through this one instance.
        /// </summary>
        private IniUtil ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "..\\Setting.ini");

        public FrmMain()
        {
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from the form resources, so the
            // resource icon is the one shown at run time.
            Icon = Properties.Resources.icon;
            // Child labels receive their own mouse input, so the form's WM_NCHITTEST override does
            // not cover them. The header icon and title therefore get explicit drag handlers.
            InitFormMove(lblIcon);
            InitFormMove(lblTitle);
        }

        /// <summary>
        /// UpdateAsync only starts the worker and returns, so the form finishes loading and paints
        /// "checking" while the server request runs.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            lblLoad.Visible = true;
            UpdateAsync();
        }

        #region 去除阴影边框
        private const int CS_DROPSHADOW = 0x00020000; //该类型的窗口边框有阴影效果
        /// <summary>
        /// WinForms reads this when it creates the window handle. The class drop shadow is added
        /// only when composition is off; with composition on, WndProc extends the DWM frame
        /// instead. WS_EX_COMPOSITED double-buffers the child controls, which reduces flicker on
        /// the borderless form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                this.aeroEnabled = this.CheckAeroEnabled()
                    ;
                CreateParams cp = base.CreateParams;
                if (!this.aeroEnabled)
                {
                    //是这个类型的窗体都具有一定的阴影效果
                    cp.ClassStyle |= CS_DROPSHADOW;
                }
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        private bool CheckAeroEnabled()
        {
            // dwmapi.dll exists only from NT major version 6 onward, so older systems return false
            // without calling it. If the call fails, enabled stays 0 and the result is also false.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;
                DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1);
            }
            return false;
        }
        private const int WM_NCPAINT = 0x0085;
        private const int WM_ACTIVATEAPP = 0x001C;
        protected override void WndProc(ref Message m)
        {
            // With composition on, each non-client paint sets DWM attribute 2 and then extends the
            // frame one pixel into the bottom of the client area. The other three margins stay 0.
            if (m.Msg == WM_NCPAINT)
            {
                if (aeroEnabled)
                {
                    int v = 2;
                    DwmSetWindowAttribute(this.Handle, 2, ref v, 4);
                    MARGINS margins = new MARGINS()
                    {
                        bottomHeight = 1
                    };
                    DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                }
            }
            // The base call must run first so that m.Result holds the default hit-test answer.
            // Turning HTCLIENT into HTCAPTION makes a press on the form's own surface drag the
            // window like a title bar.
            base.WndProc(ref m);
            //窗体移动        
            if (m.Msg == WM_NCHITTEST)
            {
                if ((int)m.Result == HTCLIENT) m.Result = (IntPtr)HTCAPTION;
            }
        }
        const int WM_NCHITTEST = 0x0084;
        const int HTCLIENT = 1;
        const int HTCAPTION = 2;
        /// <summary>
        /// Passed by ref to DwmExtendFrameIntoClientArea, so the four ints must stay in this order
        /// (left, right, top, bottom) to match the native layout.
        /// </summary>
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }
        #endregion

        /// <summary>
        /// Releases the capture that the pressed control took, then sends the message and
        /// parameters as written to the given window handle.
        /// </summary>
        public static void MouseDown(IntPtr hwnd)
        {
            ReleaseCapture();
            SendMessage(hwnd, 0x0112, 0xF000 + 0x0002, 0);
        }

        /// <summary>
        /// 初始化可移动面板
        /// </summary>
        /// <param name="cs">要添加移动事件的控件</param>
        private void InitFormMove(params Control[] cs)
        {
            // Null or disposed controls are skipped. Each handler ignores its arguments and always
            // passes the form's Handle, so a press with any mouse button starts the move.
            foreach (Control c in cs)
            {
                if (c != null && !c.IsDisposed)
                {
                    c.MouseDown += (_o, _e) => MouseDown(this.Handle);
                }
            }
        }

        #region 退出
        /// <summary>
        /// Both btnExit and btnCancel land here. FailTime is written with the current time whatever
        /// the update's outcome. Environment.Exit then ends the process at once without Close,
        /// which also ends a running worker mid-step.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            //退出时记录失败时间
            var fn = ini.GetValue("Update", "FileName");
            ini.SetValue("Update", "FailTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            Environment.Exit(0);
        }
        /// <summary>
        /// The close icon switches to its highlighted image while pressed or hovered and back when
        /// the pointer leaves. The BtnExit handlers below do the same for the button image.
        /// </summary>
        private void Exit_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.close_on;
        }
        private void Exit_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.close;
        }
        private void Exit_MouseMove(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.close_on;
        }
        /// <summary>
        /// 按钮样式
        /// </summary>
        private void BtnExit_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.button_on;
        }
        private void BtnExit_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.button;
        }
        private void BtnExit_MouseMove(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.button_on;
        }

        #endregion
        
        #region 下载文件
        /// <summary>
        /// Recursively copies the contents of directory sources into dest, overwriting files. It
        /// returns false if sources is not a directory, if any nested copy fails, or on any
        /// exception, and files already copied stay in place. dest is created only inside the loop,
        /// so an empty source returns true without creating dest.
        /// </summary>
        private bool CopyFile(string sources, string dest)
        {
            try
            {
                if (Directory.Exists(sources))//判断是否为文件夹
                {
                    System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(sources);

                    foreach (FileSystemInfo fsInfo in info.GetFileSystemInfos())
                    {
                        if (!System.IO.Directory.Exists(dest))
                        {
                            System.IO.Directory.CreateDirectory(dest);
                        }
                        string curppath = System.IO.Path.Combine(dest, fsInfo.Name);
                        if (fsInfo is System.IO.FileInfo) // 判断是否为文件，如果是文件则进行拷贝
                        {
                            System.IO.File.Copy(fsInfo.FullName, curppath, true);
                        }
                        else
                        {
                            if (!System.IO.Directory.Exists(curppath)) // 判断文件夹是否已经存在，如果不存在则创建,否则覆盖
                            {
                                System.IO.Directory.CreateDirectory(curppath);
                            }
                            // A failed subfolder stops the loop at once, so later entries in this
                            // folder are not copied.
                            if (!CopyFile(fsInfo.FullName, curppath)) // 如果是文件夹，则进行递归调用
                            {
                                return false;
                            };
                        }
                    }
                    return true;
                }
                else // 路径错误时做相应操作
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="From"></param>
        /// <param name="To"></param>
        public static bool ExeAllDeComp(string From, string To, BackgroundWorker bw)
        {
            bool extracted = false;
            try
            {
                using (ZipFile zipFile = ZipFile.Read(From, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
                {
                    for (int i = 0; i < zipFile.Count; i++)
                    {
                        var file = zipFile[i];
                        // An entry is skipped when its name contains AuxiliaryToolUpdate.exe, or
                        // ends with .db, and the target file already exists; missing ones are
                        // still extracted. Zip names use '/', so it is swapped for '\\' to form
                        // the local path.
                        if (!(file.FileName.Contains("AuxiliaryToolUpdate.exe") && File.Exists($"{To}\\{file.FileName.Replace('/', '\\')}")) && !(file.FileName.EndsWith(".db") && File.Exists($"{To}\\{file.FileName.Replace('/', '\\')}")))
                        {
                            // Progress is i * 100 / Count with integer division. For 10 entries,
                            // entry 3 reports 30, and the last report is 90, not 100.
                            bw.ReportProgress(i * 100 / zipFile.Count, $"正在解压：{To}\\{ file.FileName.Replace('/', '\\')}");
                            file.Extract(To, ExtractExistingFileAction.OverwriteSilently);
                            extracted = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                extracted = false;
            }
            return extracted;
        }
        /// <summary>
        /// 模拟Post
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 20 * 1000)
        {
            try
            {
                GC.Collect();//垃圾回收，回收没有正常关闭的http连接 

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Proxy = null; // 解决杀毒软件导致的性能缓慢问题
                HttpWebResponse httpWebResponse=null;

                httpWebRequest.AllowAutoRedirect = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = timeout;
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";


                byte[] btBodys = Encoding.UTF8.GetBytes(BuildQuery(parameters));
                httpWebRequest.ContentLength = btBodys.Length;
                httpWebRequest.ServicePoint.Expect100Continue = false ;

                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(btBodys, 0, btBodys.Length);
                    stream.Close();
                }

                Stream stm = ((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream();

                string s = string.Empty;
                using (StreamReader sr = new StreamReader(stm, Encoding.UTF8))
                {
                    s = sr.ReadToEnd();
                }
                if (httpWebResponse != null) httpWebResponse.Close();
                if (httpWebRequest != null) httpWebRequest.Abort();
                return s;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Pairs are emitted in key order through a SortedDictionary using the default string
        /// comparer. A pair whose key or value is null or empty is dropped, and the trailing
        /// '&amp;' is removed. Example: {b:"2", a:"1", c:""} gives "a=1&amp;b=2".
        /// </summary>
        private static string BuildQuery(IDictionary<string, string> parameters)// 将字典中数据组成QueryString(键值对数据)
        {
            if (null == parameters || parameters.Count <= 0) return string.Empty;

            //提交请求参数（分别为键和值）--将请求参数组装为以请求名为键的增序Sorted列表
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters).GetEnumerator();


            StringBuilder query = new StringBuilder();

            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.AppendFormat("{0}={1}&", key, value);
                }
            }

            if (query.Length <= 0) return string.Empty;

            //去掉最后一个"&"
            return query.Remove(query.Length - 1, 1).ToString();
        }
        /// <summary>
        /// Sends a HEAD request with a 5 s timeout. It returns ContentLength only for a 200 reply
        /// and 0 otherwise or on a WebException. ContentLength is -1 when the header is missing, so
        /// callers must not assume a positive result.
        /// </summary>
        private static long GetHttpLength(string url)// 获取远程文件的长度
        {
            long length = 0;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
                webRequest.Method = "HEAD";
                webRequest.Timeout = 5000;

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                if (webResponse.StatusCode == HttpStatusCode.OK)
                    length = webResponse.ContentLength;
                webResponse.Close();

                return length;
            }
            catch (WebException ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// 下载文件,支持断点续传，并报告下载进度.
        /// </summary>
        /// <param name="url">远程文件地址</param>
        /// <param name="fileName">本地文件名</param>
        /// <returns></returns>
        public static bool DownLoad(string url, string fileName, BackgroundWorker worker)
        {
            long localFileSize, tempFileSize;
            bool isOk = false;
            long startPos = 0;
            string tempFile = fileName + ".tmp";

            FileStream fs;

            long length = GetHttpLength(url);
            if (System.IO.File.Exists(fileName))
            {
                // OpenWrite opens the existing file without truncating it, so Length is the size
                // already on disk.
                fs = System.IO.File.OpenWrite(fileName);
                if (fs.Length == length)
                {
                    fs.Close();
                    return true;
                }
                fs.Close();
            }

            //显示下载速度
            string downloadFileSpeed = string.Empty;

            // The first tick fires after 1 ms and sets the interval to 1000 ms. Each later tick
            // then measures bytes received over one second.
            System.Timers.Timer downloadTimer = new System.Timers.Timer();
            downloadTimer.AutoReset = true;
            downloadTimer.Enabled = true;
            downloadTimer.Interval = 1;

            if (System.IO.File.Exists(tempFile))
            {
                fs = System.IO.File.OpenWrite(tempFile);
                startPos = fs.Length;
                if (startPos == length)
                {
                    fs.Close();
                    if (System.IO.File.Exists(fileName))
                        System.IO.File.Delete(fileName);
                    System.IO.FileInfo fi = new System.IO.FileInfo(tempFile);
                    fi.MoveTo(fileName);
                    return true;
                }
                // OpenWrite leaves the position at 0, so seeking startPos from Current places the
                // write position at the end of the partial data.
                fs.Seek(startPos, SeekOrigin.Current); //移动文件流中的当前指针
            }
            else
            {
                fs = new System.IO.FileStream(tempFile, System.IO.FileMode.Create);
                startPos = 0;
            }
            try
            {
                System.Net.HttpWebRequest httpReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                if (startPos > 0)
                    httpReq.AddRange((int)startPos); //设置Range值,与上面的writer.Seek用意相同,是为了定义远程文件读取位置

                System.IO.Stream reader = httpReq.GetResponse().GetResponseStream();
                System.Net.HttpWebResponse reponse = (System.Net.HttpWebResponse)httpReq.GetResponse();
                // A server that ignores the Range header answers 200 with the whole file. The temp
                // file is then emptied and the download restarts from 0, so the full body is not
                // appended after the old bytes.
                if (startPos > 0 && reponse.StatusCode != System.Net.HttpStatusCode.PartialContent)
                {
                    fs.SetLength(0);
                    fs.Seek(0, SeekOrigin.Begin);
                    startPos = 0;
                }
                byte[] btArray = new byte[512];

                int contentSize = 0;

                contentSize = reader.Read(btArray, 0, 512); //读取远程文件流

                localFileSize = 0;

                // The byte count starts at the resumed offset, so progress covers the whole file.
                // Example: with length 10 MB and 4 MB on disk, reading 1 MB more reports 50%.
                if (startPos > 0) localFileSize = startPos;
                tempFileSize = 0;
                downloadTimer.Elapsed += (object o, System.Timers.ElapsedEventArgs e) =>
                {
                    // Speed is the byte difference since the last tick divided by 1024. Example:
                    // 3,145,728 now minus 2,097,152 before gives "1024KB/S".
                    downloadFileSpeed = ((localFileSize - tempFileSize) / 1024) + "KB/S";
                    tempFileSize = localFileSize;
                    if (downloadTimer.Interval == 1) downloadTimer.Interval = 1000;
                };
                downloadTimer.Start();

                while (contentSize > 0)
                {
                    localFileSize += contentSize;
                    fs.Write(btArray, 0, contentSize);

                    // Calculate and set progress.
                    contentSize = reader.Read(btArray, 0, btArray.Length);
                    // Progress is 0 when the length is unknown (0 or -1). The MB figures use
                    // integer division, so 1.9 MB shows as 1MB.
                    int progress = length > 0 ? Convert.ToInt32((localFileSize) * 100 / length) : 0;
                    worker?.ReportProgress(progress, $"正在下载更新包，总大小：{length/ 1024 / 1024}MB，已下载：{localFileSize / 1024 / 1024}MB，下载速度：{downloadFileSpeed}");
                }
                downloadTimer.Stop();
                fs.Close();
                reader.Close();
                // FileInfo.MoveTo fails when the destination exists, so the old final file is
                // deleted first.
                if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(tempFile);
                fileInfo.MoveTo(fileName);
                isOk = true;
            }
            catch (Exception ex)
            {
                // Only the stream is closed. The partial .tmp stays, so a later call resumes from
                // its length.
                fs.Close();
                isOk = false;
            }
            return isOk;
        }
        #endregion

        #region 更新
        /// <summary>
        /// The server reply envelope. State "Done" means Message holds the update package data as
        /// JSON text.
        /// </summary>
        public class ServiceResult
        {
            public string State { get; set; }
            public string Message { get; set; }
        }
        /// <summary>
        /// The worker's result. Success false is an error. Success with an empty Message means an
        /// update was installed; a non-empty Message is text to display.
        /// </summary>
        public class BaseResult
        {
            public List<string> Message { get; set; }
            public bool Success { get; set; }
        }
        /// <summary>
        /// Fields of the update package data; only url and version are read in this form.
        /// </summary>
        public class UpdateResult
        {
            public string dbdate { get; set; }
            public string direct { get; set; }
            public string bm_soft { get; set; }
            public string kind { get; set; }
            public string setup { get; set; }
            public string process { get; set; }
            public string url { get; set; }
            public string info { get; set; }
            public string ext { get; set; }
            public string prefix { get; set; }
            public string version { get; set; }
        }

        /// <summary>
        /// 异步更新方式进度
        /// </summary>
        private void UpdateAsync()
        {
            lblMsg.Visible = false;

            //title
            var title = ini.GetValue("Update", "AppName");
            lblTitle.Text = string.IsNullOrEmpty(title) ? "程序更新中..." : title;

            //配置信息
            var url = ini.GetValue("Update", "Url");
            var fileName = ini.GetValue("Update", "FileName");
            var app = ini.GetValue("Update", "ProductName");
            var service = ini.GetValue("Update", "ServiceName");
            var version = ini.GetValue("Update", "Version");
            var allowkey = "YOUR_ALLOW_KEY";
            var id = "YOUR_APP_ID";

            // Without FileName, no worker starts and the window stays open showing this text.
            if (string.IsNullOrEmpty(fileName))
            {
                lblLoad.Text = "未找到更新配置...";
                return;
            }

            //更新文件存储路径
            var cpath = Path.GetDirectoryName(fileName);
            // The download folder sits under the updater's base directory. It is deleted after a
            // successful copy and before a retry.
            var download = $"{AppDomain.CurrentDomain.BaseDirectory}Download\\";

            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;


            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) return;//点击取消

                if (!Directory.Exists(download)) { Directory.CreateDirectory(download); }

                BaseResult res = new BaseResult
                {
                    Success = true,
                    Message = new List<string>()
                };

                //解析
                if (!string.IsNullOrEmpty(url)
                    && !string.IsNullOrEmpty(fileName)
                    && !string.IsNullOrEmpty(app)
                    && !string.IsNullOrEmpty(version))
                {
                    var pd = new Dictionary<string, string>();
                    // Builds a JSON-like string by hand. The verbatim string keeps the backslash
                    // before each quote. Example: app "Foo", version "3" gives
                    // Soft:'[{bm_soft:\'Foo\',version:\'3\'}]'.
                    pd.Add("obj", "{AllowKey:'" + allowkey + "',ID:'" + id + "',Soft:'" + $@"[{{bm_soft:\'{app}\',version:\'{version}\'}}]" + "'}");
                    var soft = Post(url, pd);
                    // A null reply and a reply that fails to parse both give the same
                    // no-connection failure, so the completed handler records FailTime and may
                    // retry.
                    if (soft == null)
                    {
                        res.Success = false;
                        res.Message.Add("未连接到互联网，远程服务器连接失败！");
                        _e.Result = res;
                        return;
                    }
                    var x = new ServiceResult();
                    try
                    {
                        x = JsonConvert.DeserializeObject<ServiceResult>(soft); // 更新包信息，数据库中的信息
                    }
                    catch
                    {
                        res.Success = false;
                        res.Message.Add("未连接到互联网，远程服务器连接失败！");
                        _e.Result = res;
                        return;
                    }

                    // Any State other than "Done" counts as up to date and succeeds, not as an
                    // error.
                    if (x.State != "Done")
                    {
                        res.Success = true;
                        res.Message.Add($"当前最新版本：{version}");
                        _e.Result = res;
                        return;
                    }
                    else
                    {
                        //解析服务器返回的更新包信息
                        var y = JsonConvert.DeserializeObject<UpdateResult>(x.Message.ToString().Replace("[", "").Replace("]", "")) ?? new UpdateResult();

                        // Versions compare as whole integers. Local "105" against remote "110"
                        // proceeds; "110" against "110" stops. A null remote version converts to 0
                        // and counts as up to date. Non-numeric text throws, and the exception
                        // reaches RunWorkerCompleted as _e.Error.
                        if (Convert.ToInt64(version) >= Convert.ToInt64(y.version))
                        {
                            res.Success = true;
                            res.Message.Add($"当前最新版本：{version}");
                            _e.Result = res;
                            return;
                        }

                        // The package name is the text after the last '/' of the URL. A URL ending
                        // "/pkg/Tool.exe" gives "Tool.exe", stored as Download\Tool.exe.
                        var id1 = y.url.LastIndexOf("/") + 1;
                        var zipName = y.url.Substring(id1, y.url.Length - id1);
                        var zipPathName = $"{download}{zipName}";

                        //与更新包同名的进程正在运行时，先停止服务并结束进程
                        if (Process.GetProcessesByName(zipName.Replace(".exe", "")).Length != 0)
                        {
                            //服务控制器
                            var sc = new ServiceController(service);
                            #region  获取所有服务的名称：
                            // If the named service is not installed, or services can't be listed,
                            // sc becomes null and the stop step does nothing.
                            try { if (ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == service) == null) sc = null; }
                            catch (Exception ex) { sc = null; }

                            #endregion
                            #region 先停止服务
                            try
                            {
                                ((Action)(() =>
                                {
                                    if (sc != null)
                                    {
                                        if (sc.Status != ServiceControllerStatus.Stopped) // 代表其他状态
                                        {
                                            sc.Stop(); // 停止服务
                                        }
                                        // Stop does not wait for the stopped state. The controller
                                        // is recreated, but nothing here waits for the service to
                                        // finish stopping.
                                        sc = new ServiceController(service);//重新实例化服务对象
                                    }
                                }))();
                            }
                            catch (Exception ex)
                            {
                            }
                            #endregion
                            if (Process.GetProcessesByName(zipName.Replace(".exe", "")).Length != 0)
                            {
                                Process.GetProcessesByName(zipName.Replace(".exe", "")).FirstOrDefault().Kill();
                                // 100 reports with 1 ms sleeps give the killed process a short
                                // pause and animate the bar from 0 to 99.
                                for (int i = 0; i < 100; i++)
                                {
                                    bw.ReportProgress(i, "正在关闭进程......");
                                    Thread.Sleep(1);
                                }
                            }
                        }
                        // Independently of the package check, the first process named ProductName
                        // is also killed before the download.
                        if (Process.GetProcessesByName(app).Length != 0)
                        {
                            Process.GetProcessesByName(app).FirstOrDefault().Kill();
                            for (int i = 0; i < 100; i++)
                            {
                                bw.ReportProgress(i, "正在关闭进程......");
                                Thread.Sleep(1);
                            }
                        }

                        bw.ReportProgress(0, "正在下载更新文件......");
                        // Passing bw lets DownLoad report byte progress and speed through the same
                        // ProgressChanged handler.
                        if (!DownLoad(y.url, zipPathName, bw))
                        {
                            res.Success = false;
                            res.Message.Add("下载更新包失败！");
                            _e.Result = res;
                            return;
                        }

                        //复制更新包到目标文件
                        try
                        {
                            // The downloaded file is copied over FileName as it is, without
                            // extraction. A failure in the copy or in deleting the folder ends the
                            // run as a failure.
                            System.IO.File.Copy(zipPathName, fileName, true);
                            if (System.IO.Directory.Exists(download)) System.IO.Directory.Delete(download, true);
                        }
                        catch (Exception ex)
                        {
                            res.Success = false;
                            res.Message.Add("更新包失败！" + ex.Message);
                            _e.Result = res;
                            return;
                        }
                        //更新版本号
                        ini.SetValue("Update", "Version", y.version);
                        bw.ReportProgress(100, "更新完成！");
                        // The pause keeps "update complete" visible for 2 s. Clearing Message
                        // marks the result as an installed update for the completed handler.
                        Thread.Sleep(2000);
                        res.Message.Clear();
                        _e.Result = res;
                    }
                }
                else
                {
                    res.Success = true;
                    res.Message.Add("已经是最新版本！");
                    _e.Result = res;
                }
            };

            // 获取更新信息
            // 更新线程
            bw.ProgressChanged += (_o, _e) =>
            {
                // The worker was created on the UI thread, so this handler runs there and can
                // touch controls. The first report hides the checking label and shows the bar.
                lblLoad.Visible = false;
                lblTips.Visible = progressBar1.Visible = true;
                progressBar1.Value = _e.ProgressPercentage;
                if (_e.UserState != null)
                {
                    lblTips.Text = _e.UserState?.ToString() ?? "";
                }
            };

            bw.RunWorkerCompleted += (_o, _e) =>
            {

                lblLoad.Visible = false;
                // An exception thrown in DoWork becomes a failed result carrying its message. A
                // Result that isn't a BaseResult gives null, and then only the checking label is
                // hidden.
                BaseResult res = _e.Error == null ? _e.Result as BaseResult : new BaseResult { Success = false, Message = new List<string> { _e.Error.Message } };
                if (res != null)
                {
                    if (!res.Success)//更新出错
                    {
                        //记录时间
                        ini.SetValue("Update", "FailTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        lblMsg.Visible = true;
                        lblMsg.ForeColor = Color.Red;
                        lblMsg.Text = res.Message.FirstOrDefault();
                        lblTips.Visible = progressBar1.Visible = false;
                        // This allows one retry. The count goes from 0 to 1, the download folder
                        // is deleted recursively (dropping any partial .tmp, so the retry
                        // downloads from zero), and UpdateAsync starts a fresh worker.
                        if (_FailCount == 0)
                        {
                            _FailCount++;
                            System.IO.Directory.Delete(download, true);//重试更新
                            UpdateAsync();
                        }
                    }
                    else//更新成功或者文件已经是最新
                    {
                        //清除失败时间
                        if (res.Success && string.IsNullOrEmpty(res.Message.FirstOrDefault()))
                        {
                            // An empty Message here means an update was installed. FailTime is
                            // cleared, the configured service is started if it is installed, and
                            // the form closes.
                            ini.SetValue("Update", "FailTime", null);
                            try
                            {
                                //启动服务
                                ((Action)(() =>
                                {
                                    var sc = new ServiceController(service);
                                    #region  获取所有服务的名称：
                                    try { if (ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == service) == null) sc = null; }
                                    catch (Exception ex) { sc = null; }
                                    #endregion
                                    #region 启动服务：
                                    try
                                    {
                                        // Start failures are swallowed so that the form still
                                        // closes. Only an exception escaping the outer action is
                                        // written to Error.
                                        if (sc != null) sc.Start();
                                    }
                                    catch (Exception ex) { }
                                    #endregion
                                }))();
                            }
                            catch (Exception ex) { ini.SetValue("Update", "Error", ex.ToString()); }
                            Close();
                        }
                        else
                        {
                            // Success with a message, such as up to date or missing settings, is
                            // shown in dark grey and the window stays open.
                            lblMsg.Visible = true;
                            lblMsg.ForeColor = Color.FromArgb(51, 51, 51);
                            lblMsg.Text = res.Message.FirstOrDefault();
                            lblTips.Visible = progressBar1.Visible = false;
                        }
                    }
                }
            };

            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
        #endregion
    }
}
