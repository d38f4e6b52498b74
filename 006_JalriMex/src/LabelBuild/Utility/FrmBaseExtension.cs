using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    /// 窗体扩展类
    public static class FrmBaseExtension
    {
        public static Form _form = null;

        /// 用系统窗体加载子窗体
        /// 父窗体
        /// 加载窗体的容器panel , TabPage
        /// 加载的窗体
        public static void ShowForm(this Form _this, Control ctl, Form frm, Object args = null, Boolean dispose = false)
        {
            if (ctl.Controls.Count > 0)
            {
                if (ctl.Controls[0] is Form _childOld)
                {
                    // _form ends up holding the previous child when the container had one, and the
                    // new form only when it was empty.
                    _form = _childOld;
                    if (dispose)
                    {
                        _childOld.Dispose();
                    }
                    else
                    {
                        _childOld.Hide();
                    }
                }
            }
            else
            {
                _form = frm;
            }
            _this.IsMdiContainer = true;//树形菜单打开窗体
            frm.BackColor = ctl.BackColor;
            // No MdiParent: the form sits in the panel, and a form with another MDI parent than
            // the panel's own form can't be added to it (Mono refuses it).
            frm.TopLevel = false;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;//充满整个panel
            frm.Size = ctl.Size;//子窗体的大小和panel保持一致
            // args reaches the child through its Tag.
            frm.Tag = args;
            frm.Show();
            frm.Focus();
            frm.BringToFront();
        }
    }
}
