/*
 * Shows a bitmap in a popup. The bitmap is scaled and centred in a panel that sits over a
 * background image. The caller assigns _Bitmap before the form loads. Escape, a click on the form
 * or the panel, or a left mouse press outside the form all close it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public class FrmPopResourcesPreview : FrmBase
    {
        public FrmPopResourcesPreview()
        {
            InitializeComponent();
            this.Background = Properties.Resources.lblPreview;
            // Polls every 10 ms so that holding the left button outside the form's screen bounds
            // closes it. The timer is disposed before Close so the tick cannot fire again.
            Timer T = new Timer();
            T.Interval = 10;
            T.Tick += new EventHandler((_o, _e) =>
            {
                if (!this.Bounds.Contains(Cursor.Position) && MouseButtons == MouseButtons.Left)
                {
                    T.Dispose();
                    this.Close();
                }
            });
            T.Enabled = true;
            this.Click += M_Click;
        }
        //检测键盘按键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape closes through the same path as a click.
                M_Click(null, null);
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        private void FrmPopResourcesPreview_Load(object sender, EventArgs e)
        {
            // If _Bitmap was not assigned before Load, the 1x1 placeholder is shown.
            M.BackgroundImage = _Bitmap;
            Size s = BitmapUtil.GetScaledImageSize(M);
            M.Size = s;
            // Centres the panel. For example, a form width of 521 and a panel width of 401 give
            // Left = 60.
            M.Left =(this.Width- M.Width)/2;
            M.Top= (this.Height - M.Height) / 2;
            M.Click += M_Click;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //自定义指定属性
        public Bitmap _Bitmap = new Bitmap(1,1);
        //自动添加
        #region 自动添加

        private void M_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.M = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // M
            // 
            this.M.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.M.BackColor = Color.Silver;
            this.M.BackgroundImageLayout = ImageLayout.Zoom;
            this.M.Location = new System.Drawing.Point(0, 30);
            this.M.Name = "M";
            this.M.Size = new System.Drawing.Size(490, 579);
            this.M.TabIndex = 0;
            // 
            // FrmPopResourcesPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = JalriMex.UI.Properties.Resources.lblPreview;
            this.ClientSize = new System.Drawing.Size(521, 610);
            this.Controls.Add(this.M);
            this.Margin = new System.Windows.Forms.Padding(5,8,5,8);
            this.Name = "FrmPopResourcesPreview";
            this.Padding = new Padding(50);
            this.Text = "资源图片预览";
            this.TopMost = true;
            this.Load += FrmPopResourcesPreview_Load;
            this.Click += BtnClose_Click;
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Panel M;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
