/*
 * A password-reset form for a phone account. On load it centres the panel and fetches an image
 * verification code through RegisterBLL. The SMS button checks the account and image code, asks
 * for a phone code off the UI thread, and on success starts a countdown on itself. Confirm, also
 * bound to Enter, validates every field and then runs ResetPwd on a BackgroundWorker while a
 * FrmLoading dialog, kept in the shared bar field, is shown. On success it sets DialogResult and
 * raises ReturnResult with the entered phone and password.
 */
using JalriMex.IBLL;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model;

namespace JalriMex.UI
{
    public partial class FrmResetPwd : FrmBase
    {
        /// <summary>
        /// Raised only after a successful reset, with an Account as sender and the confirm click's
        /// EventArgs, which is null when Enter triggered it.
        /// </summary>
        public EventHandler ReturnResult;

        /// <summary>
        /// Must be assigned before the form loads, because the Load handler immediately calls
        /// BtnCode_Click, which uses it.
        /// </summary>
        public IRegisterBLL RegisterBLL { get; set; }

        public FrmResetPwd()
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.ForeColor = System.Drawing.Color.Transparent;
        }

        private void BtnExit_Click(object sender, EventArgs e) { Process.GetCurrentProcess().Kill(); }

        /// <summary>
        /// Enter and Escape are acted on here, and the key is still passed to the base handler,
        /// whose return value is used.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.BtnConfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                this.BtnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmResetPwd_Load(object sender, EventArgs e)
        {
            // Centres the panel. For example, a 1024-wide form and a 1024-wide panel give Left =
            // 0.
            this.UI02.Left = (this.Width - this.UI02.Width) / 2;
            this.UI02.Top = (this.Height - this.UI02.Height) / 2;

            this.BtnCode_Click(sender, e);
        }

