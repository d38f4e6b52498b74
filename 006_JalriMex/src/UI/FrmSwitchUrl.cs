/*
 * Reads the stored server address into the text box on load, and on confirm normalises it and
 * writes it back before refreshing the program's addresses. Key picks the ini entry for both
 * steps, so load and save always use the same one.
 */
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 修改服务器连接
    /// FrmLogin's Ctrl+F12: the address of the server this edition signs in to, kept in the ini
    /// [Remember] URL (POPURL for the poster editions). An empty address goes back to the
    /// edition's default; the cached addresses are dropped (SettingBLL.SetUrl) so the next call
    /// uses the new one.
    /// </summary>
    public class FrmSwitchUrl : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private TitleEx UI01;
        private TextBoxEx UI02;
        private LabelEx UI03;

        private string Key => Product.Type == PCLASS.POP ? "POPURL" : "URL";

        public FrmSwitchUrl()
        {
            InitializeComponent();
            UI01.Image = new System.Drawing.Bitmap(1, 1);
        }

        private void FrmSwitchUrl_Load(object sender, EventArgs e)
        {
            UI02.Value = ini.GetValue(Global.Remember, Key) ?? "";
        }

        private void UI03_Click(object sender, EventArgs e)
        {
            string url = UI02.Value.Trim();
            if (!string.IsNullOrEmpty(url) && !url.Contains("http"))
            {
                url = "http://" + url;
            }
            // Empty text is saved as an empty entry, which the prompt describes as using the
            // default address.
            ini.SetValue(Global.Remember, Key, url);
            SettingBLL.SetUrl();
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter confirms from anywhere in the form, even while the text box has focus; Escape
            // closes without saving.
            if (keyData == Keys.Enter)
            {
                UI03_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI02 = new System.Windows.Forms.TextBoxEx();
            this.UI03 = new System.Windows.Forms.LabelEx();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(460, 40);
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Location = new System.Drawing.Point(30, 60);
            this.UI02.Name = "UI02";
            this.UI02.Prompt = "为空时使用默认地址";
            this.UI02.Size = new System.Drawing.Size(400, 34);
            this.UI02.TabIndex = 0;
            this.UI02.Title = "服务器地址：";
            this.UI02.TitleWidth = 93;
            this.UI02.Value = "";
            // 
            // UI03
            // 
            this.UI03._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI03._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI03._Radius = 10;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.ForeColor = System.Drawing.Color.White;
            this.UI03.Location = new System.Drawing.Point(170, 124);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(120, 36);
            this.UI03.TabIndex = 1;
            this.UI03.Text = "确定(Enter)";
            this.UI03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI03.Click += new System.EventHandler(this.UI03_Click);
            // 
            // FrmSwitchUrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 180);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSwitchUrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改服务器连接";
            this.Load += new System.EventHandler(this.FrmSwitchUrl_Load);
            this.ResumeLayout(false);
        }
    }
}
