using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.Model;

namespace System.Windows.Forms
{
    /// <summary>
    /// 数据表格
    /// A DataGridView (dgv) that Fill builds from a list of models: one column per property, set
    /// up by the property's [Property] attribute. Title is the text shown while the grid has no
    /// rows. A model's bool property "check" is the row's tick: a click on the row (or on the
    /// tick, in a grid that selects cells) turns it over, and the tick column's header ticks all.
    /// </summary>
    public class DataGridViewEx : UserControl
    {
        public DataGridView dgv;
        private Label lblTitle;

        public DataGridViewEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表格
        /// </summary>
        [Browsable(false)]
        public DataGridView DataGridView => dgv;

        /// <summary>
        /// 无数据提示
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            set { lblTitle.Text = value; ShowTitle(); }
            get { return lblTitle.Text; }
        }

        /// <summary>
        /// 单元格选择
        /// True selects single cells; false (the default) whole rows.
        /// </summary>
        [Browsable(true)]
        public bool EveryCellSelect
        {
            set { dgv.SelectionMode = value ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect; }
            get { return dgv.SelectionMode == DataGridViewSelectionMode.CellSelect; }
        }

        /// <summary>
        /// 填充数据
        /// Shows list (as a BindingList&lt;T&gt;, the grid's DataSource). Each property becomes a
        /// column named after it; its [Property] Name is the caption, with its Width, Alignment,
        /// ReadOnly and Visible. A property with no Name gets a hidden column, so code can still
        /// read its cells. comboBoxs are added after them, and every column whose name stands
        /// between commas in hideColumns (",plu,tare,") is hidden. autoSize stretches the columns
        /// over the grid's width. reserve1 and reserve2 are passed null by every caller.
        /// </summary>
        public void Fill<T>(List<T> list, bool autoSize = true, List<DataGridViewComboBoxColumn> comboBoxs = null, object reserve1 = null, object reserve2 = null, string hideColumns = null)
        {
            dgv.DataSource = null;
            dgv.Columns.Clear();
            _attributes = typeof(T).GetProperties().ToDictionary(p => p.Name, p => (PropertyAttribute)Attribute.GetCustomAttribute(p, typeof(PropertyAttribute), true));
            _hideColumns = hideColumns ?? "";
            dgv.AutoGenerateColumns = true;
            dgv.DataSource = new BindingList<T>(list ?? new List<T>());
            foreach (var combo in comboBoxs ?? new List<DataGridViewComboBoxColumn>())
                dgv.Columns.Add(combo);
            // Columns made at once are set up here, those the grid makes later when it binds.
            foreach (DataGridViewColumn column in dgv.Columns)
                SetColumn(column);
            dgv.AutoSizeColumnsMode = autoSize ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            ShowTitle();
        }

        private Dictionary<string, PropertyAttribute> _attributes = new Dictionary<string, PropertyAttribute>();
        private string _hideColumns = "";

        /// <summary>
        /// Gives a column the settings of the model property it is named after.
        /// </summary>
        private void SetColumn(DataGridViewColumn column)
        {
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (_attributes.TryGetValue(column.Name, out var attribute))
            {
                if (string.IsNullOrEmpty(attribute?.Name))
                    column.Visible = false;
                else
                {
                    column.HeaderText = attribute.Name;
                    if (attribute.Width > 0)
                        column.Width = column.MinimumWidth = attribute.Width;
                    column.DefaultCellStyle.Alignment = attribute.Alignment;
                    // The tick is turned over by this grid's CellClick alone: an editable check-box
                    // cell would turn it over a second time.
                    column.ReadOnly = attribute.ReadOnly || column.Name == "check";
                    column.Visible = attribute.Visible;
                }
            }
            if (_hideColumns.Contains("," + column.Name + ","))
                column.Visible = false;
        }

        /// <summary>
        /// 勾选行
        /// Turns over the tick of the clicked row. In a grid that selects cells only a click on
        /// the tick column does, so the other cells can be edited.
        /// </summary>
        public void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgv.Rows.Count || !dgv.Columns.Contains("check"))
                return;
            var name = e.ColumnIndex >= 0 && e.ColumnIndex < dgv.Columns.Count ? dgv.Columns[e.ColumnIndex].Name : null;
            if (name != "check" && dgv.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                return;
            var cell = dgv.Rows[e.RowIndex].Cells["check"];
            cell.Value = !(cell.Value is bool b && b);
            dgv.InvalidateRow(e.RowIndex);
        }

        private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgv.Columns[e.ColumnIndex].Name != "check")
                return;
            CheckBoxState.check = !CheckBoxState.check;
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
                row.Cells["check"].Value = CheckBoxState.check;
            dgv.Invalidate();
        }

        /// <summary>
        /// The header of the tick column shows the all-ticked box instead of its caption.
        /// </summary>
        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || dgv.Columns[e.ColumnIndex].Name != "check")
                return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
            var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 14) / 2, e.CellBounds.Y + (e.CellBounds.Height - 14) / 2, 14, 14);
            ControlPaint.DrawCheckBox(e.Graphics, box, (CheckBoxState.check ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
            e.Handled = true;
        }

        private void ShowTitle()
        {
            lblTitle.Visible = dgv.Rows.Count == 0 && !string.IsNullOrEmpty(lblTitle.Text);
        }

        private void InitializeComponent()
        {
            this.dgv = new DataGridView();
            this.lblTitle = new Label();
            ((ISupportInitialize)this.dgv).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = Color.White;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            this.dgv.ColumnHeadersHeight = 40;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 245, 255);
            this.dgv.DefaultCellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = Color.FromArgb(228, 228, 228);
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 40;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.DataGridView_CellClick);
            this.dgv.CellPainting += new DataGridViewCellPaintingEventHandler(this.Dgv_CellPainting);
            this.dgv.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.Dgv_ColumnHeaderMouseClick);
            this.dgv.ColumnAdded += (_o, _e) => SetColumn(_e.Column);
            this.dgv.RowsAdded += (_o, _e) => ShowTitle();
            this.dgv.RowsRemoved += (_o, _e) => ShowTitle();
            this.dgv.DataBindingComplete += (_o, _e) => ShowTitle();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.BackColor = Color.White;
            this.lblTitle.ForeColor = Color.FromArgb(150, 150, 150);
            this.lblTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.Location = new Point(0, 90);
            this.lblTitle.Size = new Size(400, 40);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Visible = false;
            // 
            // DataGridViewEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgv);
            this.Size = new Size(400, 220);
            ((ISupportInitialize)this.dgv).EndInit();
            this.ResumeLayout(false);
        }
    }
}
