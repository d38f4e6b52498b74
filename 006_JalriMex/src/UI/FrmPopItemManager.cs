/*
 * Keeps a list of product rows for printing in the grid and keeps it saved as JSON in
 * DirUtil.ItemData, so the list comes back when the form is loaded again. Rows come in from a
 * barcode search, from the import dialog, or from the configured external data source. Each route
 * ends in BindFill, which numbers and normalises the rows, writes the file and rebinds the grid.
 * Refresh fetches rows again through Tb_ShopspBLL and keeps their checkbox state, and removal
 * keeps only unchecked rows. A background loop started on load keeps polling the external source.
 */
using JalriMex.DBAPI.Model.Enums;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.PinYin;
using MiniExcelLibs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Utility = System.Windows.Utility;

namespace JalriMex.UI
{
    public partial class FrmPopItemManager : FrmBase
    {
        /// <summary>
        /// Used for the barcode search, for the refresh fetch and for storing rows pulled from the
        /// external source in GetApiList; it must be set before any of these run.
        /// </summary>
        public IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public IBLL.ITb_Sp_PicBLL Tb_Sp_PicBLL { get; set; }

        #region Fields

        /// <summary>
        /// Working copy of the grid rows; callers copy the grid's BindingList into it, change it,
        /// then hand it to BindFill, which rebinds the grid from it.
        /// </summary>
        private List<Tb_Shopsp_Print> _list = null;
        /// <summary>
        /// Delays saving after checkbox edits, so a quick run of clicks leads to one write.
        /// </summary>
        private Timer saveTimer = new Timer();

        #endregion

        #region Constructor

        public FrmPopItemManager()
        {
            InitializeComponent();

            // The on-screen keyboard types into the search box's inner text control.
            UI0303.KeyboardClick += (_o, _e) => OpenKeyboard(UI0303.txtText);

            /////////////////////////////////////////////////////
            //** 初始化 *
            UI0201.dgv.AllowUserToResizeColumns = false;
            UI0201.dgv.AllowUserToOrderColumns = false;

            // In POP mode UI0305 moves into UI0306's slot (Left 540 becomes 740 in the designer
            // layout) and both UI0304 and UI0306 are hidden; in SHPOP mode it takes UI0304's Left
            // of 640.
            if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.POP)
            {
                UI0305.Left = UI0306.Left;

                UI0306.Visible = UI0304.Visible = false;
            }
            else if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.SHPOP)
            {
                UI0305.Left = UI0304.Left;
            }

            // Despite the handler's name, it is hooked to CellValueChanged, so it fires when a
            // value is committed, not on a click.
            UI0201.dgv.CellValueChanged += DataGridView_CellContentClick;

