/*
 * Fills a flow panel with one button per MultiLang value at construction. Each button's Tag holds
 * the value's web code and its text holds the enum description. A click sets DialogResult to OK
 * and then hands the Tag string to subscribers of EventHandler. Escape closes the form without
 * raising the event.
 */
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 多语言克隆
    /// The language a price-tag template is cloned into (FrmPriceLabelManager 多语言克隆): one
    /// button per language; the chosen one raises EventHandler with its web code (the templates'
    /// Language, "en-us" and the like) as sender and closes the dialog.
    /// </summary>
    public class FrmLangSelect : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private TitleEx UI01;
        private FlowLayoutPanel UI02;

        /// <summary>
        /// 选择语言
        /// </summary>
        public event EventHandler EventHandler;

        public FrmLangSelect()
        {
            InitializeComponent();
            UI01.Image = new Bitmap(1, 1);
            // Enum.GetValues returns the values in order of their underlying numbers. Each button
            // takes 140 px (120 plus 10 px margins), so the 440 px inside the panel padding fits
            // three per row.
            foreach (MultiLang lang in Enum.GetValues(typeof(MultiLang)))
            {
                var button = new LabelEx
                {
                    Name = lang.ToString(),
                    Tag = lang.ToWebLang(),
                    Text = ReflectUtil.GetDescription(lang),
                    Size = new Size(120, 36),
                    Margin = new Padding(10),
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(228, 228, 228),
                    _Radius = 10,
                    Font = new Font(Global.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Cursor = Cursors.Hand,
                };
                button.Click += Lang_Click;
                UI02.Controls.Add(button);
            }
        }

        private void Lang_Click(object sender, EventArgs e)
        {
            var lang = (sender as Control)?.Tag?.ToString();
            // For a form shown with ShowDialog, setting DialogResult closes it after this handler
            // returns. Subscribers therefore run while the dialog is still open.
            DialogResult = DialogResult.OK;
            // The sender passed on is the web-code string, not the clicked control. It is null if
            // the control has no Tag.
            EventHandler?.Invoke(lang, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Closing a modal form this way leaves DialogResult as Cancel, so callers can tell
                // that no language was chosen.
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
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(440, 40);
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            // 
            // FrmLangSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(470, 220);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLangSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "多语言克隆";
            this.ResumeLayout(false);
        }
    }
}
