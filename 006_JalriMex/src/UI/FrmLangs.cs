/*
 * Lists the interface languages in a one-column panel built on Load, ticks the current
 * LangUtil.Lang, and sizes the window to its rows. A click closes the popup first. Only a
 * non-empty choice that differs from the current language is saved and triggers the restart.
 * Escape and Deactivate just close the popup.
 */
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 语言选择
    /// The popup of FrmLogin's language button: one line per interface language, the one in use
    /// ticked. Choosing another saves it in the ini [Remember] LANG and starts the program again
    /// ("reset": the new instance ends this one and shows the login); losing focus closes it.
    /// </summary>
    public class FrmLangs : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel UI01;

        public FrmLangs()
        {
            InitializeComponent();
            // Deactivate fires when focus goes to another window, so clicking anywhere else
            // dismisses the popup.
            Deactivate += (_o, _e) => Close();
        }

        private void FrmLangs_Load(object sender, EventArgs e)
        {
            foreach (var item in ReflectUtil.GetEnumDescription<MultiLang>())
            {
                // item.Key is the description shown to the user. item.Value is the enum value, and
                // its name goes into Name and Tag so it can be compared with
                // LangUtil.Lang.ToString().
                var lang = item.Value.ToString();
                var label = new LabelEx
                {
                    Name = lang,
                    Tag = lang,
                    Text = item.Key,
                    Size = new Size(UI01.Width - 10, 36),
                    Margin = new Padding(5, 0, 5, 0),
                    Font = new Font(Global.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Image = lang == LangUtil.Lang.ToString() ? Properties.Resources.btnTick : null,
                    ImageAlign = ContentAlignment.MiddleRight,
                    Cursor = Cursors.Hand,
                };
                label.Click += Lang_Click;
                UI01.Controls.Add(label);
            }
            // The height is fitted to the row count. For example, 4 languages give 4 × 36 + 10 =
            // 154 px, where 10 is the 5 px top plus 5 px bottom padding.
            ClientSize = new Size(ClientSize.Width, UI01.Controls.Count * 36 + UI01.Padding.Vertical);
        }

        private void Lang_Click(object sender, EventArgs e)
        {
            var lang = (sender as Control)?.Tag?.ToString();
            Close();
            if (!string.IsNullOrEmpty(lang) && lang != LangUtil.Lang.ToString())
            {
                // The choice is written before the restart so the new instance reads the new
                // language.
                ini.SetValue(Global.Remember, "LANG", lang);
                SystemUtil.Restart("reset");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
            this.UI01 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.UI01.Name = "UI01";
            this.UI01.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.UI01.WrapContents = false;
            // 
            // FrmLangs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(160, 200);
            this.Controls.Add(this.UI01);
            this.Name = "FrmLangs";
            this.Radius = 5;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmLangs_Load);
            this.ResumeLayout(false);
        }
    }
}
