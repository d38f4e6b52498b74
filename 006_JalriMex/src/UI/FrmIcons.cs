/*
 * Fills a flowing panel with one clickable square thumbnail for each picture file in the component
 * folder, sorted by file name. It then sizes the window to fit them, up to five per row. Clicking
 * a thumbnail raises ReturnValue with that file's name as the sender and closes the window, so a
 * single pick ends the picker.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 组件图标
    /// The icon picker FrmSettingExtension opens under a component's icon cell: the pictures of the
    /// component folder (unpacked from the Component resource), CtlWidth wide each. A click raises
    /// ReturnValue with the picture's name, which FileUtil.GetComponentFile finds again, and
    /// closes the picker.
    /// </summary>
    public class FrmIcons : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel UI01;

        /// <summary>
        /// 返回选中的图标
        /// </summary>
        public event EventHandler ReturnValue;

        /// <summary>
        /// 图标宽度
        /// </summary>
        public int CtlWidth { get; set; } = 60;

        public FrmIcons()
        {
            InitializeComponent();
        }

        private void FrmIcons_Load(object sender, EventArgs e)
        {
            // Only these extensions, compared in lower case, are listed. A file that FileToBitmap
            // can't read still gets a box, but with no picture.
            var files = new DirectoryInfo(DirUtil.ComponentDir).GetFiles()
                .Where(t => new[] { ".png", ".jpg", ".jpeg", ".bmp", ".gif" }.Contains(t.Extension.ToLower()))
                .OrderBy(t => t.Name);
            foreach (var file in files)
            {
                // The box's Name holds the file name without its extension, and Icon_Click later
                // sends that name back.
                var icon = new PictureBox
                {
                    Name = Path.GetFileNameWithoutExtension(file.Name),
                    Image = file.FullName.FileToBitmap(),
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Size = new Size(CtlWidth, CtlWidth),
                    Margin = new Padding(2),
                    Cursor = Cursors.Hand,
                };
                icon.Click += Icon_Click;
                UI01.Controls.Add(icon);
            }
            // Columns are capped at five and kept at least one, and rows round up. Each cell adds
            // 4 pixels for its 2-pixel margin on both sides, and the panel's 3-pixel padding adds
            // 6. For example, 7 icons at CtlWidth 60 give 5 columns and 2 rows: 5×64+6 = 326 by
            // 2×64+6 = 134. With no icons the window is 70×70.
            int columns = Math.Max(1, Math.Min(5, UI01.Controls.Count));
            int rows = Math.Max(1, (UI01.Controls.Count + columns - 1) / columns);
            ClientSize = new Size(columns * (CtlWidth + 4) + UI01.Padding.Horizontal, rows * (CtlWidth + 4) + UI01.Padding.Vertical);
        }

        private void Icon_Click(object sender, EventArgs e)
        {
            // The sender is the clicked PictureBox, and its Name goes out as the event's sender.
            // The window closes only after the subscribers return.
            ReturnValue?.Invoke((sender as Control)?.Name, e);
            Close();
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
            this.UI01.Name = "UI01";
            this.UI01.Padding = new System.Windows.Forms.Padding(3);
            // 
            // FrmIcons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(200, 70);
            this.Name = "FrmIcons";
            this.Controls.Add(this.UI01);
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmIcons_Load);
            this.ResumeLayout(false);
        }
    }
}
