/*
 * Supplies the color scheme for the interface. Theme falls back to Theme.Default whenever it is
 * null, and GetColor builds a new Skin from it on each read. Green and every other theme differ
 * only in the button background color.
 */
using JalriMex.Model.Enums;
using System.Drawing;

namespace JalriMex.Utility
{
    public class UIConfig : BaseUtil
    {
        /// <summary>
        /// Public field; setting it or Theme to null makes the next Theme read store Default again.
        /// </summary>
        public static Theme? _Theme;
        public static Theme? Theme
        {
            get
            {
                if (_Theme == null)
                    _Theme = Model.Enums.Theme.Default;

                return _Theme;
            }
            set
            {
                _Theme = value;
            }
        }

        public static Skin GetColor
        {
            get
            {
                // Green uses button color (30, 180, 152); every other theme, Default included,
                // takes the default branch with (32, 119, 198).
                switch (Theme)
                {
                    case Model.Enums.Theme.Green:
                        return new Skin()
                        {
                            HeadBackColor = Color.White,
                            HeadFontColor = Color.FromArgb(51, 51, 51),
                            BackColor = Color.White,
                            FontColor = Color.FromArgb(51, 51, 51),
                            BtnBackColor = Color.FromArgb(30, 180, 152),
                            BtnFontColor = Color.White,
                        };
                    default:
                        return new Skin()
                        {
                            HeadBackColor = Color.White,
                            HeadFontColor = Color.FromArgb(51, 51, 51),
                            BackColor = Color.White,
                            FontColor = Color.FromArgb(51, 51, 51),
                            BtnBackColor = Color.FromArgb(32, 119, 198),
                            BtnFontColor = Color.White,
                        };
                }
            }
        }
    }

    /// <summary>
    /// Plain color holder filled in by GetColor; since each read returns a new instance, changing
    /// one does not affect later reads.
    /// </summary>
    public class Skin
    {
        public Color HeadBackColor { get; set; }        // 表头背景色
        public Color HeadFontColor { get; set; }        // 表头字体色
        public Color BackColor { get; set; }            // 表内容背景色
        public Color FontColor { get; set; }            // 表内容字体色
        public Color BtnBackColor { get; set; }
        public Color BtnFontColor { get; set; }
    }
}
