/*
 * Recolours the descendants of a control from UIConfig.GetColor. SetStyle goes through the direct
 * children, and SetContainerLanguage recurses into containers. LabelEx and TitleEx controls are
 * restyled by their current colours, and their own children are not visited.
 */
using JalriMex.LabelBuild.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public static class StyleController
    {
        /// <summary>
        /// The control passed in is not restyled itself; only its children and their descendants
        /// are.
        /// </summary>
        public static void SetStyle(this Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
            {
                SetContainerLanguage(control);
            }
        }

        private static void SetContainerLanguage(Control ctrl)
        {
            if (ctrl is LabelEx label)
            {
                // Labels with one of these back or border colours are left unchanged. Only exact
                // ARGB equality matches.
                if (label._BackColor== Color.FromArgb(253, 253, 253) ||
                    label._BackColor == Color.FromArgb(241, 244, 254) ||
                    label._BackColor == Color.FromArgb(239, 77, 125) ||
                    label._BackColor == Color.FromArgb(30, 113, 172) ||
                    label._BorderColor == Color.FromArgb(101, 133, 242) ||
                    label._BorderColor == Color.FromArgb(219, 235, 255)
                    ) { }
                else if (label._BackColor == Color.Gainsboro || label._BorderColor == Color.FromArgb(228, 228, 228))
                {
                    label.ForeColor = UIConfig.GetColor.FontColor;
                }
                else if (label._BackColor == Color.Transparent|| label._BackColor==Color.White)
                {
                    label._BorderColor = UIConfig.GetColor.BtnBackColor;
                    label.ForeColor= UIConfig.GetColor.BtnBackColor;
                }
                else if (label._BackColor != Color.Transparent)
                {
                    label._BackColor = UIConfig.GetColor.BtnBackColor;
                    label.ForeColor = UIConfig.GetColor.BtnFontColor;
                }
            }
            else if (ctrl is TitleEx title)
            {
                // A title that shows an image keeps its own background.
                if (title.Image == null) title.BackColor = UIConfig.GetColor.HeadBackColor;
            }
            else if (ctrl.HasChildren)
            {
                foreach (Control control in ctrl.Controls)
                {
                    SetContainerLanguage(control);
                }
            }
        }

    }
}
