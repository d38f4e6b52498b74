/*
 * Collects every control of type TChild from a control collection. When searchAllChildren is set,
 * it also recurses into each child's own Controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 控件查找（FrmBase 换肤、FrmMain 产品按钮）；internal，不与主程序 LabelBuild 的同名扩展冲突
    /// </summary>
    internal static class FormControlExtensions
    {
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren = false) where TChild : Control
        {
            var retVal = new List<TChild>();
            foreach (Control childControl in controlCollection)
            {
                if (childControl is TChild child)
                {
                    retVal.Add(child);
                }
                if (searchAllChildren)
                {
                    // The search is depth-first: a control's matching descendants follow it in the
                    // list. Children are searched even when their parent is not a TChild.
                    retVal.AddRange(childControl.Controls.Find<TChild>(true));
                }
            }
            return retVal;
        }
    }
}
