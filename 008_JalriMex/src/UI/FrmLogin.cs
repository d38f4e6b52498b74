#region Engine Information
//文件名：FrmLogin.cs
//功能描述：登录页
//主要功能：
/*
    1.用户登录（密码登录）
    2.语言切换
    3.密码找回
    4.账号注册
    5.设备设置
 */
#endregion

using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 登录页
    /// </summary>
    public partial class FrmLogin : FrmBase
    {
        /// <summary>
        /// Holds the WindowState seen by the previous Resize event, and is null before the first
        /// one; FrmLogin_Resize compares against it so that panels are not re-centred while the
        /// window is leaving the minimized state.
        /// </summary>
        private FormWindowState? _FormWindowState = null;

        #region 属性

        /// <summary>
        /// 账户信息接口（依赖注入实现IOC解耦）
        /// </summary>
        public IAccountBLL AccountBLL { get; set; }

        /// <summary>
        /// 数据库更新接口（依赖注入实现IOC解耦）
        /// </summary>
        public IDbUpdateBLL DbUpdateBLL { get; set; }

        /// <summary>
        /// 打标属性
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        /// <summary>
        /// 注册账号
        /// </summary>
        public IRegisterBLL RegisterBLL { get; set; }

        #endregion

        #region 构造类&初始化&禁止拖动

        /// <summary>
        /// Sets up the form so the logo stays hidden until Init runs, and shows the
        /// forgot-password, no-account and register links only when both the product class and
        /// PUtil.TYPE are POP.
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
            ShowInTaskbar = true;
            UI05.Visible = false;
            ForeColor = System.Drawing.Color.Transparent;

            // A 1×1 bitmap replaces whatever image the title bar control would draw; Init does the
            // same again after the host dialog closes.
            UI02.Image = new Bitmap(1, 1);//为了是标题不显示

            UI0106.Text = "登录".ToLang();

            // All three links start hidden; only the POP branch below can show them again, and it
            // also swaps both background images for their POP variants.
            UI0107.Visible = UI0108.Visible = UI0109.Visible = false;
            // 快速登录入口
            if (Product.Type == PCLASS.POP)
            {
                UI0107.Visible = UI0108.Visible = UI0109.Visible = PUtil.TYPE == PTYPE.POP;
                UI01.Image = Properties.Resources.bgLoginPop1;
                BackgroundImage = Properties.Resources.bgLoginPop2;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Init runs after InputService finds a URL, or after the host dialog closes, so the
            // logo appears only once that step has finished.
            UI02.Image = new Bitmap(1, 1);//为了是标题不显示            
            UI05.Refresh();
            UI05.Visible = true;
        }

        /// <summary>
        /// 关闭系统
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Killing the current process ends the program at once, without the usual form closing
            // events.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 功能快捷键响应
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 回车事件
            if (keyData == Keys.Enter && _type == 0)
            {
                // Enter is handled only while _type is 0, meaning the login panel is showing. An
                // empty password field takes the focus instead of starting a login, so pressing
                // Enter after typing the account moves to the password box.
                if (string.IsNullOrEmpty(UI0103.Value))
                {
                    UI0103.FocusEx();
                }
                else
                {
                    BtnLogin_Click(null, null);
                }
            }
            // 退出事件
            else if (keyData == Keys.Escape)
            {
                // Escape exits the program whichever panel is showing, including the register and
                // reset panels.
                BtnExit_Click(null, null);
            }
            // 快捷键开启设备设置
            else if (keyData == (Keys.Control | Keys.F12))
            {
                // Ctrl+F12 opens the host settings dialog and returns true so the key goes no
                // further. Enter and Escape, in contrast, still fall through to the base handler
                // below.
                ShowHost();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 记住密码
        /// <summary>
        /// 记住账号点击事件
        /// </summary>
        private void BtnAccount_CheckedChanged(object sender, EventArgs e)
        {
            // 控制
            if (!UI0104.Checked)
            {
                // Turning off "remember account" also turns off "remember password", and the
                // password handler does the reverse. Together they keep the rule that a remembered
                // password always has a remembered account.
                UI0105.Checked = false;
            }
            // Any click on either checkbox also closes the language dropdown if it is open.
            HideLang();
        }

        /// <summary>
        /// 记住密码点击事件
        /// </summary>
        private void BtnPassword_CheckedChanged(object sender, EventArgs e)
        {
            // 控制
            if (UI0105.Checked)
            {
                // Remembering the password forces "remember account" on, because the saved KEY
                // string pairs the password with its account.
                UI0104.Checked = true;
            }
            HideLang();
        }


        #endregion

        /// <summary>
        /// 页面加载事件
        /// </summary>
        private async void FrmLogin_Load(object sender, EventArgs e)
        {
            // 载入记住录入项  
            await InputService(); //设置服务器URL
            // Shows the version information at the bottom-left once InputService has finished,
            // which may include a modal host dialog.
            UI04.Text = $"{VersionUtil.WinVersion}{"   "}{VersionUtil.upversion}";
            // Reads the KEY written by BtnLogin_Click, in the form type1|type2|account|encrypted
            // password. For example, "1|0|user1|" fills in only the account, and "1|1|user1|x"
            // also fills in the password decoded from x.
            string key = ini.GetValue(Global.Remember, "KEY");
            if (!string.IsNullOrEmpty(key))
            {
                string[] keys = key.Split('|');
                if (keys[0] == "1")
                {
                    UI0102.Value = keys[2];
                }
                if (keys[1] == "1")
                {
                    // The stored password was written through MD5Encrypt, so here it is read back
                    // through the matching MD5Decrypt helper.
                    UI0103.Value = keys[3].MD5Decrypt();
                }
                // The checkbox states are restored from the two flags, whether or not the text
                // fields were filled.
                UI0104.Checked = (keys[0] == "1");
                UI0105.Checked = (keys[1] == "1");
            }

            // 设置语言
            if (LangUtil.Lang == MultiLang.en_us)
            {
                // The tick image marks the current language in the dropdown, and the collapsed
                // button shows that language's name.
                UI030201.Image = null;
                UI030202.Image = Properties.Resources.btnTick;
                UI0301.Text = "English";
            }
            else
            {
                UI030202.Image = null;
                UI030201.Image = Properties.Resources.btnTick;
                UI0301.Text = "中文";
            }

            //线程刷新数据库
            await Task.Run(() =>
            {
                // The database update runs on a pool thread, so the form stays responsive. Because
                // it is awaited last, it starts only after the URL check and the field restoring
                // above.
                DbUpdateBLL.Update(); //初始化数据库
            });
        }

        /// <summary>
        /// 修改窗口大小，重新分配布局
        /// </summary>
        private void FrmLogin_Resize(object sender, EventArgs e)
        {
            // 从最小化 -> 最小化中间态 -> 恢复最小化（非最小化） -> 恢复最小化当前状态
            if (_FormWindowState == FormWindowState.Minimized)
            {
                // 当前还是最小化中间态状态，所以不用动作
            }
            else
            {
                // 恢复到最小化（非最小化）状态，则需要重新分配布局
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal || this.WindowState == FormWindowState.Maximized)
                {
                    // Centres the login panel in the form. For example, a window 1366 wide with
                    // the 1024-wide panel gives Left = (1366 − 1024) / 2 = 171. The register and
                    // reset panels share the same centre.
                    UI01.Left = (this.Width - UI01.Width) / 2;
                    UI01.Top = (this.Height - UI01.Height) / 2;
                    R01.Left = (this.Width - R01.Width) / 2;
                    R01.Top = (this.Height - R01.Height) / 2;
                    P01.Left = (this.Width - P01.Width) / 2;
                    P01.Top = (this.Height - P01.Height) / 2;
                }
            }

            // Records the state after this event so the next Resize can tell whether it is the
            // first event after a minimize.
            _FormWindowState = this.WindowState;
        }

        /// <summary>
        /// 窗体显示事件，设置光标位置
        /// </summary>
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // 账号有值密码为空，激活密码
            if (!string.IsNullOrEmpty(UI0102.Value.Trim()) && string.IsNullOrEmpty(UI0103.Value.Trim()))
            {
                // With an account filled in but no password, the cursor goes straight to the
                // password box.
                UI0103.Focus();
            }
            else if (!string.IsNullOrEmpty(UI0103.Value.Trim()))
            {
                // When a password was restored, focus is cleared so that no box is active and
                // Enter can log in at once.
                ActiveControl = null;
            }
            else if (string.IsNullOrEmpty(UI0102.Value.Trim()))
            {
                UI0102.Focus();
            }
            // 防止渲染不完全
            UI0106.Visible = false;
            // Hiding and then re-showing the login button forces it to repaint.
            UI0106.Visible = true;

            // 开机自启/防火墙端口开放
            if (PUtil.TYPE == PTYPE.CHST)
            {
                // Product-specific startup steps. CHST registers auto-start with the argument "sso
                // min", while the POP product class opens port 18086 under the given rule name.
                SystemUtil.SetAutoStart("sso min");
            }
            else if (Product.Type == PCLASS.POP)
            {
                SystemUtil.OpenFirewallPort("@-POP-18086", 18086);
            }
        }

        /// <summary>
        /// 检测从配置文件中读取URl是否成功，如果失败，设置URL后记住
        /// </summary>
        /// <returns></returns> 
        private async Task<bool> InputService()
        {
            // Only the CHST, CYVIBEX and SHPOP types need a server URL. For them, an empty
            // remembered URL means the host dialog must be completed before a login can go ahead.
            if ((PUtil.TYPE == PTYPE.CHST || PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP) && ini.GetValue(Global.Remember, "URL") == "")
            {
                // The await hands control back to the message loop for about 100 ms before the
                // modal host dialog opens.
                await Task.Run(() => { System.Threading.Thread.Sleep(100); });
                ShowHost();
                // Returns true only if the user saved a URL in the dialog; BtnLogin_Click stops
                // when this is false.
                return !string.IsNullOrEmpty(ini.GetValue(Global.Remember, "URL"));
            }
            else
            {
                Init();
                return true;
            }
        }

        /// <summary>
        /// 呼出设置框
        /// </summary>
        private void ShowHost()
        {
            // FrmHost comes from the AutoFac container, and the using block disposes it after the
            // modal dialog closes.
            using (var frm = AutoFac.Resolve<FrmHost>())
            {
                frm.ShowDialog(this);
            }
            // Init runs however the dialog was closed, so the logo is shown even if no URL was
            // saved.
            Init();
        }

        #endregion

        #region 登录

        /// <summary>
        /// 传统登录按钮
        /// </summary>
        private async void BtnLogin_Click(object sender, EventArgs e)
        {
            HideLang();
            // Checks the server URL before every login attempt, not only on load, so a URL still
            // missing at this point reopens the host dialog.
            if (!await InputService()) return;
            Hashtable ht = new Hashtable();
            // A full-width colon typed in the account is turned into an ASCII colon; for example,
            // "abc：1" becomes "abc:1".
            string account = UI0102.Value.Trim().Replace("：", ":");
            string password = UI0103.Value.Trim();

            // 录入校验
            if (string.IsNullOrEmpty(account))
            {
                UI0102.Focus();
                using (var msg = new Messages("请输入账号".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                UI0103.Focus();
                using (var msg = new Messages("请输入密码".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            ht.Add("username", account);
            ht.Add("password", password);

            // 存储录入项
            int type1 = UI0104.Checked ? 1 : 0;
            int type2 = UI0105.Checked ? 1 : 0;
            // The remembered state is saved before the login runs, so it is kept even when the
            // login fails. For example, with only "remember account" checked and account user1,
            // the saved KEY is "1|0|user1|".
            string key = $"{type1}|{type2}|{(type1 == 1 ? account : string.Empty)}|{(type2 == 1 ? password.MD5Encrypt() : string.Empty)}";
            ini.SetValue(Global.Remember, "KEY", key);

            // 线程登录
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            // The login call runs on the worker thread. Its outcome comes back through _e.Result
            // as (success, localized message, level).
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    // 取消
                }
                else
                {
                    // The first progress report opens the loading dialog on the UI thread. By the
                    // time the second one arrives, bar is already set, so no second dialog opens.
                    bw.ReportProgress(1);
                    bw.ReportProgress(10, "正在登录中，请稍等...".ToLang());

                    //线程初始化拼音代码 [用于效率优化]
                    Task.Run(() => JalriMex.PinYin.WordsHelper.GetFirstPinyin("0"));

                    //登录
                    var br = AccountBLL.Login(ht);
                    // The first server message has "操作失败！" and every "。" removed, falls back to
                    // "登录失败" when there is no message, and is then localized.
                    _e.Result = new Tuple<bool, string, int>(br.Success, (br.Message.FirstOrDefault()?.Replace("操作失败！", "").Replace("。", "") ?? "登录失败").ToLang(), (int)br.Level);
                }
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                // ShowDialog blocks this handler until FrmLoading closes. The null check makes the
                // first report the only one that opens it.
                if (bar == null)
                {
                    bar = new FrmLoading(bw);
                    bar.ShowDialog(this);
                    UI0103.FocusEx();
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // bar is cleared on both outcomes so the next attempt can open a fresh loading
                // dialog.
                if (_e.Result is Tuple<bool, string, int> result)
                {
                    if (result.Item1)
                    {
                        bar = null;
                        // Setting DialogResult to OK ends a modal ShowDialog of this form and
                        // hands OK back to whoever opened it.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        bar = null;
                    }
                }
            };
            // Each click builds a new worker, so this check is always true for that worker.
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
        #endregion
        #region 切换语言
        /// <summary>
        /// 切换语言
        /// </summary>
        private void BtnLang_Click(object sender, EventArgs e)
        {
            // Toggles the language dropdown and refreshes which entry carries the tick, in case
            // the dropdown is opening.
            UI0302.Visible = !UI0302.Visible;

            if (LangUtil.Lang == MultiLang.en_us)
            {
                UI030201.Image = null;
                UI030202.Image = Properties.Resources.btnTick;
            }
            else
            {
                UI030202.Image = null;
                UI030201.Image = Properties.Resources.btnTick;
            }
        }

        /// <summary>
        /// 中英语言相关设置
        /// </summary>
        private void BtnZH_CN_Click(object sender, EventArgs e)
        {
            // Both dropdown labels share this handler. Their Tags, "zh_cn" and "en_us", are
            // compared with the enum name of the current language.
            string lang = LangUtil.Lang.ToString();
            if (sender is Label lbl)
            {
                // Choosing the language already in use only closes the dropdown. A different
                // choice saves LANG to the ini file and restarts the application with the "reset"
                // argument.
                if (lang != (lbl.Tag?.ToString() ?? ""))
                {
                    ini.SetValue(Global.Remember, "LANG", lbl.Tag?.ToString() ?? "");
                    SystemUtil.Restart("reset");
                }

                HideLang();
            }
        }

        /// <summary>
        /// 隐藏语言选择区
        /// </summary>
        private void LoginPanel_Click(object sender, EventArgs e)
        {
            // Clicks on the form or the login panel close the language dropdown.
            HideLang();
        }

        /// <summary>
        /// 隐藏语言选择区
        /// </summary>
        private void HideLang()
        {
            // Every handler that needs the dropdown closed calls this method. When the dropdown is
            // already hidden, the call does nothing.
            if (UI0302.Visible)
            {
                UI0302.Visible = false;
            }
        }


        #endregion

        #region 找回密码

        /// <summary>
        /// 找回密码
        /// </summary>
        private void BtnPwd_Click(object sender, EventArgs e)
        {
            // Switches to the reset panel. _type = 1 stops Enter from starting a login, and a new
            // image code is fetched straight away.
            _type = 1;
            UI01.Visible = false;
            P01.Visible = true;
            P0102.Focus();
            P01.Left = (this.Width - P01.Width) / 2;
            P01.Top = (this.Height - P01.Height) / 2;
            PCode_Click(sender, e);
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        private async void PCode_Click(object sender, EventArgs e)
        {
            // A mask covers the code box while the image is fetched on a pool thread, and it is
            // removed once the fetch returns.
            var mask = new MaskPanel(P0106, 10);
            var br = await Task.Run(() =>
            {
                return RegisterBLL.GetVaildCode();
            });
            mask.Dispose();
            // The box changes only when Data is an Image; any other result leaves the previous
            // picture in place.
            if (br.Data is Image cimage)
            {
                P0106.BackgroundImage = cimage;
            }
            P0102.FocusEx();
        }

        /// <summary>
        /// 获取短信验证码
        /// </summary>
        private async void PSmsCode_Click(object sender, EventArgs e)
        {

            // The image code must be filled in before an SMS can be requested. Each empty field
            // shows its own prompt text as the message.
            string account = P0102.Value.Trim();
            string code = P0105.Value.Trim();

            // 录入校验
            if (string.IsNullOrEmpty(account))
            {
                P0102.Focus();
                using (var msg = new Messages(P0102.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                P0105.Focus();
                using (var msg = new Messages(P0105.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            var ht = new Hashtable();
            var br = await Task.Run(() =>
            {
                ht.Add("vaildphone", account);
                ht.Add("vaildcode", code);
                // Type "1" marks the request as a password reset; RSmsCode_Click sends "0" for
                // registration.
                ht.Add("type", "1");
                return RegisterBLL.GetPhoneCode(ht);
            });
            if (br.Success)
            {
                P0108.Enabled = false;
                // Countdown on the UI timer. Successive ticks show 60s down to 1s, and on the 61st
                // tick the count goes below zero, so the button text and state are restored about
                // 61 seconds after sending.
                int count = 60;
                var timer = new Timer { Enabled = true, Interval = 1000 };
                timer.Tick += (_o, _e) =>
                {
                    P0108.Text = string.Format("{0}s", count--);
                    if (count < 0)
                    {
                        timer.Stop();
                        timer.Dispose();
                        P0108.Text = "获取验证码".ToLang();
                        P0108.Enabled = true;
                    }
                };
                timer.Start();
            }
            // The server's first message is shown whether or not the request succeeded.
            using (var msg = new Messages(br.Message.FirstOrDefault().ToLang(), true, false))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void PConfirm_Click(object sender, EventArgs e)
        {
            // Checks the fields in this order: account, password, confirmation, that both
            // passwords match, image code, then SMS code. The first failure focuses that field and
            // stops.
            string account = P0102.Value.Trim();
            string password = P0103.Value.Trim();
            string password2 = P0104.Value.Trim();
            string code = P0105.Value.Trim();
            string smscode = P0107.Value.Trim();

            // 录入校验
            if (string.IsNullOrEmpty(account))
            {
                P0102.Focus();
                using (var msg = new Messages(P0102.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                P0103.Focus();
                using (var msg = new Messages(P0103.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password2))
            {
                P0104.Focus();
                using (var msg = new Messages(P0104.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (password != password2)
            {
                P0104.Focus();
                using (var msg = new Messages("两次输入密码不一致".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                P0105.Focus();
                using (var msg = new Messages(P0105.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(smscode))
            {
                P0107.Focus();
                using (var msg = new Messages(P0107.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            var ht = new Hashtable();

            // 线程重置
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    // 取消
                }
                else
                {
                    bw.ReportProgress(1);
                    bw.ReportProgress(10, "正在重置中，请稍等...".ToLang());
                    // The Hashtable is filled on the worker thread just before ResetPwd is called.
                    // Unlike registration, both password fields are sent.
                    ht.Add("phone", account);
                    ht.Add("password", password);
                    ht.Add("password2", password2);
                    ht.Add("img_code", code);
                    ht.Add("phonevaildcode", smscode);
                    var br = RegisterBLL.ResetPwd(ht);
                    _e.Result = new Tuple<bool, string, int>(br.Success, (br.Message.FirstOrDefault() ?? "操作失败").ToLang(), (int)br.Level);
                }
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new FrmLoading(bw);
                    bar.ShowDialog(this);
                    P0103.FocusEx();
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                if (_e.Result is Tuple<bool, string, int> result)
                {
                    if (result.Item1)
                    {
                        bar = null;
                        // After a successful reset, the new account and password are copied into
                        // the login fields and the login panel is shown again.
                        UI0102.Value = account;
                        UI0103.Value = password;
                        GoLogin_Click(null, null);
                    }
                    else
                    {
                        bar = null;
                    }
                }
            };
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// 0-登录，1-忘记密码，2-注册
        /// </summary>
        private int _type = 0;

        /// <summary>
        /// 加载进度条
        /// </summary>
        private FrmLoading bar = null;

        #region 账号注册

        /// <summary>
        /// 去注册
        /// </summary>
        private void GoRegister_Click(object sender, EventArgs e)
        {
            // Switches to the register panel (_type 2), centres it, and loads a fresh image code.
            _type = 2;
            UI01.Visible = false;
            R01.Visible = true;
            R0102.Focus();
            R01.Left = (this.Width - R01.Width) / 2;
            R01.Top = (this.Height - R01.Height) / 2;
            RCode_Click(sender, e);
        }

        /// <summary>
        /// 去登入
        /// </summary>
        private void GoLogin_Click(object sender, EventArgs e)
        {
            // Returns to the login panel from either the register or the reset panel, and
            // re-enables Enter-to-login.
            _type = 0;
            UI01.Visible = true;
            P01.Visible = false;
            R01.Visible = false;
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        private async void RCode_Click(object sender, EventArgs e)
        {
            // Same fetch as PCode_Click but for the register panel; unlike that method, focus is
            // not moved afterwards.
            var mask = new MaskPanel(R0106, 10);
            var br = await Task.Run(() =>
            {
                return RegisterBLL.GetVaildCode();
            });
            mask.Dispose();
            if (br.Data is Image cimage)
            {
                R0106.BackgroundImage = cimage;
            }
        }

        /// <summary>
        /// 获取短信验证码
        /// </summary>
        private async void RSmsCode_Click(object sender, EventArgs e)
        {

            string account = R0102.Value.Trim();
            string code = R0105.Value.Trim();


            // 录入校验
            if (string.IsNullOrEmpty(account))
            {
                R0102.Focus();
                using (var msg = new Messages(R0102.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                R0105.Focus();
                using (var msg = new Messages(R0105.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            var ht = new Hashtable();
            var br = await Task.Run(() =>
            {
                ht.Add("vaildphone", account);
                ht.Add("vaildcode", code);
                // Type "0" marks the SMS request as a registration code.
                ht.Add("type", "0");
                return RegisterBLL.GetPhoneCode(ht);
            });
            if (br.Success)
            {
                R0108.Enabled = false;
                int count = 60;
                // Same 60-to-1 second countdown as the reset panel, with the button re-enabled on
                // the 61st tick.
                var timer = new Timer { Enabled = true, Interval = 1000 };
                timer.Tick += (_o, _e) =>
                {
                    R0108.Text = string.Format("{0}s", count--);
                    if (count < 0)
                    {
                        timer.Stop();
                        timer.Dispose();
                        R0108.Text = "获取验证码".ToLang();
                        R0108.Enabled = true;
                    }
                };
                timer.Start();
            }
            using (var msg = new Messages(br.Message.FirstOrDefault().ToLang(), true, false))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        private void RRegister_Click(object sender, EventArgs e)
        {
            string account = R0102.Value.Trim();
            string password = R0103.Value.Trim();
            string password2 = R0104.Value.Trim();
            string code = R0105.Value.Trim();
            string smscode = R0107.Value.Trim();
            // Registration also requires the agreement checkbox; it is checked last, after all the
            // text fields.
            bool chk = R0109.Checked;

            // 录入校验
            if (string.IsNullOrEmpty(account))
            {
                R0102.Focus();
                using (var msg = new Messages(R0102.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                R0103.Focus();
                using (var msg = new Messages(R0103.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password2))
            {
                R0104.Focus();
                using (var msg = new Messages(R0104.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (password != password2)
            {
                R0104.Focus();
                using (var msg = new Messages("两次输入密码不一致".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                R0105.Focus();
                using (var msg = new Messages(R0105.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(smscode))
            {
                R0107.Focus();
                using (var msg = new Messages(R0107.Prompt.ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (!chk)
            {
                using (var msg = new Messages("请勾选同意用户服务协议", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            var ht = new Hashtable();

            // 线程注册
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    // 取消
                }
                else
                {
                    bw.ReportProgress(1);
                    bw.ReportProgress(10, "正在注册中，请稍等...".ToLang());
                    // Only one password is sent here. The confirmation field is compared locally
                    // and never reaches Register.
                    ht.Add("phone", account);
                    ht.Add("password", password);
                    ht.Add("img_code", code);
                    ht.Add("phonevaildcode", smscode);
                    var br = RegisterBLL.Register(ht);
                    _e.Result = new Tuple<bool, string, int>(br.Success, (br.Message.FirstOrDefault() ?? "注册失败").ToLang(), (int)br.Level);
                }
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new FrmLoading(bw);
                    bar.ShowDialog(this);
                    R0103.FocusEx();
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                if (_e.Result is Tuple<bool, string, int> result)
                {
                    if (result.Item1)
                    {
                        bar = null;
                        // After a successful registration, the login fields are pre-filled and the
                        // login panel is shown.
                        UI0102.Value = account;
                        UI0103.Value = password;
                        GoLogin_Click(null, null);
                    }
                    else
                    {
                        bar = null;
                    }
                }
            };
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 用户协议
        /// </summary>
        private void RAgreement_Click(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmAgreement>())
            {
                // Only an OK result from the agreement dialog ticks the checkbox. Any other close
                // clears it, even if it was ticked before.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    R0109.Checked = true;
                    return;
                }
            }
            R0109.Checked = false;
        }
        #endregion

        #endregion


    }
}
