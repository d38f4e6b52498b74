using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 多选下拉框
    /// Title, then the chosen display texts; a click opens a list with a check box for each key of
    /// Items. Value is the values of the checked items between commas, e.g. ",1,3," (the price-tag
    /// manager finds a template's industry as ",1,"), or empty when none is checked.
    /// </summary>
    public class ComboBoxMuitEx : UserControl
    {
        private Label lblTitle;
        private Label txtText;
        private Panel txtBorder;
        private CheckedListBox lstItems;
        private ToolStripDropDown dropDown;
        private Dictionary<string, object> _items;
        private string _value;

        public ComboBoxMuitEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选项（显示文本 → 值）
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, object> Items
        {
            set
            {
                _items = value;
                lstItems.Items.Clear();
                if (value != null)
                    lstItems.Items.AddRange(value.Keys.Cast<object>().ToArray());
                Value = _value;
            }
            get { return _items; }
        }

        /// <summary>
        /// 值
        /// Checks the items whose values are listed; values that no item holds are dropped when
        /// read back.
        /// </summary>
        [Browsable(true)]
        public object Value
        {
            set
            {
                _value = value?.ToString();
                var values = (_value ?? "").Split(',');
                for (int i = 0; i < lstItems.Items.Count; i++)
                    lstItems.SetItemChecked(i, values.Contains(_items[(string)lstItems.Items[i]]?.ToString()));
                ShowText();
            }
            get
            {
                if (_items == null)
                    return _value;
                var values = string.Join(",", lstItems.CheckedItems.Cast<string>().Select(k => _items[k]));
                return values == "" ? "" : "," + values + ",";
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            set
            {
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

        private void ShowText()
        {
            txtText.Text = string.Join(",", lstItems.CheckedItems.Cast<string>());
        }

        private void TxtText_Click(object sender, EventArgs e)
        {
            lstItems.Width = txtBorder.Width;
            lstItems.Height = Math.Min(200, Math.Max(1, lstItems.Items.Count) * lstItems.ItemHeight + 4);
            dropDown.Show(txtBorder, new Point(0, txtBorder.Height));
        }

        private void LstItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the check changes, so the text is built once it has. Checks made
            // by Value before the control has a window are shown by Value itself.
            if (IsHandleCreated)
                BeginInvoke(new Action(() => { _value = Value?.ToString(); ShowText(); }));
        }

        private void ComboBoxMuitEx_FontChanged(object sender, EventArgs e)
        {
            this.lblTitle.Font = this.txtText.Font = this.lstItems.Font = this.Font;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtText = new Label();
            this.txtBorder = new Panel();
            this.lstItems = new CheckedListBox();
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
            // txtText
            // 
            this.txtText.AutoEllipsis = true;
            this.txtText.BackColor = Color.White;
            this.txtText.Dock = DockStyle.Fill;
            this.txtText.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtText.TextAlign = ContentAlignment.MiddleLeft;
            this.txtText.Click += new EventHandler(this.TxtText_Click);
            // 
            // txtBorder
            // 
            this.txtBorder.BackColor = Color.FromArgb(228, 228, 228);
            this.txtBorder.Controls.Add(this.txtText);
            this.txtBorder.Dock = DockStyle.Fill;
            this.txtBorder.Padding = new Padding(1);
            // 
            // lstItems
            // 
            this.lstItems.BorderStyle = BorderStyle.None;
            this.lstItems.CheckOnClick = true;
            this.lstItems.ItemCheck += new ItemCheckEventHandler(this.LstItems_ItemCheck);
            this.dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            this.dropDown.Items.Add(new ToolStripControlHost(this.lstItems) { Padding = Padding.Empty, Margin = Padding.Empty });
            // 
            // ComboBoxMuitEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.lblTitle);
            this.Size = new Size(220, 34);
            this.FontChanged += new EventHandler(this.ComboBoxMuitEx_FontChanged);
            this.ResumeLayout(false);
        }
    }
}
