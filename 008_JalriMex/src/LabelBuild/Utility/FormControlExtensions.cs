/*
 * Walks WinForms control trees recursively. Find gathers controls of a given type into one list
 * that is passed down the recursion. FindMaxTabIndex returns the highest TabIndex anywhere below a
 * container. InitializePanelScroll attaches Click handlers to a panel and to its nested containers
 * and labels, so clicking any of them selects the root panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    public static class FormControlExtensions
    {
        /// <summary>
        /// 搜索子控件
        /// </summary>
        /// <typeparam name="TChild"></typeparam>
        /// <param name="controlCollection"></param>
        /// <returns></returns>
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren = false) where TChild : Control
        {
            // Only direct children are checked unless searchAllChildren is true; matches come in
            // depth-first order, a parent before its descendants.
            var children = new List<TChild>();
            _Find<TChild>(controlCollection, ref children, searchAllChildren);
            return children;
        }
        /// <summary>
        /// 查找最大TabIndex
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static int FindMaxTabIndex(this Control container)
        {
            // Returns -1 for a container with no child controls at any depth; children with
            // TabIndex 2 and 5, where the 2 holds a child with 7, give 7.
            int maxTabIndex = -1;
            foreach (Control c in container.Controls)
            {
                if (c.TabIndex > maxTabIndex)
                {
                    maxTabIndex = c.TabIndex;
                }

                int containerMaxTabIndex = FindMaxTabIndex(c);
                if (containerMaxTabIndex > maxTabIndex)
                {
                    maxTabIndex = containerMaxTabIndex;
                }
            }
            return maxTabIndex;
        }
        private static void _Find<TChild>(Control.ControlCollection controlCollection, ref List<TChild> children, bool searchAllChildren = false) where TChild : Control
        {
            foreach (Control control in controlCollection)
            {
                if (control is TChild) children.Add((TChild)control);
                // Recursion into grandchildren happens only when the child has children and
                // searchAllChildren is true.
                if (control.Controls.Count > 0 & searchAllChildren) _Find<TChild>(control.Controls, ref children, searchAllChildren);
            }
        }
        /// <summary>
        /// 初始化Panel滚动条
        /// </summary>
        /// <param name="panel"></param>
        public static void InitializePanelScroll(this Panel panel)
        {
            // The panel itself selects on click, and the private overload handles its descendants;
            // calling this twice on the same panel attaches every handler again.
            panel.Click += (obj, arg) => { panel.Select(); };
            InitializePanelScroll(panel, panel);
        }
        private static void InitializePanelScroll(Control container, Control panelRoot)
        {
            foreach (Control c in container.Controls)
            {
                // Container types recurse so that nested labels are also covered; other controls,
                // such as text boxes, get no handler and keep their own focus on click.
                if (c is Panel
                    || c is GroupBox || c is SplitContainer || c is TabControl || c is UserControl)
                {
                    c.Click += (obj, arg) => { panelRoot.Select(); };
                    InitializePanelScroll(c, panelRoot);
                }
                else if (c is Label)
                {
                    c.Click += (obj, arg) => { panelRoot.Select(); };
                }
            }
        }
    }
}
