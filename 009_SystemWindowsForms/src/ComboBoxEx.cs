using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 下拉框
    /// Title on the left and a drop-down list of the keys of Items (the display texts). Value is
    /// the value stored under the chosen key.
    /// </summary>
    public class ComboBoxEx : UserControl
    {
        protected Label lblTitle;
        protected ComboBox cboText;
        private Panel txtBack;
        private Panel txtBorder;
        private Dictionary<string, object> _items;
        private object _value;

        /// <summary>
        /// 当选项改变时发生
        /// Raised for every change of the chosen item, by the user or by setting Value or Items.
        /// </summary>
        public event EventHandler TextValueChanged;

        public ComboBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选项（显示文本 → 值）
        /// Setting new items chooses again the item whose value equals the last Value set.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, object> Items
        {
            set
            {
                _items = value;
                cboText.Items.Clear();
                if (value != null)
                    cboText.Items.AddRange(value.Keys.Cast<object>().ToArray());
                SelectValue(_value);
            }
            get { return _items; }
        }

        /// <summary>
        /// 值
        /// Values are matched by their text, so 1 and "1" choose the same item. A value that no
        /// item holds clears the choice and reads back as null.
        /// </summary>
        [Browsable(true)]
        public object Value
        {
            set { _value = value; SelectValue(value); }
            get
            {
                var key = DisplayText;
                return key != null && _items != null && _items.TryGetValue(key, out var v) ? v : null;
            }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        [Browsable(false)]
        public string DisplayText
        {
            get { return cboText.SelectedItem as string; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            set
            {
                // As in TextBoxMuiltEx, the width is measured from the text; TitleWidth set later wins.
                this.lblTitle.Width = String.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, this.lblTitle.Font).Width;
                this.lblTitle.Text = value;
            }
            get { return this.lblTitle.Text; }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        [Browsable(true)]
        public int TitleWidth
        {
            set { this.lblTitle.Width = value; }
            get { return this.lblTitle.Width; }
        }

        /// <summary>
        /// 下划线
        /// True draws only the line under the box; false (what every form sets) a full border.
        /// </summary>
        [Browsable(true)]
        public bool Line
        {
            set { txtBorder.Padding = value ? new Padding(0, 0, 0, 1) : new Padding(1); }
            get { return txtBorder.Padding.Top == 0; }
        }

        private void SelectValue(object value)
        {
            var text = value?.ToString();
            var key = _items?.FirstOrDefault(p => (p.Value?.ToString() ?? "") == text && text != null).Key;
            cboText.SelectedIndex = key == null ? -1 : cboText.Items.IndexOf(key);
        }

        private void CboText_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A choice made in the list becomes the value kept for the next Items.
            if (cboText.SelectedIndex >= 0)
                _value = Value;
            TextValueChanged?.Invoke(this, e);
        }

        private void ComboBoxEx_FontChanged(object sender, EventArgs e)
        {
            this.lblTitle.Font = this.cboText.Font = this.Font;
            // 垂直居中
            cboText.Top = (txtBack.Height - cboText.Height) / 2;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.cboText = new ComboBox();
            this.txtBack = new Panel();
            this.txtBorder = new Panel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new Size(0, 34);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboText
            // 
            this.cboText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cboText.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboText.FlatStyle = FlatStyle.Flat;
            this.cboText.Location = new Point(1, 5);
            this.cboText.Name = "cboText";
            this.cboText.Size = new Size(176, 24);
            this.cboText.SelectedIndexChanged += new EventHandler(this.CboText_SelectedIndexChanged);
            // 
            // txtBack
            // 
            this.txtBack.BackColor = Color.White;
            this.txtBack.Controls.Add(this.cboText);
            this.txtBack.Dock = DockStyle.Fill;
            // 
            // txtBorder
            // 
            this.txtBorder.BackColor = Color.FromArgb(228, 228, 228);
            this.txtBorder.Controls.Add(this.txtBack);
            this.txtBorder.Dock = DockStyle.Fill;
            this.txtBorder.Padding = new Padding(1);
            // 
            // ComboBoxEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Size = new Size(180, 34);
            this.FontChanged += new EventHandler(this.ComboBoxEx_FontChanged);
            this.ResumeLayout(false);
        }
    }
}
