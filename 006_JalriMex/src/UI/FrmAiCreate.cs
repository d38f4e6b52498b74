/*
 * Shows a fixed 600×400 white window, centred on its parent and without maximize or minimize
 * buttons, whose only control is a 40-pixel title strip docked at the top.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// AI创作
    /// FrmLogin's Ctrl+F8 opens it; no file holds what it makes or a service it calls, so it is
    /// here in its plainest form: its window, closed with Esc or the title bar.
    /// </summary>
    public class FrmAiCreate : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private TitleEx UI01;

        public FrmAiCreate()
        {
            InitializeComponent();
            UI01.Image = new System.Drawing.Bitmap(1, 1);
        }

        /// <summary>
        /// Escape is caught here, before the focused control sees it, and returning true marks it
        /// as handled; every other key goes on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Nothing here ever assigns components, so it stays null and only the base disposal runs.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(600, 40);
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAiCreate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAiCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AI创作";
            this.ResumeLayout(false);
        }
    }
}
