/*
 * Places elements on the price-label design canvas by drag and drop. Each MouseDown handler builds
 * a LabelControl for one element: a ready-made bitmap label from a mask panel, text, an image, a
 * video or a serial-number QR code. It stores that control in the shared field _lc and adds it to
 * the form itself, at a position taken from the cursor. MaskPanel_MouseMove keeps the control
 * under the cursor. MaskPanel_MouseUp then either moves it into _Canvas and wires it up through
 * _Mlc and ValueChanged, or disposes it. Text elements can be edited after they are dropped: a
 * double-click lays a TextBox over the label, and when the TextBox loses focus its text is written
 * back and the TextBox is disposed.
 */
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 价格标签模板设计
    /// </summary>
    public partial class FrmPriceLabelDesign : FrmBase
    {
        /// <summary>
        /// 鼠标按下在Panel里面加控件
        /// </summary>
        private void MaskPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only panels whose Tag holds a Bitmap start a drag. The new control's size is that
            // bitmap's width and height multiplied by UI04._mmtopixels, and it takes the panel's
            // name as Name and the parent panel's name as ItemLabelId.
            if (sender is Panel p && p.Tag is Bitmap b)
            {
                Point point = Cursor.Position;
                _lc = new LabelControl
                {
                    Width = Convert.ToInt32(b.Width * UI04._mmtopixels),
                    Height = Convert.ToInt32(b.Height * UI04._mmtopixels),
                    AutoSize = false,
                    Padding = new Padding(1, 1, 1, 1),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Border = ButtonBorderStyle.Solid,
                    BorderColor = Color.Blue,
                    SelectLabel = Global.SelectBackColor,
                    LabelType = LTYPE.Label,
                    ItemLabelId = p.Parent.Name,
                    Name = p.Name,
                    BackgroundImage = (Image)b,
                    BackgroundImageLayout = ImageLayout.Stretch,
                };
                // The host form is ParentForm when there is one, otherwise the owner's owner; its
                // Left and Top are read below.
                Form form = Owner?.Owner;
                if (ParentForm != null) form = ParentForm;
                // Cursor.Position is in screen coordinates, so the form origin is subtracted. With
                // the cursor at (500, 400), the form at (100, 50) and UI03 at (10, 20), the
                // control lands at (390, 276).
                int left = point.X - form.Left - UI03.Left;
                int top = point.Y - form.Top - 54 - UI03.Top;
                _lc.Location = new Point(left, top);
                // The control goes into the form's own collection rather than into _Canvas, so it
                // can move over the whole window; MouseUp later moves it into _Canvas or disposes
                // it.
                Controls.Add(_lc);
                _lc.BringToFront();
                _Canvas.Refresh();
            }
        }
        /// <summary>
        /// 鼠标弹起在Panel里面创建成功
        /// </summary>
        private void MaskPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // _lc is set only while a drag begun by one of the MouseDown handlers is under way,
            // and every branch below sets it back to null.
            if (_lc != null)
            {
                // Only one video element is allowed on the canvas. A second one is disposed before
                // it is ever added, and the user is shown a message.
                if (_lc.LabelType == LTYPE.Video)
                {
                    LabelControl lc = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.LabelType == LTYPE.Video);
                    if (lc != null)
                    {
                        _lc.Dispose();
                        _Canvas.Refresh();
                        _lc = null;
                        using (Messages msg = new Messages("请勿重复添加视频".ToLang(), true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }
                else if (_lc.LabelType == JalriMex.LabelBuild.Model.Enums.LTYPE.SerialNo)
                {
                    LabelControl lc = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.LabelType == LTYPE.SerialNo);
                    if (lc != null)
                    {
                        _lc.Dispose();
                        _Canvas.Refresh();
                        _lc = null;
                        using (Messages msg = new Messages("请勿重复添加序列号".ToLang(), true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }
                else if (_lc.LabelType == LTYPE.Text || _lc.Border == ButtonBorderStyle.Dashed)
                {
                    _lc.DoubleClick += Text_DoubleClick;
                }
                int left = _lc.Left;
                int top = _lc.Top;
                // Only the control's top-left corner is tested, against UI04's bounds shrunk by 21
                // px at the top and left. The same 21 px is then subtracted to turn form
                // coordinates into canvas coordinates. For example, a corner at (150, 90) with
                // UI04 at (100, 50) becomes (29, 19).
                if (top <= UI04.Bottom && top >= UI04.Top + 21 && left <= UI04.Right && left >= UI04.Left + 21)
                {
                    _lc.Top = top - (UI04.Top + 21);
                    _lc.Left = left - (UI04.Left + 21);
                    List<LabelControl> labels = _Canvas.Controls.Find<LabelControl>(false);
                    if (labels.Count > 0)
                    {
                        // The existing elements are renumbered 1..n in their current TabIndex
                        // order so that the new one can take 0. For example, TabIndex values 0, 2
                        // and 5 become 1, 2 and 3.
                        labels.Sort((a, b) => a.TabIndex.CompareTo(b.TabIndex));
                        int index = 1;
                        labels.ForEach(t => t.TabIndex = index++);
                    }
                    _lc.TabIndex = 0;
                    // Adding the control to _Canvas.Controls takes it out of the form's
                    // collection, because a WinForms control has a single parent.
                    _Canvas.Controls.Add(_lc);
                    if (_lc.LabelType == LTYPE.Video)
                    {
                        // A video element is docked across the top of the canvas and does not keep
                        // its drop position.
                        _lc.Dock = DockStyle.Top;
                    }
                    _lc.BringToFront();
                    // Only ready-made labels pass true as the third argument to WireControl; every
                    // other element type passes false.
                    if (_lc.LabelType == LTYPE.Label)
                    {
                        _Mlc.WireControl(_lc, true, true);
                    }
                    else
                    {
                        _Mlc.WireControl(_lc, true, false);
                    }
                    // Label_ValueChanged is attached only after a successful drop, so discarded
                    // elements never raise it.
                    _lc.ValueChanged += Label_ValueChanged;
                    _lc = null;
                    _Canvas.Refresh();
                }
                else
                {
                    // The element was dropped outside the accepted area, so it is thrown away.
                    _lc.Dispose();
                    _Canvas.Refresh();
                    _lc = null;
                }
            }
        }
        /// <summary>
        /// 鼠标移动标签跟随
        /// </summary>
        private void MaskPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement only matters during a drag; when _lc is null, moves over the mask
            // panel do nothing.
            if (_lc != null)
            {
                _Mlc.NotSelect();
                Point point = Cursor.Position;
                Form form = Owner?.Owner;
                if (ParentForm != null) form = ParentForm;
                // A ready-made label follows as MaskPanel_MouseDown placed it; the elements of the
                // toolbox stay centred on the cursor as their MouseDown placed them (the label's
                // offsets moved them some 30 px left of and 80 px above it).
                bool label = _lc.LabelType == LTYPE.Label;
                int left = point.X - form.Left - (label ? UI03.Left : _lc.Width / 2);
                int top = point.Y - form.Top - (label ? 54 + UI03.Top : 44 + _lc.Height / 2);
                _lc.Location = new Point(left, top);
                _Canvas.Refresh();
            }
        }
        /// <summary>
        /// 鼠标按下显示文本标签
        /// </summary>
        private void Text_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = Cursor.Position;
            // A text element starts twice _size wide and half _size high, in millimetres converted
            // by UI04._mmtopixels. Its font is 20 px scaled by UI04._multiple.
            _lc = new LabelControl
            {
                Text = "双击编辑".ToLang(),
                Width = Convert.ToInt32(_size * 2 * UI04._mmtopixels),
                Height = Convert.ToInt32(_size / 2 * UI04._mmtopixels),
                AutoSize = false,
                Font = new Font(Global.DefaultFontName, 20f * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel),
                LabelType = LTYPE.Text,
                Padding = new Padding(1),
                BackColor = Color.White,
                BorderColor = Color.Blue,
                Border = ButtonBorderStyle.Dashed,
                SelectLabel = Global.SelectBackColor,
                TextAlign = ContentAlignment.MiddleLeft,
            };
            Form form = Owner?.Owner;
            if (ParentForm != null) form = ParentForm;
            // Toolbox elements are centred on the cursor. With the cursor at (500, 400), the form
            // at (100, 50) and a 40 × 20 px element, the location is (380, 296).
            int left = point.X - form.Left - _lc.Width / 2;
            int top = point.Y - form.Top - 44 - _lc.Height / 2;
            _lc.Location = new Point(left, top);
            Controls.Add(_lc);
            _lc.BringToFront();
            _Canvas.Refresh();
        }
        /// <summary>
        /// 失去焦点
        /// </summary>
        private void Text_LostFocus(object sender, EventArgs e)
        {
            if (sender is TextBox tb && tb.Parent is LabelControl lc)
            {
                // The text is copied back before the TextBox is disposed so that the edit is kept.
                // The label is then brought to the front again because the overlay covered it.
                lc.Text = tb.Text;
                lc.BringToFront();
                tb.Dispose();
                tb = null;
            }
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        private void Text_DoubleClick(object sender, EventArgs e)
        {
            if (sender is LabelControl lc)
            {
                // The TextBox takes the label's size and font and sits at (0, 0) inside it, so it
                // covers the label exactly. Alignment maps MiddleLeft to Left, MiddleRight to
                // Right and every other value, such as TopLeft, to Center.
                TextBox tb = new TextBox
                {
                    Text = lc.Text,
                    Width = lc.Width,
                    Height = lc.Height,
                    Multiline = true,
                    BackColor = Color.White,
                    Location = new Point(0, 0),
                    ImeMode = ImeMode.On,
                    Font = lc.Font,
                    TextAlign = lc.TextAlign == ContentAlignment.MiddleLeft ? HorizontalAlignment.Left : lc.TextAlign == ContentAlignment.MiddleRight ? HorizontalAlignment.Right : HorizontalAlignment.Center,
                };
                lc.Controls.Add(tb);
                //解除绑定
                _Mlc.Remove();
                // The TextBox takes focus here, and its LostFocus event, handled by
                // Text_LostFocus, is where the edited text is committed.
                tb.Focus();
                tb.LostFocus -= Text_LostFocus;
                tb.LostFocus += Text_LostFocus;
                tb.BringToFront();

            }
        }
        /// <summary>
        /// 鼠标按下显示图片标签
        /// </summary>
        private void Image_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = Cursor.Position;
            // An image element is a square of _size millimetres with placeholder text. Its solid
            // border means MouseUp gives it no double-click editing.
            _lc = new LabelControl
            {
                Text = "请选择资源".ToLang(),
                Width = Convert.ToInt32(_size * UI04._mmtopixels),
                Height = Convert.ToInt32(_size * UI04._mmtopixels),
                AutoSize = false,
                Font = new Font(Global.DefaultFontName, 20f * UI04._multiple, FontStyle.Regular, GraphicsUnit.Pixel),
                LabelType = LTYPE.Image,
                BackgroundImageLayout = ImageLayout.Stretch,
                Padding = new Padding(1),
                BackColor = Color.White,
                BorderColor = Color.Blue,
                Border = ButtonBorderStyle.Solid,
                SelectLabel = Global.SelectBackColor,
            };
            Form form = Owner?.Owner;
            if (ParentForm != null) form = ParentForm;
            int left = point.X - form.Left - _lc.Width / 2;
            int top = point.Y - form.Top - 44 - _lc.Height / 2;
            _lc.Location = new Point(left, top);
            Controls.Add(_lc);
            _lc.BringToFront();
            _Canvas.Refresh();
        }
        /// <summary>
        /// 鼠标按下显示视频标签
        /// </summary>
        private void Video_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = Cursor.Position;
            // The video element shows a fixed resource picture on a grey background. The (0, 0)
            // location set here is replaced below.
            _lc = new LabelControl
            {
                Width = Convert.ToInt32(_size * UI04._mmtopixels),
                Height = Convert.ToInt32(_size * UI04._mmtopixels),
                AutoSize = false,
                Padding = new Padding(1, 1, 1, 1),
                Location = new Point(0, 0),
                BackColor = Color.FromArgb(179, 179, 179),
                TextAlign = ContentAlignment.MiddleLeft,
                Border = ButtonBorderStyle.Solid,
                BackgroundImage = Properties.Resources.itemvideo,
                BackgroundImageLayout = ImageLayout.Stretch,
                BorderColor = Color.Blue,
                SelectLabel = Global.SelectBackColor,
                LabelType = LTYPE.Video,
            };
            Form form = Owner?.Owner;
            if (ParentForm != null) form = ParentForm;
            int left = point.X - form.Left - _lc.Width / 2;
            int top = point.Y - form.Top - 44 - _lc.Height / 2;
            _lc.Location = new Point(left, top);
            Controls.Add(_lc);
            _lc.BringToFront();
            _Canvas.Refresh();
        }
        /// <summary>
        /// 鼠标按下显示序列号标签
        /// </summary>
        private void UI0204_MouseDown(object sender, MouseEventArgs e)
        {
            Form form = Owner?.Owner;
            if (ParentForm != null) form = ParentForm;
            Point point = Cursor.Position;
            _lc = new LabelControl
            {
                Width = Convert.ToInt32(_size * UI04._mmtopixels),
                Height = Convert.ToInt32(_size * UI04._mmtopixels),
                AutoSize = false,
                LabelType = LTYPE.SerialNo,
                Padding = new Padding(1),
                BackColor = Color.White,
                BorderColor = Color.Blue,
                Border = ButtonBorderStyle.Solid,
                SelectLabel = Global.SelectBackColor,
            };
            // The QR background depends on the control's pixel size, so it is built from
            // _SerialNoText only after the initializer has set Width and Height.
            _lc.BackgroundImage = (Image)Builder(BTYPE.QR_CODE, _SerialNoText, _lc.Width, _lc.Height, 0, 1, 3);
            _lc.BackgroundImageLayout = ImageLayout.Stretch;
            int left = point.X - form.Left - _lc.Width / 2;
            int top = point.Y - form.Top - 44 - _lc.Height / 2;
            _lc.Location = new Point(left, top);
            Controls.Add(_lc);
            _lc.BringToFront();
            _Canvas.Refresh();
        }
    }
}
