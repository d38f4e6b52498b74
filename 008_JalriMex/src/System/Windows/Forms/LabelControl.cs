/*
 * A Label for a label design surface that paints its own border and rotated text, and carries
 * print and layout settings in its public properties. OnPaint draws a border of LineWidth on every
 * side, then either rotated text or, when Image is set, the base Label rendering. Moves, resizes
 * and mouse presses raise ValueChanged. Assigning Multi lets the control act as a container with
 * rubber-band selection of child LabelControls: MouseDown clears the selection, MouseMove redraws
 * an XOR frame, and MouseUp erases the frame and selects the children it touches.
 */
using JalriMex.LabelBuild.Model.Enums;
using System; 
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Windows.Forms
{

    public class LabelControl : Label
    {
        #region 扩展备用属性
        /// <summary>
        /// 设计选中颜色
        /// </summary>
        public Color SelectLabel { get; set; }
        /// <summary>
        /// 标签角度
        /// </summary>
        public int Angle { get; set; }
        /// <summary>
        /// 标签边框样式
        /// </summary>
        public ButtonBorderStyle Border { get; set; }
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor { get; set; }
        /// <summary>
        /// 条码类型
        /// </summary>
        public int BarcodeFormat { get; set; }
        public string LabelField { get; set; }
        /// <summary>
        /// 时间格式化
        /// </summary>
        public string DateTimeFormat { get; set; }
        /// <summary>
        /// 标签小数位置(夹角符号)
        /// </summary>
        public float DecimalSize { get; set; }
        /// <summary>
        /// 小数点左右位置(0/1)
        /// </summary>
        public int DecimalPosition { get; set; }
        /// <summary>
        /// 小数点位置
        /// </summary>
        public int DecimalPoint { get; set; }
        /// <summary>
        /// 列表数据来源
        /// </summary>
        public LTYPE LabelType { get; set; }
        /// <summary>
        /// 引用资源Id
        /// </summary>
        public string ResourceId { get; set; }
        /// <summary>
        /// 有效期类型
        /// </summary>
        public string ExpirationDateType { get; set; }
        /// <summary>
        /// 有效期格式
        /// </summary>
        public string ExpirationDateFormat { get; set; }
        /// <summary>
        /// 物料标签ID
        /// </summary>
        public string ItemLabelId { get; set; }
        /// <summary>
        /// 不促销时隐藏
        /// </summary>
        public bool NotPromoteHide { get; set; }
        /// <summary>
        /// 促销数据显示
        /// </summary>
        public bool VideoType { get; set; }
        /// <summary>
        /// 转换单位显示（换算）
        /// </summary>
        public bool ConvertUnit { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public string IdMasterUser { get; set; }
        /// <summary>
        /// 纸张大小
        /// </summary>
        public string Paper { get; set; }
        /// <summary>
        /// 边框宽度
        /// </summary>
        public int LineWidth { get; set; }
        /// <summary>
        /// 打印图片URL
        /// </summary>
        public string ImageFileName { get; set; }
        /// <summary>
        /// 文本区域自动换行
        /// </summary>
        public bool WordWrap { get; set; }
        public int Format { get; set; }
        /// <summary>
        /// 打印时，不打印此标签
        /// </summary>
        public bool NotPrint { get; set; }
        /// <summary>
        /// 数字语言
        /// </summary>
        public string DigitLang { get; set; }
        /// <summary>
        /// 显示方式（0 常显，1 不促销时隐藏）
        /// </summary>
        public int ShowType { get; set; }
        /// <summary>
        /// 字号自适应
        /// </summary>
        public bool AdaptFontSize { get; set; }
        #endregion

        /// <summary>
        /// The assigned value is never read. Any assignment, true or false, attaches the three drag
        /// handlers, and each further assignment attaches another set.
        /// </summary>
        public bool Multi
        {
            set
            {
                this.MouseDown += ScalePanel_MouseDown;
                this.MouseMove += ScalePanel_MouseMove;
                this.MouseUp += ScalePanel_MouseUp;
            }
        }

        /// <summary>
        /// Set by a parent's rubber-band selection and cleared on that parent's next MouseDown.
        /// While it is true, moving this control does not raise ValueChanged.
        /// </summary>
        public bool _Selected { get; set; }
        #region Test
        //设计框体添加拖动事件
        private bool mouseIsDown = false;
        /// <summary>
        /// The drag rectangle in this control's client coordinates, anchored at the press point.
        /// Width and Height go negative when the drag runs up or left, until MouseUp flips them.
        /// </summary>
        private Rectangle mouseRect = Rectangle.Empty;
        private Color _MultiColor = Color.FromArgb(0, 0, 254);//点击选中颜色
        /// <summary>
        /// Starts a new drag and resets every selected child to a Gainsboro border, so each drag
        /// replaces the previous selection rather than adding to it.
        /// </summary>
        private void ScalePanel_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown = true;
            DrawStart(e.Location);

            foreach (var item in this.Controls)
            {
                var label = item as LabelControl;
                if (label != null && label._Selected)
                {
                    label._Selected = false;
                    label.BorderColor = Color.Gainsboro;
                    label.Refresh();
                }
            }
        }

        private void ScalePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsDown)
            { ResizeToRectangle(e.Location); }
        }

        private void ScalePanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.Capture = false;
            Cursor.Clip = Rectangle.Empty;
            mouseIsDown = false;
            // Drawing the last frame once more erases it, because the reversible frame is
            // XOR-drawn.
            DrawRectangle();
            //For supporting drawing the rectangle
            if (mouseRect.Width < 0)
            {
                mouseRect.Width = Math.Abs(mouseRect.Width);
                mouseRect.X = mouseRect.X - mouseRect.Width;
            }
            if (mouseRect.Height < 0)
            {
                mouseRect.Height = Math.Abs(mouseRect.Height);
                mouseRect.Y = mouseRect.Y - mouseRect.Height;
            }

            // A child's Left and Top are in this control's client coordinates, the same space as
            // mouseRect. Any overlap selects a child; full containment is not needed.
            foreach (var item in this.Controls)
            {
                var lab = item as LabelControl;
                if (lab != null)//框选中则添加颜色
                {
                    Rectangle Rect = new Rectangle(lab.Left, lab.Top, lab.Width, lab.Height);
                    if (mouseRect.IntersectsWith(Rect))
                    {
                        lab._Selected = true;
                        lab.BorderColor = _MultiColor;
                        lab.Refresh();
                    }
                }
            }

            mouseRect = Rectangle.Empty;
        }

        /// <summary>
        /// Captures the mouse and clips the cursor to this control's client area, in screen
        /// coordinates, so the drag cannot leave the control. MouseUp releases both.
        /// </summary>
        private void DrawStart(Point StartPoint)
        {
            this.Capture = true;
            Cursor.Clip = this.RectangleToScreen(new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
            mouseRect = new Rectangle(StartPoint.X, StartPoint.Y, 0, 0);
        }

        private void ResizeToRectangle(Point p)
        {
            // Erase, then draw: the first call removes the old XOR frame and the second draws the
            // resized one. Dropping either call leaves ghost frames on screen.
            DrawRectangle();
            mouseRect.Width = p.X - mouseRect.Left;
            mouseRect.Height = p.Y - mouseRect.Top;
            DrawRectangle();
        }
        private void DrawRectangle()
        {
            // DrawReversibleFrame works in screen coordinates, so the client-space rectangle is
            // converted first.
            Rectangle rect = this.RectangleToScreen(mouseRect);
            ControlPaint.DrawReversibleFrame(rect, Color.White, FrameStyle.Dashed);
        }
        #endregion
        public LabelControl()
        {
            // With AutoSize off, the size set on the design surface is kept whatever the text
            // length.
            this.AutoSize = false;
            this.BackColor = Color.Transparent;
            // ValueChanged fires with this control as the sender for moves, resizes and mouse
            // presses. Moves of a control flagged _Selected are not reported.
            this.LocationChanged += (_o, _e) =>
            {
                if (this._Selected) { } else this.ValueChanged?.Invoke(this, _e);
            };
            this.MouseDown += (_o, _e) => { this.ValueChanged?.Invoke(this, _e); };
            this.SizeChanged += (_o, _e) => { this.ValueChanged?.Invoke(this, _e); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A LineWidth of zero or less is drawn as 1. The same color, width and style are
            // applied to all four sides.
            var width = LineWidth <= 0 ? 1 : LineWidth;
            //边框
            ControlPaint.DrawBorder(e.Graphics,
                this.ClientRectangle,
                this.BorderColor,
                width, this.Border,
                this.BorderColor,
                width, this.Border,
                this.BorderColor,
                width, this.Border,
                this.BorderColor,
                width, this.Border);
            // With an image set, the base Label paint runs after the border and draws both image
            // and text, and Angle is ignored.
            if (this.Image == null)
            {
                var g = e.Graphics;
                using (StringFormat sf = new StringFormat())
                {
                    // Only MiddleLeft and MiddleRight change the horizontal alignment; every other
                    // TextAlign is centered. Vertical alignment is always centered.
                    sf.Alignment = this.TextAlign == ContentAlignment.MiddleLeft ? StringAlignment.Near : this.TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    Rectangle s = new Rectangle(0, 0, this.Width, this.Height);

                    // s starts at (0,0), so the translate has no effect and rotation turns about
                    // the top-left corner.
                    g.TranslateTransform(s.Left, s.Top);
                    g.RotateTransform(this.Angle);

                    // The layout rectangle is chosen in rotated space so that, after rotation, it
                    // covers the control. At 90 degrees a point (x, y) lands at (-y, x), so (0,
                    // -Width, Height, Width) maps onto 0..Width across and 0..Height down. Any
                    // angle other than 0, 90, 180 or 270 keeps the unrotated rectangle.
                    if (0 == Angle)
                        s = new Rectangle(0, 0, this.Width, this.Height);
                    else if (90 == Angle)
                        s = new Rectangle(0, -this.Width, this.Height, this.Width);
                    else if (180 == Angle)
                        s = new Rectangle(-this.Width, -this.Height, this.Width, this.Height);
                    else if (270 == Angle)
                        s = new Rectangle(-this.Height, 0, this.Height, this.Width);

                    using (Brush b = new SolidBrush(this.ForeColor))
                    {
                        g.DrawString(this.Text, this.Font, b, s, sf);

                    }
                    g.ResetTransform();
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }

        #region
        /// <summary>
        /// Returns the axis-aligned bounding size of a box rotated by angle degrees about its
        /// center, found by rotating the four corners and taking the minimum and maximum of each
        /// axis. Example: 100 by 20 rotated by 90 gives about 20 by 100.
        /// </summary>
        private SizeF ConvertSize(SizeF size, float angle)
        {
            Matrix matrix = new Matrix();
            matrix.Rotate(angle);
            PointF[] pts = new PointF[4];
            pts[0].X = -size.Width / 2;
            pts[0].Y = -size.Height / 2;
            pts[1].X = -size.Width / 2;
            pts[1].Y = size.Height / 2;
            pts[2].X = size.Width / 2;
            pts[2].Y = size.Height / 2;
            pts[3].X = size.Width / 2;
            pts[3].Y = -size.Height / 2;
            matrix.TransformPoints(pts);
            float left = float.MaxValue, top = float.MaxValue;
            float right = float.MinValue, bottom = float.MinValue;
            foreach (var p in pts)
            {
                if (p.X < left)
                    left = p.X;
                if (p.X > right)
                    right = p.X;
                if (p.Y < top)
                    top = p.Y;
                if (p.Y > bottom)
                    bottom = p.Y;
            }
            SizeF newSize = new SizeF(right - left, bottom - top);
            return newSize;
        }

        /// <summary>
        /// 获取旋转后文字起始坐标
        /// </summary>
        /// <param name="size"></param>
        /// <param name="layoutRectangle"></param>
        /// <param name="format"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        private PointF GetRotatePoint(SizeF size, RectangleF layoutRectangle,
            StringFormat format, float angle)
        {
            PointF p = new PointF();
            // At 90 and 270 degrees, X is the horizontal middle of the layout rectangle and the
            // alignment picks Y. At other angles the alignment picks X and Y is the vertical
            // middle. Example: with layout 0,0,100,40, text 30 wide and Near, X is 0 + 15 = 15 and
            // Y is 20.
            if (angle == 90 || angle == 270)
            {
                switch (format.Alignment)
                {
                    case StringAlignment.Near:
                        p.Y = layoutRectangle.Right;
                        break;
                    case StringAlignment.Center:
                        p.Y = (layoutRectangle.Top + layoutRectangle.Bottom) / 2;
                        break;
                    case StringAlignment.Far:
                        p.Y = layoutRectangle.Bottom - size.Width;
                        break;
                }
                p.X = (layoutRectangle.Left + layoutRectangle.Right) / 2;
                return p;
            }
            switch (format.Alignment)
            {
                case StringAlignment.Near:
                    p.X = layoutRectangle.Left + size.Width / 2;
                    break;
                case StringAlignment.Center:
                    p.X = (layoutRectangle.Left + layoutRectangle.Right) / 2;
                    break;
                case StringAlignment.Far:
                    p.X = layoutRectangle.Right - size.Width / 2;
                    break;
            }
            p.Y = (layoutRectangle.Top + layoutRectangle.Bottom) / 2;
            return p;
        }
        #endregion

        /// <summary>
        /// Raised with this control as the sender and the original args: MouseEventArgs for
        /// presses, plain EventArgs for moves and resizes.
        /// </summary>
        public event EventHandler ValueChanged;
    }
}
