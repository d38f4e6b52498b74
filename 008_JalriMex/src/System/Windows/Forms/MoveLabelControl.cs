using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using JalriMex.LabelBuild.Utility;

namespace System.Windows.Forms
{
    /// <summary>
    /// 标签拖动
    /// Selection, dragging and resizing of the LabelControls on the design canvas. A press on a
    /// wired label selects it (its SelectLabel becomes Global.SelectBackColor, which the forms look
    /// for) and shows a handle at its bottom-right corner; dragging moves the label, dragging the
    /// handle resizes it. A press with Ctrl adds the label to lblList, marked by a blue border,
    /// or takes it out again; the first one is what the others are aligned to.
    /// </summary>
    public class MoveLabelControl
    {
        /// <summary>
        /// 多选的标签
        /// </summary>
        public List<LabelControl> lblList = new List<LabelControl>();

        private readonly Dictionary<LabelControl, Color> borders = new Dictionary<LabelControl, Color>();
        private readonly Label grip = new Label { Size = new Size(8, 8), BackColor = Color.FromArgb(101, 133, 243), Cursor = Cursors.SizeNWSE };
        private LabelControl current;
        private Point start;

        public MoveLabelControl()
        {
            grip.MouseDown += (_o, _e) => start = _e.Location;
            grip.MouseMove += (_o, _e) =>
            {
                if (_e.Button != MouseButtons.Left || current == null) return;
                current.Size = new Size(Math.Max(1, current.Width + _e.X - start.X), Math.Max(1, current.Height + _e.Y - start.Y));
                PlaceGrip();
            };
            grip.MouseUp += (_o, _e) => current?.Parent?.Refresh();
        }

        /// <summary>
        /// 绑定标签
        /// isMoveAble marks a label that holds labels of its own (an item label): they are wired
        /// too and move inside it. A press on a label never reaches the canvas under it, so
        /// cancelBubbling has nothing more to stop.
        /// </summary>
        public void WireControl(LabelControl control, bool cancelBubbling, bool isMoveAble = false)
        {
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            // The labels draw their borders within the part being repainted, so the canvas is
            // repainted whole once a drag ends.
            control.MouseUp += (_o, _e) => control.Parent?.Refresh();
            control.LocationChanged += (_o, _e) => { if (_o == current) PlaceGrip(); };
            control.SizeChanged += (_o, _e) => { if (_o == current) PlaceGrip(); };
            if (isMoveAble)
                foreach (var child in control.Controls.OfType<LabelControl>())
                    WireControl(child, cancelBubbling);
            // a new element that comes marked as selected becomes the selection
            if (control.SelectLabel == Global.SelectBackColor && control.Parent != null) Select(control);
        }

        /// <summary>
        /// 消除标记
        /// Hides the resize handle; the selection stays.
        /// </summary>
        public void Remove()
        {
            grip.Parent?.Controls.Remove(grip);
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        public void NotSelect()
        {
            Remove();
            if (current != null)
            {
                current.SelectLabel = Color.Empty;
                current.Refresh();
            }
            current = null;
        }

        /// <summary>
        /// 取消多选
        /// Clears the selection and gives the labels of lblList their borders back.
        /// </summary>
        public void NotSelectAll()
        {
            NotSelect();
            foreach (var label in lblList)
            {
                label.BorderColor = borders[label];
                label.Refresh();
            }
            lblList.Clear();
            borders.Clear();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            var label = (LabelControl)sender;
            if (e.Button != MouseButtons.Left) return;
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                if (lblList.Remove(label))
                {
                    label.BorderColor = borders[label];
                    borders.Remove(label);
                }
                else
                {
                    lblList.Add(label);
                    borders[label] = label.BorderColor;
                    label.BorderColor = Color.Blue;
                }
                label.Refresh();
                return;
            }
            Select(label);
            start = e.Location;
        }

        private void Select(LabelControl label)
        {
            if (label != current)
            {
                NotSelect();
                // Only one label counts as selected: a new label may come already marked.
                foreach (var other in label.Parent?.Controls.OfType<LabelControl>() ?? Enumerable.Empty<LabelControl>())
                    other.SelectLabel = Color.Empty;
                current = label;
                label.SelectLabel = Global.SelectBackColor;
            }
            PlaceGrip();
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || sender != current) return;
            current.Location = new Point(current.Left + e.X - start.X, current.Top + e.Y - start.Y);
        }

        private void PlaceGrip()
        {
            if (current?.Parent == null) return;
            if (grip.Parent != current.Parent)
            {
                Remove();
                current.Parent.Controls.Add(grip);
            }
            grip.Location = new Point(current.Right - grip.Width / 2, current.Bottom - grip.Height / 2);
            grip.BringToFront();
        }
    }
}