            // Each change within 500 ms of the last one restarts the wait, so the save happens 500
            // ms after the last change.
            saveTimer.Interval = 500;
            saveTimer.Tick += SaveTimer_Tick;
        }

        #endregion

        #region Event

        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check column counts, and header events (RowIndex below zero) are ignored;
            // Stop then Start resets the countdown.
            if (e.ColumnIndex == UI0201.dgv.Columns["check"].Index)
            {
                if (e.RowIndex < 0)
                    return;
                saveTimer.Stop();
                saveTimer.Start();
            }
        }

        private void SaveTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer a one-shot until the next checkbox change starts it
            // again.
            saveTimer.Stop();
            DataGridView dgv = UI0201.dgv;
            // Commits any cell still in edit so the saved JSON holds the latest check value.
            dgv.EndEdit();

            BindingList<Tb_Shopsp_Print> list = dgv.DataSource as BindingList<Tb_Shopsp_Print>;
            if (list == null)
                return;

            // Writes the rows as they are, without BindFill's renumbering or rounding, so only the
            // check flags change in the file.
            TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(list.ToList()), true, null);
        }

        #endregion

        #region Event Functions

        private void FrmPopItemManager_Load(object sender, EventArgs e)
        {
            try
            {
                // Forms 1024 pixels wide or less get a taller toolbar panel, 83 instead of the
                // designer's 46.
                if (Width <= 1024)
                {
                    UI03.Height = 83;
                }
                // Order matters: the grid is filled from the saved file first, then the search box
                // gets focus, then the background polling loop starts.
                BindData();
                UI0303.FocusEx();
                AsyncAuto();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// With no saved file the grid is still bound to an empty list, which AddItems and the
        /// other handlers need, because they give up when DataSource is not a BindingList.
        /// </summary>
        private void BindData()
        {
            if (System.IO.File.Exists(DirUtil.ItemData))
            {
                String fileStr = TextUtil.ReadToFile(DirUtil.ItemData);
                _list = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(fileStr);
                foreach (var item in _list)
                {
                    // Every restored row starts checked, whatever check state was saved.
                    item.check = true;
                }
                BindFill(_list);
            }
            else
            {
                BindFill(new List<Tb_Shopsp_Print>() { });
            }
        }

        /// <summary>
        /// Passing a null EventArgs makes the refresh skip its "import data" prompt when the grid
        /// is empty.
        /// </summary>
        public void LoadData()
        {
            UI0309_Click(null, null);
        }

        /// <summary>
        /// For each row, in order: number it from 1, zero the price fields the user's authority
        /// flags hide, round every price with Digit(_dj_digit), stamp now_date, fill a missing zjm
        /// and set the weighing-mode label. It then saves the list to the file and rebinds the
        /// grid.
        /// </summary>
        private void BindFill(List<Tb_Shopsp_Print> list)
        {
            int xh = 0;
            foreach (Tb_Shopsp_Print model in list)
            {
                xh++;
                model.xh = xh;

                // dj_jh depends on _authority_dj_jh; dj_ls, dj_pf and the three dj_hy prices
                // depend on _authority_dj_xs. Zeroed values are also what gets written to the file
                // below.
                if (!_authority_dj_jh)
                {
                    model.dj_jh = new decimal();
                }
                if (!_authority_dj_xs)
                {
                    model.dj_ls = new decimal();
                }
                if (!_authority_dj_xs)
                {
                    model.dj_pf = new decimal();
                }
                if (!_authority_dj_xs)
                {
                    model.dj_hy = new decimal();
                    model.dj_hy2 = new decimal();
                    model.dj_hy3 = new decimal();
                }


                // A null dj_cx becomes 0 so that it rounds and displays like the other prices.
                if (!model.dj_cx.HasValue)
                {
                    model.dj_cx = new decimal();
                }

                model.dj_cx = model.dj_cx.Digit(_dj_digit);
                model.dj_hy = model.dj_hy.Digit(_dj_digit);
                model.dj_hy_cx = model.dj_hy_cx.Digit(_dj_digit);
                model.dj_ls = model.dj_ls.Digit(_dj_digit);
                model.dj_jh = model.dj_jh.Digit(_dj_digit);
                model.dj_pf = model.dj_pf.Digit(_dj_digit);
                model.dj_hy2 = model.dj_hy2.Digit(_dj_digit);
                model.dj_hy3 = model.dj_hy3.Digit(_dj_digit);

                model.now_date = DateTime.Now;

                // A missing zjm is built from the first pinyin letters of mc; an existing zjm is
                // kept.
                if (string.IsNullOrEmpty(model.zjm)
                    && !string.IsNullOrEmpty(model.mc))
                {
                    model.zjm = WordsHelper.GetFirstPinyin(model.mc);
                }

                // flag_czfs 1 and 2 each get their own label, and any other value, 0 included,
                // gets the third one.
                model.mc_czfs = model.flag_czfs == 1 ? "称重".ToLang()
                    : model.flag_czfs == 2 ? "计件".ToLang() : "普通".ToLang();
            }
            // Saving here means every route that ends in BindFill keeps the file the same as the
            // grid.
            TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(list), true, null);

            // Fill hides the HideColumns list plus count, now_date, sl and je; the four promotion
            // date columns are then shown to the second.
            UI0201.Fill(list, true, null, null, null, HideColumns + ",count,now_date,sl,je,");
            UI0201.dgv.Columns[nameof(Tb_Shopsp_Print.cx_start)].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            UI0201.dgv.Columns[nameof(Tb_Shopsp_Print.cx_end)].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            UI0201.dgv.Columns[nameof(Tb_Shopsp_Print.hy_cx_start)].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            UI0201.dgv.Columns[nameof(Tb_Shopsp_Print.hy_cx_end)].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
        }

        #endregion

        #region ProcessCmdKey

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter starts a search only when the trimmed query is not empty; otherwise the key
            // goes on to the base handling. Each handled shortcut returns true so the key goes no
            // further.
            if (keyData == Keys.Return
                && !string.IsNullOrEmpty(UI0303.Value.Trim()))
            {
                SearchBarcode();

                return true;
            }
            else if (keyData == (Keys.Control | Keys.F12))
            {
                // Ctrl+F12 and Ctrl+F11 open their dialogs modally over the parent form.
                AutoFac.Resolve<FrmDbMgr>().ShowDialog(ParentForm);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.F11))
            {
                AutoFac.Resolve<FrmLogs>().ShowDialog(ParentForm);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.G))
            {
                // The Ctrl shortcuts call the same handlers as the toolbar buttons, and they run
                // whether or not the button is visible, for example in POP mode.
                UI0304_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.C))
            {
                UI0305_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.Q))
            {
                UI0306_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.I))
            {
                UI0307_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.E))
            {
                UI0308_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.R))
            {
                UI0309_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.D))
            {
                UI0310_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.S))
            {
                UI0311_Click(null, null);

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        /// <summary>
        /// Queries by the search text. One match goes into the grid; several matches open the
        /// import dialog with the query preset; none shows a message.
        /// </summary>
        private async void SearchBarcode()
        {
            MaskPanel mask = new MaskPanel(this, 10);
            Hashtable ht = new Hashtable();
            string compoundquery = UI0303.Value.Trim();
            ht.Add("compoundquery", compoundquery);
            // CYVIBEX mode sends "-1" as id_spfl, and other modes send an empty value. At most 10
            // matches are asked for.
            ht.Add("id_spfl", LabelBuild.Utility.PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CYVIBEX ? "-1" : "");
            ht.Add("page", 0);
            ht.Add("id_gsjg", "");
            ht.Add("pageSize", 10);
            // The mask is removed before the result is checked; if Data is not a product list, the
            // method returns and leaves the query in the box.
            var br = await Tb_ShopspBLL.GetItemData(ht);
            mask.Dispose();
            if (!(br.Data is List<Tb_Shopsp_Print> models))
                return;

            // Clearing and refocusing the box gets it ready for the next scan.
            UI0303.Value = "";
            UI0303.Focus();

            if (models.Count > 0)
            {
                DataGridView dgv = UI0201.dgv;
                dgv.EndEdit();

                for (var i = 0; i < models.Count; i++)
                {
                    models[i].xh = i + 1;
                    // A count of 0 or less becomes 1, so each found row stands for at least one
                    // label.
                    models[i].count = models[i].count <= 0 ? 1 : models[i].count;
                }
                foreach (var item in models)
                {
                    item.check = true;
                }

                // With several matches, tab "1" and the query are saved to the Remember settings,
                // and the user picks rows in the import dialog; the picked rows come back through
                // ValueChanged into AddItems.
                if (models.Count > 1)
                {
                    ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
                    ini.SetValue(Global.Remember, "SEARCHKEY", compoundquery);
                    this.OpenItemImport(visible_header: false);

                    return;
                }

                var model = models.FirstOrDefault();
                // A row whose id is already in the grid has its count raised by one and is
                // re-checked, and a new id is appended. Example: grid rows A and B, scanning B
                // takes B.count from 1 to 2, and scanning C appends C as row 3.
                if (dgv.DataSource is BindingList<Tb_Shopsp_Print> lists)
                {
                    _list = lists.ToList();

                    var extModel = _list.FirstOrDefault(t => t.id == model.id);
                    if (extModel != null)
                    {
                        extModel.check = true;
                        extModel.count++;
                    }
                    else
                    {
                        _list.Add(model);
                    }
                }
                else
                {
                    _list = models;
                }

                // BindFill renumbers, saves and rebinds, so the row is looked up again below by id
                // to find its new position.
                BindFill(_list);

                var ext = _list.FirstOrDefault(t => t.id == model.id);
                if (ext != null)
                {
                    int index = _list.IndexOf(ext);
                    if (index >= 0)
                    {
                        // Moving the current cell to that row's check column shows the user which
                        // row was added or counted.
                        dgv.CurrentCell = dgv.Rows[index].Cells["check"];
                    }
                }
            }
            else if (models.Count <= 0)
            {
                using (Messages m = new Messages("未查询到商品".ToLang()))
                    m.ShowDialog(ParentForm);

                return;
            }
        }

        /// <summary>
        /// On OK from the connection dialog, the source is pulled at once and the rows go through
        /// AddItems.
        /// </summary>
        private async void UI0311_Click(object sender, EventArgs e)
        {
            using (var frm = new DBAPI.UI.FrmMain())
            {
                if (frm.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    // The source was set up again: its file is read whatever its time.
                    ini.SetValue("Product", "LastWriteTime", string.Empty);
                    var list = await LoadApiData();
                    AddItems(list);
                }
            }
        }

        /// <summary>
        /// Runs GetApiList on a worker thread under a mask, so the form stays responsive while the
        /// source is read.
        /// </summary>
        private async Task<List<Tb_Shopsp_Print>> LoadApiData()
        {
            MaskPanel mask = new MaskPanel(this, 10);
            var list = await Task.Run(() =>
            {
                return GetApiList();
            });
            mask.Dispose();

            return list;
        }

        /// <summary>
        /// Pulls every item from the configured source, stores it through Tb_ShopspBLL.AddRang and
        /// returns it mapped for printing. It returns an empty list when no source is set, when a
        /// file source is missing or unchanged, or on any exception, which is logged.
        /// </summary>
        private List<Tb_Shopsp_Print> GetApiList()
        {
            List<Tb_Shopsp_Print> list = new List<Tb_Shopsp_Print>();
            try
            {
                string code = ini.GetValue("Product", "code");
                string dbtype = ini.GetValue("Product", "dbtype");
                string database = ini.GetValue("Product", "database");

                // A code of EMPTY (any case) or an empty dbtype means no source is set.
                if (code.ToUpper() == "EMPTY" || string.IsNullOrEmpty(dbtype))
                {
                    return list;
                }

                // Only TEXT, FILE and EXCEL codes are file based and get the existence and
                // write-time checks; other codes go straight to the query.
                if (!string.IsNullOrEmpty(code) &&
                    (code.ToUpper() == DBTYPE.TEXT.ToString().ToUpper()
                    || code.ToUpper() == DBTYPE.FILE.ToString().ToUpper()
                    || code.ToUpper() == DBTYPE.EXCEL.ToString().ToUpper())
                    && code.ToUpper() != "EMPTY")
                {
                    if (!System.IO.File.Exists(database))
                    {
                        return list;
                    }
                    else
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(database);
                        DateTime it;
                        // An empty or unreadable stored time parses to DateTime.MinValue, so any
                        // existing file then counts as newer; clearing it in UI0311_Click relies
                        // on this.
                        DateTime.TryParse(ini.GetValue("Product", "LastWriteTime"), out it);
                        DateTime et;
                        // Going through the seconds-only format drops the fractions of a second,
                        // so a file that has not changed compares equal to the stored string and
                        // is skipped.
                        DateTime.TryParse(fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), out et);
                        if (et <= it)
                        {
                            return list;
                        }

                        // When the stored value equals the fixed string here it is not updated, so
                        // the check never advances and each call reads the file again if it was
                        // written after that time.
                        if (ini.GetValue("Product", "LastWriteTime") != "1900-01-01 00:00:00")
                        {
                            ini.SetValue("Product", "LastWriteTime", fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                }

                // An instance of the DBAPI reader is built from the dbtype setting; a null result
                // gives the empty list.
                JalriMex.DBAPI.IBLL.IDBAPIBLL dbapiBLL = System.Windows.Forms.Utility.ReflectUtil.Create<JalriMex.DBAPI.IBLL.IDBAPIBLL>(dbtype, null, null);
                if (dbapiBLL == null)
                {
                    return list;
                }
                JalriMex.DBAPI.Model.BaseResult result = dbapiBLL.GetList();
                if (result.Data is List<JalriMex.DBAPI.Model.Items> itemsList)
                {
                    var items_db_list = EntityUtil.Mapper<Tb_Shopsp_Db>(itemsList);
                    // Existing prices are updated unless UPDATE_SP_DJ is exactly "0"; any other
                    // value, empty included, turns updating on.
                    var update_sp_dj = ini.GetValue("PRODUCT", "UPDATE_SP_DJ") != "0";
                    this.Tb_ShopspBLL.AddRang(items_db_list, update_sp_dj);

                    // The same source items are mapped twice: once as Tb_Shopsp_Db rows for
                    // storage, once as Tb_Shopsp_Print rows for the caller.
                    list = EntityUtil.Mapper<Tb_Shopsp_Print>(itemsList);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return list;
        }

        /// <summary>
        /// Each import button writes its own ITEMIMPORTTAB value (UI0304 "3", UI0305 "1", UI0306
        /// "2", UI0307 "4") just before opening the same dialog.
        /// </summary>
        private void UI0304_Click(object sender, EventArgs e)
        {
            ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "3");
            this.OpenItemImport(visible_header: false);
        }

        private void UI0305_Click(object sender, EventArgs e)
        {
            ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
            this.OpenItemImport(visible_header: false);
        }

        /// <summary>
        /// A new FrmItemImport is resolved and disposed on every call. Each ValueChanged whose
        /// sender is a product list is passed to AddItems, so rows reach the grid while the dialog
        /// is still open.
        /// </summary>
        private void OpenItemImport(bool visible_header = true, bool visible_menus = true)
        {
            using (var frm = AutoFac.Resolve<FrmItemImport>())
            {
                // 是否显示参数设置栏目 2020/09/25
                frm.header.Visible = visible_header;
                // 是否显示标签 2020/09/25
                frm.visible_menus = visible_menus;
                frm.ValueChanged += (_o, _e) =>
                {
                    if (!(_o is List<Tb_Shopsp_Print> list))
                        return;
                    AddItems(list);
                };
                frm.ShowDialog(ParentForm);
            }
        }

        /// <summary>
        /// Records a picture for each row that has a pic_path, keyed by the row id, and starts
        /// downloads only when at least one was added.
        /// </summary>
        private void AddPic(List<Tb_Shopsp_Print> list)
        {
            if (list == null
                || !list.Any())
                return;

            List<Tb_Sp_Pic_Pop> pics = new List<Tb_Sp_Pic_Pop>();
            foreach (var model in list)
            {
                if (string.IsNullOrEmpty(model.pic_path))
                    continue;

                pics.Add(new Tb_Sp_Pic_Pop()
                {
                    id = model.id,
                    id_sp = model.id,
                    pic_path = model.pic_path,
                });
            }

            if (pics.Any())
            {
                Tb_Sp_PicBLL.AddRang(pics);
                Tb_Sp_PicBLL.Download();
            }
        }

        /// <summary>
        /// Merges imported rows into the grid. An empty grid takes them as they are; otherwise the
        /// user chooses to append or replace, and any other answer cancels. All rows end up checked
        /// and pass through BindFill.
        /// </summary>
        private void AddItems(List<Tb_Shopsp_Print> list_new)
        {
            for (var i = 0; i < list_new.Count; i++)
            {
                list_new[i].xh = i + 1;
                // Counts of 0 or less become 1, as in SearchBarcode.
                list_new[i].count = list_new[i].count <= 0 ? 1 : list_new[i].count;
            }

            // 兼容商品条码
            foreach (var item in list_new)
            {
                // Rows without an id use their barcode as id, since duplicates are matched by id
                // below.
                if (string.IsNullOrEmpty(item.id))
                {
                    item.id = item.barcode;
                }

                // 2020/11/27 兼容外部接口调用，商品未传门店时，默认总部编码这种情况
                if (String.IsNullOrEmpty(item.bm_shop))
                {
                    // Rows without a store code get the logged-in store's code and name.
                    item.bm_shop = LoginInfo.bm_shop;
                    item.name_shop = LoginInfo.mc_shop;
                }
            }

            DataGridView dgv = UI0201.dgv;
            dgv.EndEdit();

            // Returns without a message when the grid is not bound to a BindingList; BindData
            // binds an empty list at load so this normally passes.
            BindingList<Tb_Shopsp_Print> list = dgv.DataSource as BindingList<Tb_Shopsp_Print>;
            if (list == null)
                return;

            _list = list.ToList();

            if (_list.Count <= 0)
            {
                _list = list_new;
                AddPic(list_new);
            }
            else
            {
                // The dialog maps OK to append and Cancel to replace, following its button
                // captions.
                using (Messages m = new Messages("列表已有商品，是否追加？".ToLang(), false, false, "追加商品(Enter)".ToLang(), "替换商品(Esc)".ToLang()))
                {
                    DialogResult dr = m.ShowDialog(ParentForm);

                    if (dr == DialogResult.Cancel)
                    {
                        _list = list_new;
                    }
                    else if (dr == DialogResult.OK)
                    {
                        List<Tb_Shopsp_Print> extList = new List<Tb_Shopsp_Print>();
                        foreach (var model in list_new)
                        {
                            // When appending, a duplicate id raises the existing count by one,
                            // whatever the new row's count is. Example: grid A(count 2), new
                            // A(count 5) and B gives A(count 3) and B appended, and only B goes to
                            // AddPic.
                            var ext = _list?.FirstOrDefault(t => t.id == model.id);
                            if (ext != null)
                            {
                                ext.count += 1;
                            }
                            else
                            {
                                _list.Add(model);
                                extList.Add(model);
                            }
                        }
                        AddPic(extList);
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // 2020/10/13 保存规则 勾选保存
            foreach (var item in _list)
            {
                // Every row, old or new, is checked after an import.
                item.check = true;
            }

            BindFill(_list);

            using (Messages m = new Messages("引入商品成功".ToLang()))
                m.ShowDialog(ParentForm);
        }

        private void UI0306_Click(object sender, EventArgs e)
        {
            ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "2");
            this.OpenItemImport(visible_header: false);
        }

        private void UI0307_Click(object sender, EventArgs e)
        {
            ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "4");
            this.OpenItemImport(visible_header: false);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0308_Click(object sender, EventArgs e)
        {
            // Exports every row in the grid, checked or not.
            DataGridView dgv = UI0201.dgv;

            BindingList<Tb_Shopsp_Print> list = dgv.DataSource as BindingList<Tb_Shopsp_Print>;
            if (list == null || list.Count <= 0)
            {
                using (Messages m = new Messages("暂无导出数据".ToLang()))
                    m.ShowDialog(ParentForm);
            }
            else
            {
                // The default file name has the current time appended to the second.
                SaveFileDialog sfd = new SaveFileDialog()
                {
                    Filter = "Execl Files (*.xlsx)|*.xlsx",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "Export Excel File",
                    FileName = "导出商品数据_" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                };
                if (sfd.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    // Rows are turned into name–value dictionaries and written by MiniExcel to
                    // Sheet1 with a header row, replacing any file at that path.
                    List<Dictionary<string, object>> datas = ReflectUtil.GetData(list.ToList());
                    MiniExcel.SaveAs(sfd.FileName, datas, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                    using (Messages m = new Messages("导出成功".ToLang()))
                        m.ShowDialog(ParentForm);
                }
            }
        }

        /// <summary>
        /// Goes through the refresh handler with null EventArgs, so an empty grid is left alone
        /// with no prompt.
        /// </summary>
        public override void Refresh()
        {
            UI0309_Click(null, null);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0309_Click(object sender, EventArgs e)
        {
            // Rows with an empty dh are fetched again by id; rows with a dh are kept as they are.
            // Only the check state is copied from the old rows, so other fields such as count come
            // from the fetched data.
            DataGridView dgv = UI0201.dgv;

            if (dgv.DataSource is BindingList<Tb_Shopsp_Print> list)
            {
                if (list.Count <= 0)
                {
                    // The prompt appears only for a real button click; LoadData, Refresh and
                    // Ctrl+R pass null or the shortcut path and skip it.
                    if (e != null)
                    {
                        using (Messages m = new Messages("请引入商品数据".ToLang()))
                            m.ShowDialog(ParentForm);
                    }
                    return;
                }

                var newlist = list.Where(t => string.IsNullOrEmpty(t.dh)).ToList();
                var extlist = list.Where(t => !string.IsNullOrEmpty(t.dh)).ToList();

                MaskPanel mask = new MaskPanel(this, 30);

                await Task.Run(async () =>
                {
                    Hashtable ht = new Hashtable();
                    StringBuilder sb = new StringBuilder();
                    foreach (var item in newlist)
                    {
                        // Only the part of the id before the first underscore is sent; for example
                        // "1001_2" becomes "1001".
                        sb.Append("," + item.id.Split('_').First());
                    }
                    if (sb.Length > 0)
                    {
                        sb = sb.Remove(0, 1);
                    }
                    // When no row needs fetching, a fixed non-empty value is sent instead of an
                    // empty id list.
                    ht.Add("ids", sb.Length == 0 ? "___" : sb.ToString());
                    ht.Add("page", "0");
                    // A very large page size asks for all matches in one call.
                    ht.Add("pageSize", "9999999");
                    var br = await Tb_ShopspBLL.GetItemData(ht);

                    // If the fetch gives nothing, the kept rows are appended to the unfetched ones
                    // and rebound, so rows without dh now come first.
                    if (!(br.Data is List<Tb_Shopsp_Print> data) || data.Count == 0)
                    {
                        newlist.AddRange(extlist);
                        return;
                    }
                    // Fetched rows come first, then the rows with a dh; assigning newlist inside
                    // the lambda is what BindFill sees after the await.
                    data.AddRange(extlist);

                    if (data.Any())
                    {
                        _list = data;

                        newlist = _list;
                        foreach (var item in newlist)
                        {
                            // Each fetched row takes its check value from the grid row with the
                            // same id.
                            var dgvModel = list.FirstOrDefault(t => t.id == item.id);
                            if (dgvModel != null)
                            {
                                item.check = dgvModel.check;
                            }
                        }
                        AddPic(data);
                    }
                });

                mask.Dispose();

                // Runs before BindFill, whose price zeroing reads the _authority flags.
                InitAuthority();
                BindFill(newlist);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0310_Click(object sender, EventArgs e)
        {
            // Requires a bound list with at least one checked row, then asks for confirmation
            // before removing anything.
            DataGridView dgv = UI0201.dgv;

            if (!(dgv.DataSource is BindingList<Tb_Shopsp_Print> list))
            {
                using (Messages m = new Messages("请选中移除数据".ToLang()))
                    m.ShowDialog(ParentForm);
                return;
            }

            if (list.FirstOrDefault(t => t.check) == null)
            {
                using (Messages m = new Messages("请选中移除数据".ToLang()))
                    m.ShowDialog(ParentForm);
                return;
            }

            using (Messages m = new Messages("确定移除选中数据吗？".ToLang(), false, false))
            {
                if (m.ShowDialog(ParentForm) != DialogResult.OK)
                {
                    return;
                }
            }

            MaskPanel mask = new MaskPanel(ParentForm, 30);

            var listWhere = list.ToList();

            // The unchecked rows are filtered and saved on a worker thread; BindFill then saves
            // the same list again as it rebinds.
            await Task.Run(() =>
            {
                listWhere = list.Where(t => !t.check).ToList();

                TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(listWhere), true, null);
            });

            mask.Dispose();

            BindFill(listWhere);
        }

        #region ------------------ 定时获取商品 ---------------------

        /// <summary>
        /// 异步获取API商品数据
        /// </summary>
        private void AsyncAuto()
        {
            // Starts an endless polling loop on the thread pool that runs for the life of the
            // process; each pass pauses at least six seconds.
            Task.Run(() =>
            {
                while (true)
                {
                    Async();
                }
            });
        }

        /// <summary>
        /// One polling pass. When AUTOASYNC is "1" it reads the external source, and GetApiList
        /// already stores the rows through Tb_ShopspBLL.AddRang; the grid is not changed.
        /// </summary>
        private void Async()
        {
            try
            {
                if (ini.GetValue("PRODUCT", "AUTOASYNC") == "1")
                {

                    var list = GetApiList();

                    if (!list.Any())
                    {
                        return;
                    }

                    // After a pass that returned rows, the thread waits ASYNCSLEEP minus one
                    // minutes before the fixed six seconds. For example ASYNCSLEEP 5 gives 4
                    // minutes plus 6 seconds; a value of 1 or less, or one that can't be parsed,
                    // gives only the six seconds.
                    int asyncsleep;
                    int.TryParse(ini.GetValue("PRODUCT", "ASYNCSLEEP"), out asyncsleep);
                    if (asyncsleep > 1)
                    {
                        System.Threading.Thread.Sleep((asyncsleep - 1) * 1000 * 60);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            finally
            {
                // The pause in finally also runs after an empty result or an exception, so a
                // failing source is retried every six seconds instead of looping without a break.
                System.Threading.Thread.Sleep(6 * 1000);
            }
        }

        #endregion
    }
}
