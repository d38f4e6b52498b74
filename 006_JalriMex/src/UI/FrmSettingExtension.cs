/*
 * Runs a settings window with two tabs: a basic settings tab and a grid of Tb_Component rows. The
 * basic tab holds the language, price decimal places, default printer and clear-after-print
 * values, which are read from and written to ini under Global.Remember. The grid works on a copy
 * of its bound BindingList: the add, delete and icon-picker actions change that copy and rebind it
 * through BindFill, which re-applies all row styling. Save writes the ini values, checks the rows,
 * hands the list to SettingBLL.Save under a mask, may restart the program for a language change,
 * and then may close the form.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmSettingExtension : FrmBase
    {
        #region Designer
        private Panel UI04;
        private System.Windows.Forms.TabControlEx UI0401;
        private Panel UI05;
        private LabelEx UI0501;
        private DataGridViewEx dgv1;
        private System.Windows.Forms.TitleEx UI01;
        private Panel UI03;
        private LabelEx UI0301;
        public System.Windows.Forms.LabelEx UI0302;
        public Panel UI02;
        private System.Windows.Forms.ComboBoxEx UI0201;
        private System.Windows.Forms.ComboBoxEx UI0202;
        private System.Windows.Forms.ComboBoxEx UI0206;
        private System.Windows.Forms.RadioBoxEx UI0205;
        private IContainer components = null;
        #endregion
        #region 初始化
        /// <summary>
        /// Selected tab number from UI0401: 1 is the basic settings panel (UI02), and any other
        /// value is the component grid panel (UI05).
        /// </summary>
        private int _tab = 1;
        /// <summary>
        /// Icon picker, reused across clicks until it is disposed, then resolved again.
        /// </summary>
        FrmIcons frm = null;
        /// <summary>
        /// Picker instance that already has the ReturnValue handler attached, so each instance is
        /// subscribed only once.
        /// </summary>
        FrmIcons _iconsHooked = null;
        /// <summary>
        /// Cell that the picker's returned path is written into; it is reset on every open, so the
        /// single handler targets the most recently clicked cell.
        /// </summary>
        DataGridViewCell _iconCell = null;
        public FrmSettingExtension()
        {
            InitializeComponent();
            this.dgv1.dgv.AllowUserToResizeColumns = false;
            this.dgv1.dgv.AllowUserToOrderColumns = false;
            dgv1.dgv.CellContentClick += new DataGridViewCellEventHandler(Dgv_CellContentClick);
            // In left-menu mode the title and cancel button are hidden and save moves to the left
            // edge; because the cancel button is hidden, UI0302_Click then does not close the
            // form.
            if (JalriMex.LabelBuild.Utility.Global.LeftMenu)
            {
                UI0301.Visible = UI01.Visible = false;
                UI0302.Left = 10;
            }
        }
        #endregion
        #region 事件
        private void UI0401_TabChanged(object sender, EventArgs e)
        {
            // The tab control passes the tab number as sender, so it is converted rather than cast
            // to a control.
            _tab = Convert.ToInt32(sender);
            if (_tab.Equals(1))
            {
                UI02.BringToFront();
            }
            else
            {
                UI05.BringToFront();
                // The grid is reloaded from SettingBLL.GetList every time the component tab is
                // selected.
                BindData();
            }
        }
        private void UI0501_Click(object sender, EventArgs e)
        {
            var dataGridView = dgv1.dgv;
            // Commits any pending cell edit into the BindingList before it is copied.
            dataGridView.EndEdit();
            // Does nothing if the grid has not been bound to a Tb_Component list yet.
            if (dataGridView.DataSource is not BindingList<Tb_Component> dgvList)
                return;
            List<Tb_Component> list = dgvList.ToList();
            // New rows get a fresh lowercase GUID, the Text style and a default icon key; the
            // non-empty operate text keeps the row fully editable in BindFill.
            Tb_Component com = new Tb_Component
            {
                id = Guid.NewGuid().ToString().ToLower(),
                name = "",
                content = "",
                type = "Text",
                pic_path = "component04",
                operate = "删除"
            };
            // At most 20 rows; with 20 already present, the new row is refused.
            if (list.Count >= 20)
            {
                using (Messages message = new Messages(string.Format("最多可添加{0}个组件", list.Count).ToLang(), true, true))
                {
                    message.ShowDialog(this);
                    return;
                }
            }
            list.Add(com);
            BindFill(list);
        }
        private void BindData()
        {
            List<Tb_Component> list = SettingBLL.GetList();
            BindFill(list);
        }
        /// <summary>
        /// Loads each row's icon bitmap, fills the grid with an extra style combo column, then
        /// disables sorting and colours and locks cells.
        /// </summary>
        private void BindFill(List<Tb_Component> list)
        {
            // Pairs display text (mc) with the stored type value; the cell's NullValue shows the
            // first entry when a row's type is null.
            var showStyle = new[] {
                new { mc = "文本", type = "Text" },
                new { mc = "二维码", type = "QrCode" }
            };
            var BindCmb = new List<DataGridViewComboBoxColumn>
            {

                new DataGridViewComboBoxColumn {
                    DataSource = showStyle,
                    DataPropertyName="type",
                    ValueMember="type",
                    DisplayMember="mc",
                    Name="cb_type",
                    HeaderText="显示样式",
                    FlatStyle=FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle=new DataGridViewCellStyle{NullValue=showStyle[0].mc },
                    Width=100,
                    DisplayIndex=3
                }
            };
            // Icons come from pic_path via GetComponentFile and FileToBitmap; rows with an empty
            // pic_path keep whatever icon they had.
            foreach (var item in list)
            {
                if (!string.IsNullOrEmpty(item.pic_path))
                {
                    var bm = item.pic_path.GetComponentFile().FileToBitmap();
                    item.icon = bm;
                }
            }
            this.dgv1.Fill(list, true, BindCmb);

            var dgv = dgv1.dgv;

            //设置图片居中
            if (dgv.Columns["icon"] is DataGridViewImageColumn imgColumn)
            {
                imgColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Column headers never reorder the rows.
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Operate cells are drawn in blue, selected or not, so they read as a link.
                var operate = dgv.Rows[i].Cells["operate"];
                Color color = Color.FromArgb(99, 140, 246);
                operate.Style.ForeColor = color;
                operate.Style.SelectionForeColor = color;
            }
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                var operate = dgv.Rows[i].Cells["operate"];
                Color color = Color.FromArgb(193, 193, 193);
                // Rows with an empty operate value are locked: every cell except content, operate
                // and cb_type becomes read-only and grey, which also stops the icon picker from
                // opening for them.
                if (string.IsNullOrEmpty(operate.Value?.ToString() ?? ""))
                {
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (j != dgv.Columns["content"].Index && j != dgv.Columns["operate"].Index && j != dgv.Columns["cb_type"].Index)
                        {
                            var cell = dgv.Rows[i].Cells[j];
                            cell.ReadOnly = true;
                            cell.Style.ForeColor = color;
                            cell.Style.SelectionForeColor = color;
                        }
                    }
                }
            }
        }
        private async void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = dgv1.dgv;
            // Dispatches on the current cell's column: operate deletes the row, and an editable
            // icon cell opens the picker.
            if (dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex == dgv.Columns["operate"].Index)
            {

                dgv.EndEdit();
                var dgvList = dgv.DataSource as BindingList<Tb_Component>;
                if (dgvList == null) return;
                List<Tb_Component> list = dgvList.ToList();
                // Id and name come from the current row; null values become empty strings.
                var id = dgv.Rows[dgv.CurrentCell.RowIndex].Cells["id"].Value?.ToString() ?? "";
                var name = dgv.Rows[dgv.CurrentCell.RowIndex].Cells["name"].Value?.ToString() ?? "";
                Hashtable ht = new Hashtable();
                // SettingBLL.Delete runs on a worker thread, and its result is checked before the
                // user is asked to confirm.
                var br = await Task.Run(() =>
                {
                    ht.Add("id", id);
                    ht.Add("name", name);
                    return SettingBLL.Delete(ht);
                });
                // A failed result shows the in-use message and leaves the grid untouched.
                if (!br.Success)
                {
                    using (Messages message = new Messages("当前组件已被模板使用，不允许删除！".ToLang(), true, false, "知道了(Enter)"))
                    {
                        message.ShowDialog(this);
                        return;
                    }
                }

                using (Messages message = new Messages("确定要删除组件吗？".ToLang()))
                {
                    if (message.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Drops every row with this id from the copied list and rebinds it.
                list = list.Where(t => t.id != id).ToList();
                BindFill(list);
            }
            else if (dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex == dgv.Columns["icon"].Index && !dgv.CurrentCell.ReadOnly)
            {
                // Commits edits, then places the picker next to the clicked icon cell, inside this
                // form's grid panel.
                dgv.EndEdit();
                var cell = dgv.CurrentCell;
                //获取父节点
                if (this.ParentForm is FrmMain _this)
                {
                    //判断是否已打开子页面
                    if (frm == null || frm.IsDisposed)
                    {
                        // The picker comes from the AutoFac container.
                        frm = AutoFac.Resolve<FrmIcons>();
                    }
                    frm.StartPosition = FormStartPosition.Manual;
                    //获取当前位置
                    int x = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Left - 0;
                    int y = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Top;
                    //返回
                    _iconCell = cell;
                    if (_iconsHooked != frm)
                    {
                        _iconsHooked = frm;
                        // The handler writes both the bitmap and its pic_path into _iconCell's
                        // row, so the two stay in step; load errors are swallowed and leave the
                        // row unchanged.
                        frm.ReturnValue += (_o, _e) =>
                        {
                            if (_o != null && _iconCell != null)
                            {
                                try
                                {
                                    var path = _o.ToString();
                                    var bm = path.GetComponentFile().FileToBitmap();
                                    dgv.Rows[_iconCell.RowIndex].Cells["icon"].Value = bm;
                                    dgv.Rows[_iconCell.RowIndex].Cells["pic_path"].Value = path;
                                }
                                catch (Exception) { }
                            }
                        };
                    }
                    // The picker's width matches the icon column.
                    frm.CtlWidth = dgv.Columns["icon"].Width;
                    //设置坐标
                    frm.Left = x + 10;
                    frm.Top = y + 88;
                    _this.IsMdiContainer = true;
                    // No MdiParent: the picker sits in UI05, as ShowForm places forms.
                    // The picker is embedded as a child of the grid panel instead of opening as
                    // its own window.
                    frm.TopLevel = false;
                    frm.Parent = UI05;
                    frm.Dock = DockStyle.None;
                    frm.BringToFront();
                    frm.Show();
                }
            }
        }
        private void UI0301_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Ctrl+S runs save and Esc runs cancel; returning true consumes the key so the base
        /// handling does not also see it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.S | Keys.Control))
            {
                UI0302_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                UI0301_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        /// <summary>
        /// Fills the language combo from the MultiLang descriptions and selects the current
        /// language, sets up the POP-only controls, then loads the component grid even while the
        /// basic tab is showing.
        /// </summary>
        private void FrmSettingExtension_Load(object sender, EventArgs e)
        {
            this.UI0201.Items = ReflectUtil.GetEnumDescription<MultiLang>();
            this.UI0201.Value = LangUtil.Lang.ToString();
            if (Product.Type == PCLASS.POP)
            {
                // POP products make the price-digit, printer and clear-after-print controls
                // visible and reduce the top padding from 25 to 20.
                UI0202.Visible = UI0206.Visible = UI0205.Visible = true;
                this.UI02.Padding = new Padding(0, 20, 0, 0);
            }
            if (this.UI0202.Visible)
            {
                //单价小数位
                Dictionary<string, object> dj_digits = new Dictionary<string, object>();
                // A missing dj_digit value defaults to "2"; the combo's values are the strings "0"
                // to "3".
                string dj_digit = ini.GetValue(Global.Remember, "dj_digit");
                if (String.IsNullOrEmpty(dj_digit))
                {
                    dj_digit = "2";
                }
                dj_digits.Add("0位小数位".ToLang(), 0.ToString());
                dj_digits.Add("1位小数位".ToLang(), 1.ToString());
                dj_digits.Add("2位小数位".ToLang(), 2.ToString());
                dj_digits.Add("3位小数位".ToLang(), 3.ToString());
                this.UI0202.Items = dj_digits;
                this.UI0202.Value = dj_digit;
            }
            {
                //打印机
                Dictionary<string, object> printeds = new Dictionary<string, object>();
                // Printers are listed by installed name, with the name used as both key and value.
                foreach (string printed in PrinterSettings.InstalledPrinters)
                {
                    printeds.Add(printed, printed);
                }
                var defaultPrinter = ini.GetValue(Global.Remember, "PRINTERNAME");
                this.UI0206.Items = printeds;
                var pd = new PrintDocument();
                // With no saved printer, the system default printer reported by a new
                // PrintDocument is preselected.
                if (string.IsNullOrEmpty(defaultPrinter))
                {
                    this.UI0206.Value = pd.PrinterSettings.PrinterName;
                }
                else
                {
                    this.UI0206.Value = defaultPrinter;
                }
                // The stored value "1" means checked; anything else, including a missing value,
                // means unchecked.
                this.UI0205.Checked = ini.GetValue(Global.Remember, "PRINTCLEANSP") == "1";
            }
            this.BindData();
        }
        public virtual async void UI0302_Click(object sender, EventArgs e)
        {
            try
            {
                // The ini values are written before any check, so they stay saved even if the row
                // checks or SettingBLL.Save fail afterwards.
                ini.SetValue(Global.Remember, "PRINTERNAME", this.UI0206.Value?.ToString() ?? "");
                ini.SetValue(Global.Remember, "PRINTCLEANSP", this.UI0205.Checked ? "1" : "0");
                ini.SetValue(Global.Remember, "dj_digit", this.UI0202.Value?.ToString() ?? "");
                InitDigit();
                var br = new BaseResult();
                Hashtable ht = new Hashtable();
                var dgv = dgv1.dgv;
                List<Tb_Component> list = new List<Tb_Component>();
                //最后往数据源绑定下确保无编辑内容
                dgv.EndEdit();
                if (dgv.DataSource is not BindingList<Tb_Component> dgvList)
                    return;
                list = dgvList.ToList();
                // Any row with an empty name blocks the save.
                if (list.FirstOrDefault(t => string.IsNullOrEmpty(t.name)) != null)
                {
                    using (Messages message = new Messages("组件名称不可为空".ToLang(), true, true))
                    {
                        message.ShowDialog();
                        return;
                    }
                }
                //提示保存中
                var mask = new MaskPanel(UI05);
                try
                {
                    // br is assigned inside the worker; the mask is disposed in finally even if
                    // Save throws, and the exception then reaches the outer catch.
                    var dataTask = await Task.Run(async () =>
                    {
                        ht.Add("list", list);
                        br = await SettingBLL.Save(ht);
                        return br;
                    });
                }
                finally
                {
                    mask.Dispose();
                }
                if (!br.Success)
                {
                    // On failure the first message is shown and the form stays open.
                    using (Messages message = new Messages(br.Message.FirstOrDefault().ToLang(), true, true))
                    {
                        message.ShowDialog(this);
                        return;
                    }
                }
                string lang1 = LangUtil.Lang.ToString();
                // If the chosen language differs, confirming saves LANG and restarts; declining
                // resets the combo (an empty current language becomes zh_cn), sets DialogResult to
                // OK and returns before the success message and the close step.
                string lang2 = this.UI0201.Value.ToString();
                //判断修改语言
                if (lang1 != lang2)
                {
                    using (Messages message = new Messages(("确定更改语言为" + this.UI0201.DisplayText + "吗？").ToLang()))
                    {
                        if (message.ShowDialog(this) == DialogResult.OK)
                        {
                            //修改语言
                            ini.SetValue(Global.Remember, "LANG", lang2);
                            SystemUtil.Restart("sso");
                        }
                        else
                        {
                            this.UI0201.Value = lang1 == String.Empty ? MultiLang.zh_cn.ToString() : lang1;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            return;
                        }
                    }
                }
                // On success the first message from the result is shown and the dialog result is
                // set to OK.
                using (Messages message = new Messages(br.Message.FirstOrDefault().ToLang(), true, true))
                {
                    message.ShowDialog(this);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, its message is shown, and the form stays open.
                Log.Error(ex.Message ?? "");
                using (Messages message = new Messages(ex.Message ?? "", true, true))
                {
                    message.ShowDialog(this);
                    return;
                }
            }
            // Reached after a normal save, but not after the early returns or a caught exception,
            // which leave the window open.
            if (this.UI0301.Visible)
            {
                // The form closes only when the cancel button is visible, so it stays open in
                // left-menu mode.
                this.Close();
            }
        }
        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the title bar and tab strip at the top, the footer buttons at the
        /// bottom, and two Fill panels (UI02, UI05) sharing the middle area, which
        /// UI0401_TabChanged switches between with BringToFront.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI04 = new System.Windows.Forms.Panel();
            this.UI0401 = new System.Windows.Forms.TabControlEx();
            this.UI05 = new System.Windows.Forms.Panel();
            this.dgv1 = new DataGridViewEx();
            this.UI0501 = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0301 = new System.Windows.Forms.LabelEx();
            this.UI0302 = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0201 = new System.Windows.Forms.ComboBoxEx();
            this.UI0202 = new System.Windows.Forms.ComboBoxEx();
            this.UI0206 = new System.Windows.Forms.ComboBoxEx();
            this.UI0205 = new System.Windows.Forms.RadioBoxEx();
            this.UI04.SuspendLayout();
            this.UI05.SuspendLayout();
            this.UI03.SuspendLayout();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.UI0401);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI04.Location = new System.Drawing.Point(0, 40);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(800, 50);
            this.UI04.TabIndex = 2;
            // 
            // UI0401
            // 
            this.UI0401.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI0401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0401.Location = new System.Drawing.Point(10, 6);
            this.UI0401.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.UI0401.Name = "UI0401";
            this.UI0401.Radius = 10;
            this.UI0401.Size = new System.Drawing.Size(212, 34);
            this.UI0401.Tab1 = "基本设置";
            this.UI0401.Tab2 = "";
            this.UI0401.Tab3 = "";
            this.UI0401.Tab4 = "通用组件设置";
            this.UI0401.TabIndex = 1;
            this.UI0401.TabStop = false;
            this.UI0401.Value = 1;
            this.UI0401.ValueChanged += new System.EventHandler(this.UI0401_TabChanged);
            // 
            // UI05
            // 
            this.UI05.Controls.Add(this.dgv1);
            this.UI05.Controls.Add(this.UI0501);
            this.UI05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI05.Location = new System.Drawing.Point(0, 90);
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(800, 416);
            this.UI05.TabIndex = 3;
            // 
            // dgv1
            // 
            this.dgv1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dgv1.BackColor = System.Drawing.Color.Transparent;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 54);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(780, 352);
            this.dgv1.TabIndex = 4;
            this.dgv1.Title = "暂无资源数据~";
            // 
            // UI0501
            // 
            this.UI0501._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0501._Border = 0;
            this.UI0501._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0501._Radius = 10;
            this.UI0501.BackColor = System.Drawing.Color.Transparent;
            this.UI0501.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0501.ForeColor = System.Drawing.Color.White;
            this.UI0501.Location = new System.Drawing.Point(10, 10);
            this.UI0501.Name = "UI0501";
            this.UI0501.Size = new System.Drawing.Size(90, 34);
            this.UI0501.TabIndex = 1;
            this.UI0501.Text = "新增一行";
            this.UI0501.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0501.Click += new System.EventHandler(this.UI0501_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(800, 40);
            this.UI01.TabIndex = 4;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 506);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(800, 54);
            this.UI03.TabIndex = 5;
            // 
            // UI0301
            // 
            this.UI0301._BackColor = System.Drawing.Color.White;
            this.UI0301._Border = 1;
            this.UI0301._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0301._Radius = 10;
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0301.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0301.Location = new System.Drawing.Point(600, 10);
            this.UI0301.Name = "UI010301";
            this.UI0301.Size = new System.Drawing.Size(90, 34);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "取消(Esc)";
            this.UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0301.Click += new System.EventHandler(this.UI0301_Click);
            // 
            // UI0302
            // 
            this.UI0302._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0302._Border = 0;
            this.UI0302._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0302._Radius = 10;
            this.UI0302.BackColor = System.Drawing.Color.Transparent;
            this.UI0302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0302.ForeColor = System.Drawing.Color.White;
            this.UI0302.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0302.Location = new System.Drawing.Point(700, 10);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new System.Drawing.Size(90, 34);
            this.UI0302.TabIndex = 0;
            this.UI0302.Text = "保存(S)";
            this.UI0302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0302.Click += new System.EventHandler(this.UI0302_Click);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 90);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.UI02.Size = new System.Drawing.Size(800, 416);
            this.UI02.TabIndex = 6;
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Items = null;
            this.UI0201.Line = false;
            this.UI0201.Location = new System.Drawing.Point(37, 30);
            this.UI0201.Margin = new System.Windows.Forms.Padding(125, 5, 4, 5);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(360, 36);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "多语言设置：";
            this.UI0201.TitleWidth = 110;
            this.UI0201.Value = null;
            // 
            // UI0202
            // 
            this.UI0202.BackColor = System.Drawing.Color.White;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.Items = null;
            this.UI0202.Line = false;
            this.UI0202.Location = new System.Drawing.Point(37, 77);
            this.UI0202.Margin = new System.Windows.Forms.Padding(125, 5, 4, 5);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(360, 36);
            this.UI0202.TabIndex = 1;
            this.UI0202.Title = "单价小数位：";
            this.UI0202.TitleWidth = 110;
            this.UI0202.Value = null;
            // 
            // UI0206
            // 
            this.UI0206.BackColor = System.Drawing.Color.White;
            this.UI0206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0206.Items = null;
            this.UI0206.Line = false;
            this.UI0206.Location = new System.Drawing.Point(37, 124);
            this.UI0206.Margin = new System.Windows.Forms.Padding(125, 5, 4, 5);
            this.UI0206.Name = "UI0206";
            this.UI0206.Size = new System.Drawing.Size(360, 36);
            this.UI0206.TabIndex = 6;
            this.UI0206.Title = "默认打印机：";
            this.UI0206.TitleWidth = 110;
            this.UI0206.Value = null;
            // 
            // UI0205
            // 
            this.UI0205.Checked = false;
            this.UI0205.Code = null;
            this.UI0205.Location = new System.Drawing.Point(37, 171);
            this.UI0205.Margin = new System.Windows.Forms.Padding(125, 5, 4, 5);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(360, 36);
            this.UI0205.TabIndex = 5;
            this.UI0205.Title = "";
            this.UI0205.TitleWidth = 108;
            this.UI0205.Value = "打印后清空商品列表";
            // 
            // FrmSettingExtension
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI05);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmSettingExtension";
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.FrmSettingExtension_Load);
            this.UI04.ResumeLayout(false);
            this.UI05.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
