/*
 * Event handlers for a label-design form that keep canvas elements and the property panel in step,
 * add new elements to the canvas, handle keyboard shortcuts and switch between design modes. Most
 * property handlers find the selected element as the first canvas control whose SelectLabel equals
 * Global.SelectBackColor, then write one panel value into it. Those handlers do nothing while
 * ValChanged is set, so panel values are only copied when that flag is clear. Creation handlers
 * add a LabelControl to _Canvas, wire it through _Mlc and subscribe Label_ValueChanged.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        private void LblResource_TextBoxChanged(object sender, EventArgs e)
        {
            // While ValChanged is set, the panel value is not copied into the selected element;
            // the same guard recurs in most handlers below.
            if (ValChanged) return;

            // Only an Image element that is also selected is changed; with no selected image the
            // handler has no effect.
            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.LabelType == LTYPE.Image && t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                // The placeholder text is cleared so that only the bitmap loaded from the resource
                // file shows, stretched over the element.
                lbl.Text = string.Empty;
                lbl.ResourceId = UI050215.Value.ToString();
                lbl.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(lbl.ResourceId));
                lbl.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        private void LblDateTimeFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                lbl.DateTimeFormat = UI050212.Value.ToString();
            }
        }
        private void LblExpiration_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            // UI050214 is shown only when the expiration type value equals "2", and both panel
            // values are then stored on the selected Expiration element.
            UI050214.Visible = UI050213.Value.Equals("2");
            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.LabelType == LTYPE.Expiration && t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                lbl.ExpirationDateType = UI050213.Value.ToString();
                lbl.ExpirationDateFormat = UI050214.Value.ToString();
            }
        }
        private void LblExpirationFormat_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.LabelType == LTYPE.Expiration && t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                lbl.ExpirationDateFormat = UI050214.Value.ToString();
            }
        }
        private void LblForeColor_ColorChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            // The new colour arrives as the sender itself, which is cast to Color; a null sender
            // leaves the element unchanged.
            if (lbl != null && sender != null)
            {
                Color color = (Color)sender;
                lbl.ForeColor = color;
            }
        }
        private void LblBackColor_ColorChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null && sender != null)
            {
                Color color = (Color)sender;
                lbl.BackColor = color;
            }
        }
        private void LblCanvas_ColorChanged(object sender, EventArgs e)
        {
            // Unlike the element handlers, this one has no ValChanged check, so the canvas colour
            // changes whenever a colour is sent.
            if (sender != null)
            {
                Color color = (Color)sender;
                _Canvas.BackColor = color;
            }
        }
        private void LblConvertUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            _Canvas.ConvertUnit = UI050315.Checked;
        }
        private void LblLine_TextValueChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                int width;
                // A value that does not parse leaves width at 0, and 0 is then written to
                // LineWidth.
                int.TryParse($"{UI050217.Value}", out width);
                if (lbl.LabelType == LTYPE.Line)
                {
                    // A Line element's height is its drawn thickness, so the parsed width becomes
                    // its Height as well as its LineWidth.
                    lbl.Height = width;
                }
                else if (lbl.LabelType == LTYPE.Border)
                {

                }
                lbl.LineWidth = width;
                lbl.Refresh();
            }
        }
        private void BtnTab_CheckedChanged(object sender, EventArgs e)
        {
            btnPaper.Visible = UI050301.Checked1;
        }
        private async void DisplayIndex_Click(object sender, EventArgs e)
        {
            if (ValChanged) return;

            // The order buttons share this handler, and the button's Name chooses the move: U for
            // one step toward 0, D for one step up, T for index 0, B for the last index.
            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);

            if (lbl != null && sender is LabelEx btn)
            {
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
                // After TabIndex values change, the label model is read back with GetLabel and
                // reapplied with SetLabel, in that order.
                Ts_LabelFormat model = await GetLabel();
                SetLabel(model);
            }
        }
        private void OrderCtl(LabelControl c, int type)
        {
            // Reorders canvas elements by TabIndex. First each element's TabIndex is reset to its
            // list position, so later steps work on a dense 0..length-1 sequence.
            var cs = _Canvas.Controls.Find(false);
            var length = cs.Count;

            for (var index = 0; index < length; index++)
            {
                var control = cs[index];
                control.TabIndex = index;
            }
            for (var index = 0; index < length; index++)
            {
                var control = cs[index];
                // Only the entry that is c is changed; the loop makes no change when c is not in
                // the list.
                if (control == c)
                {
                    if (type == 1 && control.TabIndex > 0)
                    {
                        // Move one step toward 0 swaps c with its predecessor. Example with three
                        // elements and c at index 2: c goes from 2 to 1 and cs[1] from 1 to 2.
                        control.TabIndex--;
                        if (index > 0)
                        {
                            cs[index - 1].TabIndex++;
                        }
                    }
                    else if (type == 2)
                    {
                        control.TabIndex++;
                        if (index < length - 1)
                        { 
                            cs[index + 1].TabIndex--;
                        }
                    }
                    else if (type == 3)
                    {
                        // Every element first gets position+1, then c is set to 0. Example with c
                        // at index 2 of 3: cs[0]=1, cs[1]=2, c=0.
                        for (var j = 0; j < length; j++)
                        {
                            cs[j].TabIndex = j + 1;
                        }
                        control.TabIndex = 0;
                    }
                    else if (type == 4)
                    {
                        // To send c to the end every control after it drops by one and c takes
                        // length-1.
                        for (var j = index + 1; j < length; j++)
                        {
                            // Example with c at index 0 of 3: cs[1] becomes 0, cs[2] becomes 1,
                            // and c takes 2.
                            cs[j].TabIndex--;
                        }
                        control.TabIndex = length - 1;
                    }
                }
            }
        }
        private void LblNotPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (ValChanged) return;

            var lbl = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lbl != null)
            {
                lbl.NotPrint = lblNotPrint.Checked;
            }
        }
        private void LabelEslColor_TextValueChanged(object sender, EventArgs e)
        {
            int t;
            // An empty or non-numeric value parses to 0, and 0 leaves the three colour pickers'
            // ColorType unchanged.
            int.TryParse(labelEslColor.Value?.ToString() ?? "", out t);
            if (t != 0)
            {
                UI050210.ColorType = t;
                UI050211.ColorType = t;
                UI050306.ColorType = t;
            }
        }
        private async void LabelEslSize_TextValueChanged(object sender, EventArgs e)
        {
            var EslSize = labelEslSize.Value?.ToString() ?? "";
            if (!string.IsNullOrEmpty(EslSize))
            {
                // 根据电子价签屏幕规格填充宽高
                var esl_size_list = await Ts_LabelFormatBLL.GetEslSize();
                // The chosen size string is matched against the size list from GetEslSize; a match
                // fills the width and height boxes, and no match leaves them as they were.
                var model = esl_size_list.FirstOrDefault(t => t.size == EslSize);
                if (model != null)
                {
                    UI050303.Value = (decimal)model.width;
                    UI050305.Value = (decimal)model.height;
                }
            }
        }
        private void UI020101_Click(object sender, EventArgs e)
        {
            // With no canvas, no text element is created.
            if (_Canvas == null) return;

            //当选择为电子价签时，控件默认大小需要适应屏幕
            int width = Product.Type == PCLASS.ESL ? 10 : 1;
            int height = Product.Type == PCLASS.ESL ? 53 : 1;
            // 判断是否为EPD
            if (EditionConfig.STYPE == ESLTYPE.EPD)
            {
                width = 4;
                height = 1;
            }

            int x = 0, y = 0;
            Color backColor = Color.White;
            // The base size is 20 by 5 mm, turned into pixels with UI04._mmtopixels and scaled by
            // the width factor. Example with factor 1 and 8 pixels per mm: 160 by 40 pixels.
            int controlWidth = Convert.ToInt32(20 * UI04._mmtopixels * width);
            int controlHeight = Convert.ToInt32(5 * UI04._mmtopixels * width);
            // The font size is given in pixels, 14 times UI04._multiple, so it scales with the
            // same multiplier as the rest of the canvas.
            Font font = new Font(Global.DefaultFontName, 14F * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel); //字体设置

            Point p = Cursor.Position;

            LabelControl c = new LabelControl()
            {
                Text = "双击编辑".ToLang(),
                Width = controlWidth,
                Height = controlHeight,
                AutoSize = false,
                Font = font,
                LabelType = LTYPE.Text,
                Padding = new Padding(1),
                BackColor = backColor,
                BorderColor = Color.Gainsboro,
                Border = ButtonBorderStyle.Dashed,
                SelectLabel = Global.SelectBackColor,
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(x, y),
            };
            // Removing the handler before adding it keeps the control from holding more than one
            // Text_DoubleClick subscription.
            c.DoubleClick -= new EventHandler(Text_DoubleClick);
            c.DoubleClick += new EventHandler(Text_DoubleClick);
            _Canvas.Controls.Add(c);
            _Mlc.WireControl(c, true);
            c.ValueChanged += Label_ValueChanged;
            // The new element is brought to the front and the canvas refreshed so it shows above
            // existing elements at (0, 0).
            c.BringToFront();
            _Canvas.Refresh();
        }
        private void Text_LostFocus(object sender, EventArgs e)
        {
            // The TextBox is the in-place editor that Text_DoubleClick adds inside a LabelControl.
            // On leaving it, its text is copied to the label and the editor is disposed.
            if (sender is TextBox t && t.Parent is LabelControl l)
            {
                l.Text = t.Text;
                l.BringToFront();
                t.Dispose();
            }
        }
        private void Text_DoubleClick(object sender, EventArgs e)
        {
            if (sender is LabelControl t)
            {
                // 点击到编辑框
                TextBox tb = new TextBox()
                {
                    Text = t.Text,
                    Width = t.Width,
                    Height = t.Height,
                    Multiline = true,
                    BackColor = Color.White,
                    Location = new Point(0, 0),
                    ImeMode = ImeMode.On,
                    Font = t.Font,
                    TextAlign = t.TextAlign == ContentAlignment.MiddleLeft ? HorizontalAlignment.Left : t.TextAlign == ContentAlignment.MiddleRight ? HorizontalAlignment.Right : HorizontalAlignment.Center
                };
                t.Controls.Add(tb);
                // _Mlc.Remove is called before focusing the editor, and LostFocus is hooked
                // afterwards so Text_LostFocus writes the text back.
                _Mlc.Remove();
                tb.Focus();
                tb.LostFocus += new EventHandler(Text_LostFocus);
                tb.BringToFront();
            }
        }
        private void UI020102_Click(object sender, EventArgs e)
        {
            // Label products start an image the size of the canvas (its pixels taken back to
            // millimetres, then passed through the mm-to-pixel factor). Other products use 20 by 20 mm.
            int width = Product.Type == PCLASS.LBL ? (int)(_Canvas.Width / UI04._mmtopixels) : 20;
            int height = Product.Type == PCLASS.LBL ? (int)(_Canvas.Height / UI04._mmtopixels) : 20;
            Font font = new Font(Global.DefaultFontName, 14F * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel); //字体设置

            LabelControl c = new LabelControl()
            {
                Width = Convert.ToInt32(UI04._mmtopixels * width),
                Height = Convert.ToInt32(UI04._mmtopixels * height),
                AutoSize = false,
                Font = font,
                Text = "请选择资源".ToLang(),
                LabelType = LTYPE.Image,
                SelectLabel = Global.SelectBackColor,
                BackgroundImageLayout = ImageLayout.Stretch,
                Padding = new Padding(1),
                BackColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
            };

            _Canvas.Controls.Add(c);
            _Mlc.WireControl(c, false);
            c.ValueChanged += Label_ValueChanged;
            // Label_ValueChanged is raised by hand with a left-button MouseEventArgs at (0, 0),
            // just as if the new image element had sent it.
            Label_ValueChanged(c, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
        }
        private void LblPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = @"Image Files (*.jpg;*.png)|*.jpg;*.png";

            if (ofd.ShowDialog(this) != DialogResult.OK)
                return;

            string fileName = ofd.FileName;
            // The chosen path is kept in UI050401.Tag even when no element is selected; the bitmap
            // is applied only to a selected element.
            UI050401.Tag = fileName;

            LabelControl l = _Canvas.Controls.Find(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);

            if (l != null)
            {
                System.Drawing.Bitmap img = ConvertUtil.FileToBitmap(fileName);
                l.ImageFileName = fileName;
                l.BackgroundImage = img;
            }
        }
        private void UI020103_Click(object sender, EventArgs e)
        {
            LabelControl c = new LabelControl()
            {
                Width = Convert.ToInt32(30 * UI04._mmtopixels),
                Height = Convert.ToInt32(1 * UI04._multiple),
                AutoSize = false,
                LabelType = LTYPE.Line,
                BackColor = Color.Black,
                Location = new Point(10, 10),
                Border = ButtonBorderStyle.Solid,
                BorderColor = Color.Black,
            };
            _Canvas.Controls.Add(c);
            c.BringToFront();
            _Mlc.WireControl(c, false);
            c.ValueChanged += Label_ValueChanged;
        }
        private void UI020104_Click(object sender, EventArgs e)
        {
            LabelControl c = new LabelControl()
            {
                Width = Convert.ToInt32(30 * UI04._multiple),
                Height = Convert.ToInt32(30 * UI04._multiple),
                AutoSize = false,
                LabelType = LTYPE.Border,
                BackColor = Color.Transparent,
                Location = new Point(10, 10),
                Border = ButtonBorderStyle.Solid,
                BorderColor = Color.Black
            };
            _Canvas.Controls.Add(c);
            c.BringToFront();
            _Mlc.WireControl(c, false);
            c.ValueChanged += Label_ValueChanged;
        }
        private void UI020105_Click(object sender, EventArgs e)
        {
            string s = Global.CurrencySymbol;
            // A Field element bound to "currency_symbol", showing Global.CurrencySymbol as its
            // text in a 50-pixel-scaled font.
            LabelControl c = new LabelControl()
            {
                Width = Convert.ToInt32(30 * UI04._mmtopixels),
                Height = Convert.ToInt32(30 * UI04._multiple),
                Font = new Font(Global.DefaultFontName, 50F * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel),
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                LabelType = LTYPE.Field,
                BackColor = Color.Transparent,
                ForeColor = Color.Black,
                Location = new Point(10, 10),
                Border = ButtonBorderStyle.Dashed,
                BorderColor = Color.Gainsboro,
                SelectLabel = Global.SelectBackColor,
                LabelField = "currency_symbol",
                Text = s
            };
            _Canvas.Controls.Add(c);
            c.BringToFront();
            _Mlc.WireControl(c, false);
            c.ValueChanged += Label_ValueChanged;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete and arrow keys pressed inside a text box go to the base handler so they edit
            // text, instead of deleting or moving the selected element.
            if ((keyData == Keys.Delete || keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right) && Control.FromHandle(msg.HWnd) is TextBoxBase)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else if (keyData == Keys.Delete)
            {
                LblDelete_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Up)
            {
                // Up and Down step UI050103 by one, and Left and Right step UI050102 by one,
                // through the numeric boxes' Value setters.
                UI050103.Value = UI050103.Value - 1;
                return true;
            }
            else if (keyData == Keys.Down)
            {
                UI050103.Value = UI050103.Value + 1;
                return true;
            }
            else if (keyData == Keys.Right)
            {
                UI050102.Value = UI050102.Value + 1;
                return true;
            }
            else if (keyData == Keys.Left)
            {
                UI050102.Value = UI050102.Value - 1;
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                BtnSave_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                BtnCopy_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.W | Keys.Control))
            {
                BtnView_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.B | Keys.Control))
            {
                BtnPaper_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.G | Keys.Control))
            {
                BtnImport_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                BtnExport_Click(null, null);
                return true;
            }
            // Ctrl+D disposes the form and then still falls through to the base handler, returning
            // its result.
            if (keyData == (Keys.D | Keys.Control))
            {
                Dispose();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void BtnMode_TextValueChanged(object sender, EventArgs e)
        {
            // Mode 0 is the only mode in which UI0503's children are enabled; UI050306 is skipped
            // and keeps its state. An unparsable value counts as 0.
            int.TryParse(btnMode.Value?.ToString() ?? "" , out int mode);
            foreach (var item in UI0503.Controls)
            {
                if (item.Equals(UI050306))
                {
                    continue;
                }
                ((Control)item).Enabled = mode == 0;
            }

            // The current design is stored under the previous mode, taken from btnMode.Tag,
            // replacing any list entry with that mode, before the new mode is loaded.
            var labelModel = await GetLabel();
            int.TryParse(btnMode.Tag?.ToString() ?? "", out int mode_old);
            labelModel.Mode = mode_old;
            _labelList.Remove(_labelList.FirstOrDefault(t => t.Mode == mode_old));
            _labelList.Add(labelModel);

            //看基础模式下是否有设计文件
            if (_LabelModel == null)
            {
                var res = _labelList.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
                if (res != null && res.DesignFile != null && res.DesignFile.Count > 0)
                {
                    if (string.IsNullOrEmpty(res.ID))
                    {
                        res.ID = await GetNewId();
                    }
                }
                else
                {
                    btnMode.Value = 0;
                    UI0503.Enabled = true;
                    using (var m = new Messages("请先设计正常模板".ToLang(), true, true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
            }
            // A mode that already has a design takes the Standard design's width and height before
            // being loaded with SetLabel.
            var model = _labelList.FirstOrDefault(t => t.Mode == mode);
            if (model != null)
            {
                //若切换到新模式，载入基础模式的宽高
                Ts_LabelFormat baseModel = _labelList.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
                if (baseModel != null)
                {
                    model.Width = baseModel.Width;
                    model.Height = baseModel.Height;
                }
                SetLabel(model);
            }
            else
            {
                //若选中的模式没有设计，询问是否复制当前模板
                using (var m = new Messages(("确定复制当前模板到[" + btnMode.DisplayText + "]吗？").ToLang(), false, false))
                {
                    if (m.ShowDialog(this) != DialogResult.OK)
                    {
                        btnMode.Value = 0;
                        UI0503.Enabled = true;
                        SetLabel(_LabelModel);
                        return;
                    }
                }
                await CopyLabelTo();
            }
        }
    }
}
