/*
 * Adds helpers for walking a form's control tree. One collects controls of a given type,
 * optionally from every nesting level. The other makes clicks on containers and labels move focus
 * to a root panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.Utility
{
    /// <summary>
    /// 窗体操作
    /// </summary>
    public static class FormControlExtensions
    {
        /// <summary>
        /// 所有子控件
        /// </summary>
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren = false) where TChild : Control
        {
            List<TChild> children = new List<TChild>();
            _Find<TChild>(controlCollection, ref children, searchAllChildren);
            return children;
        }
        private static void _Find<TChild>(Control.ControlCollection controlCollection, ref List<TChild> children, bool searchAllChildren = false) where TChild : Control
        {
            foreach (Control c in controlCollection)
            {
                // Matches include subclasses of TChild, and a matching control is still searched
                // into, so nested matches follow their parent in depth-first order.
                if (c is TChild)
                {
                    children.Add((TChild)c);
                }
                // Without searchAllChildren only the direct children are checked; the
                // non-short-circuit & is harmless because both operands are plain reads.
                if (c.Controls.Count > 0 & searchAllChildren == true)
                {
                    _Find<TChild>(c.Controls, ref children, searchAllChildren);
                }
            }
        }

        /// <summary>
        /// 初始化滚动功能
        /// </summary>
        public static void InitializePanelScroll(this Panel panel)
        {
            panel.Click += (obj, arg) =>
            {
                // A click on the panel's own background gives the panel focus.
                panel.Select();
            };
            InitializePanelScroll(panel, panel);
        }
        private static void InitializePanelScroll(Control container, Control panelRoot)
        {
            foreach (var obj in container.Controls)
            {
                // Containers are recursed into so deeper children get the handler too; a Label
                // gets it but is not recursed, and other controls such as text boxes are left
                // alone. Each call adds new handlers, so wiring the same panel twice attaches
                // every handler twice.
                if (obj is Panel || obj is GroupBox || obj is SplitContainer || obj is TabControl || obj is UserControl)
                {
                    Control ctl = obj as Control;
                    ctl.Click += (sender, arg) =>
                    {
                        panelRoot.Select();
                    };
                    InitializePanelScroll(ctl, panelRoot);
                }
                else if (obj is Label)
                {
                    Control ctl = obj as Control;
                    ctl.Click += (sender, arg) =>
                    {
                        panelRoot.Select();
                    };
                }
            }
        }
    }
}
