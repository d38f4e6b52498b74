/*
 * Embeds a form as a docked, non-top-level child inside a control of the calling form, hiding or
 * disposing the form hosted there before and recording it in the shared _form field.
 */
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    public static class FrmBaseExtension
    {
        /// <summary>
        /// Holds the previously hosted form when ctl already had one, otherwise the newly shown
        /// frm; shared by all callers.
        /// </summary>
        public static Form _form = null;
        /// <summary>
        /// 显示子窗口
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="frm"></param>
        public static void ShowForm(this Form _this, Control ctl, Form frm, object args = null, bool dispose = false)
        {
            // Only the first child of ctl is inspected; if it is not a Form, _form is left
            // unchanged.
            if (ctl.Controls.Count > 0)
            {
                var old = ctl.Controls[0] as Form;
                if (old != null)
                {
                    _form = old;
                    if (dispose)
                    {
                        // With dispose the old form is destroyed; otherwise it is only hidden and
                        // stays in ctl.Controls.
                        old.Dispose();
                    }
                    else
                    {
                        old.Hide();
                    }
                }
            }
            else
            {
                _form = frm;
            }
            _this.IsMdiContainer = true;
            frm.BackColor = ctl.BackColor;
            frm.MdiParent = _this;
            // TopLevel must be false before Parent is set, because a top-level form cannot be
            // added to another control.
            frm.TopLevel = false;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;
            frm.Size = ctl.Size;
            frm.Tag = args;
            frm.Show();
            frm.Focus();
            // BringToFront moves frm to index 0 of ctl.Controls, which is why the next call finds
            // it as Controls[0].
            frm.BringToFront();
        }
    }
}
