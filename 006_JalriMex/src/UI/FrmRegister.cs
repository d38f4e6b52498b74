/*
 * Drives the registration dialog laid out in the designer partial. A captcha image is fetched when
 * the form loads and again whenever its panel is clicked. An SMS code is requested with the phone
 * number and captcha text, and registration sends all fields through RegisterBLL on a
 * BackgroundWorker. RegisterBLL must be assigned before the form loads, because the load handler
 * calls it at once. Each action checks the trimmed text of its fields in a fixed order and stops
 * at the first empty one, focusing it and showing its prompt. On a successful registration the
 * form raises ReturnResult with the new account, sets DialogResult to OK and closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    /// <summary>
    /// 注册界面
    /// </summary>
    public partial class FrmRegister : FrmBase
    {
        /// <summary>
        /// Raised only after a successful registration. The sender is an Account holding the
        /// trimmed phone number and password, and the event args are those passed to
        /// BtnRegister_Click, which are null when the Return key started it.
        /// </summary>
        public EventHandler ReturnResult;
        /// <summary>
        /// Window state seen by the previous Resize. It is null until the first Resize, so the
        /// first comparison with Minimized is false.
        /// </summary>
        private FormWindowState? _FormWindowState;
        /// <summary>
        /// Loading dialog for the current registration attempt. It also acts as a flag:
        /// ProgressChanged only opens a dialog while this is null, so the completion handler clears
        /// it to let the next attempt show a new one.
        /// </summary>
        private FrmLoading bar = null;

        /// <summary>
        /// 注册接口
        /// </summary>
        public IRegisterBLL RegisterBLL { get; set; }

        /// <summary>
        /// 界面:注册
        /// </summary>
        public FrmRegister()
        {
            InitializeComponent();

            ShowInTaskbar = false;
            MaximizeBox = true;
            MinimizeBox = true;

            ForeColor = Color.Transparent;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Ends the whole process at once instead of closing this form, so Escape quits the
            // application.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 功能键事件
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="keyData">Keys</param>
        /// <returns>True</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Return runs the same validation and registration as clicking the button.
                BtnRegister_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
            }
            // Both handled keys still fall through to the base processing, and the base call's
            // result is what is returned.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmRegister_Load(object sender, EventArgs e)
        {
            // Centers the content host in the form. For example, a 1280-wide form and the
            // 1024-wide UI02 give Left = (1280 - 1024) / 2 = 128.
            UI02.Left = (Width - UI02.Width) / 2;
            UI02.Top = (Height - UI02.Height) / 2;

            // Loads the first captcha image so the user can read it before asking for an SMS code.
            BtnCode_Click(sender, e);
        }

        private void FrmLogin_Resize(object sender, EventArgs e)
        {
            // When coming back from Minimized, only the new state is recorded and centering is
            // skipped for this event.
            if (_FormWindowState == FormWindowState.Minimized)
            {
                _FormWindowState = WindowState;
                return;
            }
            // Recenters only in Maximized or Normal. A Minimized state falls through and is just
            // stored.
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
            {
                UI02.Left = (Width - UI02.Width) / 2;
                UI02.Top = (Height - UI02.Height) / 2;
            }
            _FormWindowState = WindowState;
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Hides the form without closing it or setting DialogResult.
            Visible = false;
        }

        private async void BtnCode_Click(object sender, EventArgs e)
        {
            // Fetches the captcha off the UI thread. The await resumes on the UI thread, so
            // btnCode can be updated directly.
            var br = await Task.Run(() =>
            {
                return RegisterBLL.GetVaildCode(null);
            });
            // If Data is not an Image, the previous captcha stays in place.
            if (br.Data is Image img)
            {
                btnCode.BackgroundImage = img;
            }
        }

        private async void BtnSmsCode_Click(object sender, EventArgs e)
        {
            Hashtable ht;
            // Validation order is phone number, then captcha text, and only the first empty one is
            // reported.
            var account = txtAccount.Value.Trim();
            var code = txtCode.Value.Trim();

            if (string.IsNullOrEmpty(account))
            {
                txtAccount.Focus();
                using (var m = new Messages(txtAccount.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
            }
            else if (string.IsNullOrEmpty(code))
            {
                txtCode.Focus();
                using (var m = new Messages(txtCode.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
            }
            else
            {
                ht = new Hashtable();
                var br = await Task.Run(() =>
                {
                    // Keys are filled inside the task; type "0" is sent as-is along with the phone
                    // and captcha text.
                    ht.Add("vaildphone", account);
                    ht.Add("vaildcode", code);
                    ht.Add("type", "0");
                    return RegisterBLL.GetPhoneCode(ht);
                });
                if (br.Success)
                {
                    btnSmsCode.Enabled = false;
                    // Each 1000 ms tick shows count and then decrements it, so the button reads
                    // 60s, 59s … 0s. After 0s, count is -1, so the timer stops and the button's
                    // text and enabled state are restored, about 61 seconds after the request.
                    // This Windows Forms timer ticks on the UI thread, so the handler can change
                    // btnSmsCode directly.
                    int count = 60;
                    var timer = new Timer() { Enabled = true, Interval = 1000 };
                    timer.Tick += ((_o, _e) =>
                    {
                        btnSmsCode.Text = $"{count--}s";
                        if (count < 0)
                        {
                            timer.Stop();
                            timer.Dispose();
                            btnSmsCode.Text = "获取验证码".ToLang();
                            btnSmsCode.Enabled = true;
                        }
                    });
                    timer.Start();
                }
                // Shown for both success and failure, using the first message from the response.
                using (var m = new Messages(br.Message.FirstOrDefault().ToLang(), true, false))
                {
                    m.ShowDialog(this);
                }
            }
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            BackgroundWorker bw;
            string account = txtAccount.Value.Trim();
            string password = txtPassword.Value.Trim();
            string password2 = txtPassword2.Value.Trim();
            string code = txtCode.Value.Trim();
            string smscode = txtSmsCode.Value.Trim();
            bool agree = btnAgree.Checked;
            Hashtable ht;

            // Checks run in this order and stop at the first failure: phone, password,
            // confirmation, equality of the two trimmed passwords, captcha text, SMS code, then
            // the agreement box.
            if (string.IsNullOrEmpty(account))
            {
                txtAccount.Focus();
                using (Messages m = new Messages(txtAccount.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (string.IsNullOrEmpty(password))
            {
                txtPassword.Focus();
                using (Messages m = new Messages(txtPassword.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (string.IsNullOrEmpty(password2))
            {
                txtPassword2.Focus();
                using (Messages m = new Messages(txtPassword2.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (password != password2)
            {
                txtPassword2.Focus();
                using (Messages m = new Messages("两次输入密码不一致".ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (string.IsNullOrEmpty(code))
            {
                txtCode.Focus();
                using (Messages m = new Messages(txtCode.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (string.IsNullOrEmpty(smscode))
            {
                txtSmsCode.Focus();
                using (Messages m = new Messages(txtSmsCode.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (!agree)
            {
                using (Messages m = new Messages("请勾选同意用户服务协议", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            ht = new Hashtable();
            bw = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += ((_o, _e) =>
            {
                if (_e.Cancel)
                    return;
                // The first report opens the loading dialog, and the second carries the status
                // text as UserState.
                bw.ReportProgress(1);
                bw.ReportProgress(10, "正在注册中，请稍等...".ToLang());
                {
                    ht.Add("phone", account);
                    ht.Add("password", password);
                    ht.Add("img_code", code);
                    ht.Add("phonevaildcode", smscode);
                    // Blocks the worker thread until the async Register finishes. The tuple holds
                    // the success flag, the first message or a fallback text, and the level as an
                    // int.
                    var br = RegisterBLL.Register(ht).GetAwaiter().GetResult();
                    _e.Result = new Tuple<bool, string, int>(br.Success, (br.Message.FirstOrDefault() ?? "注册失败").ToLang(), (int)br.Level);
                }
            });
            bw.ProgressChanged += ((_o, _e) =>
            {
                // ShowDialog is modal, so this handler waits here until the loading dialog closes,
                // and password focus is set afterwards. Later reports see a non-null bar and do
                // nothing.
                if (bar == null)
                {
                    bar = new FrmLoading(bw);
                    bar.ShowDialog(this);
                    txtPassword.FocusEx();
                }
            });
            bw.RunWorkerCompleted += ((_o, _e) =>
            {
                Tuple<bool, string, int> result;
                // An exception thrown in DoWork arrives here as Error, and only a generic failure
                // message is shown.
                if (_e.Error != null)
                {
                    bar = null;
                    using (Messages m = new Messages("注册失败".ToLang(), true, false))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                if ((result = _e.Result as Tuple<bool, string, int>) != null)
                {
                    if (result.Item1)
                    {
                        bar = null;
                        // DialogResult is set for a caller using ShowDialog, and ReturnResult
                        // passes the credentials to subscribers before the form closes.
                        DialogResult = DialogResult.OK;
                        ReturnResult?.Invoke(new Account() { username = account, password = password }, e);
                        Close();
                    }
                    else
                    {
                        // A failed registration only clears bar, so another attempt can show its
                        // own loading dialog.
                        bar = null;
                    }
                }
            });
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        private void LblAgreement_Click(object sender, EventArgs e)
        {
            // Checks the box only when the agreement dialog returns OK. Any other result,
            // including closing the dialog, clears an earlier check.
            using (var frmAgreement = AutoFac.Resolve<FrmAgreement>())
            {
                if (frmAgreement.ShowDialog(this) == DialogResult.OK)
                {
                    btnAgree.Checked = true;
                    return;
                }
            }
            btnAgree.Checked = false;
        }
    }
}
