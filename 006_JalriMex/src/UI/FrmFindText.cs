/*
 * Shows a small window with one text box and a 查找下一个 button. The button, or Enter, passes the
 * current text as the sender to whoever subscribed to EventHandler. The window stays open
 * afterwards, so the same search can be raised again without reopening it.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 查找
    /// The search box of FrmLogs (Ctrl+F): TextSearch is the text to look for; each 查找下一个
    /// (or Enter) raises EventHandler with the text as sender, and the owner moves to the next
    /// match. Esc closes it.
    /// </summary>
    public class FrmFindText : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private TitleEx UI01;
        private TextBoxEx UI02;
        private LabelEx UI03;

        /// <summary>
        /// 查找
        /// </summary>
        public event EventHandler EventHandler;

        /// <summary>
        /// 查找内容
        /// </summary>
        public string TextSearch
        {
            get { return UI02.Value; }
            // A null value becomes an empty string before it reaches the box.
            set { UI02.Value = value ?? ""; }
        }

        public FrmFindText()
        {
            InitializeComponent();
            UI01.Image = new System.Drawing.Bitmap(1, 1);
        }

        private void UI03_Click(object sender, EventArgs e)
        {
            // Empty text raises nothing, so subscribers never get an empty search.
            if (string.IsNullOrEmpty(TextSearch)) return;
            EventHandler?.Invoke(TextSearch, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter goes through the same handler with null arguments, so subscribers get null
                // as their EventArgs. Returning true keeps the key from also reaching the text
                // box.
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
            this.UI01.Size = new System.Drawing.Size(360, 40);
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Location = new System.Drawing.Point(20, 56);
            this.UI02.Name = "UI02";
            this.UI02.Prompt = "请输入查找内容";
            this.UI02.Size = new System.Drawing.Size(200, 34);
            this.UI02.TabIndex = 0;
            this.UI02.Value = "";
            // 
            // UI03
            // 
            this.UI03._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI03._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI03._Radius = 10;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.ForeColor = System.Drawing.Color.White;
            this.UI03.Location = new System.Drawing.Point(230, 56);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(110, 34);
            this.UI03.TabIndex = 1;
            this.UI03.Text = "查找下一个";
            this.UI03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI03.Click += new System.EventHandler(this.UI03_Click);
            // 
            // FrmFindText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 110);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindText";
            this.ShowInTaskbar = false;
            this.Text = "查找";
            this.ResumeLayout(false);
        }
    }
}
