/*
 * Edits the list of networked scales, stores it in the file at DirUtil.IPConfig plus a few PRODUCT
 * keys in ini, and sends items to the scales. Build takes an in-memory list or reloads the file,
 * then Fill adds three combo columns and hands the rows to the grid wrapper. Save validates the
 * grid's bound BindingList and writes it back. Upload, download and send call SendBLL, and send
 * also loads items through Tb_ShopspBLL when _all is set. Callers set the public flags before the
 * form is shown, because Shown and Fill read _ccgj and _group. FastSend repeats the send path
 * without the grid, reading the scales from the file.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.CcTool.Utility.Extension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Utility;
using ReflectUtil = System.Windows.Forms.Utility.ReflectUtil;

namespace JalriMex.CcTool.UI
{
    public partial class FrmSend : FrmBase
    {
        /// <summary>
        /// Business layer used for GetConfig (download), SetConfig (upload) and Send; it must be
        /// assigned before any of those buttons or FastSend is used.
        /// </summary>
        public ISendBLL SendBLL { get; set; }

        /// <summary>
        /// Queried for all items when _all is set or when FastSend runs; both paths ask for page 0
        /// with a page size of 9999999.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// Items handed to SendBLL.Send by the send button; replaced by the full item query when
        /// _all is true, otherwise whatever the caller put here is sent.
        /// </summary>
        public List<Tb_Shopsp> _list;

        /// <summary>
        /// Group value passed through to SendBLL.Send alongside _group; FastSend ignores it and
        /// passes an empty string.
        /// </summary>
        public string _zh = "";

        /// <summary>
        /// The three combo columns (group, brand, model) that Fill rebuilds on every call and
        /// passes to the grid wrapper.
        /// </summary>
        private List<DataGridViewComboBoxColumn> _comboBoxs;

        /// <summary>
        /// When true, Shown hides download, upload and the two select buttons, and Fill hides the
        /// xcrj column and widens info to 309; when false, the txtBS box is hidden instead.
        /// </summary>
        public bool _ccgj = false;

        /// <summary>
        /// Shows the group combo column when true (Fill hides mc_zh1 otherwise) and is passed to
        /// SendBLL.Send.
        /// </summary>
        public bool _group = false;
        /// <summary>
        /// When true, the send button replaces _list with every item from Tb_ShopspBLL and computes
        /// their dj_ls first.
        /// </summary>
        public bool _all = false;

        /// <summary>
        /// Configures the inner grid once; columns come later from Fill each time Build runs.
        /// </summary>
        public FrmSend()
        {
            InitializeComponent();
            //初始化美化
            MoveControl(lblTitle);

            // Copying cells to the clipboard leaves out header text.
            this.dgv1.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv1.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Makes selected cells use their normal colours, so selection is not visibly
            // highlighted.
            this.dgv1.dgv.CellFormatting += (_o, _e) =>
            {
                _e.CellStyle.SelectionForeColor = _e.CellStyle.ForeColor;
                _e.CellStyle.SelectionBackColor = _e.CellStyle.BackColor;
            };
            // Brand changes drive the port and model cells; see DataGridView_CellValueChanged.
            this.dgv1.dgv.CellValueChanged += DataGridView_CellValueChanged;
            // The wrapper scrolls while the inner grid keeps only a horizontal bar.
            this.dgv1.AutoScroll = true;
            this.dgv1.dgv.ScrollBars = ScrollBars.Horizontal;
        }

        /// <summary>
        /// 下拉框值改变
        /// </summary>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row changes arrive with RowIndex -1 and are ignored. Any cell change in a
            // data row reruns all the steps below, so a hand-edited port on a DJ, DH, DHEN or
            // TLDNew row is set back to that brand's default the next time any cell in the row
            // changes.
            if (e.RowIndex > -1)
            {
                // Copies the brand text shown by the combo column mc_dzc1 into the plain mc_dzc
                // cell, so the bound item carries the brand name as well as its code.
                this.dgv1.dgv.Rows[e.RowIndex].Cells["mc_dzc"].Value = this.dgv1.dgv.Rows[e.RowIndex].Cells["mc_dzc1"].FormattedValue;
                // Null brand becomes "", which matches none of the brand checks, so the port is
                // kept and the model is cleared and locked.
                var bm_dzc = this.dgv1.dgv.Rows[e.RowIndex].Cells["bm_dzc"].Value?.ToString() ?? "";
                // Mono's combo cell keeps the text it shows (大华) where Windows keeps its value (DH): the port goes by the value.
                if (ReflectUtil.GetEnumDescription<ScaleModel>().TryGetValue(bm_dzc, out var name)) bm_dzc = name.ToString();
                // Example: choosing the brand whose code is DH sets port to 4001 and empties and
                // locks mc_type1; choosing TLDNew sets 3001 and unlocks the model. Any other brand
                // leaves the port as it was.
                var port = this.dgv1.dgv.Rows[e.RowIndex].Cells["port"];

                var mc_type = this.dgv1.dgv.Rows[e.RowIndex].Cells["mc_type1"];
                if (bm_dzc == "DJ")
                    port.Value = "5001";

                if (bm_dzc == "DH" || bm_dzc == "DHEN")
                    port.Value = "4001";

                //Tld
                if (bm_dzc == "TLDNew")
                {
                    port.Value = "3001";
                    mc_type.ReadOnly = false;
                }
                else
                {
                    mc_type.ReadOnly = true;
                    mc_type.Value = "";
                }
            }
        }

        #region ● 事件

        /// <summary>
        /// Defers the real setup to Shown, so the flags and ini values are applied once the form is
        /// on screen.
        /// </summary>
        private void FrmItemSend_Load(object sender, EventArgs e)
        {
            this.Shown += FrmSend_Shown;
        }


        /// <summary>
        /// 窗口显示完成
        /// </summary>
        private void FrmSend_Shown(object sender, EventArgs e)
        {
            // _ccgj swaps which controls are visible; the two sets never show together.
            if (_ccgj)
            {
                this.btnDownload.Visible = this.btnUpload.Visible = this.btnAllTrue.Visible = this.btnAllFalse.Visible = false;
            }
            else
            {
                this.txtBS.Visible = false;
            }

            // AUTOSEND is on only when the ini holds exactly "1".
            this.txtAutoSend.Value = ini.GetValue("PRODUCT", "AUTOSEND") == "1";
            var seconds = 0;
            // A missing or non-numeric AUTOSLEEP leaves seconds at 0; zero or negative is raised
            // to 1, the control's minimum. Example: "" gives 1, "5" gives 5.
            int.TryParse(ini.GetValue("PRODUCT", "AUTOSLEEP"), out seconds);
            if (seconds <= 0) seconds = 1;
            this.txtAutoSleep.Value = seconds;
            // DZCBS falls back to "22", the same default the designer puts in txtBS.
            var bs = ini.GetValue("PRODUCT", "DZCBS");
            if (string.IsNullOrEmpty(bs)) bs = "22";
            this.txtBS.Value = bs;
            // No list is passed, so the grid comes from the IPConfig file, or is empty if the file
            // does not exist.
            Build();
        }

        /// <summary>
        /// 构建表格
        /// </summary>
        /// <param name="list"></param>
        private void Build(List<Ts_IpAddress> list = null)
        {
            // A non-empty list wins and is shown without touching the file; null or empty falls
            // back to the file, and with no file the grid is filled with an empty list.
            if (list?.Any() == true)
            {
                Fill(list);
            }
            else if (File.Exists(DirUtil.IPConfig))
            {
                // Reads and deserialises the file contents; a file holding an empty list yields an
                // empty grid.
                list = TextUtil.ReadToFile(DirUtil.IPConfig).DeserializeObject<List<Ts_IpAddress>>();
                Fill(list);
            }
            else
            {
                Fill(new List<Ts_IpAddress> { });
            }
        }
        /// <summary>
        /// Builds the data sources for the three combo columns, then fills the grid with list.
        /// </summary>
        private void Fill(List<Ts_IpAddress> list)
        {
            var list_zh = new List<Ts_IpAddress> { };
            var list_dzc = new List<Ts_IpAddress> { };
            var list_type = new List<Ts_IpAddress> { };

            // Group choices are a blank entry plus "01" to "08"; code and display text are the
            // same.
            list_zh.Add(new Ts_IpAddress { mc_zh = "", bm_zh = "" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "01", bm_zh = "01" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "02", bm_zh = "02" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "03", bm_zh = "03" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "04", bm_zh = "04" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "05", bm_zh = "05" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "06", bm_zh = "06" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "07", bm_zh = "07" });
            list_zh.Add(new Ts_IpAddress { mc_zh = "08", bm_zh = "08" });

            // Brand entries take the enum description as display text (Key) and the enum value's
            // name as code (Value), so bm_dzc holds codes such as DH while the combo shows the
            // description.
            foreach (var item in ReflectUtil.GetEnumDescription<ScaleModel>())
            {
                list_dzc.Add(new Ts_IpAddress { bm_dzc = item.Value.ToString(), mc_dzc = item.Key });
            }
            // Model choices come from TldScaleType in the same way; only TLDNew rows can edit this
            // column.
            foreach (var item in ReflectUtil.GetEnumDescription<TldScaleType>())
            {
                list_type.Add(new Ts_IpAddress { bm_type = item.Value.ToString(), mc_type = item.Key });
            }
            // Each column binds to a code property of Ts_IpAddress (DataPropertyName) and shows
            // the matching name; the Name values mc_zh1, mc_dzc1 and mc_type1 are what the
            // cell-change handler looks up.
            _comboBoxs = new List<DataGridViewComboBoxColumn>()
            {
                new DataGridViewComboBoxColumn()
                {
                    // NullValue "" makes rows with no code show blank instead of an error value.
                    DataSource = list_zh,
                    DataPropertyName = "bm_zh",
                    ValueMember = "bm_zh",
                    DisplayMember = "mc_zh",
                    HeaderText = "组号",
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle =DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle=new DataGridViewCellStyle
                     {
                          Padding=new Padding(0,5,0,5),
                          NullValue="",
                     Alignment=DataGridViewContentAlignment.MiddleLeft,
                 },
                    Width=60,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=2,
                    Name="mc_zh1"
                },
                new DataGridViewComboBoxColumn()
                {
                    DataSource = list_dzc,
                    DataPropertyName = "bm_dzc",
                    ValueMember = "bm_dzc",
                    DisplayMember = "mc_dzc",
                    HeaderText = "电子秤品牌",
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle =DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle=new DataGridViewCellStyle
                     {
                          Padding=new Padding(0,5,0,5),
                          NullValue="",
                     Alignment=DataGridViewContentAlignment.MiddleLeft,
                 },
                    Width=120,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=3,
                    Name="mc_dzc1"
                },
                new DataGridViewComboBoxColumn()
                {
                    DataSource = list_type,
                    DataPropertyName = "bm_type",
                    ValueMember = "bm_type",
                    DisplayMember = "mc_type",
                    HeaderText = "电子秤型号",
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle =DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle=new DataGridViewCellStyle
                     {
                          Padding=new Padding(0,5,0,5),
                          NullValue="",
                     Alignment=DataGridViewContentAlignment.MiddleLeft,
                 },
                    Width=100,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=4,
                    Name="mc_type1"
                },
            };
            // hide names columns wrapped in commas: the group column unless _group is set, plus
            // xcrj in _ccgj mode. Example: _group false and _ccgj true gives ",mc_zh1,,xcrj,".
            var hide = _group ? "" : ",mc_zh1,";
            if (_ccgj)
            {
                hide += ",xcrj,";
            }
            this.dgv1.Fill(list, true, _comboBoxs,
                    null, null, hide);
            // Turns auto-size off after filling so the fixed combo widths and the info width set
            // below are kept.
            this.dgv1.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            if (_ccgj)
            {
                this.dgv1.dgv.Columns["info"].Width = 309;
            }
        }


        /// <summary>
        /// 无感检查改变
        /// </summary>
        private void TxtAutoSend_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox immediately as "1" or null.
            ini.SetValue("Product", "AutoSend", this.txtAutoSend.Value ? "1" : null);
        }


        /// <summary>
        /// 新增
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Copies the bound rows so the new row can be added and the grid rebuilt from the
            // copy.
            var list = new List<Ts_IpAddress>(this.dgv1.dgv.DataSource as BindingList<Ts_IpAddress>);
            if (list == null) list = new List<Ts_IpAddress> { };
            // New xh is one past the largest existing xh. Example: rows 1, 2, 5 give 6; an empty
            // grid gives 1.
            var max = list.OrderByDescending(t => t.xh).FirstOrDefault()?.xh ?? 0;
            // Defaults match the DJ port 5001 and group "01", with the brand left blank for the
            // user to choose.
            var item = new Ts_IpAddress
            {
                check = true,
                xh = max + 1,
                info = "",
                mc_dzc = "",
                bm_dzc = "",
                port = "5001",
                ip = "",
                bm_type = "",
                mc_type = "",
                xcrj = false,
                bm_zh = "01",
                mc_zh = "01"
            };
            // The new row lives only in the grid until Save or Upload writes the file.
            list.Add(item);
            Build(list);
        }


        /// <summary>
        /// 删除 
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            //检查已经选择
            var dgv = this.dgv1.dgv;
            // Commits any cell still being edited, so a just-ticked check box is counted.
            dgv.EndEdit();
            // Rows are collected by their xh value, not by grid position.
            var list_xh = new List<int> { };
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgv.Rows[i].Cells["check"].Value))
                {
                    // The xh cell is unboxed as Int32.
                    list_xh.Add((Int32)dgv.Rows[i].Cells["xh"].Value);
                }
            }
            if (list_xh.Count == 0)
            {
                using (Messages frm = new Messages("请选择删除行", true, true))
                { frm.ShowDialog(this); }
                return;
            }
            // Nothing is removed unless the user confirms.
            using (Messages frm = new Messages("确定删除吗？"))
            { if (frm.ShowDialog(this) != DialogResult.OK)return; }

            //删除数据
            var list = new List<Ts_IpAddress>(dgv.DataSource as BindingList<Ts_IpAddress>);
            if (list == null || list.Count <= 0) return;
            // Removes the first row with each chosen xh; with duplicate xh values only one
            // matching row goes per chosen number.
            foreach (var item in list_xh)
            {
                list.Remove(list.FirstOrDefault(t => t.xh == item));
            }
            var index = 0;
            // Renumbers the remaining rows from 1 and clears their info. Example: deleting xh 2
            // from 1, 2, 3, 4 leaves 1, 2, 3.
            foreach (var item in list)
            {
                index++;
                item.info = "";
                item.xh = index;
            }
            // Deleting writes the file directly, so any unsaved edits in the other rows are
            // written too, without Save's validation.
            TextUtil.WriteToFile(DirUtil.IPConfig, list.SerializeObject());

            // Rebuilds from the file just written.
            Build();
            using (Messages frm = new Messages("删除成功", true, true))
            { frm.ShowDialog(this); }
        }

        /// <summary>
        /// Asks before replacing a non-empty grid, runs GetConfig off the UI thread behind a mask,
        /// then rebuilds the grid from the IPConfig file.
        /// </summary>
        private async void BtnDownload_Click(object sender, EventArgs e)
        {
            var dgv = this.dgv1.dgv;
            dgv.EndEdit();
            if (dgv.Rows.Count > 0)
            {
                using (Messages frm = new Messages("下载后将覆盖当前列表数据，是否继续？"))
                { if (frm.ShowDialog(this) != DialogResult.OK)return; }
            }

            var mask = new MaskPanel(this);
            // The mask covers the form while the call runs; it is disposed right after the await,
            // even before the result is checked.
            var br = await Task.Run(() => this.SendBLL.GetConfig());
            mask.Dispose();
            // The grid is rebuilt from the file regardless of the result, so it shows whatever the
            // file holds afterwards.
            Build();
            // The first message from the result is shown; with none, "下载失败" is shown.
            var msg = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg)) msg = "下载失败";
            using (Messages frm = new Messages(msg, true, true))
            { frm.ShowDialog(this); }
        }

        /// <summary>
        /// Saves first, so SetConfig only runs once the grid has passed validation and the file and
        /// ini are written.
        /// </summary>
        private async void BtnUpload_Click(object sender, EventArgs e)
        {
            if (!Save()) return;

            var mask = new MaskPanel(this);
            var br = await Task.Run(() => this.SendBLL.SetConfig());
            mask.Dispose();
            // An empty first message counts as failure and is shown with "上传失败"; otherwise the
            // message is shown with the other Messages dialog style.
            var msg = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg))
            {
                msg = "上传失败";
                using (Messages frm = new Messages(msg, true, true))
                { frm.ShowDialog(this); }
            }
            else
            {
                using (Messages frm = new Messages(msg, true))
                { frm.ShowDialog(this); }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void BtnAllTrue_Click(object sender, EventArgs e)
        {
            // Sets every row's check cell to true; the list is not written until Save.
            var dgv = this.dgv1.dgv;
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells["check"].Value = true;
            }
        }

        /// <summary>
        /// 全否
        /// </summary>
        private void BtnAllFalse_Click(object sender, EventArgs e)
        {
            // Sets every row's check cell to false; the list is not written until Save.
            var dgv = this.dgv1.dgv;
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells["check"].Value = false;
            }
        }


        #region ● btnCancel 取消

        /// <summary>
        /// 取消
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing goes through FrmSend_FormClosing below.
            this.Close();
        }

        #endregion

        /// <summary>
        /// On close, ends the first process named "Native" if one is running; any failure, such as
        /// lacking rights or the process having already exited, is swallowed so the form still
        /// closes.
        /// </summary>
        private void FrmSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Process process = Process.GetProcessesByName("Native").FirstOrDefault();
                if (process != null)
                {
                    process.Kill();
                }
            }
            catch
            {
            }
        }

        #region ● btnSave 保存

        /// <summary>
        /// 保存
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Save shows its own error messages, so nothing more is shown on failure.
            if (!Save()) return;

            using (Messages frm = new Messages("保存成功", true, true))
            { frm.ShowDialog(this); }
        }

        /// <summary>
        /// Validates the grid rows and, if all pass, writes them to IPConfig and stores DZCBS,
        /// AUTOSEND and AUTOSLEEP; returns false on any failed check or exception.
        /// </summary>
        private bool Save()
        {
            try
            {
                // Commits the cell being edited so the bound list holds the latest values.
                this.dgv1.dgv.EndEdit();
                var list = new List<Ts_IpAddress>(this.dgv1.dgv.DataSource as BindingList<Ts_IpAddress>);
                // An empty grid is refused with a message.
                if (!list.Any())
                {
                    using (Messages frm = new Messages("请配置信息", true, true))
                    { frm.ShowDialog(this); }
                    return false;
                }

                // Rows are checked in grid order and the first failing row stops the save with a
                // message naming its xh. Each row is checked for a duplicate ip, then an empty ip,
                // empty brand code and empty name. Example: if rows 2 and 5 share an ip, the
                // message names row 2.
                foreach (var item in list)
                {
                    if (list.Where(t => t.ip == item.ip && !string.IsNullOrEmpty(item.ip)).Count() > 1)
                    {
                        using (Messages frm = new Messages(string.Format("第{0}行{1}已存在", item.xh, item.ip), true, true))
                        { frm.ShowDialog(this); }
                        return false;
                    }
                    if (list.Where(t => string.IsNullOrEmpty(item.ip)).Count() > 0)
                    {
                        using (Messages frm = new Messages(string.Format("第{0}行，请输入IP地址", item.xh), true, true))
                        { frm.ShowDialog(this); }
                        return false;
                    }
                    if (list.Where(t => string.IsNullOrEmpty(item.bm_dzc)).Count() > 0)
                    {
                        using (Messages frm = new Messages(string.Format("第{0}行，请选择品牌", item.xh), true, true))
                        { frm.ShowDialog(this); }
                        return false;
                    }
                    if (list.Where(t => string.IsNullOrEmpty(item.name)).Count() > 0)
                    {
                        using (Messages frm = new Messages(string.Format("第{0}行，填写名称", item.xh), true, true))
                        { frm.ShowDialog(this); }
                        return false;
                    }
                }
                // After the per-row checks, every ip must pass VerifyUtil.CheckIPValid or the save
                // is refused.
                if (list.FirstOrDefault(t => string.IsNullOrEmpty(t.ip) || !VerifyUtil.CheckIPValid(t.ip)) != null)
                {
                    using (Messages frm = new Messages("地址不合法", true, true))
                    { frm.ShowDialog(this); }
                    return false;
                }

                // Send results in info are cleared before writing, so they are not stored in the
                // file.
                foreach (var item in list)
                {
                    item.info = "";
                }
                TextUtil.WriteToFile(DirUtil.IPConfig, list.SerializeObject());
                // The ini is written only after the file, so a failed write leaves the ini as it
                // was.
                ini.SetValue("PRODUCT", "DZCBS", this.txtBS.Value);

                ini.SetValue("PRODUCT", "AUTOSEND", this.txtAutoSend.Value ? "1" : null);
                ini.SetValue("PRODUCT", "AUTOSLEEP", this.txtAutoSleep.Value.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region ● btnSend 下传
        /// <summary>
        /// 下传
        /// </summary>
        private async void BtnSend_Click(object sender, EventArgs e)
        {
            // Empties the aclassdk_log folder under DirUtil.DJDir by deleting and recreating it,
            // but only when it already exists.
            var dir = DirUtil.DJDir + "aclassdk_log";
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
                Directory.CreateDirectory(dir);
            }
            var dgv = this.dgv1.dgv;
            dgv.EndEdit();

            #region 检查
            // At least one checked row is required; every row's info cell is also cleared for the
            // coming results.
            bool flag = false;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells["check"].Value.Equals(true))
                {
                    flag = true;
                }
                dgv.Rows[i].Cells["info"].Value = string.Empty;
            }
            if (!flag)
            {
                using (Messages frm = new Messages("请选择下传项", true, true))
                { frm.ShowDialog(this); }
                return;
            }

            // The stored DZCBS wins; only when it is empty is txtBS used and written back. An
            // empty value in both stops the send.
            var bs = ini.GetValue("PRODUCT", "DZCBS");
            if (string.IsNullOrEmpty(bs))
            {
                bs = this.txtBS.Value;
                if (!string.IsNullOrEmpty(bs))
                {
                    ini.SetValue("PRODUCT", "DZCBS", bs);
                }
                if (string.IsNullOrEmpty(bs))
                {
                    using (Messages frm = new Messages("请填写电子秤标识", true, true))
                    { frm.ShowDialog(this); }
                    return;
                }
            }

            // The auto-send settings are stored on each send, without running Save.
            ini.SetValue("PRODUCT", "AUTOSEND", this.txtAutoSend.Value ? "1" : null);
            ini.SetValue("PRODUCT", "AUTOSLEEP", this.txtAutoSleep.Value.ToString());
            // CONVERTTOKG = "1" halves the price of items whose flag_czfs is 1 (below).
            var kilogram = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";

            // Sends use the rows bound to the grid, checked or not, with unsaved edits included;
            // no validation from Save runs here.
            var ips = dgv.DataSource as BindingList<Ts_IpAddress>;
            if (ips == null)
            {
                using (Messages frm = new Messages("请先配置电子秤信息", true, true))
                { frm.ShowDialog(this); }
                return;
            }
            #endregion

            // Loads every item and sets dj_ls for each: the dj_tj price when SENDTJ is "1" and
            // dj_tj is positive, else dj_yj, then halved when the kilogram option is on and
            // flag_czfs is 1. Example: dj_yj 10, dj_tj 0, kilogram on, flag_czfs 1 gives 10 then
            // 5.
            if (_all)
            {
                var ht = new Hashtable();
                ht.Add("page", "0");
                ht.Add("pageSize", "9999999");
                var list = this.Tb_ShopspBLL.GetItemData(ht).Data as List<Tb_Shopsp>;
                if (list == null)
                {
                    using (Messages frm = new Messages("未查询到称重商品", true, true))
                    { frm.ShowDialog(this); }
                    return;
                }
                else
                {
                    var sendTj = ini.GetValue("REMEMBER", "SENDTJ") == "1";
                    foreach (var item in list)
                    {
                        item.dj_ls = (sendTj && item.dj_tj > 0 ? item.dj_tj : item.dj_yj).Digit(2);
                        item.dj_ls = (kilogram && item.flag_czfs == 1 ? item.dj_ls / 2 : item.dj_ls).Digit(2);
                    }
                    // The loaded list replaces _list, so later sends from this form reuse it.
                    _list = list;
                }
            }
            // Without _all, the caller must have set _list; an empty list shows a message and
            // sends nothing.
            if (this._list == null || !_list.Any())
            {
                using (Messages frm = new Messages("请先选择商品", true, true))
                { frm.ShowDialog(this); }
            }
            else
            {
                // The mask covers only the Main panel and shows a sending message; it is removed
                // in finally on every path.
                var mask = new MaskPanel(Main, 0, msg: "正在下传...");
                try
                {
                    // The grid itself is passed along with the row list, _group and _zh; Send runs
                    // off the UI thread.
                    var br = await Task.Run(() => this.SendBLL.Send(this._list, ips.ToList(), this._group, _zh, dgv));
                    var msg = br.Message.FirstOrDefault();
                    // A failure is shown only when it carries a message and the form is still
                    // open, since the window may have been closed while the send ran.
                    if (!br.Success && !string.IsNullOrEmpty(msg) && !this.IsDisposed)
                    {
                        using (Messages frm = new Messages(msg, true, true))
                        { frm.ShowDialog(this); }
                        return;
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // An exception is reported only while the form exists; after closing it is
                    // dropped.
                    if (!this.IsDisposed)
                    {
                        using (Messages frm = new Messages(ex.Message, true))
                        { frm.ShowDialog(this); }
                        return;
                    }
                }
                finally
                {
                    mask.Dispose();
                }
            }
        }

        #endregion
        #region ● 键盘事件
        /// <summary>
        /// 键盘事件
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+letter shortcuts match the letters in the button captions, and Escape closes.
            // The async handlers are started without waiting, and each matched key is consumed by
            // returning true.
            if (keyData == (Keys.A | Keys.Control)) { this.BtnAdd_Click(null, null); return true; }
            else if (keyData == (Keys.D | Keys.Control)) { this.BtnDelete_Click(null, null); return true; }
            else if (keyData == (Keys.E | Keys.Control)) { this.BtnDownload_Click(null, null); return true; }
            else if (keyData == (Keys.B | Keys.Control)) { this.BtnUpload_Click(null, null); return true; }
            else if (keyData == Keys.Escape) { this.BtnCancel_Click(null, null); return true; }
            else if (keyData == (Keys.T | Keys.Control)) { this.BtnAllTrue_Click(null, null); return true; }
            else if (keyData == (Keys.F | Keys.Control)) { this.BtnAllFalse_Click(null, null); return true; }
            else if (keyData == (Keys.S | Keys.Control)) { this.BtnSave_Click(null, null); return true; }
            else if (keyData == (Keys.L | Keys.Control)) { this.BtnSend_Click(null, null); return true; }
            // Keys not listed go to the base form's handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// 快捷下传
        /// </summary>
        public async Task<BaseResult> FastSend()
        {
            // Sends every item to every scale in the IPConfig file without using the grid, and
            // reports problems in the returned result instead of showing dialogs.
            var br = new BaseResult();
            try
            {
                // Same DZCBS rule as the send button: ini first, then txtBS, which is written back
                // when not empty.
                var bs = ini.GetValue("PRODUCT", "DZCBS");
                if (string.IsNullOrEmpty(bs))
                {
                    bs = this.txtBS.Value;
                    if (!string.IsNullOrEmpty(bs))
                    {
                        ini.SetValue("PRODUCT", "DZCBS", bs);
                    }
                    if (string.IsNullOrEmpty(bs))
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("请填写电子秤标识");
                        return br;
                    }
                }
                // Scales come from the file, so unsaved grid edits are not used; a missing file or
                // an empty list stops with "请先进行秤设置".
                var ips = new List<Ts_IpAddress>();
                if (File.Exists(DirUtil.IPConfig))
                {
                    var list = TextUtil.ReadToFile(DirUtil.IPConfig);
                    ips = list.DeserializeObject<List<Ts_IpAddress>>();
                }
                if (!ips.Any())
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add("请先进行秤设置");
                    return br;
                }

                var hs = new Hashtable();
                // The item query and price calculation run off the UI thread; a null item list
                // returns br with a failure message instead of calling Send.
                var result = await Task.Run(() =>
                {
                    hs.Add("page", "0");
                    hs.Add("pageSize", "9999999");
                    var list = this.Tb_ShopspBLL.GetItemData(hs).Data as List<Tb_Shopsp>;
                    if (list == null)
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("未查询到称重商品");
                        return br;
                    }
                    else
                    {
                        var kilogram = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
                        var sendTj = ini.GetValue("REMEMBER", "SENDTJ") == "1";
                        foreach (var item in list)
                        {
                            // Same dj_ls rule as the send button: dj_tj when SENDTJ is on and
                            // dj_tj is positive, else dj_yj, halved for flag_czfs 1 items when
                            // CONVERTTOKG is on.
                            item.dj_ls = (sendTj && item.dj_tj > 0 ? item.dj_tj : item.dj_yj).Digit(2);
                            item.dj_ls = (kilogram && item.flag_czfs == 1 ? item.dj_ls / 2 : item.dj_ls).Digit(2);
                        }
                        // Groups are off, the group value is empty and no grid is passed.
                        return this.SendBLL.Send(list, ips.ToList(), false, "", null);
                    }
                });

                // The send result replaces br; a failure with a message is rebuilt to hold just
                // that first message.
                br = result;
                var msg = br.Message.FirstOrDefault();
                if (!br.Success && !string.IsNullOrEmpty(msg) && !this.IsDisposed)
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add(msg);
                    return br;
                }
            }
            catch (Exception ex)
            {
                // An exception becomes a failed result with its message while the form exists;
                // otherwise br is returned unchanged.
                if (!this.IsDisposed)
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add(ex.Message);
                    return br;
                }
            }
            return br;
        }

        #endregion
    }
}
