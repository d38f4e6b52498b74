/*
 * Holds the property-panel handlers of the label designer: each one finds the element currently
 * marked as selected on the canvas and copies the edited panel value onto it. An element counts as
 * selected when its SelectLabel equals Global.SelectBackColor, and the first such control is the
 * one changed. While ValChanged is set, almost every handler returns at once, so values written
 * into the panel then are not pushed back onto the element. Values are entered in millimetres or
 * points and turned into pixels through MillimeterToPixel, UI04._multiple or UI04._mmtopixels. The
 * last region adds new text elements to the canvas and commits in-place text edits.
 */
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        #region 事件
        /// <summary>
        /// 条码大小、文本框大小
        /// </summary>
        private void LblSize_NumericValueChanged(object sender, EventArgs e)
        {
            // While ValChanged is set, the panel change is not applied to the element.
            if (ValChanged) return;

            var label = _Canvas.Controls.Find<LabelControl>(true).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (label == null) return;

            // CtlChanged is raised only while the element is being resized and cleared at the end.
            CtlChanged = true;

            //移除元素框
            _Mlc.Remove();

            var numeric = sender as NumericBoxEx;
            if (numeric == null) return;

            // UI050105 sets the height; any other sender of this handler sets the width.
            if (numeric.Equals(UI050105))
            {
                var height = MillimeterToPixel(Convert.ToInt32(numeric.Value));
                // Clamps the size so the element stays inside its parent. For example, with a
                // parent 400 px high, a top of 350 and a requested 80 px, the height becomes 50.
                if (height > label.Parent.Height - label.Top)
                    height = label.Parent.Height - label.Top;
                label.Height = height;
            }
            else
            {
                var width = MillimeterToPixel(Convert.ToInt32(numeric.Value));
                if (width > label.Parent.Width - label.Left)
                    width = label.Parent.Width - label.Left;
                label.Width = width;
            }

            CtlChanged = false;
        }

        /// <summary>
        /// 设置条码位置
        /// </summary>
        private void LabelSize_NumericValueChanged(object sender, EventArgs e)
        {
            var decimalBox = sender as DecimalBoxEx;
            if (decimalBox == null || _Canvas == null) return;

            // Resizes the canvas itself, not an element, and does not check ValChanged; the box
            // named UI050305 gives the height and any other box gives the width.
            if (decimalBox.Name == "UI050305")//高
                _Canvas.Height = MillimeterToPixel(decimalBox.Value);
            else//宽
                _Canvas.Width = MillimeterToPixel(decimalBox.Value);
        }

        /// <summary>
        /// 字号
        /// </summary>
        private void LblFontSize_NumericValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl == null) return;

            // A size of zero or less is raised to 1 before it is used.
            if (UI050203.Value <= 0)
                UI050203.Value = 1;

            // The pixel font size is the whole-number panel value times UI04._multiple, rounded to
            // an int. If _multiple were 2, a value of 12 would give a 24 px font.
            lbl.Font = new Font(lbl.Font.FontFamily, Convert.ToInt32(Convert.ToInt32(UI050203.Value) * UI04._multiple), lbl.Font.Style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 小数字号
        /// </summary>
        private void LblDecimalStyle_ValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl == null) return;

            // Only the decimal part's size is scaled by _multiple; the point and position values
            // are stored as entered.
            lbl.DecimalSize = Convert.ToInt32(Convert.ToInt32(UI050204.Value) * UI04._multiple);
            lbl.DecimalPoint = Convert.ToInt32(UI050206.Value);
            lbl.DecimalPosition = Convert.ToInt32(UI050205.Value);
        }

        /// <summary>
        /// 字体
        /// </summary>
        private void LblFamilyName_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl == null) return;

            // Changes only the font family and keeps the current size and style.
            lbl.Font = new Font(UI050207.Value.ToString(), lbl.Font.Size, lbl.Font.Style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 对齐
        /// </summary>
        private void LblAlignment_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
                lbl.TextAlign = UI050209.Value;
        }

        /// <summary>
        /// 不提升
        /// </summary>
        private void LblNotPromoteHide_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
                lbl.NotPromoteHide = UI050216.Checked;
        }

        /// <summary>
        /// 自动换行 
        /// </summary>
        private void LblWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
                lbl.WordWrap = UI050218.Checked;
        }

        /// <summary>
        /// 加粗
        /// </summary>
        private void LblBold_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
                lbl.Font = new Font(lbl.Font.FontFamily, lbl.Font.Size, UI050208.Value, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 角度
        /// </summary>
        private void LblAngle_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                // If the selection cannot be parsed, angle becomes 0.
                int.TryParse(string.Format("{0}", UI050220.Value), out int angle);
                var height = lbl.Height;
                var width = lbl.Width;

                // Nothing happens when the angle is unchanged, so the size is not swapped twice.
                if (lbl.Angle == angle)
                    return;

                // A decimal element can be rotated only when its integer and decimal sizes match;
                // otherwise the selector is reset to 0 and a message is shown.
                if (lbl.LabelType == LTYPE.Decimal && lbl.Font.Size != lbl.DecimalSize)
                {
                    UI050220.Value = 0;
                    using (var msg = new Messages("整数与小数字号不相同不允许旋转", true, false, null, null, 1, ""))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }

                // A turn of 180 degrees keeps width and height; any other change swaps them.
                // Turning a 100×30 element from 0 to 90 degrees makes it 30×100.
                if ((Math.Abs(lbl.Angle - angle) == 180) || (Math.Abs(lbl.Angle - angle) == 0))
                {
                    height = lbl.Height;
                    width = lbl.Width;
                }
                else
                {
                    height = lbl.Width;
                    width = lbl.Height;
                }

                //如果资料编号标签旋转角度就移除图片 转为条码或文字
                if (lbl.Format == 1)
                {
                    lbl.Image = null;
                    lbl.Text = lbl.Name;
                }

                lbl.Angle = angle;
                lbl.Width = width;
                lbl.Height = height;

                // Barcode elements get a new image built at the rotated size and angle; other
                // elements are only repainted.
                if (lbl.LabelType == LTYPE.Barcode && lbl.Format != 1)
                    lbl.Image = Builder((BTYPE)lbl.BarcodeFormat, _BarcodeText, width, height, angle, (int)UI04._multiple, lbl.Format == 2 ? 0 : 3);
                else
                    lbl.Refresh();
                lbl.BringToFront();
                _Mlc.Remove();
            }
        }
        private void LblFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                // A selection that cannot be parsed sets Format to 0.
                int.TryParse(string.Format("{0}", UI050202.Value), out int f);

                lbl.Format = f;
                // Runs the same handler that is attached to the element's own ValueChanged event,
                // passing a left-button mouse event at 0,0.
                Label_ValueChanged(lbl, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            }
        }
        private void LblBarcodeFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                // With Format 1 the element shows its name as text instead of a barcode image.
                if (lbl.Format == 1)
                {
                    lbl.Image = null;
                    lbl.Text = lbl.Name;
                }
                else
                {
                    int.TryParse(string.Format("{0}", UI050219.Value), out int f);
                    // The image is rebuilt at the element's current size and angle before the new
                    // symbology is stored on it.
                    lbl.Image = Builder((BTYPE)f, _BarcodeText, lbl.Width, lbl.Height, lbl.Angle, (int)UI04._multiple, lbl.Format == 2 ? 0 : 3);
                    lbl.BarcodeFormat = Convert.ToInt32(UI050219.Value);
                }
            }
        }
        private void LblResource_SelectClick(object sender, EventArgs e)
        {
            // The picker form is disposed when the dialog closes; the handler below only runs if a
            // selection is made while it is open.
            using (var frm = AutoFac.Resolve<FrmResources>())
            {
                // The picker opens on the current resource id, or on an empty id when none is set.
                frm._id = UI050215.Value ?? "";
                frm.ValueChanged += (model, es) =>
                {
                    var data = model as Resource;
                    if (data != null)
                    {
                        // The dropdown list is rebuilt from the resource list, keyed by mc with id
                        // as the value; for a repeated mc, only the first id is kept.
                        var items = new Dictionary<string, object>();
                        var dict = Tb_ResourceBLL.GetList();
                        foreach (var item in dict)
                        {
                            if (items.ContainsKey(item.mc))
                                continue;
                            items.Add(item.mc, item.id);
                        }
                        UI050215.Items = items;
                        UI050215.Value = data.id;
                    }
                };
                frm.ShowDialog(this);
            }
        }
        private void LblResource_TextBoxChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            // Only an Image element that is selected is changed here.
            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.LabelType == LTYPE.Image && t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                // Clears the text so that only the loaded bitmap, stretched to the element's size,
                // is shown.
                lbl.Text = string.Empty;
                lbl.ResourceId = UI050215.Value.ToString();
                lbl.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(lbl.ResourceId));
                lbl.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        private void LblDateTimeFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                lbl.DateTimeFormat = UI050212.Value.ToString();
            }
        }
        private void LblExpiration_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            // The expiration format field is shown only when the type value equals the string "2".
            UI050214.Visible = UI050213.Value.Equals("2");
            // Type and format are both written, so an Expiration element always gets the format
            // field's current value together with its type.
            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.LabelType == LTYPE.Expiration && t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                lbl.ExpirationDateType = UI050213.Value.ToString();
                lbl.ExpirationDateFormat = UI050214.Value.ToString();
            }
        }
        private void LblExpirationFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.LabelType == LTYPE.Expiration && t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                lbl.ExpirationDateFormat = UI050214.Value.ToString();
            }
        }
        private void LblForeColor_ColorChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl == null) return;

            // The sender here is the chosen Color itself, not a control; a null sender leaves the
            // color as it is.
            if (sender != null)
                lbl.ForeColor = (Color)sender;
        }
        private void LblBackColor_ColorChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl == null) return;

            if (sender != null)
                lbl.BackColor = (Color)sender;
        }
        private void LblCanvas_ColorChanged(object sender, EventArgs e)
        {
            // Canvas color is applied even while ValChanged is set.
            if (sender != null)
                _Canvas.BackColor = (Color)sender;
        }
        private void LblConvertUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            _Canvas.ConvertUnit = UI050315.Checked;
        }
        private void LblLine_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
            {
                int.TryParse(string.Format("{0}", UI050217.Value), out int p);
                // For a Line element the height is made equal to the line width; other elements
                // only get LineWidth.
                if (lbl.LabelType == LTYPE.Line)
                    lbl.Height = p;
                lbl.LineWidth = p;
                lbl.Refresh();
            }
        }
        private void BtnTab_CheckedChanged(object sender, EventArgs e)
        {
            btnPaper.Visible = UI050301.Checked1;
        }
        private void DisplayIndex_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var c = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (c != null && sender is LabelEx b)
            {
                // The button name selects the order step: U = up one, D = down one, T = top, B =
                // bottom.
                if (b.Name == "btnSetU")
                {
                    OrderCtl(c, 1);
                }
                else if (b.Name == "btnSetD")
                {
                    OrderCtl(c, 2);
                }
                else if (b.Name == "btnSetT")
                {
                    OrderCtl(c, 3);
                }
                else if (b.Name == "btnSetB")
                {
                    OrderCtl(c, 4);
                }

                // OrderCtl changes only TabIndex values, so the result of GetLabel is passed
                // straight back to SetLabel after it.
                var val = GetLabel();
                SetLabel(val);
            }
        }
        private void OrderCtl(LabelControl c, int type)
        {
            var items = _Canvas.Controls.Find<LabelControl>(false);
            var num = items.Count;
            // First renumbers every element 0 to n-1 in canvas order, so each move below starts
            // from consecutive indices.
            for (int x = 0; x < num; x++)
            {
                var item = items[x];
                item.TabIndex = x;
            }
            for (int i = 0; i < num; i++)
            {
                var item = items[i];
                if (item == c)
                {
                    if (type == 1)//上
                    {
                        // Moving up swaps with the previous element: with indices 0,1,2 and the
                        // third one chosen, it becomes 1 and the second becomes 2.
                        if (item.TabIndex > 0)
                        {
                            item.TabIndex--;
                            if (i > 0)
                                items[i - 1].TabIndex++;
                        }
                    }
                    else if (type == 2)//下
                    {
                        // Moving down lowers the next element by one; for the last element there
                        // is no next one, so only its own index rises, to n.
                        item.TabIndex++;
                        if (i < num - 1)
                            items[i + 1].TabIndex--;
                    }
                    else if (type == 3)//置于顶层
                    {
                        // Every index moves up by one and the chosen element takes 0. With three
                        // elements and the second chosen, the indices become 1,0,3.
                        for (int x = 0; x < num; x++)
                        {
                            items[x].TabIndex = x + 1;
                        }
                        item.TabIndex = 0;
                    }
                    else if (type == 4)//置于底层
                    {
                        // Send to bottom: every element after the chosen one drops by one, and the
                        // chosen one takes n-1.
                        for (int x = i + 1; x < num; x++)
                            items[x].TabIndex--;
                        // With four elements and the second chosen, 0,1,2,3 becomes 0,3,1,2.
                        item.TabIndex = num - 1;
                    }
                }
            }
        }
        private void LblNotPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            var lbl = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lbl != null)
                lbl.NotPrint = lblNotPrint.Checked;
        }
        #endregion

        #region 文本框事件
        private void UI020101_Click(object sender, EventArgs e)
        {
            if (_Canvas == null) return;

            // The size multiplier is 10 for an ESL product and 1 otherwise; a remembered STYPE of
            // "EPD" overrides both with 4.
            var multiple = Product.Type == PCLASS.ESL ? 10 : 1;
            if (FrmBase.ini.GetValue(Global.Remember, "STYPE") == "EPD")
            {
                multiple = 4;
            }
            int x = 0;
            int y = 0;
            Color foreColor = Color.White;
            // The default box is 20 mm by 5 mm, scaled by _mmtopixels and the multiplier.
            int w = Convert.ToInt32(20f * UI04._mmtopixels * multiple);
            int h = Convert.ToInt32(5f * UI04._mmtopixels * multiple);
            Font fnt = new Font(Global.DefaultFontName, 14f * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel);

            // If any text element exists, the new one goes right under the one with the largest
            // Top and copies its left edge, size and font.
            var last = (_Canvas.Controls.Find<LabelControl>(false).OrderByDescending(t => t.Top).Where(t => t.LabelType == LTYPE.Text)).FirstOrDefault();
            if (last != null)
            {
                x = last.Left;
                y = last.Bottom;
                w = last.Width;
                h = last.Height;
                fnt = last.Font;
                // The copied BackColor becomes the new element's back color, although the variable
                // is named foreColor.
                foreColor = last.BackColor;
            }
            var lbl = new LabelControl
            {
                Text = "双击编辑",
                Width = w,
                Height = h,
                AutoSize = false,
                Font = fnt,
                LabelType = LTYPE.Text,
                Padding = new Padding(1),
                BackColor = foreColor,
                BorderColor = Color.Gainsboro,
                Border = ButtonBorderStyle.Dashed,
                SelectLabel = Global.SelectBackColor,
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(x, y),
            };
            //双击编辑
            lbl.DoubleClick -= Text_DoubleClick;
            // Detaching before attaching keeps the double-click handler from being added twice.
            lbl.DoubleClick += Text_DoubleClick;

            _Canvas.Controls.Add(lbl);
            // The new element is marked as selected, added to the canvas, wired through
            // _Mlc.WireControl and hooked to Label_ValueChanged, so the property handlers above
            // apply to it.
            _Mlc.WireControl(lbl, true, false);
            lbl.ValueChanged += Label_ValueChanged;
            lbl.BringToFront();
            _Canvas.Refresh();
        }

        private void Text_LostFocus(object sender, EventArgs e)
        {
            // Only a TextBox placed inside a LabelControl is handled; its text is committed to the
            // label.
            if (sender is TextBox txt && txt.Parent is LabelControl label)
            {
                label.Text = txt.Text;
                label.BringToFront();
                // Disposing the editor box also takes it off the label once the text has been
                // copied.
                txt.Dispose();
            }
        }
        #endregion
    }
}
