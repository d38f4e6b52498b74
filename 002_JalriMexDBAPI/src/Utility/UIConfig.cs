/*
 * Holds the application-wide theme choice and turns it into a palette. Theme stores the chosen
 * enum value, and GetColor maps it to a Skin of six colors that StyleController reads when
 * painting controls. The choice is static state, so changing it affects every later GetColor call.
 * Controls already painted keep their colors until they are styled again.
 */
using JalriMex.DBAPI.Model.Enums;
using System.Drawing;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// UI全局配置
    /// </summary>
    public class UIConfig
    {
        /// <summary>
        /// 主题色
        /// </summary>
        public static Theme? _Theme;
        /// <summary>
        /// Reading never yields null: an unset or null-assigned theme is replaced by Theme.Default
        /// on the next read.
        /// </summary>
        public static Theme? Theme
        {
            get
            {
                if (_Theme == null)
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
        /// 切换颜色
        /// </summary>
        public static Skin GetColor
        {
            // A new Skin is built on every read, so a caller that changes its properties does not
            // affect other callers, and each read in a loop allocates a new one.
            get
            {
                if (Theme != null)
                {
                    // Green and Dark have their own palettes, and Default or any other value falls
                    // to the blue palette. For example, with Theme never set, the getter above
                    // stores Default, and this returns HeadBackColor (230, 238, 253) with buttons
                    // of (101, 133, 243).
                    switch (Theme.Value)
                    {
                        case Model.Enums.Theme.Green://绿色
                            return new Skin
                            {
                                HeadBackColor = Color.White,
                                HeadFontColor = Color.FromArgb(51, 51, 51),
                                BackColor = Color.White,
                                FontColor = Color.FromArgb(51, 51, 51),
                                BtnBackColor = Color.FromArgb(36, 173, 142),
                                BtnFontColor = Color.White,
                            };
                        case Model.Enums.Theme.Dark://暗色
                            return new Skin
                            {
                                HeadBackColor = Color.FromArgb(60, 60, 60),
                                HeadFontColor = Color.FromArgb(220, 220, 220),
                                BackColor = Color.FromArgb(20, 20, 20),
                                FontColor = Color.FromArgb(51, 51, 51),
                                BtnBackColor = Color.FromArgb(102, 210, 239),
                                BtnFontColor = Color.White,
                            };
                        default://蓝色
                            return new Skin
                            {
                                HeadBackColor = Color.FromArgb(230, 238, 253),
                                HeadFontColor = Color.FromArgb(51, 51, 51),
                                BackColor = Color.White,
                                FontColor = Color.FromArgb(51, 51, 51),
                                BtnBackColor = Color.FromArgb(101, 133, 243),
                                BtnFontColor = Color.White,
                            };
                    }
                }

                // This is the same blue palette as the default case.
                return new Skin
                {
                    HeadBackColor = Color.FromArgb(230, 238, 253),
                    HeadFontColor = Color.FromArgb(51, 51, 51),
                    BackColor = Color.White,
                    FontColor = Color.FromArgb(51, 51, 51),
                    BtnBackColor = Color.FromArgb(101, 133, 243),
                    BtnFontColor = Color.White,
                };
            }
        }
    }

    /// <summary>
    /// A set of six colors that UIConfig.GetColor fills in from the chosen theme.
    /// </summary>
    public class Skin
    {
        /// <summary>
        /// 头背景色
        /// </summary>
        public Color HeadBackColor { get; set; }
        /// <summary>
        /// 头部字体色
        /// </summary>
        public Color HeadFontColor { get; set; }
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor { get; set; }
        /// <summary>
        /// 字体色
        /// </summary>
        public Color FontColor { get; set; }
        /// <summary>
        /// 按钮色
        /// </summary>
        public Color BtnBackColor { get; set; }
        /// <summary>
        /// 按钮字体色
        /// </summary>
        public Color BtnFontColor { get; set; }
    }
}
