/*
 * Embeds a form as a filling child inside a host control of an MDI parent form, replacing whatever
 * the control held.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.Utility
{
    /// <summary>
    /// 窗体操作扩展类
    /// </summary>
    public static class FrmBaseExtension
    {
        /// <summary>
        /// 显示窗体
        /// </summary>
        public static void ShowForm(this Form _this, Control ctl, Form frm, object args = null, bool dispose = false)
        {
            // Only the first child is disposed, and only when it is a Form and dispose is true;
            // other removed controls are detached but not disposed.
            if (ctl.Controls.Count > 0 & dispose == true)
            {
                if (ctl.Controls[0] is Form form)
                {
                    form.Dispose();
                }
            }
            ctl.Controls.Clear();

            _this.IsMdiContainer = true;
            frm.BackColor = ctl.BackColor;
            frm.MdiParent = _this;
            frm.TopLevel = false;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;
            frm.Size = ctl.Size;
            frm.Tag = args;
            frm.Show();
        }
    }
}
