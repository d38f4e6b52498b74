/*
 * Lets the user drag new elements onto the label design canvas and rebuilds that canvas from a
 * saved label format. A mouse-down handler creates a pending LabelControl in _lc and adds it to
 * the form itself. MaskPanel_MouseMove makes it follow the cursor, and MaskPanel_MouseUp either
 * discards it or moves it into _Canvas and wires it to _Mlc. A non-null _lc is the shared signal
 * that a drop is in progress, so the mouse-up handler sets it back to null on every path. SetLabel
 * clears _Canvas and recreates one control per stored attribute.
 */
using Autofac;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter
    {
        /// <summary>
        /// Finishes a drop of the pending _lc. Video and serial-number elements are limited to one
        /// per canvas, and drops outside the UI04 area are discarded. Accepted drops get
        /// canvas-relative coordinates, the next TabIndex, selection wiring and a change handler.
        /// </summary>
        private void MaskPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (_lc != null)
            {
                if (_lc.LabelType == LTYPE.Video)
                {
                    // The pending control is still a child of the form, not of _Canvas, so any
                    // Video match found here is an earlier one; the new one is disposed and a
                    // modal Messages dialog is shown.
                    var videoLabel = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.LabelType == LTYPE.Video);
                    if (videoLabel != null)
                    {
                        // Disposing removes the pending control from the form, and Refresh
                        // repaints the area it covered.
                        _lc.Dispose();
                        _Canvas.Refresh();
                        _lc = null;
                        using (Messages msg = new Messages("请勿重复添加视频".ToLang(), true, true, null, null, 1, ""))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }
                else if (_lc.LabelType == LTYPE.SerialNo)
                {
                    // Same single-instance rule as for video, applied to serial-number elements.
                    var serialLabel = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.LabelType == LTYPE.SerialNo);
                    if (serialLabel != null)
                    {
                        _lc.Dispose();
                        _Canvas.Refresh();
                        _lc = null;
                        using (Messages msg = new Messages("请勿重复添加序列号".ToLang(), true, true, null, null, 1, ""))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }
                else if (_lc.LabelType == LTYPE.Text || _lc.Border == ButtonBorderStyle.Dashed)
                {
                    // New text elements are created with a dashed border, so either test lets the
                    // Text_DoubleClick editor open on them.
                    _lc.DoubleClick += new EventHandler(Text_DoubleClick);
                }

                //确定文字所在位置
                int x = _lc.Left;
                int y = _lc.Top;
                // The position is in form coordinates and must lie inside UI04, with its top and
                // left edges pushed in by 21. For example, with UI04.Top at 100, a top of 120 is
                // rejected and 121 is accepted.
                if (y > (UI04.Bottom) || y < (UI04.Top + 21) || x > UI04.Right || x < (UI04.Left + 21))
                {
                    _lc.Dispose();
                    _Canvas.Refresh();
                    _lc = null;
                    return;
                }
                else
                {
                    // Rebases the control onto the canvas: with UI04.Left at 50 and a drop at x
                    // 300, Left becomes 300 - 71 = 229.
                    _lc.Top -= UI04.Top + 21;
                    _lc.Left -= UI04.Left + 21;
                }

                //定位
                List<LabelControl> videoLabels = _Canvas.Controls.Find<LabelControl>().ToList();
                // The new control gets one more than the highest TabIndex on the canvas, or 1 on
                // an empty canvas, so it sorts after every existing element.
                int TabIndex = 0;
                if (videoLabels.Count > 0)
                {
                    TabIndex = _Canvas.Controls.Find<LabelControl>()?.Max(t => t.TabIndex) ?? 0;
                }
                TabIndex += 1;
                _lc.TabIndex = TabIndex;
                // Adding the control to _Canvas reparents it out of the form's own Controls.
                _Canvas.Controls.Add(_lc);
                if (_lc.LabelType == LTYPE.Video)
                {
                    _lc.Dock = DockStyle.Top;
                }
                _lc.BringToFront();

                // Only embedded label elements pass true as the third WireControl argument; all
                // other types pass false, the same as in SetLabel.
                if (_lc.LabelType == LTYPE.Label)
                {
                    _Mlc.WireControl(_lc, true, true);
                }
                else
                {
                    _Mlc.WireControl(_lc, true, false);
                }
                _lc.ValueChanged += Label_ValueChanged;
                // Clearing _lc ends the drag, so MaskPanel_MouseMove stops moving this control.
                _lc = null;
                _Canvas.Refresh();
            }
        }

        /// <summary>
        /// Moves the pending control with the cursor while a drop is in progress. _Mlc.NotSelect
        /// runs on each move. The position is the screen cursor minus the parent form's and UI03's
        /// offsets, and a further 54 pixels vertically.
        /// </summary>
        private void MaskPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (_lc != null)
            {
                _Mlc.NotSelect();
                Point point = Cursor.Position;
                var left = point.X - this.ParentForm.Left - UI03.Left;
                var top = point.Y - this.ParentForm.Top - UI03.Top - 54;
                _lc.Location = new Point(left, top);
                _Canvas.Refresh();
            }
        }

        /// <summary>
        /// Starts dragging a new free-text element sized 100 by 20 multiplied by UI04._mmtopixels,
        /// with its font size scaled by UI04._multiple. It is centred on the cursor in form
        /// coordinates and added to the form, not to _Canvas, until MaskPanel_MouseUp accepts it.
        /// </summary>
        private void Text_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = Cursor.Position;
            _lc = new LabelControl
            {
                Text = "双击编辑自定义文字",
                Width = Convert.ToInt32(100 * UI04._mmtopixels),
                Height = Convert.ToInt32(20 * UI04._mmtopixels),
                AutoSize = false,
                Font = new Font(Global.DefaultFontName, 20 * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel),
                LabelType = LTYPE.Text,
                Padding = new Padding(1),
                BackColor = Color.White,
                BorderColor = Color.Blue,
                Border = ButtonBorderStyle.Dashed,
                SelectLabel = Global.SelectBackColor,
                TextAlign = ContentAlignment.MiddleLeft
            };
            var left = point.X - this.ParentForm.Left - _lc.Width / 2;
            var top = point.Y - this.ParentForm.Top - 44 - _lc.Height / 2;
            _lc.Location = new Point(left, top);
            this.Controls.Add(_lc);
            _lc.BringToFront();
            _Canvas.Refresh();
        }

        /// <summary>
        /// Closes the in-place editor by writing the TextBox text back to the LabelControl that
        /// hosts it and disposing the TextBox. Nothing happens if the sender is not a TextBox
        /// inside a LabelControl.
        /// </summary>
        private void Text_LostFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb is TextBox && tb.Parent is LabelControl lc)
            {
                lc.Text = tb.Text;
                lc.BringToFront();
                tb.Dispose();
                tb = null;
            }
        }

        /// <summary>
        /// Opens an in-place editor over a text element by adding, at 0,0, a multiline TextBox with
        /// the element's size, font and text. MiddleLeft maps to Left alignment, MiddleRight to
        /// Right, and any other value to Center.
        /// </summary>
        private void Text_DoubleClick(object sender, EventArgs e)
        {
            if (sender is LabelControl lc)
            {
                TextBox txt = new TextBox
                {
                    Text = lc.Text,
                    Width = lc.Width,
                    Height = lc.Height,
                    Multiline = true,
                    BackColor = Color.White,
                    Location = new Point(0, 0),
                    ImeMode = ImeMode.On,
                    Font = lc.Font,
                    TextAlign = lc.TextAlign == ContentAlignment.MiddleLeft ? HorizontalAlignment.Left : lc.TextAlign == ContentAlignment.MiddleRight ? HorizontalAlignment.Right : HorizontalAlignment.Center
                };
                lc.Controls.Add(txt);
                // _Mlc.Remove is called before the TextBox takes focus.
                _Mlc.Remove();
                txt.Focus();
                // Removing the handler before adding it keeps a single Text_LostFocus subscription
                // on the TextBox.
                txt.LostFocus -= new EventHandler(Text_LostFocus);
                txt.LostFocus += new EventHandler(Text_LostFocus);
                txt.BringToFront();
            }
        }

        /// <summary>
        /// Starts dragging a new image element sized 100 by 100 multiplied by UI04._mmtopixels,
        /// with a solid border and a stretched background. It is placed the same way as a text
        /// element.
        /// </summary>
        private void Image_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = Cursor.Position;
            _lc = new LabelControl
            {
                Text = "请选择资源图片",
                Width = Convert.ToInt32(100 * UI04._mmtopixels),
                Height = Convert.ToInt32(100 * UI04._mmtopixels),
                AutoSize = false,
                Font = new Font(Global.DefaultFontName, 14 * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel),
                LabelType = LTYPE.Image,
                BackgroundImageLayout = ImageLayout.Stretch,
                Padding = new Padding(1),
                BackColor = Color.White,
                BorderColor = Color.Blue,
                Border = ButtonBorderStyle.Solid,
                SelectLabel = Global.SelectBackColor
            };
            var left = point.X - this.ParentForm.Left - _lc.Width / 2;
            var top = point.Y - this.ParentForm.Top - 44 - _lc.Height / 2;
            _lc.Location = new Point(left, top);
            this.Controls.Add(_lc);
            _lc.BringToFront();
            _Canvas.Refresh();
        }

        /// <summary>
        /// Starts dragging a store-information field. The pressed ButtonEx's Name becomes both the
        /// LabelField and the shown text. The handler does nothing when the sender is not a
        /// ButtonEx.
        /// </summary>
        private void StoreInfo_MouseDown(object sender, MouseEventArgs e)
        {
            ButtonEx btn = sender as ButtonEx;
            if (btn is ButtonEx)
            {
                Point point = Cursor.Position;
                _lc = new LabelControl
                {
                    LabelField = btn.Name,
                    Width = Convert.ToInt32(100 * UI04._mmtopixels),
                    Height = Convert.ToInt32(20 * UI04._mmtopixels),
                    AutoSize = false,
                    Font = new Font(Global.DefaultFontName, 20 * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel),
                    LabelType = LTYPE.StoreInfo,
                    Padding = new Padding(1),
                    BackColor = Color.White,
                    BorderColor = Color.Blue,
                    Border = ButtonBorderStyle.Solid,
                    SelectLabel = Global.SelectBackColor,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = btn.Name
                };
                var left = point.X - this.ParentForm.Left - _lc.Width / 2;
                var top = point.Y - this.ParentForm.Top - 44 - _lc.Height / 2;
                _lc.Location = new Point(left, top);
                this.Controls.Add(_lc);
                _lc.BringToFront();
                _Canvas.Refresh();
            }
        }

        /// <summary>
        /// 设置标签对象
        /// </summary>
        /// <param name="model">标签</param>
        public async void SetLabel(Ts_LabelFormat model)
        {
            // With no model or no canvas, the label ID is cleared and LabelTag_TextValueChanged
            // runs with null arguments; the canvas itself is left as it is.
            if (model is null || _Canvas is null)
            {
                _labelID = string.Empty;
                LabelTag_TextValueChanged(null, null);
                return;
            }

            _Canvas.Controls.Clear();

            List<Ts_LabelAttribute> detail = new List<Ts_LabelAttribute>();
            // Stored sizes are multiplied by UI04._multiple for display, and the width and height
            // editors get the canvas size passed through PixelToMillimeter.
            _Canvas.Width = Convert.ToInt32(model.Width * UI04._multiple);
            _Canvas.Height = Convert.ToInt32(model.Height * UI04._multiple);
            labelHeight.Value = Convert.ToInt32(PixelToMillimeter(_Canvas.Height));
            labelWidth.Value = Convert.ToInt32(PixelToMillimeter(_Canvas.Width));
            labelName.Value = model?.Name;
            labelBackColor.Back = model?.BackColor ?? Color.White;
            labelNotPrint.Checked = model?.NotPrint ?? false;
            _Canvas.BackColor = model?.BackColor ?? Color.White;
            _Canvas.AccessibleName = model?.IdMasterUser;
            detail = model?.DesignFile;
            if (!string.IsNullOrEmpty(model?.Id_Usefl_Root))
            {
                labelTag.Value = model.Id_Usefl_Root;
            }

            if (!string.IsNullOrEmpty(model?.Id_Usefl))
            {
                labelTagChild.Value = model.Id_Usefl;
            }

            if (!string.IsNullOrEmpty(model?.Size))
            {
                //是否系统纸张
                labelSize.Value = model.Size;
                // A size containing "A" is checked against the current width with IsPaperSize. A
                // match locks the width and height editors; otherwise they stay enabled and the
                // size becomes "Custum". Any other size always keeps the editors enabled.
                if (model.Size.Contains("A"))
                {
                    if (IsPaperSize(model.Size, labelWidth.Value.ToString()))
                    {
                        labelWidth.Enabled = false;
                        labelHeight.Enabled = false;
                    }
                    else
                    {
                        labelWidth.Enabled = true;
                        labelHeight.Enabled = true;
                        labelSize.Value = "Custum";
                    }
                }
                else
                {
                    labelWidth.Enabled = true;
                    labelHeight.Enabled = true;
                }
            }
            if (!string.IsNullOrEmpty(model?.AppSize))
            {
                labelAppSize.Value = model.AppSize;
            }
            if (!string.IsNullOrEmpty(model?.Direction))
            {
                labelDirection.Value = model.Direction;
            }
            // Without design attributes only the format settings are shown; _labelID is assigned
            // only past this point.
            if (detail is null)
                return;

            _labelID = model?.ID;
            int Index = 0, index = 0;
            // Counts is the number of attributes with an ItemLabelId, and that many Tb_Shopsp rows
            // are requested for the model's language. index walks this list and advances only when
            // an embedded label's template is found.
            int Counts = detail.Count(t => !string.IsNullOrEmpty(t.ItemLabelId));
            List<Tb_Shopsp> shopSps = Tb_ShopspBLL.GetList(Counts, model.Language);
            foreach (Ts_LabelAttribute item in detail)
            {
                // Positions and sizes are scaled by UI04._multiple, then passed through
                // PixelToMillimeter and MillimeterToPixel. Index gives each control its list order
                // as TabIndex unless the stored TabIndex is positive.
                LabelControl lc = new LabelControl()
                {
                    AutoSize = false,
                    Padding = new Padding(0),
                    Text = item.LabelName,
                    TabIndex = Index++,
                    BackColor = item.BackColor,
                    TextAlign = item.TextAlign == StringAlignment.Center ? ContentAlignment.MiddleCenter : item.TextAlign == StringAlignment.Near ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    Font = new Font(item.FontFamily, Convert.ToInt32(item.FontSize * UI04._multiple), item.FontStyle, GraphicsUnit.Pixel),
                    LabelField = item.LabelField,
                    BorderColor = Color.Gainsboro,
                    Border = item.Border,
                    LabelType = item.LabelType,
                    Angle = item.Angle,
                    BarcodeFormat = item.BarcodeFormat,
                    DateTimeFormat = item.DateTimeFormat,
                    DecimalSize = Convert.ToInt32(item.DecimalSize * UI04._multiple),
                    DecimalPosition = item.DecimalPosition,
                    DecimalPoint = item.DecimalPoint,
                    ResourceId = item.ResourceId,
                    ExpirationDateType = item.ExpirationDateType,
                    ExpirationDateFormat = item.ExpirationDateFormat,
                    ForeColor = item.ForeColor,
                    Width = MillimeterToPixel((decimal)PixelToMillimeter(item.Width * UI04._multiple)),
                    Height = MillimeterToPixel((decimal)PixelToMillimeter(item.Height * UI04._multiple)),
                    Left = MillimeterToPixel((decimal)PixelToMillimeter(item.X * UI04._multiple)),
                    Top = MillimeterToPixel((decimal)PixelToMillimeter(item.Y * UI04._multiple)),
                    ItemLabelId = item.ItemLabelId,
                    Dock = item.Dock,
                    VideoType = item.VideoType,
                    NotPrint = item.NotPrint
                };

                if (item.TabIndex > 0)
                {
                    lc.TabIndex = item.TabIndex;
                }

                lc.ValueChanged += Label_ValueChanged;

                // Video elements default to docking at the top, get a fixed grey back colour with
                // the video icon, and set lblVideoType from their VideoType.
                if (item.LabelType == LTYPE.Video)//视频
                {
                    if (item.Dock == DockStyle.None)
                    {
                        lc.Dock = DockStyle.Top;
                    }
                    lc.BackColor = Color.FromArgb(179, 179, 179);
                    lc.BackgroundImage = Properties.Resources.itemvideo;
                    lc.BackgroundImageLayout = ImageLayout.Zoom;
                    lblVideoType.Checked = lc.VideoType;
                }
                else if (lc.LabelType == LTYPE.Image)//图片
                {
                    // Image elements load their background from the file found for their
                    // ResourceId.
                    lc.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(lc.ResourceId));
                    lc.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (lc.LabelType == LTYPE.Label)//标签
                {
                    // The template is looked up by ItemLabelId first in _all_label, then in
                    // _labelList.
                    var labelTempModel = _all_label?.FirstOrDefault(t => t != null && t.ID == lc.ItemLabelId)
                        ?? _labelList?.FirstOrDefault(t => t != null && t.ID == lc.ItemLabelId);

                    if (labelTempModel != null)
                    {
                        List<Tb_Component> coms = SettingBLL.GetList();
                        // The preview bitmap is built off the UI thread. The await resumes on the
                        // form's context before the bitmap is assigned, so each label element is
                        // finished and added before the loop moves on.
                        var bitmap = await Task.Run(() =>
                        {
                            return BuildLabelControls.Build(new List<Tb_Shopsp> { shopSps[index] }, new List<Ts_LabelFormat> { labelTempModel }, null, null, 0, 0, null, null, false, true, false, coms, false, false, false, false, true);
                        });
                        lc.BackgroundImage = bitmap;
                        lc.BackgroundImageLayout = ImageLayout.Stretch;
                        lc.Name = labelTempModel.Name;
                        index++;
                    }
                }
                else if (item.LabelType == LTYPE.SerialNo)//序列号
                {
                    // Serial-number elements show a QR code of _SerialNoText sized to the control
                    // and rotated by the stored angle.
                    lc.BackgroundImage = Builder(BTYPE.QR_CODE, _SerialNoText, lc.Width, lc.Height, item.Angle, 1, 3);
                    lc.BackgroundImageLayout = ImageLayout.Stretch;
                }

                _Canvas.Controls.Add(lc);
                // Text elements get the in-place editor; removing the handler first keeps one
                // subscription.
                if (item.LabelType == LTYPE.Text)
                {
                    lc.DoubleClick -= new EventHandler(Text_DoubleClick);
                    lc.DoubleClick += new EventHandler(Text_DoubleClick);
                }

                // Ticks the RadioBoxEx in UI02 whose Code matches the element's LabelField, if
                // there is one.
                var checkBox = UI02.Controls.Find<RadioBoxEx>().FirstOrDefault(t => t.Code == item.LabelField);
                if (checkBox != null)
                {
                    checkBox.Checked = true;
                }

                if (lc.LabelType == LTYPE.Label)
                {
                    _Mlc.WireControl(lc, true, true);
                }
                else
                {
                    _Mlc.WireControl(lc, true, false);
                }
            }

            // The first image element is sent to the back of the canvas z-order, so the other
            // elements draw over it.
            var lblImg = _Canvas.Controls.Find<LabelControl>()?.FirstOrDefault(t => t.LabelType == LTYPE.Image);
            if (lblImg != null)
            {
                lblImg.SendToBack();//背景图片放置在最底部
            }
        }
    }
}
