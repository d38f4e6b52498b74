/*
 * Keeps the property panel in step with the selected label element on the design canvas, and
 * writes panel edits back onto that element. Label_ValueChanged copies a LabelControl's values
 * into the panel. On mouse events it also chooses which property rows to show and resizes the
 * panel to fit them. The other handlers find the selected element by matching its SelectLabel to
 * Global.SelectBackColor and write back one property each. ValChanged guards the panel fill from
 * those write-backs, CtlChanged guards resizes from a refill, and barcode or QR images are rebuilt
 * through Builder when their layout inputs change.
 */
using Cyotek.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Properties;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    ///标签编辑
    /// </summary>
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        #region 创建控件元素相关事件
        /// <summary>
        /// 右键控件事件
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Label_ValueChanged(object o, EventArgs e)
        {
            // Set by LblSize_NumericValueChanged while it resizes the element, so a resize does
            // not refill the panel while a size box is being edited.
            if (CtlChanged) return;

            var lc = o as LabelControl;
            // Assigning panel values below raises their change events; with this flag set, every
            // write-back handler returns at once instead of pushing the same values back onto the
            // element.
            ValChanged = true;
            // Only mouse events rebuild the panel layout, whether a click on the element or the
            // synthetic click sent by LblFormat_TextValueChanged; other events only refresh the
            // values.
            if (e is MouseEventArgs)
            {
                _Canvas.Focus();
                UI0504.Visible = false;
                UI0503.Visible = false;
                UI0502.Visible = true;
                UI0501.Visible = true;
                foreach (Control control in UI0502.Controls)
                {
                    if (control.Equals(UI050201))
                        continue;
                    // A row shows when its Tag text contains the element's LTYPE name, so a row
                    // tagged with several type names serves each of those types.
                    control.Visible = control.Tag != null && control.Tag.ToString().Contains(lc.LabelType.ToString());
                    // A Format 1 barcode is drawn as text, so Field rows are shown as well and the
                    // barcode type selector UI050219 is hidden.
                    if (lc.LabelType == LTYPE.Barcode && lc.Format == 1)
                    {//商品编码
                        if (control.Tag.ToString().Contains(LTYPE.Field.ToString()))
                        {
                            UI050219.Visible = false;
                            control.Visible = true;
                        }
                    }
                }

                UI050216.Visible = true;
                // Fits the panel to its lowest visible row plus a 10 px margin, leaving UI050201
                // out; e.g. a lowest bottom of 230 gives a height of 240, and no visible rows
                // gives 0.
                var bottom = UI0502.Controls.Find<Control>(false).Where(t => t.Visible && !t.Equals(UI050201)).OrderByDescending(t => t.Bottom)?.FirstOrDefault()?.Bottom ?? 0;
                UI0502.Height = bottom > 0 ? bottom + 10 : bottom;

                // Line elements have no editable height, so the height box is hidden for them.
                UI050105.Visible = lc.LabelType != LTYPE.Line;

                // Field and Decimal elements use their own text as the panel title; other types
                // look up the description paired with their LTYPE name, falling back to an empty
                // title.
                var text = "属性";
                if (lc.LabelType == LTYPE.Field)
                    text = lc.Text;
                else if (lc.LabelType == LTYPE.Decimal)
                    text = lc.Text;
                else
                {
                    var logItems = ReflectUtil.GetEnumDescription<LTYPE>();
                    text = logItems.FirstOrDefault(t => (t.Value?.ToString() ?? "") == lc.LabelType.ToString()).Key ?? "";
                }
                UI0500.Text = text.ToLang();
                // For PTYPE.CHST these options stay hidden, including UI050216, which was made
                // visible just above.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    btnMode.Visible = UI0402.Visible = UI050216.Visible = lblNotPrint.Visible = UI050315.Visible = false;
                }
            }
            // The canvas works in pixels, while the panel shows millimetres through
            // PixelToMillimeter; the size handlers convert back with MillimeterToPixel.
            UI050102.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.X));
            UI050103.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.Y));
            // Font sizes are stored multiplied by UI04._multiple, so dividing gives the displayed
            // size; e.g. a 24 px font with a multiple of 3 shows 8.
            UI050203.Value = Convert.ToInt32(lc.Font.Size / UI04._multiple);
            UI050208.Value = lc.Font.Style;
            UI050209.Value = lc.TextAlign;
            // A Decimal element shows its integer and decimal size boxes side by side, so both
            // pairs of boxes are narrowed; other types use the full width of 220.
            UI050203.Title = (lc.LabelType == LTYPE.Decimal ? "整数字号" : "字号").ToLang();
            UI050203.Width = lc.LabelType == LTYPE.Decimal ? 160 : 220;
            UI050204.Width = lc.LabelType == LTYPE.Decimal ? 140 : 220;
            UI050203.TitleWidth = 80;
            UI050204.TitleWidth = 70;
            UI050205.Width = lc.LabelType == LTYPE.Decimal ? 160 : 220;
            UI050206.Width = lc.LabelType == LTYPE.Decimal ? 140 : 220;
            UI050205.TitleWidth = 80;
            UI050206.TitleWidth = 70;
            UI050105.Value = PixelToMillimeter(Convert.ToInt32(lc.Height));
            UI050104.Value = PixelToMillimeter(Convert.ToInt32(lc.Width));
            UI050220.Value = lc.Angle;
            UI050207.Value = lc.Font.FontFamily.Name;
            UI050210.Back = lc.ForeColor;
            UI050211.Back = lc.BackColor;
            UI050206.Value = lc.DecimalPoint;
            UI050205.Value = lc.DecimalPosition;
            UI050215.Value = lc.ResourceId;
            UI050204.Value = Convert.ToInt32(lc.DecimalSize / UI04._multiple);
            UI050212.Value = lc.DateTimeFormat;
            UI050213.Value = lc.ExpirationDateType;
            UI050214.Value = lc.ExpirationDateFormat;
            UI050220.Value = lc.Angle;
            UI050219.Value = lc.BarcodeFormat;
            UI050216.Value = lc.ShowType;
            UI050218.Checked = lc.WordWrap;
            // The adapt-font-size option is offered only for elements whose LabelField is "mc".
            UI050223.Visible = lc.LabelField == "mc";
            UI050223.Checked = lc.AdaptFontSize;
            UI050202.Value = lc.Format;
            lblNotPrint.Checked = lc.NotPrint;
            if (!string.IsNullOrEmpty(lc.ResourceId))
            { //根据字典ID再次绑定文本
                UI050215.Value = lc.ResourceId;
            }
            else if (lc.LabelType == LTYPE.Barcode)
            {
                // A Format 1 barcode drops its image and shows its name as text, with the default
                // name chosen by LabelField.
                if (lc.Format == 1)
                {
                    lc.Image = null;
                    if (string.IsNullOrEmpty(lc.Name))
                    {
                        lc.Name = (lc.LabelField == "barcode" ? "商品条码" : "商品编码").ToLang();
                    }
                    lc.Text = lc.Name;
                }
                else
                {
                    lc.Text = "";
                    // Other formats render a barcode image of the sample text _BarcodeText at the
                    // element's size and angle; the last argument is 0 for Format 2 and 3
                    // otherwise.
                    lc.Image = Builder(lc.BackColor, lc.ForeColor, (BTYPE)lc.BarcodeFormat, _BarcodeText, lc.Width, lc.Height, lc.Angle, (int)UI04._multiple, lc.Format == 2 ? 0 : 3);
                }
            }
            else if (lc.LabelType == LTYPE.QRcode)
            {
                // A QR code is rendered with a fixed 1 and 3 in place of the multiple and the
                // format-dependent value used for barcodes.
                lc.Image = Builder(lc.BackColor, lc.ForeColor, BTYPE.QR_CODE, _BarcodeText, lc.Width, lc.Height, lc.Angle, 1, 3);
            }
            else if (lc.LabelType == LTYPE.Image && JalriMex.LabelBuild.Utility.Product.Type == PCLASS.LBL)
            {
                UI0502.Visible = false;
                UI0504.Visible = true;
                if (!string.IsNullOrEmpty(lc.ImageFileName) && File.Exists(lc.ImageFileName))
                {
                    var image = ConvertUtil.FileToBitmap(lc.ImageFileName);
                    lc.BackgroundImage = image;
                    lc.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
            else if (lc.LabelType == LTYPE.Decimal)
            {
                UI050222.Value = lc.DigitLang ?? "";
            }
            UI050217.Value = lc.LineWidth;
            // Turns write-back back on once every panel value has been set.
            ValChanged = false;
        }
        /// <summary>
        /// Converts the height or width box from millimetres to pixels and clamps it so the element
        /// stays inside its parent; e.g. parent height 400, top 350 and a requested 80 px give 50
        /// px.
        /// </summary>
        private void LblSize_NumericValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(true)?.FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current == null)
                return;
            // Held while resizing, so that any Label_ValueChanged raised by the size change
            // returns without refilling the panel.
            CtlChanged = true;
            _Mlc.Remove();
            var numbox = sender as NumericBoxEx;
            if (numbox == null)
                return;
            // UI050105 is the height box; any other sender is treated as the width box.
            if (numbox.Equals(UI050105))
            {
                var height = MillimeterToPixel(Convert.ToInt32(numbox.Value));
                if (height > current.Parent.Height - current.Top)
                {
                    height = current.Parent.Height - current.Top;
                }
                current.Height = height;
            }
            else
            {
                var width = MillimeterToPixel(Convert.ToInt32(numbox.Value));
                if (width > current.Parent.Width - current.Left)
                {
                    width = current.Parent.Width - current.Left;
                }
                current.Width = width;
            }
            CtlChanged = false;
        }
        /// <summary>
        /// Resizes the canvas itself. The box named UI050305 sets its height and any other box sets
        /// its width; unlike the element handlers, this one has no ValChanged check.
        /// </summary>
        private void LabelSize_NumericValueChanged(object sender, EventArgs e)
        {
            var box = sender as DecimalBoxEx;
            if (box == null || _Canvas == null)
                return;
            if (box.Name == "UI050305")
                _Canvas.Height = MillimeterToPixel(box.Value);
            else
                _Canvas.Width = MillimeterToPixel(box.Value);
        }

        private void LblFontSize_NumericValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                // Raises a zero or negative size to 1, then scales by UI04._multiple and rebuilds
                // the font in pixel units; e.g. 8 with a multiple of 3 becomes 24 px.
                if (UI050203.Value <= 0)
                    UI050203.Value = 1;
                current.Font = new Font(current.Font.FontFamily, Convert.ToInt32(Convert.ToInt32(UI050203.Value) * UI04._multiple), current.Font.Style, GraphicsUnit.Pixel);
            }
        }

        private void LblDecimalStyle_ValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                // The decimal part's size is scaled by the same multiple as the main font, while
                // the point and position values are stored as entered.
                current.DecimalSize = Convert.ToInt32(Convert.ToInt32(UI050204.Value) * UI04._multiple);
                current.DecimalPoint = Convert.ToInt32(UI050206.Value);
                current.DecimalPosition = Convert.ToInt32(UI050205.Value);
            }
        }

        private void LblFamilyName_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                // Only the family changes; the new font keeps the current pixel size and style.
                current.Font = new Font(UI050207.Value.ToString(), current.Font.Size, current.Font.Style, GraphicsUnit.Pixel);
            }
        }

        private void LabelDigitDisplay_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                current.DigitLang = UI050222.Value.ToString();
            }
        }
        private void LblAlignment_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                current.TextAlign = UI050209.Value;
            }
        }
        private void LblNotPromoteHide_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                // Text that is not a number parses to 0; the value 1 also turns on NotPromoteHide.
                int.TryParse($"{UI050216.Value}", out int singleValue);
                current.ShowType = singleValue;
                current.NotPromoteHide = singleValue == 1;
            }
        }
        private void LblWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                current.WordWrap = UI050218.Checked;
            }
        }

        private void LblAdaptFontSize_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                current.AdaptFontSize = UI050223.Checked;
            }
        }
        private void LblBold_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                current.Font = new Font(current.Font.FontFamily, current.Font.Size, UI050208.Value, GraphicsUnit.Pixel);
            }
        }
        private void LblAngle_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                int.TryParse(string.Format("{0}", UI050220.Value), out int singleValue);
                int height = current.Height;
                int width = current.Width;
                // Leaves without any change when the angle did not change.
                if (current.Angle == singleValue)
                {
                    return;
                }
                // A Decimal element whose integer and decimal sizes differ cannot be rotated. The
                // angle box is reset to 0, and that re-entry returns at the unchanged-angle check
                // when the element's angle is already 0.
                if (current.LabelType == LTYPE.Decimal && current.Font.Size != current.DecimalSize)
                {
                    UI050220.Value = 0;
                    using (Messages msg = new Messages("整数与小数字号不相同不允许旋转".ToLang(), true))
                    {
                        msg.ShowDialog(this);
                    }
                }
                else
                {
                    // A change of 180 keeps the orientation; any other change swaps width and
                    // height, e.g. turning a 200x50 element from 0 to 90 makes it 50x200.
                    if (Math.Abs(current.Angle - singleValue) == 180 || Math.Abs(current.Angle - singleValue) == 0)
                    {
                        height = current.Height;
                        width = current.Width;
                    }
                    else
                    {
                        height = current.Width;
                        width = current.Height;
                    }
                    // Format 1 elements are redrawn as text from their name before the new size is
                    // applied.
                    if (current.Format == 1)
                    {
                        current.Image = null;
                        current.Text = current.Name;
                    }
                    current.Angle = singleValue;
                    current.Width = width;
                    current.Height = height;
                    // Barcode images are rebuilt at the swapped size and new angle; every other
                    // element only repaints.
                    if (current.LabelType == LTYPE.Barcode && current.Format != 1)
                    {
                        current.Image = Builder(current.BackColor, current.ForeColor, (BTYPE)current.BarcodeFormat, _BarcodeText, width, height, singleValue, (int)UI04._multiple, current.Format == 2 ? 0 : 3);
                    }
                    else
                    {
                        current.Refresh();
                    }
                    current.BringToFront();
                    _Mlc.Remove();
                }
            }
        }
        /// <summary>
        /// Stores the new format, then replays a left click through Label_ValueChanged so the panel
        /// rows and the element's text or image match that format.
        /// </summary>
        private void LblFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                int.TryParse($"{UI050202.Value}", out int format);
                current.Format = format;
                Label_ValueChanged(current, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            }
        }
        private void LblBarcodeFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var current = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (current != null)
            {
                // Format 1 barcodes stay as text; any other format rebuilds the image with the
                // chosen barcode type before saving that type.
                if (current.Format == 1)
                {
                    current.Image = null;
                    current.Text = current.Name;
                }
                else
                {
                    int.TryParse($"{UI050219.Value}", out int type);
                    current.Image = Builder(current.BackColor, current.ForeColor, (BTYPE)type, _BarcodeText, current.Width, current.Height, current.Angle, (int)UI04._multiple, current.Format == 2 ? 0 : 3);
                    current.BarcodeFormat = Convert.ToInt32(UI050219.Value);
                }
            }
        }
        /// <summary>
        /// 文本值来自数据字典
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">选择按钮点击</param>
        private void LblResource_SelectClick(object sender, EventArgs e)
        {
            // Opens the resource picker with the current id preselected. On a pick, the dropdown
            // items are rebuilt from all resources, keyed by mc, before the picked id is selected.
            using (var frm = AutoFac.Resolve<FrmResources>())
            {
                frm._id = UI050215.Value ?? "";
                frm.ValueChanged += (model, es) =>
                {
                    var resource = model as Resource;
                    if (resource != null)
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        var list = Tb_ResourceBLL.GetList();
                        foreach (var item in list)
                        {
                            // A repeated mc keeps the first id and skips the rest, so Add never
                            // meets a duplicate key.
                            if (dic.ContainsKey(item.mc)) continue;
                            dic.Add(item.mc, item.id);
                        }
                        UI050215.Items = dic;
                        UI050215.Value = resource.id;
                    }
                };
                frm.ShowDialog(this);
            }
        }
        #endregion
    }
}