        /// <summary>
        /// Starts as null, so the first Resize takes the else branch and records the state.
        /// </summary>
        private FormWindowState? _FormWindowState;
        private void FrmLogin_Resize(object sender, EventArgs e)
        {
            // On the first resize after a restore from minimized, the new state is only recorded
            // and the panel is not re-centred.
            if (this._FormWindowState == FormWindowState.Minimized)
            {
                this._FormWindowState = this?.WindowState;
            }
            else
            {
                if (this.WindowState == FormWindowState.Maximized ||
                   this.WindowState == FormWindowState.Normal)
                {
                    this.UI02.Left = (this.Width - this.UI02.Width) / 2;
                    this.UI02.Top = (this.Height - this.UI02.Height) / 2;
                }
                this._FormWindowState = this?.WindowState;
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Hides the form rather than closing it, so the instance and its fields stay alive.
            this.Visible = false;
        }

        private async void BtnCode_Click(object sender, EventArgs e)
        {
            // The BLL call runs on the thread pool. The await resumes on the UI thread, so the
            // control can be updated directly afterwards.
            BaseResult br = await Task.Run(() =>
            {
                return this.RegisterBLL.GetVaildCode(null);
            });

            // If Data is not an Image, the previous code picture stays. Clicking the picture
            // fetches a new one.
            if (br.Data is System.Drawing.Image img)
            {
                this.btnCode.BackgroundImage = img;
            }

            this.txtAccount.FocusEx();
        }

        private async void BtnSmsCode_Click(object sender, EventArgs e)
        {
            string account = this.txtAccount.Value.Trim();
            string code = this.txtCode.Value.Trim();
            if (string.IsNullOrEmpty(account))
            {
                this.txtAccount.Focus();
                using (Messages m = new Messages(this.txtAccount.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                this.txtCode.Focus();
                using (Messages m = new Messages(this.txtCode.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            // Filled inside the task with the phone, the image code and a fixed type of "1".
            Hashtable ht = new Hashtable();

            BaseResult br = await Task.Run(() =>
            {
                ht.Add("vaildphone", account);
                ht.Add("vaildcode", code);
                ht.Add("type", "1");
                return this.RegisterBLL.GetPhoneCode(ht);
            });

            if (br.Success)
            {
                // The button stays disabled while the countdown runs. Each tick shows count and
                // then decrements it. The texts go from "60s" down to "0s", so there are 61 ticks
                // of about one second. When count reaches -1, the timer is stopped and disposed
                // and the label text is restored.
                this.btnSmsCode.Enabled = false;
                int count = 60;
                Timer timer = new Timer() { Enabled = true, Interval = 1000 };
                timer.Tick += (_o, _e) =>
                {
                    this.btnSmsCode.Text = String.Format("{0}s", count--);
                    if (count < 0)
                    {
                        timer.Stop();
                        timer.Dispose();
                        this.btnSmsCode.Text = "获取验证码".ToLang();
                        this.btnSmsCode.Enabled = true;
                    }
                };
                timer.Start();
            }

            // Shown whether or not the request succeeded, using the first message returned.
            using (Messages m = new Messages(br.Message.FirstOrDefault().ToLang(), true, false))
            {
                m.ShowDialog(this);
            }
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string account = this.txtAccount.Value.Trim();
            string password = this.txtPassword.Value.Trim();
            string password2 = this.txtPassword2.Value.Trim();
            string code = this.txtCode.Value.Trim();
            string smscode = this.txtSmsCode.Value.Trim();

            // Checks run in this order: account, password, confirmation, match, image code, SMS
            // code. The first failure focuses that field and shows its prompt.
            if (string.IsNullOrEmpty(account))
            {
                this.txtAccount.Focus();
                using (Messages m = new Messages(this.txtAccount.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                this.txtPassword.Focus();
                using (Messages m = new Messages(this.txtPassword.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(password2))
            {
                this.txtPassword2.Focus();
                using (Messages m = new Messages(this.txtPassword2.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Both values were trimmed above, so "abc " and "abc" count as equal.
            if (password != password2)
            {
                this.txtPassword2.Focus();
                using (Messages m = new Messages("两次输入密码不一致".ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                this.txtCode.Focus();
                using (Messages m = new Messages(this.txtCode.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            if (string.IsNullOrEmpty(smscode))
            {
                this.txtSmsCode.Focus();
                using (Messages m = new Messages(this.txtSmsCode.Prompt.ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            Hashtable ht = new Hashtable();

            BackgroundWorker bw = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) { return; }
                // ReportProgress raises ProgressChanged on the UI thread, which is where the
                // loading dialog is opened.
                bw.ReportProgress(1);
                bw.ReportProgress(10, "正在重置中，请稍等...".ToLang());

                ht.Add("phone", account);
                ht.Add("password", password);
                ht.Add("password2", password2);
                ht.Add("img_code", code);
                ht.Add("phonevaildcode", smscode);
                // Blocks the worker thread until the asynchronous reset finishes.
                var br = this.RegisterBLL.ResetPwd(ht).GetAwaiter().GetResult();
                // Packs the success flag, the localized first message (or a fallback text when
                // there is none) and the level for RunWorkerCompleted.
                _e.Result = new Tuple<bool, string, int>(br.Success, (br.Message.FirstOrDefault() ?? "操作失败").ToLang(), (int)br.Level);
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                // The null check means only the first progress report opens the dialog. ShowDialog
                // blocks this handler until that dialog closes.
                if (this.bar == null)
                {
                    this.bar = new FrmLoading(bw);
                    this.bar.ShowDialog(this);
                    this.txtPassword.FocusEx();
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // bar is cleared on error and on both result outcomes, so a later Confirm can open
                // a new loading dialog.
                if (_e.Error != null) this.bar = null;
                else if (_e.Result is Tuple<bool, string, int> result)
                {
                    if (result.Item1)
                    {
                        this.bar = null;
                        // Setting DialogResult closes the form when it was shown modally.
                        this.DialogResult = DialogResult.OK;
                        this.ReturnResult?.Invoke(new Account() { username = account, password = password }, e);
                    }
                    else
                    {
                        this.bar = null;
                    }
                }
            };
            if (!bw.IsBusy) bw.RunWorkerAsync();
        }

    }
}
