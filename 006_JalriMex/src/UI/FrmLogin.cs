/*
 * Runs the login window and its two overlay panels for registering and resetting a password,
 * switching among them by visibility and a mode field. The constructor and the load handler lay
 * out the login panel for the product type, restore remembered credentials, and make sure a server
 * address exists before login is allowed. Login, reset and register each validate their inputs on
 * the UI thread, then call a service on a BackgroundWorker while a shared loading dialog is shown.
 * A successful login closes the form with DialogResult.OK, and a successful reset or registration
 * copies the phone and password back into the login boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.PinYin;

namespace JalriMex.UI
{
    public partial class FrmLogin : FrmBase
    {
        public FrmLogin()
        {
            // The designer values are set first, so every location or image set below overrides
            // what InitializeComponent placed.
            InitializeComponent();

            ShowInTaskbar = true;
            // The logo stays hidden until Init runs after the server address has been checked.
            UI05.Visible = false;
            ForeColor = Color.Transparent;
            // A 1x1 bitmap gives the title bar an image that is effectively blank; Init sets it
            // again each time it runs.
            UI02.Image = new Bitmap(1, 1);

            UI0106.Text = "登录".ToLang();
            // The find-password and register links start hidden, and only the POP branch below can
            // show them again.
            UI0107.Visible = UI0108.Visible = UI0109.Visible = false;

            if (Product.Type == PCLASS.POP)
            {
                // On POP builds the links appear only when PUtil.TYPE is also POP, so other
                // sub-types keep the plain login.
                UI0107.Visible = UI0108.Visible = UI0109.Visible = PUtil.TYPE == PTYPE.POP;
                UI01.Image = Properties.Resources.bgLoginPop1;
                BackgroundImage = Properties.Resources.bgLoginPop2;

                UI0101.Location = new Point(622, 170);
                UI0102.Location = new Point(663, 240);
                UI0103.Location = new Point(663, 305);
                UI0104.Location = new Point(729, 362);
                UI0105.Location = new Point(834, 362);
                UI0106.Location = new Point(622, 410);
            }
            else if (Product.Type == PCLASS.ESL)
            {
                UI01.Image = Properties.Resources.bgLoginEsl1;

                UI0101.Location = new Point(622, 151);
                UI0102.Location = new Point(663, 208);
                UI0103.Location = new Point(663, 274);
                UI0104.Location = new Point(729, 398);
                UI0105.Location = new Point(834, 398);
                // The label-type selector exists only on ESL builds. It sits between the password
                // box and the check boxes, which is why the button is pushed down to y 446 here.
                UI0110.Visible = true;
                // Find with false searches only direct children, and indexing [0] throws if the
                // group has no child named "lbl1".
                UI0110.Controls.Find("lbl1", false)[0].Width = 90;
                // Subscribed here rather than in the designer so the handler only runs on ESL
                // builds, where the selector is visible.
                UI0110.CheckedChanged += UI0110_CheckedChanged;
                UI0106.Location = new Point(622, 446);
            }
            else
            {
                UI01.Image = Properties.Resources.bgLogin1;

                UI0101.Location = new Point(622, 170);
                UI0102.Location = new Point(663, 240);
                UI0103.Location = new Point(663, 305);
                UI0104.Location = new Point(729, 372);
                UI0105.Location = new Point(834, 372);
                UI0106.Location = new Point(622, 430);
            }
        }

        #region Property

        /// <summary>
        /// The four services are not null-checked here; each must be set before the handler that
        /// calls it runs.
        /// </summary>
        public IAccountBLL AccountBLL { set; get; }
        public IDbUpdateBLL DbUpdateBLL { get; set; }
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public IRegisterBLL RegisterBLL { get; set; }

        #endregion

        #region Event

        /// <summary>
        /// The previous window state, read by FrmLogin_Resize. It starts as null, so the first
        /// resize is never treated as a restore from minimized.
        /// </summary>
        private FormWindowState? _FormWindowState = default!;

        /// <summary>
        /// A single loading dialog shared by login, reset and register. ProgressChanged creates it
        /// only while it is null, and each completion handler sets it back to null so the next
        /// operation gets a new one.
        /// </summary>
        private FrmLoading bar = null;

        void BtnExit_Click(object sender, EventArgs e)
        {
            // Pending language saves are waited on before the process is killed, because Kill ends
            // the process immediately without running normal shutdown.
            LangController.WaitSaves();
            Process.GetCurrentProcess().Kill();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is handled only in login mode (_type 0). An empty password box takes focus;
            // otherwise the login click runs.
            if (keyData == Keys.Enter && _type == 0)
            {
                if (string.IsNullOrEmpty(UI0103.Value))
                    UI0103.FocusEx();
                else
                    BtnLogin_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
            }
            else if (keyData == (Keys.F12 | Keys.Control)) // 修改服务器连接
            {
                using (var frm = AutoFac.Resolve<FrmSwitchUrl>())
                {
                    frm.ShowDialog(this);
                }
                // Init runs again after the server dialog closes, so the title image and logo
                // refresh for the address that may have changed.
                Init();
            }
            else if (keyData == (Keys.F8 | Keys.Control))
            {
                using (var frm = AutoFac.Resolve<FrmAiCreate>())
                {
                    frm.ShowDialog();
                }

                // Only this branch reports the key as handled. The other branches, Enter included,
                // still pass the key to the base class.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        void BtnAccount_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing "remember account" also clears "remember password", and the next handler
            // does the reverse, so a remembered password always comes with a remembered account.
            if (!UI0104.Checked)
                UI0105.Checked = false;
        }

        void BtnPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (UI0105.Checked)
                UI0104.Checked = true;
        }

        private async void FrmLogin_Load(object sender, EventArgs e)
        {
            // Runs first, so the server-address dialog can appear before saved credentials are
            // loaded.
            await InputService();

            UI04.Text = VersionUtil.WinVersion;

            var key = ini.GetValue(Global.Remember, "KEY");

            if (!string.IsNullOrEmpty(key))
            {
                // The stored value has the shape
                // "accountFlag|passwordFlag|account|encodedPassword" written by BtnLogin_Click;
                // for example "1|0|abc|" restores account abc and leaves the password empty.
                var keys = key.Split('|');
                if (keys[0] == "1")
                    UI0102.Value = keys[2];
                if (keys[1] == "1")
                    UI0103.Value = EncryptUtil.MD5Decrypt(keys[3]);
                UI0104.Checked = keys[0] == "1";
                UI0105.Checked = keys[1] == "1";
            }

            if (Product.Type == PCLASS.ESL)
            {
                // The selector mirrors the stored edition type; when STYPE is neither LCD nor EPD,
                // both options end up unchecked.
                var lcd = EditionConfig.STYPE == ESLTYPE.LCD;
                var epd = EditionConfig.STYPE == ESLTYPE.EPD;
                UI0110.Checked1 = lcd;
                UI0110.Checked2 = epd;
            }

            UI0301.Text = ReflectUtil.GetDescriptionByName<MultiLang>(LangUtil.Lang.ToString());
            // Database update runs on a pool thread and is awaited, so the window stays responsive
            // while it works.
            await Task.Run(() => DbUpdateBLL.Update());
        }

        private void FrmLogin_Resize(object sender, EventArgs e)
        {
            // A resize coming out of the minimized state only records the new state and skips
            // re-centering for that one event.
            if (_FormWindowState == FormWindowState.Minimized)
            {
                _FormWindowState = this?.WindowState;
                return;
            }

            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
            {

                // Each panel is centered in the form. For example, a 1280-wide form and the
                // 1024-wide login panel give Left = (1280 - 1024) / 2 = 128.
                UI01.Left = (Width - UI01.Width) / 2;
                UI01.Top = (Height - UI01.Height) / 2;

                R01.Left = (Width - R01.Width) / 2;
                R01.Top = (Height - R01.Height) / 2;

                P01.Left = (Width - P01.Width) / 2;
                P01.Top = (Height - P01.Height) / 2;
            }

            _FormWindowState = this?.WindowState;
        }

        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // Focus goes to the password box when only the account is filled, to no control when a
            // password was restored, and to the account box when both are empty.
            if (!string.IsNullOrEmpty(UI0102.Value.Trim()) && string.IsNullOrEmpty(UI0103.Value.Trim()))
            {
                UI0103.Focus();
            }
            else if (!string.IsNullOrEmpty(UI0103.Value.Trim()))
            {
                ActiveControl = null;
            }
            else if (string.IsNullOrEmpty(UI0102.Value.Trim()))
            {
                UI0102.Focus();
            }

            // Hiding and then showing the login button again forces it to be laid out and drawn
            // anew after the form first appears.
            UI0106.Visible = false;
            UI0106.Visible = true;

            if (PUtil.TYPE == PTYPE.CHST)
            {
                SystemUtil.SetAutoStart("sso min");
            }
            else if (Product.Type == PCLASS.POP)
            {
                // Port 18086 is opened under the rule name given, on POP builds that are not CHST.
                SystemUtil.OpenFirewallPort("@-POP-18086", 18086);
            }
        }

        private async Task<bool> InputService()
        {
            // Only these three product types must have a stored server URL; the check compares
            // against "" exactly. All other types go straight to Init.
            if ((PUtil.TYPE is PTYPE.CHST or PTYPE.CYVIBEX or PTYPE.SHPOP) && ini.GetValue(Global.Remember, "URL") == "")
            {
                // The short delay lets the caller's message loop run before the modal host dialog
                // opens.
                await Task.Delay(100);
                ShowHost();
                // A false result tells both callers that no address was entered, and
                // BtnLogin_Click then stops before any validation.
                if (string.IsNullOrEmpty(ini.GetValue(Global.Remember, "URL")))
                    return false;
            }
            else
            {
                Init();
            }
            return true;
        }

        private void ShowHost()
        {
            using (var frm = AutoFac.Resolve<FrmHost>())
            {
                frm.ShowDialog(this);
            }
            Init();
        }

        /// <summary>
        /// Refreshes the header graphics after the server address is known. It is called from
        /// InputService, ShowHost and the Ctrl+F12 handler.
        /// </summary>
        private void Init()
        {
            UI02.Image = new Bitmap(1, 1);
            UI05.Refresh();
            UI05.Visible = true;
        }

        private void UI0110_CheckedChanged(object sender, EventArgs e)
        {
            // Option 1 maps to LCD and anything else to EPD. The choice is saved under STYPE and
            // the label templates are cleared, so later screens rebuild them for the new type.
            if (UI0110.Checked1)
            {
                EditionConfig.STYPE = ESLTYPE.LCD;
            }
            else
            {
                EditionConfig.STYPE = ESLTYPE.EPD;
            }
            ini.SetValue(Global.Remember, "STYPE", EditionConfig.STYPE.ToString());
            Ts_LabelFormatBLL.ClearTemplate();
        }

        #region Login

        private async void BtnLogin_Click(object sender, EventArgs e)
        {
            // InputService runs again on every click, so a server address removed since load asks
            // for a host before anything is sent.
            if (!await InputService()) return;

            var ht = new Hashtable();
            // A full-width colon in the account is turned into an ASCII colon before it is sent
            // and saved.
            var account = UI0102.Value.Trim().Replace("：", ":");
            var password = UI0103.Value.Trim();

            if (string.IsNullOrEmpty(account))
            {
                UI0102.Focus();
                using (var fm = new Messages("请输入账号".ToLang(), true, true)) fm.ShowDialog(this);
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                UI0103.Focus();
                using (var fm = new Messages("请输入密码".ToLang(), true, true)) fm.ShowDialog(this);
                return;
            }

            ht.Add("username", account);
            ht.Add("password", password);

            var type1 = UI0104.Checked ? 1 : 0;
            var type2 = UI0105.Checked ? 1 : 0;
            // Remember flags are saved before the login call, so they persist even when the login
            // fails. For example, both boxes ticked and account abc give "1|1|abc|" followed by
            // MD5Encrypt(password).
            var key = string.Format("{0}|{1}|{2}|{3}", type1, type2, type1 == 1 ? account : string.Empty, type2 == 1 ? EncryptUtil.MD5Encrypt(password) : string.Empty);
            ini.SetValue(Global.Remember, "KEY", key);

            var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) return;

                // The first progress report makes ProgressChanged open the loading dialog on the
                // UI thread; the second passes its status text.
                bw.ReportProgress(1);
                bw.ReportProgress(10, "正在登录中，请稍等".ToLang());

                // Blocks the worker thread on the async login call, which is acceptable here
                // because it is not the UI thread.
                var br = AccountBLL.Login(ht).Result;
                // The first server message has "操作失败！" and "。" removed, falls back to "登录失败" when
                // there is none, and is then translated.
                _e.Result = new Tuple<bool, string, int>(br.Success, (br.Message.FirstOrDefault()?.Replace("操作失败！", "").Replace("。", "")
                    ?? "登录失败").ToLang(), (int)br.Level);
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new FrmLoading(bw);
                    // ShowDialog blocks this handler until the loading dialog closes; only then
                    // does focus return to the password box.
                    bar.ShowDialog(this);
                    UI0103.FocusEx();
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // Started without being awaited, so the completion handler does not wait for it.
                // It runs after every attempt, whether it succeeded or failed.
                Task.Run(() =>
                {
                    WordsHelper.GetFirstPinyin("0");
                });
                if (_e.Result is Tuple<bool, string, int> p)
                {
                    if (p.Item1)
                    {
                        bar = null;
                        // Setting DialogResult on a form shown modally closes it and returns OK to
                        // whoever opened it.
                        DialogResult = DialogResult.OK;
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

        private FrmLangs frm = null;
        private void BtnLang_Click(object sender, EventArgs e)
        {
            // The language window is reused while it exists and is recreated only after it has
            // been disposed.
            if (frm == null || frm.IsDisposed)
                frm = AutoFac.Resolve<FrmLangs>();

            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Left = this.Left + UI01.Left + UI03.Left;
            // Places the window 5 px above the language button. For example, form top 50, UI01 top
            // 0, UI03 top 608 and window height 200 give 50 + 0 + 608 - 200 - 5 = 453.
            frm.Top = this.Top + UI01.Top + UI03.Top - frm.Height - 5;
            frm.Owner = this;
            frm.Show();
        }

        #endregion

        #region Find Password

        /// <summary>
        /// Current mode: 0 is login, 1 is find password, 2 is register. ProcessCmdKey reads it so
        /// that Enter only logs in from the login panel.
        /// </summary>
        private int _type = 0;

        private void BtnPwd_Click(object sender, EventArgs e)
        {
            _type = 1;
            UI01.Visible = false;
            P01.Visible = true;
            P0102.Focus();
            P01.Left = (Width - P01.Width) / 2;
            P01.Top = (Height - P01.Height) / 2;

            // The image code loads as soon as the panel opens, so the user does not have to click
            // it first.
            PCode_Click(sender, e);
        }

        private async void PCode_Click(object sender, EventArgs e)
        {
            // The mask covers the image box while the code loads, and it is disposed once the
            // await returns.
            var mask = new MaskPanel(P0106, 10, false, "正在加载");
            var br = await RegisterBLL.GetVaildCode(null);
            mask.Dispose();
            // The image is replaced only when the service returns an Image; otherwise the previous
            // one stays.
            if (br.Data is Image image)
            {
                P0106.BackgroundImage = image;
            }
            P0102.FocusEx();
        }

        private async void PSmsCode_Click(object sender, EventArgs e)
        {
            var account = P0102.Value.Trim();
            var code = P0105.Value.Trim();
            // Each empty field gets focus and its own prompt text shown as the message.
            if (string.IsNullOrEmpty(account))
            {
                P0102.Focus();
                using (var fm = new Messages(P0102.Prompt.ToLang(), true, true)) fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(code))
            {
                P0105.Focus();
                using (var fm = new Messages(P0105.Prompt.ToLang(), true, true)) fm.ShowDialog(this);
            }
            else
            {
                var ht = new Hashtable();
                ht.Add("vaildphone", account);
                ht.Add("vaildcode", code);
                // Type "1" marks the SMS request as a password reset; RSmsCode_Click sends "0" for
                // registration.
                ht.Add("type", "1");

                var br = await RegisterBLL.GetPhoneCode(ht);

                if (br.Success)
                {
                    P0108.Enabled = false;
                    // Each tick shows the count and then decrements it. The first tick shows
                    // "60s", the 61st shows "0s" and makes count -1, and that tick stops the timer
                    // and re-enables the button.
                    var count = 60;
                    // This is the Windows Forms timer, so Tick runs on the UI thread and can
                    // update the button directly.
                    var timer = new Timer { Enabled = true, Interval = 1000 };
                    timer.Tick += (_o, _e) =>
                    {
                        P0108.Text = $"{count--}s";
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

                // The server's first message is shown whether or not the SMS request succeeded.
                using var fmsg = new Messages(br.Message.FirstOrDefault().ToLang(), true, false);
                fmsg.ShowDialog(this);
            }
        }

        private void PConfirm_Click(object sender, EventArgs e)
        {
            var account = P0102.Value.Trim();
            var password = P0103.Value.Trim();
            var password2 = P0104.Value.Trim();
            var code = P0105.Value.Trim();
            var smscode = P0107.Value.Trim();

            // Checks run in form order and stop at the first failure: phone, password,
            // confirmation, match, image code, then SMS code.
            if (string.IsNullOrEmpty(account))
            {
                P0102.Focus();
                using var fm = new Messages(P0102.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(password))
            {
                P0103.Focus();
                using var fm = new Messages(P0103.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(password2))
            {
                P0104.Focus();
                using var fm = new Messages(P0104.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (password != password2)
            {
                P0104.Focus();
                using var fm = new Messages("两次输入密码不一致".ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(code))
            {
                P0105.Focus();
                using var fm = new Messages(P0105.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(smscode))
            {
                P0107.Focus();
                using var fm = new Messages(P0107.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else
            {
                var ht = new Hashtable();

                var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                bw.DoWork += (_o, _e) =>
                {
                    if (_e.Cancel) return;

                    bw.ReportProgress(1);
                    bw.ReportProgress(10, "正在重置中，请稍等".ToLang());

                    // The table is filled on the worker thread, just before the blocking reset
                    // call.
                    ht.Add("phone", account);
                    ht.Add("password", password);
                    ht.Add("password2", password2);
                    ht.Add("img_code", code);
                    ht.Add("phonevaildcode", smscode);

                    var br = RegisterBLL.ResetPwd(ht).GetAwaiter().GetResult();
                    _e.Result = new Tuple<bool, string, int>(br.Success, br.Message.FirstOrDefault()?.ToLang() ?? "操作失败".ToLang(), (int)br.Level);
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
                    if (_e.Result is Tuple<bool, string, int> p)
                    {
                        if (p.Item1)
                        {
                            bar = null;
                            // After a successful reset the new credentials are copied into the
                            // login boxes and the login panel is shown, ready for Enter.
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
        }

        #endregion

        #region Register

        private void GoRegister_Click(object sender, EventArgs e)
        {
            _type = 2;
            UI01.Visible = false;
            R01.Visible = true;

            R0102.Focus();
            R01.Left = (Width - R01.Width) / 2;
            R01.Top = (Height - R01.Height) / 2;

            // As in the find-password panel, a fresh image code loads as soon as the register
            // panel opens.
            RCode_Click(sender, e);
        }

        /// <summary>
        /// Shared by both back links and by the success paths of reset and register. It restores
        /// login mode, so Enter can log in again.
        /// </summary>
        private void GoLogin_Click(object sender, EventArgs e)
        {
            _type = 0;
            UI01.Visible = true;
            P01.Visible = false;
            R01.Visible = false;
        }

        private async void RCode_Click(object sender, EventArgs e)
        {
            var mask = new MaskPanel(R0106, 10, false, "正在加载");
            var br = await RegisterBLL.GetVaildCode(null);
            mask.Dispose();
            if (br.Data is Image image)
            {
                R0106.BackgroundImage = image;
            }
        }

        private async void RSmsCode_Click(object sender, EventArgs e)
        {
            var account = R0102.Value.Trim();
            var code = R0105.Value.Trim();

            if (string.IsNullOrEmpty(account))
            {
                R0102.Focus();
                using (var fm = new Messages(R0102.Prompt.ToLang(), true, true)) fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(code))
            {
                R0105.Focus();
                using (var fm = new Messages(R0105.Prompt.ToLang(), true, true)) fm.ShowDialog(this);
            }
            else
            {
                var ht = new Hashtable();
                ht.Clear();
                ht.Add("vaildphone", account);
                ht.Add("vaildcode", code);
                ht.Add("type", "0");

                var br = await RegisterBLL.GetPhoneCode(ht);

                if (br.Success)
                {
                    R0108.Enabled = false;
                    var count = 60;
                    var timer = new Timer { Enabled = true, Interval = 1000 };
                    timer.Tick += (_o, _e) =>
                    {
                        R0108.Text = $"{count--}s";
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
                using var fmsg = new Messages(br.Message.FirstOrDefault().ToLang(), true, false);
                fmsg.ShowDialog(this);
            }
        }

        private void RRegister_Click(object sender, EventArgs e)
        {
            var account = R0102.Value.Trim();
            var password = R0103.Value.Trim();
            var password2 = R0104.Value.Trim();
            var code = R0105.Value.Trim();
            var smscode = R0107.Value.Trim();
            var isAgree = R0109.Checked;


            // Same validation order as the reset panel, plus a final check that the agreement box
            // is ticked.
            if (string.IsNullOrEmpty(account))
            {
                R0102.Focus();
                using var fm = new Messages(R0102.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(password))
            {
                R0103.Focus();
                using var fm = new Messages(R0103.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(password2))
            {
                R0104.Focus();
                using var fm = new Messages(R0104.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (password != password2)
            {
                R0104.Focus();
                using var fm = new Messages("两次输入密码不一致".ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(code))
            {
                R0105.Focus();
                using var fm = new Messages(R0105.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (string.IsNullOrEmpty(smscode))
            {
                R0107.Focus();
                using var fm = new Messages(R0107.Prompt.ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else if (!isAgree)
            {
                using var fm = new Messages("请勾选同意用户服务协议".ToLang(), true, true);
                fm.ShowDialog(this);
            }
            else
            {
                var ht = new Hashtable();

                var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                bw.DoWork += (_o, _e) =>
                {
                    if (_e.Cancel) return;

                    bw.ReportProgress(1);
                    bw.ReportProgress(10, "正在注册中，请稍等".ToLang());

                    // Unlike a reset, only one password is sent; the confirmation is checked only
                    // on the client.
                    ht.Add("phone", account);
                    ht.Add("password", password);
                    ht.Add("img_code", code);
                    ht.Add("phonevaildcode", smscode);

                    var br = RegisterBLL.Register(ht).GetAwaiter().GetResult();
                    _e.Result = new Tuple<bool, string, int>(br.Success, br.Message.FirstOrDefault()?.ToLang() ?? "注册失败".ToLang(), (int)br.Level);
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
                    if (_e.Result is Tuple<bool, string, int> p)
                    {
                        if (p.Item1)
                        {
                            bar = null;
                            // A successful registration prefills the login boxes and switches back
                            // to login, like a reset.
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
        }

        private void RAgreement_Click(object sender, EventArgs e)
        {
            using var frm = AutoFac.Resolve<FrmAgreement>();
            // The agreement box follows the dialog result, so closing the agreement any way other
            // than OK clears it.
            if (frm.ShowDialog(this) == DialogResult.OK)
                R0109.Checked = true;
            else
                R0109.Checked = false;
        }

        #endregion

        #endregion
    }
}
