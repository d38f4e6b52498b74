using System;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// 遮罩层
    /// </summary>
    public class MaskPanel : Control
    {
        /// <summary>  
        /// 透明度  
        /// </summary>   
        public int Alpha { set; get; }

        private System.ComponentModel.Container components = new System.ComponentModel.Container();
        private Label lbl;
        private Panel pnl;

        /// <summary>
        ///  遮罩层
        /// </summary> 
        /// <param name="parent"></param>  
        /// <param name="alpha">透明度</param> 
        /// <param name="image">图片</param>
        public MaskPanel(Control parent, Int32 alpha = 30, Boolean image = true, String msg = null)
        {
            // Opaque skips background erasing. Together with the transparent extended style, this
            // lets what lies underneath show through the alpha fill.
            SetStyle(ControlStyles.Opaque, true);
            CreateControl();
            this.Alpha = alpha;
            // Covers the parent's whole client area. The anchors keep it covering after the parent
            // resizes, and BringToFront puts it above the siblings.
            parent.Controls.Add(this);
            this.Parent = parent;
            this.Size = this.Parent.ClientSize;

            this.Left = 0; this.Top = 0;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.BringToFront();
            // Mono's X11 windows have no WS_EX_TRANSPARENT: what lies beneath is drawn by OnPaint,
            // so a change of a control beneath repaints this one too.
            if (Mono)
            {
                foreach (Control c in parent.Controls) c.Invalidated += Beneath_Invalidated;
                parent.ControlAdded += (o, e) => e.Control.Invalidated += Beneath_Invalidated;
            }
            if (image)
            {
                pnl = new Panel { BackColor = Color.Transparent, BackgroundImage = Properties.Resources.loadSquare, Size = new Size(120, 120) };
                lbl = new Label
                {
                    BackColor = Color.Transparent,
                    Image = Properties.Resources.loadCircle,
                    ImageAlign = ContentAlignment.TopCenter,
                    Text = msg,
                    Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.BottomCenter,
                    Dock = DockStyle.Fill,
                    ForeColor = Color.FromArgb(221, 128, 0),
                    Padding = new Padding(0, 20, 0, 20)
                };
                // With no message, the spinner image is centered instead of sitting above the
                // text.
                if (String.IsNullOrEmpty(msg))
                    lbl.ImageAlign = ContentAlignment.MiddleCenter;

                // Dividing by 2.1 places the box a little above center. For a 600 high mask and a
                // 120 high box, Y = 480 / 2.1 = 228 instead of 240.
                var p = new Point(this.Location.X + (this.Width - pnl.Width) / 2, (int)((this.Height - pnl.Height) / 2.1));
                pnl.Location = p;

                pnl.Controls.Add(lbl);
                this.Controls.Add(pnl);
            }
        }

        /// <summary>  
        /// 设置窗体的透明虚拟  
        /// </summary>   
        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                //WS_EX_TRANSPARENT
                parms.ExStyle |= 0x20;
                return parms;
            }
        }

        /// <summary>  
        /// 重绘  
        /// </summary>   
        /// <param name="e"></param>  
        protected override void OnPaint(PaintEventArgs e)
        {
            // Alpha is the alpha channel of the black fill, so it must be 0 to 255 or FromArgb
            // throws. The default 30 darkens by about 12%.
            var color = Color.FromArgb(Alpha, Color.Black);
            var aPen = new Pen(color, 0);
            var aBrush = new SolidBrush(color);
            base.OnPaint(e);
            if (Mono && Parent != null && Width > 0 && Height > 0)
            {
                // The parent and the controls below this one, bottom first, drawn as they are.
                using (var under = new Bitmap(Parent.ClientSize.Width, Parent.ClientSize.Height))
                {
                    Parent.DrawToBitmap(under, Parent.ClientRectangle);
                    for (int i = Parent.Controls.Count - 1; i > Parent.Controls.GetChildIndex(this); i--)
                        DrawTo(Parent.Controls[i], under, Parent.Controls[i].Bounds);
                    e.Graphics.DrawImage(under, -Left, -Top);
                }
            }
            e.Graphics.DrawRectangle(aPen, 0, 0, this.Width, this.Height);
            e.Graphics.FillRectangle(aBrush, 0, 0, this.Width, this.Height);
        }

        private static readonly bool Mono = Type.GetType("Mono.Runtime") != null;

        private void Beneath_Invalidated(object sender, InvalidateEventArgs e)
        {
            // Another overlay's repaint is no change beneath (two overlays would repaint each other).
            if (!IsDisposed && !(sender is MaskPanel)) Invalidate();
        }

        /// <summary>A visible control and its children drawn into a bitmap at bounds.</summary>
        private static void DrawTo(Control c, Bitmap bitmap, Rectangle bounds)
        {
            if (!c.Visible) return;
            c.DrawToBitmap(bitmap, bounds);
            for (int i = c.Controls.Count - 1; i >= 0; i--)
                DrawTo(c.Controls[i], bitmap, new Rectangle(bounds.Location + (Size)c.Controls[i].Location, c.Controls[i].Size));
        }

        protected override void Dispose(bool disposing)
        {
            // Images are detached before the child panel and label are disposed along with this
            // control's Controls.
            if (lbl != null)
            {
                lbl.Visible = false;
                lbl.Image = null;
            }
            if (pnl != null)
            {
                pnl.Visible = false;
                pnl.BackgroundImage = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
