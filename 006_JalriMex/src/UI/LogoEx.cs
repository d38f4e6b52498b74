/*
 * Paints a product logo and name with GDI+ and copies the localized name into the parent form's
 * title. The paint handler draws either a fixed banner image or an icon followed by text measured
 * and drawn piece by piece. The text path resizes the control's width while painting, so its
 * layout width is only right after a paint has run.
 */
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class LogoEx : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public LogoEx()
        {
            this.InitializeComponent();
            this.Paint += LogoEx_Paint;
        }

        private void LogoEx_Paint(object sender, PaintEventArgs e)
        {
            // In the designer none of this runs, so only the background is shown.
            if (this.DesignMode == false)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                string name = ReflectUtil.GetDescription(PUtil.TYPE);
                // ESL products outside simplified Chinese use one 326x33 banner instead of drawn
                // text, and the control width is pinned to 326. At the default height of 30 it is
                // drawn at y (30-33)/2 = -1 by integer division, and the LHY name swap below is
                // skipped.
                if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.ESL && LangUtil.Lang != LabelBuild.Model.Enums.MultiLang.zh_cn)
                {
                    if (this.BackColor != Color.Transparent)
                        g.DrawImage(Resources.esl_en_2, 0, (Height - 33) / 2, 326, 33);
                    else
                        g.DrawImage(Resources.esl_en_1, 0, (Height - 33) / 2, 326, 33);
                    if (ParentForm != null)
                    {
                        name = name.ToLang();
                        ParentForm.Text = name;
                    }
                    this.Width = 326;
                    return;
                }
                bool isPop = LabelBuild.Utility.Product.Type == LabelBuild.Model.Enums.PCLASS.POP;
                // The size is truncated to an integer, so the default 26 px font gives 26.
                Font f = isPop ? SystemUtil.GetYousheTitleFont((int)Font.Size) : SystemUtil.GetPangmenTitleFont((int)Font.Size);
                Color color = Color.White;
                // For LHY, the CYVIBEX description inside the name is replaced by LHY's own.
                if (EditionConfig.NAME == LabelBuild.Model.Enums.PNAME.LHY)
                {
                    string description = ReflectUtil.GetDescription(LabelBuild.Model.Enums.PNAME.CYVIBEX);
                    string description2 = ReflectUtil.GetDescription(EditionConfig.NAME);
                    name = name.Replace(description, description2);
                }
                name = name.ToLang();
                Image image;
                // A solid background gets the second icon set with white text. A transparent one
                // gets the first set and a blue that differs between POP and other product
                // classes.
                if (this.BackColor != Color.Transparent)
                {
                    image = (isPop ? Resources.logo2 : Resources.logo_lbl_2);
                }
                else
                {
                    image = (isPop ? Resources.logo1 : Resources.logo_lbl_1);
                    color = (isPop ? Color.FromArgb(35, 79, 218) : Color.FromArgb(73, 113, 253));
                }
                g.DrawImage(image, 0, (Height - 30) / 2, 30, 30);
                char c = '®';
                List<string> arr = ((IEnumerable<string>)name.Split(new char[]
                {
                    c
                })).ToList();
                // Splitting drops the mark, so it is reinserted as its own piece to be drawn
                // smaller: "A®B" becomes ["A", "®", "B"].
                if (arr.Count > 1) arr.Insert(1, c.ToString());
                // Text starts at x 30, just right of the 30x30 icon drawn at x 0.
                float num = 30;
                var rect = new Rectangle(0, 0, Width, Height);
                SizeF sizeF = g.MeasureString(name, f);
                // The control widens to the whole name's measured width plus the 30 px icon during
                // painting.
                Width = (rect.Width = (int)(sizeF.Width + 30));
                foreach (string item in arr)
                {
                    var rectangleF = default(RectangleF);
                    SizeF sizeF2 = g.MeasureString(item, f);
                    rectangleF.Size = sizeF2;
                    float y;
                    if (item == c.ToString())
                    {
                        // The mark is placed using the whole name's height rather than its own, in
                        // a 12x12 box.
                        float y2 = rect.Y + (rect.Height - sizeF.Height) / 2 + 3;
                        rectangleF.Location = new PointF(num, y2);
                        Font f2 = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                        rectangleF.Size = new SizeF(12f, 12f);
                        g.DrawString(item, f2, new SolidBrush(color), rectangleF);
                        num += rectangleF.Size.Width;
                    }
                    else
                    {
                        y = rect.Y + (rect.Height - sizeF2.Height) / 2 + 3;
                        rectangleF.Location = new PointF(num, y);
                        // The box is 10 px wider than measured so the text is not clipped. The pen
                        // then advances by the measured width minus 4, so a 100 px piece is drawn
                        // in 110 px and the next starts 96 px later.
                        rectangleF.Width += 10;
                        g.DrawString(item, f, new SolidBrush(color), rectangleF);
                        num += rectangleF.Size.Width - 14;
                    }
                }
                // The title gets the localized name, after the LHY swap where that applies.
                if (ParentForm != null) ParentForm.Text = name;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 26 px font set here feeds the title font size used when painting.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "LogoEx";
            this.Size = new System.Drawing.Size(280, 30);
            this.DoubleBuffered = true;
            this.ResumeLayout(false);
        }
    }
}
