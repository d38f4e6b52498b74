// Stand-in for Cyotek.Windows.Forms.ColorEditorManager (Cyotek colour picker, not served by any
// package registry here): it keeps one colour and the grid, wheel and editor showing it in step.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Cyotek.Windows.Forms
{
    /// <summary>
    /// Joins a ColorGrid, a ColorWheel and a ColorEditor: a colour picked in one of them is shown
    /// by the others and becomes Color; setting Color shows it in all three.
    /// </summary>
    public class ColorEditorManager : Component
    {
        private Color _color = Color.Black;
        private ColorEditor _editor;
        private ColorGrid _grid;
        private ColorWheel _wheel;

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color == value) return;
                _color = value;
                if (_editor != null) _editor.Color = value;
                if (_grid != null) _grid.Color = value;
                if (_wheel != null) _wheel.Color = value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ColorEditor ColorEditor
        {
            get { return _editor; }
            set { _editor = value; Join(value); }
        }

        public ColorGrid ColorGrid
        {
            get { return _grid; }
            set { _grid = value; Join(value); }
        }

        public ColorWheel ColorWheel
        {
            get { return _wheel; }
            set { _wheel = value; Join(value); }
        }

        private void Join(IColorControl control)
        {
            if (control == null) return;
            control.Color = _color;
            control.ColorChanged += (o, e) => Color = ((IColorControl)o).Color;
        }
    }

    /// <summary>
    /// A control that shows a colour and reports when the user picks another.
    /// </summary>
    public interface IColorControl
    {
        Color Color { get; set; }
        event EventHandler ColorChanged;
    }
}
