using JalriMex.CcTool.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// Base of the tool's windows: a window without the system frame (FrmFrame) and the tool's
    /// settings, Cache\Setting.ini, which DBAPI shares.
    /// </summary>
    public class FrmBase : FrmFrame
    {
        protected static IniUtil ini = new IniUtil(DirUtil.CacheDir + "Setting.ini");

        public FrmBase()
        {
            BackColor = Color.White;
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// A blue button of the tool's dialogs, added to parent (the form when null).
        /// </summary>
        protected LabelEx AddButton(string text, int x, int y, EventHandler click, Control parent = null)
        {
            var button = new LabelEx
            {
                _BackColor = Color.FromArgb(101, 133, 243),
                _BorderColor = Color.FromArgb(101, 133, 243),
                _Radius = 10,
                ForeColor = Color.White,
                Location = new Point(x, y),
                Size = new Size(90, 34),
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            button.Click += click;
            (parent ?? this).Controls.Add(button);
            return button;
        }
    }
}
