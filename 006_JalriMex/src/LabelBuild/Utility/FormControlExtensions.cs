/*
 * WinForms control-tree helpers. Find collects the controls of one type, descending into children
 * only when asked. FindMaxTabIndex scans every descendant. InitializePanelScroll wires click
 * handlers so that clicking a panel or one of its container children gives focus back to the root
 * panel.
 */
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    public static class FormControlExtensions
    {
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren  = false) where TChild : System.Windows.Forms.Control
        {
            var retVal = new List<TChild>();
            _Find(controlCollection, ref retVal, searchAllChildren);
            return retVal;
        }
        /// <summary>
        /// The label elements (LabelControl) among the controls, as on a design canvas.
        /// </summary>
        public static List<LabelControl> Find(this Control.ControlCollection controlCollection, bool searchAllChildren = false) => controlCollection.Find<LabelControl>(searchAllChildren);

        public static int FindMaxTabIndex(this Control container)
        {
            // A container with no child controls returns -1.
            int maxTabIndex = -1;
            foreach (Control c in container.Controls)
            {
                if (c.TabIndex > maxTabIndex)
                {
                    maxTabIndex = c.TabIndex;
                }
                // Recursion always covers every depth, whether or not the child itself had a
                // higher TabIndex.
                int childMaxTabIndex = FindMaxTabIndex(c);
                if (childMaxTabIndex > maxTabIndex)
                {
                    maxTabIndex = childMaxTabIndex;
                }
            }
            return maxTabIndex;
        }

        private static void _Find<TChild>(Control.ControlCollection controlCollection, ref List<TChild> children, bool searchAllChildren = false) where TChild : System.Windows.Forms.Control
        {
            foreach (System.Windows.Forms.Control childControl in controlCollection)
            {
                // A matching control is added and its children are still searched, so results come
                // in depth-first pre-order with parents before their descendants.
                if(childControl is TChild)
                {
                    children.Add((TChild)childControl);
                }

                // The non-short-circuit & evaluates both sides, but the result is the same as with
                // &&.
                if (childControl.Controls.Count > 0 & searchAllChildren)
                {
                    _Find(childControl.Controls, ref children, searchAllChildren);
                }
            }
        }



        /// <summary
        /// panel滚动鼠标处理
        /// </summary
        public static void InitializePanelScroll(this Panel panel)
        {
            // Calling this more than once adds duplicate handlers, each of which selects the panel
            // again.
            panel.Click += (obj, arg) => panel.Select();
            InitializePanelScroll(panel, panel);
        }

        private static void InitializePanelScroll(Control container, Control panelRoot)
        {            
            foreach (Control c in container.Controls)
            {
                // Only container types are descended into. Labels get the handler without
                // recursion, and all other controls keep their own click behaviour and focus.
                if (c is Panel || c is GroupBox || c is SplitContainer || c is TabControl || c is UserControl)
                {
                    c.Click += (obj, arg) => panelRoot.Select();
                    InitializePanelScroll(c, panelRoot);
                }
                else
                if (c is Label)
                {
                    c.Click += (obj, arg) => panelRoot.Select();
                }
            }
        }
    }
}
