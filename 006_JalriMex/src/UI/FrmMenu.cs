/*
 * Rebuilds its buttons from List every time the form becomes visible. Entries without a name are
 * skipped, the rest are ordered by Sort, and the height is set to 44 px per button. A click only
 * does something when Tag holds the FrmMain. It then closes the submenu and passes the button's
 * Name, which is the entry's Code, to OpenMenu.
 */
using JalriMex.LabelBuild.Utility;
using JalriMex.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 子菜单
    /// The submenu MenuController hosts beside the left navigation of the poster editions: one
    /// button per entry of List that has a name; a click opens that page in FrmMain (Tag) and
    /// closes the submenu.
    /// </summary>
    public class FrmMenu : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel UI01;

        /// <summary>
        /// 菜单
        /// </summary>
        public List<MenuEntity> List { get; set; } = new List<MenuEntity>();

        public FrmMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each time it is shown, since MenuController hands one instance a new list per button.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding the form leaves the old buttons in place; they are replaced on the next show.
            if (!Visible) return;
            // Clearing first stops buttons from an earlier list from staying next to the new ones.
            UI01.Controls.Clear();
            foreach (var item in List.Where(t => !string.IsNullOrEmpty(t.Name)).OrderBy(t => t.Sort))
            {
                var button = new ButtonEx
                {
                    Name = item.Code,
                    Text = item.Name.ToLang(),
                    Font = new Font(Global.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Size = new Size(UI01.Width, 44),
                };
                // The hover colour is set on each mouse move and reset when the mouse leaves.
                button.MouseMove += (_o, _e) => button.BackColor = Color.FromArgb(242, 242, 242);
                button.MouseLeave += (_o, _e) => button.BackColor = Color.White;
                button.Click += Menu_Click;
                UI01.Controls.Add(button);
            }
            // Three entries give 132 px, the designer height. An empty list still gets 44 px.
            Height = Math.Max(44, UI01.Controls.Count * 44);
        }

        private void Menu_Click(object sender, EventArgs e)
        {
            // If Tag is not a FrmMain, the click does nothing and the submenu stays open.
            if (sender is Control control && Tag is FrmMain main)
            {
                // The submenu closes before OpenMenu runs, so the new page opens without the
                // submenu still showing.
                Close();
                main.OpenMenu(control.Name);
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
            this.UI01 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.UI01.Name = "UI01";
            this.UI01.WrapContents = false;
            // 
            // FrmMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(140, 132);
            this.Controls.Add(this.UI01);
            this.Name = "FrmMenu";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
