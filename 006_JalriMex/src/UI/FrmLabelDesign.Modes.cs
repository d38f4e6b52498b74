/*
 * Switches the label designer between label modes and copies the design on the canvas into the
 * chosen mode. The click handler saves the canvas into _labelList under the mode held in
 * btnMode.Tag. When _LabelModel is null, it requires a Standard design. After the user confirms,
 * it sets btnMode.Value and calls CopyLabelTo, which reads that value back. Every write to
 * _labelList here removes that mode's existing entry before adding, so entries are replaced rather
 * than duplicated.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Dapper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        private async void BtnMode_Click(object sender, EventArgs e)
        {
            if (!(sender is Label btn))
                return;

            var copy = labelCopy1;
            copy.Visible = false;

            int currentMode;
            // A missing or non-numeric Value parses to 0, so the current mode is then treated as
            // mode 0.
            int.TryParse(btnMode.Value?.ToString() ?? "", out currentMode);
            // The clicked label's TabIndex is the mode number it selects.
            var targetMode = btn.TabIndex;
            if (currentMode == targetMode)
            {
                return;
            }
            UI050302.Enabled = UI050305.Enabled = UI050303.Enabled = targetMode == 0;//促销标签不允许设置间隙

            Ts_LabelFormat labelModel = await this.GetLabel();
            // The canvas content belongs to the mode in Tag, not the one in Value; an unparsable
            // Tag files it as mode 0.
            int.TryParse(btnMode.Tag?.ToString() ?? "", out int leavingMode);
            labelModel.Mode = leavingMode;
            // Remove with a null match returns false, so the first save of a mode simply adds it.
            _labelList.Remove(_labelList.FirstOrDefault(t => t.Mode == leavingMode));
            _labelList.Add(labelModel);

            //读取设计模板，查看是否有配置正常促销模板
            if (_LabelModel == null)
            {
                var res = _labelList.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
                if (res != null && res.DesignFile != null && res.DesignFile.Count > 0)
                {
                    if (string.IsNullOrEmpty(res.ID))
                    {
                        res.ID = await this.GetNewId();
                    }
                }
                else
                {
                    // Without a Standard design, the selector is put back to 0 and nothing is
                    // copied.
                    btnMode.Value = 0;
                    using (Messages m = new Messages("请先设计正常模板".ToLang() ))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
            }
            DialogResult result;
            using (Messages m = new Messages(("确定复制当前模板到[" + btn.Text + "]吗？").ToLang(), false, false))
            {
                result = m.ShowDialog(this);
            }
            if (result == DialogResult.OK)
            {
                // Value must be set first, because CopyLabelTo reads the target mode from it.
                btnMode.Value = targetMode;
                await this.CopyLabelTo();
            }
        }

        /// <summary> 复制标签区域到另一模式 </summary>
        private async Task CopyLabelTo()
        {
            var defaultModel = _labelList.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
            var xt_id = defaultModel?.ID;
            int.TryParse(btnMode.Value?.ToString() ?? "", out int copyMode);
            var labelModel = await GetLabel();
            // An existing entry for the target mode keeps its ID when overwritten; only a mode
            // without an entry gets a new ID.
            var copyId = _labelList.FirstOrDefault(t => t.Mode == copyMode)?.ID ?? await GetNewId();
            var copyModel = labelModel.CloneModel();
            copyModel.Mode = copyMode;
            // Non-standard copies point to the Standard label's ID, which is null if there is no
            // Standard entry.
            copyModel.XtId = copyMode == (int)GoodsLabelSelfMode.Standard ? "" : xt_id;
            copyModel.ID = copyId;
            // For example, Standard name "A" copied to Promotion gives "A" plus the translated
            // promotion suffix, while Standard gets no suffix.
            copyModel.Name = defaultModel?.Name + (copyMode == (int)GoodsLabelSelfMode.Promotion ? "_促销".ToLang() : copyMode == (int)GoodsLabelSelfMode.VIP ? "_会员".ToLang() : "");
            SetLabel(copyModel);

            _labelList.Remove(_labelList.FirstOrDefault(t => t.Mode == copyModel.Mode));
            _labelList.Add(copyModel);
        }

        private Bitmap Builder(Color back, Color fore, BTYPE type, string barcode, int width, int height, int rotate = 0, int narrow = 1, int readable = 3)
        {
            // Both sizes lose 2 pixels before building, e.g. 100x40 becomes 98x38.
            width -= 2;
            height -= 2;

            return BarcodeUtil.Builder(back, fore, type, barcode, width, height, rotate, narrow, readable);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
