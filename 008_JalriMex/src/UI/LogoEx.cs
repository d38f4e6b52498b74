/*
 * Draws the product logo whenever the control paints, except in the designer. For the ESL product
 * in US English it draws one fixed 326-pixel image. Otherwise it draws a 30-pixel icon followed by
 * the product's localized description, with any ® drawn smaller. Whether BackColor is transparent
 * selects the image variant and, in the text branch, the text colour. Each paint also resizes the
 * control to its content and copies the shown text into the parent form's caption.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model.Enums;
using TextureBrush = System.Drawing.TextureBrush;

namespace JalriMex.UI
{
    /// <summary>
    /// Logo标签自定义控件类。
    /// </summary>
    public partial class LogoEx : UserControl
    {
        public LogoEx()
        {
            InitializeComponent();

            Paint += LogoEx_Paint;
        }

        private void LogoEx_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn in the designer, so the designer shows only the empty transparent
            // surface.
            if (!DesignMode)
            {
                var g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                // The description of the current product type is the caption in both branches and
                // the drawn text in the second.
                string text = ReflectUtil.GetDescription(PUtil.TYPE);
                if (PUtil.TYPE == PTYPE.ESL && LangUtil.Lang == MultiLang.en_us)
                {                
                    // An opaque background takes the second image variant and a transparent one
                    // the first; both are centred vertically, e.g. Height 30 gives y = (30 - 33) /
                    // 2 = -1.
                    if (this.BackColor != Color.Transparent)
                    {
                        g.DrawImage(Properties.Resources.esl_en_2, 0, (Height - 33) / 2, 326, 33);
                    }
                    else
                    {
                        g.DrawImage(Properties.Resources.esl_en_1, 0, (Height - 33) / 2, 326, 33);
                    }

                    if (ParentForm != null)
                    {
                        ParentForm.Text = text;
                    }
                    // Widening to the image's own width, from the designer's 280, keeps the whole
                    // image visible.
                    this.Width = 326;
                }
                else
                {
                    bool isPop = Product.Type == PCLASS.POP;
                    // The font family depends on the product class, and its size is the control's
                    // Font size truncated to an int (26 from the designer).
                    var font = isPop ? SystemUtil.GetYousheTitleFont((int)Font.Size) : SystemUtil.GetPangmenTitleFont((int)Font.Size);
                    Color textColor = Color.White;
                    Image back;
                    if (EditionConfig.NAME == PNAME.LHY)
                    {
                        var key = ReflectUtil.GetDescription(PNAME.CYVIBEX);
                        var value = ReflectUtil.GetDescription(EditionConfig.NAME);
                        // In the LHY edition, the CYVIBEX description inside the product text is
                        // replaced with the LHY one.
                        text = text.Replace(key, value);
                    }
                    text = text.ToLang();
                    if (this.BackColor != Color.Transparent)
                    {
                        back = isPop ? Properties.Resources.logo2 : Properties.Resources.logo_lbl_2;
                    }
                    else
                    {
                        back = isPop ? Properties.Resources.logo1 : Properties.Resources.logo_lbl_1;
                        // Text stays white on an opaque background and turns blue only when the
                        // background is transparent.
                        textColor = isPop ? Color.FromArgb(35, 79, 218) : Color.FromArgb(73, 113, 253);
                    }
                    // The icon occupies x 0 to 30, which is why the text pen dx starts at 30.
                    g.DrawImage(back, 0, (Height - 30) / 2, 30, 30);
                    var symbol = '®';
                    // Splitting on ® and reinserting it at index 1 restores the drawing order,
                    // e.g. "Abc®Def" becomes ["Abc", "®", "Def"].
                    var texts = text.Split(symbol).ToList();
                    if (texts.Count > 1)
                    {
                        texts.Insert(1, symbol.ToString());
                    }
                    float dx = 30;
                    var rect = new Rectangle(0, 0, Width, Height);
                    var size1 = g.MeasureString(text, font);
                    // The width is the measured full text plus the 30-pixel icon, and rect takes
                    // the same width.
                    Width = rect.Width = (int)(size1.Width + 30);
                    foreach (var str in texts)
                    {
                        var layout = new RectangleF();
                        var size = g.MeasureString(str, font);
                        layout.Size = size;
                        if (str == symbol.ToString())
                        {
                            //R文本
                            float y = rect.Y + (rect.Height - size1.Height) / 2 + 3;
                            layout.Location = new PointF(dx, y);
                            var font2 = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                            // The mark is drawn in 12-pixel Arial inside a fixed 12 by 12 box, so
                            // dx advances exactly 12.
                            layout.Size = new SizeF(12, 12);
                            g.DrawString(str, font2, new SolidBrush(textColor), layout);
                            dx += layout.Size.Width;
                        }
                        else
                        {
                            //常规文本
                            float y = rect.Y + (rect.Height - size.Height) / 2 + 3;
                            layout.Location = new PointF(dx, y);
                            // The box is widened by 10 before drawing, and dx then advances by
                            // that width minus 14, a net of the measured width minus 4; a
                            // 100-pixel piece moves dx to 126 from 30.
                            layout.Width += 10;
                            g.DrawString(str, font, new SolidBrush(textColor), layout);
                            dx += layout.Size.Width - 14;
                        }
                    }

                    // The caption receives the text after the edition replacement and ToLang,
                    // unlike the image branch, which uses the raw description.
                    if (ParentForm != null)
                    {
                        ParentForm.Text = text;
                    }
                }
            }
        }
    }
}
