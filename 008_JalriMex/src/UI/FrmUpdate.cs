/*
 * Shows a small "checking for updates" window and runs SysUpdateBLL.ExecUpdate on a worker once
 * the form has loaded. When the check returns true, the updater executable is started and this
 * process is killed. Otherwise the window closes at once, or, when Message is true, it shows an
 * "already up to date" notice that closes itself.
 */
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmUpdate : FrmBase
    {
        private Label lblTips;
        private Label lblIcon;

        /// <summary>
        /// 系统升级业务逻辑
        /// </summary>
        public JalriMex.IBLL.ISysUpdateBLL SysUpdateBLL { get; set; }
        /// <summary>
        /// Decides whether the "already up to date" notice is shown when no update is found; false
        /// closes the window silently.
        /// </summary>
        public bool Message { set; get; } = false;

        private System.ComponentModel.IContainer components = null;

        public FrmUpdate()
        {
            InitializeComponent();

            Radius = 26;
            Load += FrmUpdate_Load;
        }

        private async void FrmUpdate_Load(object sender, EventArgs e)
        {
            var res = await System.Threading.Tasks.Task.Run(() =>
            {
                return SysUpdateBLL.ExecUpdate(Resources.AuxiliaryToolUpdate);
            });
            if (res)
            {
                // The full path: the updater finds its ini from its own folder, which Mono takes from
                // this path as written (with the separators of this system).
                Process.Start(System.IO.Path.GetFullPath(DirUtil.AuxiliaryToolUpdate));
                // Kill ends this process immediately, without closing forms or running any
                // remaining code.
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                if (Message)
                {
                    lblIcon.Image = Resources.loadFinish;
                    lblTips.Text = "  当前已经是最新版本！".ToLang();
                    // The timer ticks every 10 ms, so 100 ticks close the notice after roughly one
                    // second at the earliest. A left button held down outside the window closes it
                    // sooner.
                    var T = new Timer() { Interval = 10 };
                    var count = 0;
                    T.Tick += (_o, _e) =>
                    {
                        count++;
                        if (count >= 100 || (!Bounds.Contains(MousePosition) && MouseButtons == MouseButtons.Left))
                        {
                            count = 0;
                            T.Dispose();
                            Close();
                        }
                    };
                    T.Enabled = true;
                }
                else
                {
                    Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTips = new System.Windows.Forms.Label();
            this.lblIcon = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(105, 50);
            this.lblTips.Margin = new System.Windows.Forms.Padding(0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(195, 50);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "正在检查更新，请稍等...";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIcon
            // 
            this.lblIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIcon.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIcon.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblIcon.Image = JalriMex.UI.Properties.Resources.loadCircle;
            this.lblIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIcon.Location = new System.Drawing.Point(50, 50);
            this.lblIcon.Margin = new System.Windows.Forms.Padding(0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(55, 50);
            this.lblIcon.TabIndex = 3;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblIcon);
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.Name = "FrmUpdate";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查更新";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
