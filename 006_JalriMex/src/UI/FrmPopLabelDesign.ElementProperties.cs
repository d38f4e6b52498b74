/*
 * Event handlers for the label design form that apply property-panel edits to the label element
 * currently selected on the canvas, and handle sizing, ordering, alignment, deletion, paging and
 * keyboard shortcuts. Most handlers find the selected element as the LabelControl on _Canvas whose
 * SelectLabel equals Global.SelectBackColor, then change one property on it. While ValChanged is
 * set, those handlers return at once, so filling the panel does not write back to the element.
 * Alignment works on the multi-selection held in _Mlc. Reordering renumbers TabIndex values and
 * then passes the design through GetLabel and SetLabel.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static JalriMex.LabelBuild.Utility.FormControlExtensions;

namespace JalriMex.UI
{
    /// <summary>
    /// 标签设计界面
    /// </summary>
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter
    {
        #region 功能按钮

        /// <summary>
        /// 检查大小是否需要更改
        /// </summary>
        private void LabelSize_NumericValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            // Unlike the other handlers, this lookup passes true to Find.
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(true).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl == null) return;
            // CtlChanged is held true only while the new width or height is written, and is
            // cleared once it is set.
            CtlChanged = true;
            _Mlc.Remove();
            NumericBoxEx nb = sender as NumericBoxEx;
            if (nb == null) return;
            if (nb.Equals(lblHeight))
            {
                // The value is in millimetres and is truncated to a whole number before
                // conversion. The result is clamped so the element cannot extend past its parent's
                // bottom edge. For example, with a parent height of 400 px, a top of 350 and a
                // requested 80 px, the height becomes 50.
                int h = MillimeterToPixel(Convert.ToInt32(nb.Value));
                if (h > lbl.Parent.Height - lbl.Top) h = lbl.Parent.Height - lbl.Top;
                lbl.Height = h;
            }
            else
            {
                // Any sender other than lblHeight is taken as the width box. Width is clamped the
                // same way, to the space left between Left and the parent's right edge.
                int w = MillimeterToPixel(Convert.ToInt32(nb.Value));
                if (w > lbl.Parent.Width - lbl.Left) w = lbl.Parent.Width - lbl.Left;
                lbl.Width = w;
            }
            CtlChanged = false;
        }
       
        /// <summary>
        /// 检查标签画布大小是否需要更改
        /// </summary>
        private void LblContainer_NumericValueChanged(object sender, EventArgs e)
        {
            NumericBoxEx nb = sender as NumericBoxEx;
            if (nb == null || _Canvas == null) return;
            if (sender.Equals(labelHeight))
            {
                _Canvas.Height = MillimeterToPixel(Convert.ToInt32(nb.Value));
            }
            else
            {
                _Canvas.Width = MillimeterToPixel(Convert.ToInt32(nb.Value));
            }
        }

        /// <summary>
        /// 检查标签项字体大小是否需要更改
        /// </summary>
        private void LblFontSize_NumericValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // The point size is truncated to an int, multiplied by UI04._multiple, and
                // converted to an int again, so the font always has a whole pixel size. For
                // example, 12 with a multiple of 1.5 gives 18. Style and family are kept.
                lbl.Font = new Font(lbl.Font.FontFamily, (float)Convert.ToInt32(Convert.ToInt32(lblFontSize.Value) * UI04._multiple), lbl.Font.Style, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// 检查标签项字体名称是否需要更改
        /// </summary>
        private void LblFamilyName_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // Only the family changes. Size and style are copied from the current font, and
                // the unit stays pixels to match the size handler.
                lbl.Font = new Font(lblFamilyName.Value.ToString(), lbl.Font.Size, lbl.Font.Style, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// 检查标签项对齐方式是否需要更改
        /// </summary>
        private void LblAlignment_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                lbl.TextAlign = lblAlignment.Value;
            }
        }
        /// <summary>
        /// 检查标签项字体粗细是否需要更改
        /// </summary>
        private void LblBold_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // lblBold.Value replaces the whole FontStyle, so any style bits the current font
                // has beyond that value are dropped.
                lbl.Font = new Font(lbl.Font.FontFamily, lbl.Font.Size, lblBold.Value, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// 检查标签项插入图片是否需要更改
        /// </summary>
        private void LblResource_SelectClick(object sender, EventArgs e)
        {
            // Opens the resource picker as a modal dialog, pre-set to the current resource id, or
            // to "" when there is none. The using block disposes the dialog after ShowDialog
            // returns.
            using (FrmResources files = AutoFac.Resolve<FrmResources>())
            {
                files._id = lblResource.Value ?? "";
                files.ValueChanged += (model, es) =>
                {
                    Resource rm = model as Resource;
                    if (rm != null)
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        // The resource list is reloaded so a resource just added in the dialog
                        // appears. Names become keys, and the first id seen for a duplicate name
                        // is kept, because Dictionary.Add throws on a repeated key.
                        resources = Tb_ResourceBLL.GetList();
                        foreach (var item in resources)
                        {
                            if (dic.ContainsKey(item.mc)) continue;
                            dic.Add(item.mc, item.id);
                        }

                        // Items are replaced before Value is set, so the newly chosen id is
                        // already among the selectable entries.
                        this.lblResource.Items = dic;

                        lblResource.Value = rm.id;
                    }
                };
                files.ShowDialog(this);
            }
        }
        /// <summary>
        /// 检查标签项插入图片是否需要更改
        /// </summary>
        private void LblResource_TextBoxChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            // Only an Image-type element that is selected is affected. Other element types ignore
            // resource changes.
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.LabelType == LTYPE.Image && t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // The text is cleared and the picture is drawn as a stretched background image,
                // loaded from the file resolved for the stored resource id.
                lbl.Text = "";
                lbl.ResourceId = lblResource.Value ?? "";
                lbl.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(lbl.ResourceId));
                lbl.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        /// <summary>
        /// 检查标签项字体颜色是否需要更改
        /// </summary>
        private void LblForeColor_ColorChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null && sender != null)
            {
                // The color control passes the chosen Color itself as the sender, so the sender is
                // unboxed instead of reading an event argument.
                Color clr = (Color)sender;
                lbl.ForeColor = clr;
            }
        }
        /// <summary>
        /// 检查标签项背景颜色是否需要更改
        /// </summary>
        private void LblBackColor_ColorChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null && sender != null)
            {
                Color clr = (Color)sender;
                lbl.BackColor = clr;
            }
        }
        /// <summary>
        /// 检查标签画布背景颜色是否需要更改
        /// </summary>
        private void LblCanvas_ColorChanged(object sender, EventArgs e)
        {
            // Unlike the element color handlers, the canvas color is applied even while ValChanged
            // is set.
            if (sender != null)
            {
                Color clr = (Color)sender;
                _Canvas.BackColor = clr;
            }
        }

        /// <summary>
        /// 打开商品模板设计界面
        /// </summary>
        private async void UI0504_Click(object sender, EventArgs e)
        {
            LabelEx btn = sender as LabelEx;
            if (btn != null && btn.Tag != null)
            {
                // The button's Tag carries the template ID. Only a template already in _all_label
                // in Standard mode can be opened.
                var _label = _all_label.FirstOrDefault(t => t.ID == btn.Tag.ToString() && t.Mode == (int)GoodsLabelSelfMode.Standard);
                if (_label == null)
                {
                    using (Messages m = new Messages("请保存后再修改商品模板".ToLang(), true, true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                else if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)  //判断该模板是否允许被修改
                {
                    using (Messages m = new Messages("请保存后再修改商品模板".ToLang(), true, true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }

                var frm = nav.FrmLabelDesign;
                // The current design is captured with GetLabel and handed to the design form as
                // _PriceLabel, together with the chosen template. After the modal form closes,
                // _LabelModel is set to that captured model.
                _lm = await GetLabel();
                frm._PriceLabel = _lm;

                frm._LabelModel = _label;
                frm.ShowDialog(this);
                _LabelModel = _lm;
            }
        }

        /// <summary>
        /// 二维码设置是否加密
        /// </summary>
        private void LblVideoType_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // Copies the check state into the selected element's VideoType flag.
                lbl.VideoType = lblVideoType.Checked;
            }
        }
        #endregion

        #region 右侧列表选项

        /// <summary>
        /// 标签纸大小是否需要更改
        /// </summary>
        private void LabelAppSize_CheckedChanged(object sender, EventArgs e)
        {
            string app = labelAppSize.Value;
        }
        /// <summary>
        /// 标签纸尺寸是否需要更改
        /// </summary>
        private void LabelSize_TextValueChanged(object sender, EventArgs e)
        {
            // Each preset fills fixed width and height values in millimetres, with width smaller
            // than height, and locks both boxes. Any other value unlocks them for manual entry.
            string lsz = labelSize.Value?.ToString() ?? "";
            labelWidth.Enabled = false;
            labelHeight.Enabled = false;
            switch (lsz)
            {
                case "A2": labelWidth.Value = 420; labelHeight.Value = 594; break;
                case "A3": labelWidth.Value = 297; labelHeight.Value = 420; break;
                case "A4": labelWidth.Value = 210; labelHeight.Value = 297; break;
                case "A5": labelWidth.Value = 148; labelHeight.Value = 210; break;
                case "A6": labelWidth.Value = 105; labelHeight.Value = 148; break;
                case "A7": labelWidth.Value = 74; labelHeight.Value = 105; break;
                default: labelWidth.Enabled = true; labelHeight.Enabled = true; break;
            }
            // A preset always writes the smaller side as width, so the direction rule is re-run to
            // swap the sides if the chosen direction needs it.
            if (!labelWidth.Enabled) LabelDirection_TextValueChanged(null, null);
        }
        /// <summary>
        /// 检查标签纸方向是否需要更改
        /// </summary>
        private void LabelDirection_TextValueChanged(object sender, EventArgs e)
        {
            string ldir = labelDirection.Value?.ToString() ?? "";
            // When the direction value is "1", the larger side is made the width. Otherwise the
            // larger side is made the height. For example, 210 by 297 with "1" becomes 297 by 210,
            // and a box that already fits is left as it is.
            if (ldir == "1")
            {
                decimal w = labelWidth.Value;
                decimal h = labelHeight.Value;
                if (w < h)
                {
                    labelWidth.Value = h;
                    labelHeight.Value = w;
                }
            }
            else
            {
                decimal w = labelWidth.Value;
                decimal h = labelHeight.Value;
                if (h < w)
                {
                    labelWidth.Value = h;
                    labelHeight.Value = w;
                }
            }
        }
        /// <summary>
        /// 检查标签项所属商品品种是否需要更改
        /// </summary>
        private void LabelTag_TextValueChanged(object sender, EventArgs e)
        {
            if (labelTag.Value != null && _categorys != null)
            {
                // Looks up the chosen category by id. Child categories with an empty id are left
                // out of the child list. ToDictionary throws if two children share a name.
                var l = _categorys.FirstOrDefault(t => t.id == labelTag.Value.ToString());
                if (l.node != null && l.node.Count > 0)
                {
                    labelTagChild.Visible = true;
                    IEnumerable<Ts_LabelCategory> child = l.node.Where(t => !string.IsNullOrEmpty(t.id));
                    labelTagChild.Items = child.ToDictionary(t => t.mc, t => (object)t.id);
                }
                else
                {
                    // With no child categories, the child selector is cleared before it is hidden,
                    // so no stale child choice remains.
                    labelTagChild.Value = null; labelTagChild.Visible = false;
                }
            }
        }

        #endregion

        #region 排序按钮

        /// <summary>
        /// 检查标签项显示顺序是否需要更改
        /// </summary>
        private async void DisplayIndex_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            // The button name picks the move: btnSetU up, btnSetD down, btnSetT top, btnSetB
            // bottom. Any other name changes nothing, but the design is still passed through
            // GetLabel and SetLabel.
            if (lbl != null && sender is LabelEx btn)
            {
                if (btn.Name == "btnSetU")
                {
                    this.OrderCtl(lbl, 1);
                }
                else if (btn.Name == "btnSetD")
                {
                    this.OrderCtl(lbl, 2);
                }
                else if (btn.Name == "btnSetT")
                {
                    this.OrderCtl(lbl, 3);
                }
                else if (btn.Name == "btnSetB")
                {
                    this.OrderCtl(lbl, 4);
                }

                // After renumbering, the design is read back into a model and applied again with
                // SetLabel.
                var labelModel = await GetLabel();
                SetLabel(labelModel);
            }
        }
        /// <summary>
        /// 调整标签项显示顺序
        /// </summary>
        /// <param name="c">转换控件</param>
        /// <param name="type">1上移,2下移,3置顶,4置底</param>
        private void OrderCtl(LabelControl c, int type)
        {
            // First every element is given its list position as TabIndex (0, 1, 2…), so the moves
            // below work on a known numbering whatever the values were before.
            List<LabelControl> controlArr = _Canvas.Controls.Find<LabelControl>(false);
            int count = controlArr.Count;
            for (int i = 0; i < count; i++)
            {
                LabelControl item = controlArr[i];
                item.TabIndex = i;
            }
            for (int i = 0; i < count; i++)
            {
                LabelControl item = controlArr[i];
                // Elements are matched by reference, so only the instance passed in is moved.
                if (item == (LabelControl)c)
                {
                    // Moving up swaps numbers with the previous element. For example, the element
                    // at index 2 gets 1 and the one at index 1 gets 2. At index 0 nothing changes.
                    if (type == 1 && item.TabIndex > 0)
                    {
                        item.TabIndex--;
                        if (i > 0)
                        {
                            controlArr[i - 1].TabIndex++;
                        }
                    }
                    else if (type == 2)//下移
                    {
                        // Moving down swaps numbers with the next element. For the last element,
                        // no neighbour is changed.
                        item.TabIndex++;
                        if (i < count - 1)
                        {
                            controlArr[i + 1].TabIndex--;
                        }
                    }
                    else if (type == 3)//置顶
                    {
                        // Every element is shifted to j+1 and the chosen one is set to 0. For
                        // example, with three elements, moving index 2 gives them 1, 2 and 0.
                        for (int j = 0; j < count; j++)
                        {
                            controlArr[j].TabIndex = j + 1;
                        }
                        item.TabIndex = 0;
                    }
                    else if (type == 4)//置底
                    {
                        // Bottom gives this item count-1 and moves every item after it up one. For
                        // example, with four items, moving the item at index 1 gives it 3 and
                        // gives the items at indexes 2 and 3 the numbers 1 and 2.
                        for (int j = i + 1; j < count; j++)
                        {
                            controlArr[j].TabIndex--;
                        }
                        item.TabIndex = count - 1;
                    }
                }
            }
        }

        /// <summary>
        /// 设置标签项是否不打印
        /// </summary>
        private void LblNotPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;
            LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // Copies the check state into the element's NotPrint flag.
                lbl.NotPrint = lblNotPrint.Checked;
            }
        }
        #endregion

        #region 画布与控件交互
        /// <summary>
        /// 删除按钮点击右侧变化
        /// </summary>
        private void UI0402_ClickChanged(object sender, EventArgs e)
        {
            // The sender here is a command string rather than a control: "Del" deletes, "Set" acts
            // as a canvas click, and anything else toggles the alignment panel.
            if (sender.Equals("Del"))
            {
                //删除按钮
                LblDelete_Click(sender, e);
            }
            else if (sender.Equals("Set"))
            {
                //默认点击画布
                Canvas_Click(sender, e);
            }
            else
            {
                //显示对齐按钮
                AlignLabel1.Visible = !AlignLabel1.Visible;
            }
        }
        /// <summary>
        /// 删除按钮点击
        /// </summary>
        private void LblDelete_Click(object sender, EventArgs e)
        {
            if (_Canvas == null)
            {
                new Messages("未添加数据源".ToLang(), true, true).ShowDialog(this);
            }
            else
            {
                // _Mlc.Remove() runs before the lookup, whether or not an element is selected.
                _Mlc.Remove();
                LabelControl lbl = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
                if (lbl != null)
                {
                    _Canvas.Controls.Remove(lbl);
                    _Canvas.Refresh();
                }
                else if (sender != null && lbl == null)
                {
                    new Messages("请选择删除的数据项".ToLang(), true, true).ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 对齐按钮点击
        /// </summary>
        private void AlignLabel_Click(object sender, EventArgs e)
        {
            Label p2 = sender as Label;
            if (p2 == null) return;
            if (_Canvas == null)
            {
                new Messages("未添加数据源".ToLang(), true, true).ShowDialog(this);
            }
            else
            {
                _Mlc.Remove();
                // Alignment needs a reference element plus at least one other, so a selection of
                // fewer than two items is rejected.
                if (_Mlc.lblList.Count <= 1)
                {
                    new Messages("至少选择两项".ToLang(), true, true).ShowDialog(this);
                    return;
                }
                // The first entry in _Mlc.lblList is the reference. Every canvas element whose
                // border is blue is moved to match it, the reference included, which is left where
                // it is.
                LabelControl firstlbl = _Mlc.lblList.FirstOrDefault();
                foreach (var item in _Canvas.Controls)
                {
                    LabelControl lbl = item as LabelControl;
                    if (lbl != null && lbl.BorderColor == Color.Blue)
                    {
                        if (p2.Name == "alLeft")
                        {
                            lbl.Left = firstlbl.Left;
                        }
                        else if (p2.Name == "alLRMiddle")
                        {
                            // For centring, the element starts from the reference's Left and is
                            // then shifted by half the width difference. For example, with the
                            // reference at Left 100 and width 80, an element 40 wide gets Left
                            // 120, so both centres sit at 140. Integer division drops half a pixel
                            // when the difference is odd.
                            lbl.Left = firstlbl.Left;

                            if (lbl != firstlbl)
                            {
                                if (lbl.Width > firstlbl.Width)
                                {
                                    lbl.Left = lbl.Left - ((lbl.Width - firstlbl.Width) / 2);
                                }
                                else if (lbl.Width < firstlbl.Width)
                                {
                                    lbl.Left = lbl.Left + ((firstlbl.Width - lbl.Width) / 2);
                                }
                            }
                        }
                        else if (p2.Name == "alRight")
                        {
                            // The right edges are lined up by placing the element's Left at the
                            // reference's Right minus the element's own width.
                            int left = firstlbl.Right - lbl.Width;
                            lbl.Left = left;
                        }
                        else if (p2.Name == "alTop")
                        {
                            lbl.Top = firstlbl.Top;
                        }
                        else if (p2.Name == "alTBMiddle")
                        {
                            // Vertical centring works like horizontal centring, using Top and
                            // Height.
                            lbl.Top = firstlbl.Top;

                            if (lbl != firstlbl)
                            {
                                if (lbl.Height > firstlbl.Height)
                                {
                                    lbl.Top = lbl.Top - ((lbl.Height - firstlbl.Height) / 2);
                                }
                                else if (lbl.Height < firstlbl.Height)
                                {
                                    lbl.Top = lbl.Top + ((firstlbl.Height - lbl.Height) / 2);
                                }
                            }
                        }
                        else if (p2.Name == "alBottom")
                        {
                            // The bottom edges are lined up by placing the element's Top at the
                            // reference's Bottom minus the element's own height.
                            int top = firstlbl.Bottom - lbl.Height;
                            lbl.Top = top;
                        }
                    }
                }
                // After aligning, the panel is hidden and every element is deselected.
                AlignLabel1.Visible = false;
                _Mlc.NotSelectAll();
                _Canvas.Refresh();
            }
        }
        #endregion

        #region 按钮
        /// <summary>
        /// 翻上页按钮
        /// </summary>
        private async void UI0301_Click(object sender, EventArgs e)
        {
            // _pageindex is zero-based, so going back stops at page 0.
            if (_pageindex < 1) return;
            _pageindex--;
            await BindItemLabelTemplate();
        }
        /// <summary>
        /// 翻下页按钮
        /// </summary>
        private async void UI0302_Click(object sender, EventArgs e)
        {
            // Going forward stops on the last page, or when there are no pages at all.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            await BindItemLabelTemplate();
        }
        #endregion

        #region 工具栏快捷键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While _lc exists, any key press disposes it and is consumed, so that press runs no
            // shortcut.
            if (_lc != null)
            {
                _lc.Dispose();
                _lc = null;
                return true;
            }
            // When a text box has focus, Delete and the arrow keys go to it for text editing
            // instead of deleting or nudging an element.
            if ((keyData == Keys.Delete || keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right) && Control.FromHandle(msg.HWnd) is TextBoxBase)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.Delete)
            {
                LblDelete_Click(null, null);
                return true;
            }
            if (keyData == Keys.Up)
            {
                // The arrow keys nudge the position boxes by one step. Up lowers lblY and Down
                // raises it, and the boxes' own change handlers then move the element.
                lblY.Value--;
                return true;
            }
            if (keyData == Keys.Down)
            {
                lblY.Value++;
                return true;
            }
            if (keyData == Keys.Right)
            {
                lblX.Value++;
                return true;
            }
            if (keyData == Keys.Left)
            {
                lblX.Value--;
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Exit_Click(null, null);
                return true;
            }
            // The Control shortcuts call the matching handlers with null arguments. Keys not
            // listed here go to the base class.
            if (keyData == (Keys.S | Keys.Control))
            {
                Save_Click(null, null);
                return true;
            }
            if (keyData == (Keys.P | Keys.Control))
            {
                Copy_Click(null, null);
                return true;
            }
            if (keyData == (Keys.W | Keys.Control))
            {
                View_Click(null, null);
                return true;
            }
            if (keyData == (Keys.X | Keys.Control))
            {
                Import_Click(null, null);
                return true;
            }
            if (keyData == (Keys.E | Keys.Control))
            {
                Export_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion


        #region 生成条码
        private System.Drawing.Bitmap Builder(BTYPE type, string barcode, int width, int height, int rotate = 0, int narrow = 1, int readable = 3)
        {
            // Passes the arguments through to BarcodeUtil.Builder unchanged and always adds false
            // as the last argument.
            return BarcodeUtil.Builder(type, barcode, width, height, rotate, narrow, readable, false);
        }
        #endregion
    }
}
