/*
 * Supplies the colour scheme for the current theme: Theme defaults to Default on read, and
 * GetColor builds a fresh Skin for it on each access. Only Green has its own palette, a white
 * header with a green button. Every other value gets a light blue header and a blue button, with a
 * white background and dark grey text in both.
 */
using System;
using System.Drawing;

namespace JalriMex.LabelBuild.Utility
{
    [Obsolete]
    public class UIConfig : BaseUtil
    {
        public static Model.Enums.Theme? _Theme;
        public static Model.Enums.Theme? Theme
        {
            get
            {
                // A null theme, whether never set or set to null, becomes Default on the next
                // read.
                if (!_Theme.HasValue)
                {
                    _Theme = Model.Enums.Theme.Default;
                }
                return _Theme;
            }
            set
            {
                _Theme = value;
            }
        }

        /// <summary>
        /// A new Skin is built on every access, so changing its colours does not alter what later
        /// reads return.
        /// </summary>
        public static Skin GetColor
        {
            get
            {
                // Theme is never null here because its getter fills it first.
                switch (Theme)
                {
                    case Model.Enums.Theme.Green:
                        return new Skin()
                        {
                            HeadBackColor = Color.White,//头部背景色
                            HeadFontColor = Color.FromArgb(51, 51, 51),//头部文字色
                            BackColor = Color.White,//背景色
                            FontColor = Color.FromArgb(51, 51, 51),//文字色
                            BtnBackColor = Color.FromArgb(30, 180, 152),//按钮背景色
                            BtnFontColor = Color.White //按钮文字色
                        };
                    default:
                        return new Skin()
                        {
                            HeadBackColor = Color.FromArgb(230, 238, 253),//头部背景色
                            HeadFontColor = Color.FromArgb(51, 51, 51),//头部文字色
                            BackColor = Color.White,//背景色
                            FontColor = Color.FromArgb(51, 51, 51),//文字色
                            BtnBackColor = Color.FromArgb(101, 133, 243),//按钮背景色
                            BtnFontColor = Color.White //按钮文字色
                        };
                }
            }
        }
    }
    /// <summary>
    /// 主题色
    /// </summary>
    public class Skin
    {
        /// <summary>
        /// 头部背景色
        /// </summary>
        public Color HeadBackColor { get; set; }
        /// <summary>
        /// 头部文字色
        /// </summary>
        public Color HeadFontColor { get; set; }
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor { get; set; }
        /// <summary>
        /// 文字色
        /// </summary>
        public Color FontColor { get; set; }
        /// <summary>
        /// 按钮背景色
        /// </summary>
        public Color BtnBackColor { get; set; }
        /// <summary>
        /// 按钮文字色
        /// </summary>
        public Color BtnFontColor { get; set; }
    }
}
