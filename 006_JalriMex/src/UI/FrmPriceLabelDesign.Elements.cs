/*
 * Handlers and helpers for the price label designer form. They apply ESL color and size choices to
 * the color pickers and label dimensions, reorder and delete the selected LabelControl on _Canvas,
 * page through label templates and route keyboard shortcuts. The selected element is found on each
 * call by matching a control's SelectLabel against Global.SelectBackColor, not kept in a field.
 * Reordering rewrites TabIndex values, then reads the form state with GetLabel and passes it back
 * through SetLabel.
 */
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.Model.Enums;
using Dapper;
using Ionic.Zip;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Extension;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelDesign : FrmBase
    {
        private void LabelEslColor_TextValueChanged(object sender, EventArgs e)
        {
            // A blank or non-numeric value parses to 0, so the three color controls keep their
            // current ColorType.
            int ColorType = 0;
            int.TryParse(labelEslColor.Value?.ToString(), out ColorType);
            if (ColorType != 0)
            {
                labelBackColor.ColorType = ColorType;
                lblForeColor.ColorType = ColorType;
                lblBackColor.ColorType = ColorType;
            }
        }

        private async void LabelEslSize_TextValueChanged(object sender, EventArgs e)
        {
            var EslSize = labelEslSize.Value?.ToString();
            if (!string.IsNullOrEmpty(EslSize))
            {
                // The size list is fetched again on every change. An unknown size string leaves
                // width and height unchanged.
                var esl_size_list = await Ts_LabelFormatBLL.GetEslSize();
                var model = esl_size_list.FirstOrDefault(t => t.size == EslSize);
                if (model != null)
                {
                    labelWidth.Value = (decimal)model.width;
                    labelHeight.Value = (decimal)model.height;
                }
            }
        }

        private async void DisplayIndex_Click(object sender, EventArgs e)
        {
            // While ValChanged is set, the reorder buttons do nothing.
            if (ValChanged)
                return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null && sender is LabelEx btn)
            {
                // Each button maps to an OrderCtl mode: U is 1, D is 2, T is 3 and B is 4. Any
                // other button name changes no order but still re-reads and re-applies the label.
                if (btn.Name == "btnSetU")
                {
                    OrderCtl(lbl, 1);
                }
                else if (btn.Name == "btnSetD")
                {
                    OrderCtl(lbl, 2);
                }
                else if (btn.Name == "btnSetT")
                {
                    OrderCtl(lbl, 3);
                }
                else if (btn.Name == "btnSetB")
                {
                    OrderCtl(lbl, 4);
                }

                // Re-applying the model after the TabIndex changes passes the new stacking order
                // through SetLabel.
                var labelModel = await GetLabel(); //得到当前界面所有值
                SetLabel(labelModel);
            }
        }

        private void OrderCtl(LabelControl c, int type)
        {
            // TabIndex is first reset to each control's list position, so every move starts from
            // 0..total-1.
            var lcs = _Canvas.Controls.Find<LabelControl>(false);
            int total = lcs.Count;
            for (int i = 0; i < total; i++)
            {
                var c1 = lcs[i];
                c1.TabIndex = i;
            }

            for (int i = 0; i < total; i++)
            {
                var c1 = lcs[i];
                if (c1 == c)
                {
                    // Mode 1 swaps the control with the one before it. For example, a control at
                    // index 2 becomes 1 and the control at index 1 becomes 2. At index 0 nothing
                    // changes.
                    if (type == 1 && c1.TabIndex > 0)
                    {
                        c1.TabIndex--;
                        if (i > 0)
                        {
                            lcs[i - 1].TabIndex++;
                        }
                    }
                    else if (type == 2)
                    {
                        // Mode 2 swaps the control with the one after it.
                        c1.TabIndex++;
                        if (i < total - 1)
                        {
                            lcs[i + 1].TabIndex--;
                        }
                    }
                    else if (type == 3)
                    {
                        // Mode 3 shifts every control up by one and then puts the target at 0,
                        // which keeps the others in their relative order.
                        for (int n = 0; n < total; n++)
                        {
                            lcs[n].TabIndex = n + 1;
                        }
                        c1.TabIndex = 0;
                    }
                    else if (type == 4)
                    {
                        // Mode 4 moves the controls after the target down by one and puts the
                        // target last. With 4 controls and the target at index 1, indexes 2 and 3
                        // become 1 and 2, and the target becomes 3.
                        for (int n = i + 1; n < total; n++)
                        {
                            lcs[n].TabIndex = n - 1;
                        }
                        c1.TabIndex = total - 1;
                    }
                }
            }
        }

        private void UI0402_ClickChanged(object sender, EventArgs e)
        {
            // The delete path runs only when the sender itself equals the string "Del". Anything
            // else is treated as a canvas click.
            if (sender.Equals("Del"))
            {
                LblDelete_Click(sender, e);
            }
            else
            {
                Canvas_Click(sender, e);
            }
        }

        private void LblDelete_Click(object sender, EventArgs e)
        {
            if (_Canvas == null)
            {
                new Messages(StringExtensions.ToLang("未添加数据源"), true).ShowDialog(this);
            }
            else
            {
                // _Mlc.Remove runs before the selected control is looked up, so it also runs when
                // nothing is selected.
                _Mlc.Remove();
                var lc = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
                if (lc != null)
                {
                    _Canvas.Controls.Remove(lc);
                    _Canvas.Refresh();
                }
                else if (sender != null && lc == null)
                {
                    new Messages(StringExtensions.ToLang("请选择删除的数据项"), true).ShowDialog(this);
                }
            }
        }

        private async void UI0301_Click(object sender, EventArgs e)
        {
            // _pageindex is zero-based, so the first page stops here.
            if (_pageindex < 1) return;
            _pageindex--;
            await BindItemLabelTemplate();
        }

        private async void UI0302_Click(object sender, EventArgs e)
        {
            // Paging stops at the last page, and also when there are no pages at all.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            await BindItemLabelTemplate();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While _lc is set, any command key disposes it, clears the field and is consumed, so
            // no shortcut below runs on that press.
            if (_lc != null)
            {
                _lc.Dispose();
                _lc = null;
                return true;
            }
            // Inside text boxes, Delete and the arrow keys keep their editing behavior instead of
            // deleting or moving the selected element.
            if ((keyData == Keys.Delete || keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right) && Control.FromHandle(msg.HWnd) is TextBoxBase)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            switch (keyData)
            {
                case Keys.Delete:
                    LblDelete_Click(null, null);
                    return true;
                // The arrow keys nudge the selection by one unit through lblY and lblX. Up lowers
                // Y and Down raises it.
                case Keys.Up:
                    lblY.Value--;
                    return true;
                case Keys.Down:
                    lblY.Value++;
                    return true;
                case Keys.Right:
                    lblX.Value++;
                    return true;
                case Keys.Left:
                    lblX.Value--;
                    return true;
                case Keys.Escape:
                    Exit_Click(null, null);
                    return true;
                case Keys.Control | Keys.S:
                    Save_Click(null, null);
                    return true;
                case Keys.Control | Keys.P:
                    Copy_Click(null, null);
                    return true;
                case Keys.Control | Keys.W:
                    View_Click(null, null);
                    return true;
                case Keys.Control | Keys.G:
                    Import_Click(null, null);
                    return true;
                case Keys.Control | Keys.E:
                    Export_Click(null, null);
                    return true;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Passes false as the final argument to BarcodeUtil.Builder. When omitted, rotate defaults
        /// to 0, narrow to 1 and readable to 3.
        /// </summary>
        private Bitmap Builder(BTYPE type, string barcode, int width, int height, int rotate = 0, int narrow = 1, int readable = 3)
        {
            return BarcodeUtil.Builder(type, barcode, width, height, rotate, narrow, readable, false);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
