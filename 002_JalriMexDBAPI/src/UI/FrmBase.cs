/*
 * Gives each form derived from FrmBase the current theme: the form's Load handler calls the
 * SetStyle extension, which goes through the form's controls and recolors them from the Skin that
 * UIConfig.GetColor returns for the selected theme. Each control is tested against a chain of
 * custom control types (LabelEx, TextBoxEx, RadioBoxEx, RadioEx) and then plain TextBox and Panel.
 * For the composite types, only their inner panels, labels and text boxes are recolored. A back
 * color of (228, 228, 228) works as a marker, and a control with that color keeps its colors.
 * Because styling runs on Load, controls added afterwards are themed only if SetStyle is called
 * again.
 */
using JalriMex.DBAPI.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.DBAPI.UI
{
    public partial class FrmBase : FrmFrame
    {
        public FrmBase()
        {
            // Besides building the designer layout (an 800x450 client area, centered on the
            // parent, no autoscaling), this call subscribes FrmBase_Load. Without it the theme is
            // never applied.
            InitializeComponent();
        }

        /// <summary>
        /// 在这里设置主题样式
        /// </summary>
        private void FrmBase_Load(object sender, EventArgs e)
        {
            // Load fires after the derived form's constructor has created its designer controls,
            // so all of them are present for SetStyle to recolor.
            this.SetStyle();
        }
    }

    /// <summary>
    /// 统一主题入口
    /// </summary>
    public static class StyleController
    {
        /// <summary>
        /// Because this extends any Control rather than only forms, a single panel or user control
        /// can be re-themed by itself.
        /// </summary>
        public static void SetStyle(this Control _this)
        {

            // Any exception ends the pass without being reported, and controls recolored before it
            // keep their new colors.
            try
            {
                // Each control enters at most one branch of the if/else-if chain below. The
                // TitleEx test after the chain is separate and runs in addition to it.
                _this.Controls.Find<Control>(true).ForEach(c =>
                {
                    if (c is LabelEx)
                    {
                        var _c = c as LabelEx;

                        // The order of the tests matters. System.Drawing.Color equality also
                        // compares the color's name, so a LabelEx whose _BackColor was built as
                        // FromArgb(220, 220, 220) stops here. One set to Color.Gainsboro has the
                        // same RGB but falls through to the next branch and gets grey text.
                        if (_c._BackColor == Color.FromArgb(239, 77, 125) ||
                            _c._BackColor == Color.FromArgb(30, 113, 172) ||
                            _c._BackColor == Color.FromArgb(220, 220, 220))
                        {
                            //这几种底色保持原样
                        }
                        else if (_c._BackColor == Color.Gainsboro || _c._BorderColor == Color.FromArgb(228, 228, 228))
                        {
                            //灰底或底框，那么字也变灰
                            _c.ForeColor = UIConfig.GetColor.FontColor;
                        }
                        else if (_c._BackColor == Color.Transparent || _c._BackColor == Color.White)
                        {
                            // A white or transparent label is drawn as an outlined button: its
                            // border and text take the theme's button color, and its background is
                            // left unchanged.
                            _c._BorderColor = UIConfig.GetColor.BtnBackColor;
                            _c.ForeColor = UIConfig.GetColor.BtnBackColor;
                        }
                        else if (_c._BackColor != Color.Transparent)
                        {
                            //其他底色，是按钮
                            _c._BackColor = UIConfig.GetColor.BtnBackColor;
                            // Any remaining background ends up here as a filled button. Under the
                            // Green theme, for example, the label becomes (36, 173, 142) with
                            // white text.
                            _c.ForeColor = UIConfig.GetColor.BtnFontColor;
                        }
                    }
                    else if (c is TextBoxEx)
                    {
                        var _box = c as TextBoxEx;

                        // Only the TextBoxEx's inner controls are recolored, not the TextBoxEx
                        // itself.
                        _box.Controls.Find<Control>(true).ForEach(_c =>
                        {
                            if (_c is Panel)
                            {
                                var _t = _c as Panel;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    // Inner panels of a TextBoxEx take the head font color as
                                    // their background, whereas the RadioBoxEx branch uses
                                    // BackColor.
                                    _t.BackColor = UIConfig.GetColor.HeadFontColor;
                                }
                            }

                            if (_c is Label)
                            {
                                var _t = _c as Label;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    _t.BackColor = UIConfig.GetColor.BackColor;
                                    _t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                }
                            }

                            if (_c is TextBox)
                            {
                                var _t = _c as TextBox;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    _t.BackColor = UIConfig.GetColor.BackColor;
                                    _t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                }
                            }
                        });
                    }
                    else if (c is RadioBoxEx)
                    {
                        var _box = c as RadioBoxEx;

                        // This gets the same treatment as TextBoxEx, except that inner panels get
                        // the plain background color.
                        _box.Controls.Find<Control>(true).ForEach(_c =>
                        {
                            if (_c is Panel)
                            {
                                var _t = _c as Panel;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    _t.BackColor = UIConfig.GetColor.BackColor;
                                }
                            }

                            if (_c is Label)
                            {
                                var _t = _c as Label;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    _t.BackColor = UIConfig.GetColor.BackColor;
                                    _t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                }
                            }

                            if (_c is TextBox)
                            {
                                var _t = _c as TextBox;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    _t.BackColor = UIConfig.GetColor.BackColor;
                                    _t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                }
                            }
                        });
                    }
                    else if (c is RadioEx)
                    {
                        var _radio = c as RadioEx;

                        // For a RadioEx, only its inner labels are recolored.
                        _radio.Controls.Find<Control>(true).ForEach(_c =>
                        {
                            if (_c is Label)
                            {
                                var _t = _c as Label;
                                if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                {
                                    _t.BackColor = UIConfig.GetColor.BackColor;
                                    _t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                }
                            }
                        });
                    }
                    else if (c is TextBox)
                    {
                        // A plain TextBox is always recolored unless it carries the (228, 228,
                        // 228) marker.
                        var _c = c as TextBox;
                        if (_c.BackColor != Color.FromArgb(228, 228, 228))
                        {
                            _c.BackColor = UIConfig.GetColor.BackColor;
                            _c.ForeColor = UIConfig.GetColor.HeadFontColor;
                        }
                    }
                    else if (c is Panel)
                    {
                        var _c = c as Panel;
                        // A panel keeps its color when that color is the marker grey or
                        // Color.Gainsboro. Because Color equality compares names, a panel set to
                        // FromArgb(220, 220, 220) does not count as Gainsboro and is recolored.
                        if (_c.BackColor != Color.FromArgb(228, 228, 228) && _c.BackColor != Color.Gainsboro)
                        {
                            _c.BackColor = UIConfig.GetColor.BackColor;
                        }
                    }

                    // A TitleEx may already have gone through one of the branches above before
                    // this test runs.
                    if (c is TitleEx)
                    {
                        var _title = c as TitleEx;
                        // A title that has an image keeps its look, and only titles without an
                        // image are painted in the head colors.
                        if (_title.Image == null)
                        {
                            _title.Controls.Find<Control>(true).ForEach(_c =>
                            {
                                if (_c is Panel)
                                {
                                    var _t = _c as Panel;
                                    if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                    {
                                        _t.BackColor = UIConfig.GetColor.HeadBackColor;
                                    }
                                }

                                if (_c is Label)
                                {
                                    var _t = _c as Label;
                                    if (_t.BackColor != Color.FromArgb(228, 228, 228))
                                    {
                                        _t.BackColor = UIConfig.GetColor.HeadBackColor;
                                        _t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                    }
                                }
                            });

                            // The title itself is set last, after its children, to the theme's
                            // head background.
                            _title.BackColor = UIConfig.GetColor.HeadBackColor;
                        }
                    }
                });
            }
            catch (Exception)
            {
            }
        }
    }
}
