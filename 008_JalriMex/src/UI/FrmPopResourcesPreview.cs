/*
 * Shows a bitmap in a topmost preview popup that closes on Escape, on a click of the form or the
 * image panel, or when the left button is pressed outside the form. The caller assigns _Bitmap
 * before showing the form. Load then scales the image panel and centers it in the window.
 */
using System;
using JalriMex.LabelBuild.Utility;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using JalriMex.LabelBuild.Model;
using JalriMex.UI.Properties;

namespace JalriMex.UI
{
    public partial class FrmPopResourcesPreview : FrmBase
    {
        /// <summary>
        /// Load copies this into M once, so reassigning it after the form has loaded does not
        /// change the displayed image.
        /// </summary>
        public Bitmap _Bitmap = new Bitmap(1, 1);

        private Panel M;

        public FrmPopResourcesPreview()
        {
            InitializeComponent();
            Background = Resources.lblPreview;
            // Polls every 10 ms so that pressing the left button anywhere outside the form closes
            // it; Bounds and MousePosition are both in screen coordinates.
            Timer T = new Timer { Interval = 10 };
            T.Tick += (_o, _e) =>
            {
                if (!Bounds.Contains(MousePosition) && MouseButtons == MouseButtons.Left)
                {
                    // Disposing the timer first stops later ticks from calling Close again while
                    // the button is still held.
                    T.Dispose();
                    Close();
                }
            };
            T.Enabled = true;
            Click += M_Click;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                M_Click(null, null);
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmPopResourcesPreview_Load(object sender, EventArgs e)
        {
            M.BackgroundImage = _Bitmap;
            Size a = BitmapUtil.GetScaledImageSize(M);
            M.Size = a;
            // Centers the scaled panel: for a form 521 wide and a panel 401 wide, Left = (521 -
            // 401) / 2 = 60.
            M.Left = (Width - M.Width) / 2;
            M.Top = (Height - M.Height) / 2;
            M.Click += M_Click;
        }

        private void M_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
