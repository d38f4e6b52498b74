/*
 * Lets the user pick a bill type, filter and page through matching bills ten at a time, tick any
 * number of them, and on confirm collect their item rows and pass them out through ValueChanged.
 * FrmItemBill_Load builds one LabelEx button per bill type from GetBillTitle and then clicks the
 * remembered or first one. Btn_MouseClick stores the type in the INI key "BILLTYPE" under
 * Global.Remember. BindShop, BindData and BtnSearch_Click read the type back from that key, and
 * Commit finds the highlighted button by its back color. _selectList holds ticked bills by dh
 * across pages until the bill type changes.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 引用单据
    /// </summary>
    public partial class FrmItemBill : FrmBase
    {
        /// <summary>
        /// Rows per page; the same value is sent as "pageSize", used to number rows in BindFill and
        /// to divide the total into pages.
        /// </summary>
        private int _pagesize = 10;
        /// <summary>
        /// Value sent as "page" in the query; every handler that moves the page sets it equal to
        /// _pageindex first.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Zero-based current page; BindFill multiplies it by _pagesize to number rows, and the
        /// footer shows it plus one.
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// Pages from the last query, rounded up; zero when nothing matched, which BtnNext_Click
        /// treats as having no next page.
        /// </summary>
        private int _pagecount = 0;
        /// <summary>
        /// Total row count parsed from the first message of the last query result, or 0 if it does
        /// not parse.
        /// </summary>
        private int _pagetotal = 0;
        /// <summary>
        /// Ticked bills keyed by dh; entries are added only when no entry with the same dh exists,
        /// so it never holds two entries for one dh. It outlives paging and searches and is cleared
        /// only on a bill type click.
        /// </summary>
        List<Td_Bill_Head_Select> _selectList = new List<Td_Bill_Head_Select>();

        public FrmItemBill()
        {
            InitializeComponent();
            // Stays hidden until Btn_MouseClick has shown the filter controls for a chosen type.
            UI02.Visible = false;
            // CellClick and a header click are the only places that sync _selectList with the check
            // column, apart from the single-row auto-tick in BindFill.
            UI03.dgv.CellClick += DataGridView_CellClick;
            // The header's tick-all comes in ColumnHeaderMouseClick, after the grid's own (Mono raises no CellClick for a header).
            UI03.dgv.ColumnHeaderMouseClick += (_o, _e) => DataGridView_CellClick(_o, new DataGridViewCellEventArgs(_e.ColumnIndex, -1));
            UI03.dgv.ScrollBars = ScrollBars.Vertical;
            UI03.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            UI03.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // Both pickers start at now; BindData widens them to whole days, so the first query
            // covers today only.
            UI0201.Value = DateTime.Now;
            UI0202.Value = DateTime.Now;
            // Turns on UI0208's keyboard button, which opens OpenKeyboard on the box's inner text
            // box.
            UI0208.Keyboard = true;
            UI0208.KeyboardClick += (object _e, EventArgs _o) => OpenKeyboard(UI0208.txtText);
        }

        #region 依赖注入
        /// <summary>
        /// 门店商品
        /// </summary>
        public IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        public IBLL.ITb_ShopBLL Tb_ShopBLL { get; set; }
        /// <summary>
        /// 数据同步
        /// </summary>
        public IBLL.IDataSyncBLL DataSyncBLL { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public IBLL.ITb_GysBLL Tb_GysBLL { get; set; }
        #endregion

        #region 事件
        /// <summary>
        /// 事件
        /// </summary>
        public event EventHandler ValueChanged; 
        #endregion

        #region 窗体加载
        /// <summary>
        /// async void: Task.Yield posts the rest of the method back to the message loop, so the
        /// work below runs after the Load event has returned.
        /// </summary>
        private async void FrmItemBill_Load(object sender, EventArgs e)
        {
            await Task.Yield();
            try
            {
                // Runs before any button is clicked, so it binds lists for the type remembered in
                // the INI from an earlier session.
                BindShop();
                // Pressing any cell in the "dh" column copies its value into UI0208; a null cell
                // gives an empty string.
                UI03.dgv.CellMouseDown += (object _o, System.Windows.Forms.DataGridViewCellMouseEventArgs _e) =>
                {
                    System.Windows.Forms.DataGridView temp = (System.Windows.Forms.DataGridView)_o;
                    if (_e.RowIndex >= 0)
                    {
                        if (temp.Columns[_e.ColumnIndex].Name == "dh")
                        {
                            object obj = temp.Rows[_e.RowIndex].Cells[_e.ColumnIndex].Value;
                            UI0208.Value = (obj != null ? obj.ToString() : null) ?? "";
                        }
                    }
                };
                //获取单据类型
                BaseResult br = await Tb_ShopspBLL.GetBillTitle(null);
                if (br.Success)
                {
                    // Shape template only: DeserializeAnonymousType takes the target type from
                    // this array and ignores its single blank element.
                    var obj = new[] { new { bm = "", mc = "", type = "" } };
                    // Data is turned into a string with string.Format before parsing, so both a
                    // JSON string and an object whose ToString gives JSON are accepted.
                    obj = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), obj);
                    //筛选管理门店权限
                    bool shopmaster = LoginInfo.flag_master_shop;
                    // The BTNMDBQSQD type is dropped unless the login has flag_master_shop; it is
                    // also dropped if its type field is not empty.
                    var mdbqsqd = obj.Where(t => t.bm == BILLTYPE.BTNMDBQSQD.ToString()).FirstOrDefault();
                    if (mdbqsqd != null && !shopmaster)
                    {
                        obj = obj.Where(t => t.bm != mdbqsqd.bm).ToArray();
                    }
                    // Only types whose type field is null or empty get a button.
                    obj = obj.Where(t => string.IsNullOrEmpty(t.type)).ToArray();
                    int margin = 5;
                    // Usable width treats the right padding as equal to the left.
                    int width = UI0102.Width - UI0102.Padding.Left * 2;
                    int ctl_height = 34;
                    int all_w = 0;
                    for (int i = 1; i <= obj.Length; i++)
                    {
                        var item = obj[i - 1];
                        LabelEx btn = new LabelEx()
                        {
                            _BackColor = Color.White,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(228, 228, 228),
                            ForeColor = Color.FromArgb(81, 81, 81),
                            _Radius = 5,
                            Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            Margin = new Padding(0, 0, margin, margin),
                            Name = item.bm,
                            Height = ctl_height,
                            Text = item.mc.ToLang(),
                            TextAlign = ContentAlignment.MiddleCenter,
                        };
                        UI0102.Controls.Add(btn);
                        // Measured with the form's font rather than the button's 12-pixel font,
                        // then 7 pixels added for the border.
                        Size sz = TextRenderer.MeasureText(btn.Text, this.Font);
                        btn.Width = sz.Width + 7;
                        all_w += btn.Width + margin;
                        UI01.Height = ctl_height + margin;
                        btn.MouseClick += Btn_MouseClick;

                        // In CHST mode every button starts hidden; Btn_MouseClick makes the
                        // selected one visible, so only the chosen type is shown.
                        if (PUtil.TYPE == PTYPE.CHST)
                        {
                            btn.Visible = false;
                        }
                    }
                    // Rows are estimated from summed widths: all_w 1700 with width 800 gives
                    // Math.Ceiling(2.125) = 3 rows, so UI01.Height = 39 * 3 = 117.
                    int ycount = 1;
                    if (all_w > width)
                    {
                        ycount = (int)Math.Ceiling((double)all_w / width);
                    }
                    UI01.Height = (ctl_height + margin) * ycount;

                }
                #region 记住上次单据
                // The remembered name is matched to button names case-insensitively; no match, or
                // no remembered value, falls back to the first button.
                string BillType = ini.GetValue(Global.Remember, "BILLTYPE");
                if (!string.IsNullOrEmpty(BillType))
                {
                    var curr = UI0102.Controls.Find<LabelEx>(false).Where(t => t.Name.ToUpper() == BillType.ToUpper()).FirstOrDefault();
                    if (curr != null)
                    {
                        // Called with null MouseEventArgs; the handler does not read them.
                        Btn_MouseClick(curr, null);
                    }
                    else
                    {
                        Btn_MouseClick(UI0102.Controls.Find<LabelEx>(false).FirstOrDefault(), null);
                    }
                }
                else
                {
                    // With no buttons, FirstOrDefault gives null, and Btn_MouseClick then only
                    // un-highlights and skips its whole type block.
                    Btn_MouseClick(UI0102.Controls.Find<LabelEx>(false).FirstOrDefault(), null);
                }

                #endregion
                // Btn_MouseClick is async void, so its BindData may still be awaiting the query
                // here; in that case the query result replaces this empty grid when it arrives.
                BindFill(new List<Tb_Shopsp_Print>());
            }
            catch (Exception ex)
            {
                // Any failure during load is only logged by message; the form stays open with
                // whatever was built.
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// 单据类型点击
        /// </summary>
        private async void Btn_MouseClick(object sender, MouseEventArgs e)
        {
            // White fore color marks the highlighted button, and Commit finds it by BtnBackColor,
            // so both colors must stay in step with the styles set below.
            var curr = UI0102.Controls.Find<LabelEx>(false).Where(t => t.ForeColor == Color.White).FirstOrDefault();
            if (curr != null)
            {
                curr._Border = 1;
                curr._BorderColor = Color.FromArgb(228, 228, 228);
                curr._BackColor = Color.White;
                curr.ForeColor = Color.FromArgb(81, 81, 81);
            }
            if (sender is LabelEx btn)
            {
                btn.Visible = true;
                btn._Border = 0;
                btn._BorderColor = Color.Transparent;
                btn._BackColor = UIConfig.GetColor.BtnBackColor;
                btn.ForeColor = Color.White;
                // The type is stored uppercased, and later reads compare against BILLTYPE names
                // and literal codes in that form.
                string xname = btn.Name.ToUpper();
                ini.SetValue(Global.Remember, "BILLTYPE", xname);
                ini.SetValue(Global.Remember, "BILLNAME", btn.Text);
                Form f = ParentForm;
                // The parent import form's caption follows the chosen type only while UI01, which
                // is public, is hidden.
                if (f is FrmItemImport imp)
                {
                    if (!UI01.Visible)
                    {
                        imp.Text = btn.Text;
                    }
                }
                //首先显示打印状态,其次显示开单日期
                UI0404.Visible = false;
                // Every filter control is hidden first, and each branch shows its own set. The
                // height is 39 (34 + 5) for one row and 78 for two.
                foreach (System.Windows.Forms.Control item in UI02.Controls)
                {
                    item.Visible = false;
                }
                UI0201.Title = "开单日期：".ToLang();
                UI0201.TitleWidth = 80;
                UI0208.Title = "单号：".ToLang();
                UI0208.TitleWidth = 80;
                // No BindShop call here, so the lists keep the values bound during Load. UI0404's
                // radio buttons appear only for I035.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    UI0404.Visible = xname == "I035";
                    UI02.Height = 34 + 5;
                    UI0201.Visible = UI0202.Visible = UI0208.Visible = UI0209.Visible = true;
                }
                else if (PUtil.TYPE == PTYPE.CHST)
                {
                    UI02.Height = 34 + 5;
                    UI0201.Visible = UI0202.Visible = UI0208.Visible = UI0209.Visible = true;
                    // Type 1014 also shows the code range boxes UI0210 and UI0211 and the UI0212
                    // list, which needs a second row.
                    if (xname == "1014")
                    {
                        UI02.Height = 34 * 2 + 5 * 2;
                        UI0210.Visible = UI0211.Visible = UI0212.Visible = true;
                        UI0201.Title = "创建日期：".ToLang();
                        UI0201.TitleWidth = 80;
                        UI0208.Title = "收货定单号：".ToLang();
                        UI0208.TitleWidth = 80;
                    }
                }
                else
                {
                    // Types not in CYVIBEX, SHPOP or CHST mode. Only this branch rebuilds the shop
                    // and option lists.
                    if (xname == BILLTYPE.BTNMDBQSQD.ToString())
                    {
                        // The rows are given two lines here because six controls, plus the
                        // 80-pixel titles, do not fit in one.
                        UI0201.Visible = UI0202.Visible = UI0203.Visible = UI0205.Visible = UI0208.Visible = UI0209.Visible = true;
                        UI0203.Title = "申请门店：".ToLang();
                        UI0203.TitleWidth = 80;
                        UI02.Height = 34 * 2 + 5 * 2;
                    }
                    else if (xname == BILLTYPE.BTNCXD.ToString())
                    {
                        UI02.Height = 34 + 5;
                        UI0201.Visible = UI0202.Visible = UI0206.Visible = UI0208.Visible = UI0209.Visible = true;
                    }
                    else if (xname == BILLTYPE.BTNPSRKD.ToString())
                    {
                        UI0203.Title = "入库门店：".ToLang();
                        UI0203.TitleWidth = 80;
                        UI02.Height = 34 + 5;
                        UI0201.Visible = UI0202.Visible = UI0203.Visible = UI0208.Visible = UI0209.Visible = true;
                    }
                    else if (xname == BILLTYPE.BTNJHD.ToString())
                    {
                        UI0203.Title = "收货门店：".ToLang();
                        UI0203.TitleWidth = 80;
                        UI02.Height = 34 * 2 + 5 * 2;
                        UI0201.Visible = UI0202.Visible = UI0203.Visible = UI0204.Visible = UI0208.Visible = UI0209.Visible = true;
                    }
                    else if (xname == BILLTYPE.BTNBQSQD.ToString())
                    {
                        UI02.Height = 34 + 5;
                        UI0201.Visible = UI0202.Visible = UI0205.Visible = UI0208.Visible = UI0209.Visible = true;
                    }
                    else if (xname == BILLTYPE.BTNSPZKMCXD.ToString())
                    {
                        UI0201.Visible = UI0202.Visible = UI0208.Visible = UI0209.Visible = true;
                        UI0404.Visible = true;
                        // Preselects the second radio button, which Commit turns into print_state
                        // "2" for this type.
                        UI0404.Checked2 = true;
                        UI02.Height = 34 * 1 + 5 * 1;
                        // A data sync is awaited behind a mask before the bills are listed;
                        // BindData runs only after it completes.
                        MaskPanel mask = new MaskPanel(this, 30, true, "正在刷新数据".ToLang());
                        await DataSyncBLL.Get(null);
                        mask.Dispose();
                    }
                    else if (xname == BILLTYPE.BTNZKCXD.ToString())
                    {
                        UI02.Height = 34 * 2 + 5 * 2;
                        UI0201.Visible = UI0202.Visible = UI0206.Visible = UI0207.Visible = UI0208.Visible = UI0209.Visible = true;
                        MaskPanel mask = new MaskPanel(this, 30, true, "正在刷新数据".ToLang());
                        await DataSyncBLL.Get(null);
                        mask.Dispose();
                    }
                    else
                    {
                        UI02.Height = 34 + 5;
                        UI0201.Visible = UI0202.Visible = UI0208.Visible = UI0209.Visible = true;
                    }
                    // Runs after the INI write above, so BindShop sees the new type; for example,
                    // it removes the login shop for BTNMDBQSQD.
                    BindShop();
                }
                // Ticks from the previous type are dropped and the query restarts at page 0. The
                // dh filter is cleared so it does not carry over into the new type's query.
                _selectList.Clear();
                _pageindex = page = 0;
                UI02.Visible = true;
                UI0208.Value = string.Empty;
                BindData();
            }
        }

        /// <summary>
        /// 绑定门店
        /// </summary>
        private void BindShop()
        {
            //获取全部门店,门店备货申请单时去掉当前门店
            Dictionary<string, object> dic = Tb_ShopBLL.GetList();
            // The type comes from the INI, not from the buttons, so this works during Load before
            // any button is highlighted.
            string xname = ini.GetValue(Global.Remember, "BILLTYPE");
            if (xname == BILLTYPE.BTNMDBQSQD.ToString())
            {
                //获取当前门店ID
                string id_shop = Tb_ShopBLL.GetShopId();
                // A missing match yields a default pair whose Key is null, which the check below
                // relies on.
                var remove_shop = dic.Where(t => t.Value.Equals(id_shop)).FirstOrDefault();
                if (remove_shop.Key != null)
                {
                    dic.Remove(remove_shop.Key);
                }
                // Clears any shop picked earlier, which might be the one just removed.
                UI0203.Value = null;
            }
            UI0203.Items = dic;
            //选择标签引入时候,将当前门店修改为登录门店
            if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
            {
                // In CYVIBEX and SHPOP modes the login shop is preselected, unless GetShopId
                // returns empty.
                string id_shop = Tb_ShopBLL.GetShopId();
                if (!string.IsNullOrEmpty(id_shop))
                {
                    UI0203.Value = id_shop;
                }
            }
            //获单据状态
            var dic_style = new Dictionary<string, object>()
            {
                { "全部".ToLang(),"" },
                { "未打印".ToLang(), "0" },
                { "已打印".ToLang(), "1" }
            };
            // "" in the state filter stands for every state in the query; "0" and "1" narrow it.
            UI0205.Items = dic_style;
            UI0205.Value = "";
            //获取生效状态
            var dic_cxzt = new Dictionary<string, object>()
            {
                { "所有".ToLang(),"0" },
                { "生效".ToLang(),"1" },
                { "未生效".ToLang(),"2" }
            };
            UI0206.Items = dic_cxzt;
            // Defaults the UI0206 filter to "1", the second entry.
            UI0206.Value = "1";
            if (xname == BILLTYPE.BTNJHD.ToString())
            {
                // Suppliers are loaded only for BTNJHD. The blank first entry lets the query run
                // with an empty mc_gys.
                List<Tb_Gys> list = Tb_GysBLL.GetList(new Hashtable() {
                    { "flag_delete", "0" }
                });
                list.Insert(0, new Tb_Gys() { id = "", mc = "" });
                //获取供应商
                Dictionary<string, object> dic_gys = list.ToDictionaryEx(t => t.mc, t => (object)t.mc);
                UI0204.Items = dic_gys;
            }
            //获取折扣单类型
            var dic_zkdlx = new Dictionary<string, object>()
            {
                { "全部".ToLang(),"0" },
                { "单品折扣单".ToLang(),"1" },
                { "品类折扣单".ToLang(),"2" }
            };
            UI0207.Items = dic_zkdlx;
            UI0207.Value = "0";
            //获取使用状态
            var dic_usestate = new Dictionary<string, object>()
            {
                { "未使用".ToLang(),"1" },
                { "已使用".ToLang(),"2" }
            };
            UI0212.Items = dic_usestate;
            // UI0212 has no "all" entry; it defaults to "1".
            UI0212.Value = "1";
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private async void BindData()
        {
            #region 查询参数
            //选择的折扣类型
            object cxstyle = UI0207.Value;
            object cxstate = UI0206.Value;
            //打印状态
            object state = UI0205.Value;
            //单号
            string dh = UI0208.Value;
            //获取单据类型
            string bm_prog = ini.GetValue(Global.Remember, "BILLTYPE");
            //收获门店
            string id_gsjg = UI0203.Value?.ToString() ?? "";
            // BTNJHD needs a shop. If none is picked, the login shop is used and written back into
            // UI0203 so the filter shows it.
            if (string.IsNullOrEmpty(id_gsjg) && bm_prog == BILLTYPE.BTNJHD.ToString())
            {
                id_gsjg = Tb_ShopBLL.GetShopId();
                if (!string.IsNullOrEmpty(id_gsjg))
                {
                    UI0203.Value = id_gsjg;
                }
            }
            //供应商
            string mc_gys = UI0204.Value?.ToString() ?? "";
            //打印状态
            string sp_info = "";
            //开始时间
            string rq_b = UI0201.Value.ToString("yyyy-MM-dd 00:00:00");
            //结束时间
            string rq_e = UI0202.Value.ToString("yyyy-MM-dd 23:59:59");
            object usestate = UI0212.Value;
            string code_b = UI0210.Value;
            string code_e = UI0211.Value;
            Hashtable ht = new Hashtable();
            #endregion
            //遮罩层
            MaskPanel mask = new MaskPanel(this, 30, true, "正在刷新数据...".ToLang());
            ht.Add("mc_gys", mc_gys);
            ht.Add("bm_prog", bm_prog);
            ht.Add("id_gsjg", id_gsjg.ToString());
            ht.Add("sp_info", sp_info);
            ht.Add("dh", dh);
            ht.Add("rq_b", rq_b);
            ht.Add("rq_e", rq_e);
            // The zero-based index is sent as it is, so the first page goes out as "0".
            ht.Add("page", page.ToString());
            ht.Add("pageSize", _pagesize.ToString());
            ht.Add("state", state);
            ht.Add("cxstate", cxstate);
            ht.Add("cxstyle", cxstyle);
            ht.Add("code_b", code_b);
            ht.Add("code_e", code_e);
            ht.Add("usestate", usestate);

            // The query reads the type as "bm_prog" and the shop as "id_gsjg"; the other filter
            // values are sent as read, even when their controls are hidden.
            BaseResult br = await Tb_ShopspBLL.GetBillQuery(ht);
            mask.Dispose();
            // The Cyvibex result has its own column layout. Only I035 keeps the print and not-print
            // count columns.
            if (br.Data is List<Td_Bill_Head_Cyvibex> list_cyvibex)
            {
                BindFill(list_cyvibex);
                DataGridView dgv = UI03.dgv;
                if (bm_prog == "I035")
                {
                    dgv.Columns["rq"].Width = 100;
                    dgv.Columns["totallist"].Width = 50;
                }
                else
                {
                    dgv.Columns["rq"].Width = 150;
                    dgv.Columns["totallist"].Width = 80;
                    dgv.Columns["print_count"].Visible = false;
                    dgv.Columns["not_print_count"].Visible = false;
                }

            }
            else
            {
                try
                {
                    // With dynamic, the runtime infers BindFill's T from the actual list type.
                    // Data that is null or not enumerable throws and falls back to an empty
                    // Td_Bill_Head grid.
                    dynamic list = br.Data;
                    BindFill(list);
                }
                catch (Exception)
                {
                    BindFill(new List<Td_Bill_Head>());
                }
            }
            // Worked example: a total of 23 with page size 10 gives Math.Ceiling(2.3) = 3 pages,
            // shown as "23   1/3"; a total of 0 gives 0 pages.
            int.TryParse(br.Message.FirstOrDefault(), out _pagetotal);
            _pagecount = (int)Math.Ceiling((decimal)_pagetotal / _pagesize);
            UI0403.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
        }

        /// <summary>
        /// 绑定Grid
        /// </summary>
        private void BindFill<T>(IEnumerable<T> list)
        {
            // Every layout must provide the columns dh, check, id, style and xh; a missing one
            // throws when the loop reads it.
            UI03.Fill(list.ToList());
            // Row numbers continue across pages: on page index 2 the first row is numbered 21.
            int index = _pageindex * _pagesize;
            for (int i = 0; i < UI03.dgv.RowCount; i++)
            {
                string dh = UI03.dgv.Rows[i].Cells["dh"].Value?.ToString() ?? "";
                // A result with exactly one row is ticked automatically and added to _selectList,
                // so confirming right away uses it.
                if (UI03.dgv.RowCount == 1)
                {
                    UI03.dgv.Rows[i].Cells["check"].Value = true;
                    if (_selectList.Find(t => t.dh == dh) == null)
                    {
                        string id = UI03.dgv.Rows[i].Cells["id"].Value?.ToString() ?? "";
                        string style = UI03.dgv.Rows[i].Cells["style"].Value?.ToString() ?? "";
                        this._selectList.Add(new Td_Bill_Head_Select() { dh = dh, id = id, style = style });
                    }
                }
                index++;
                UI03.dgv.Rows[i].Cells["xh"].Value = index;
                DataGridViewCell cell = UI03.dgv.Rows[i].Cells["state"];
                // Text containing "已" is drawn blue and anything else dark grey. The selection
                // color matches so the color survives highlighting.
                if (cell != null && cell?.Value != null)
                {
                    cell.Style.SelectionForeColor = cell.Style.ForeColor = cell?.Value.ToString().Contains("已") == true ? System.Drawing.Color.FromArgb(32, 119, 198) : System.Drawing.Color.FromArgb(51, 51, 51);
                }
                // Re-ticks rows already in _selectList, so ticks made on another page reappear
                // when paging back.
                if (_selectList.Find(t => t.dh == dh) != null)
                {
                    UI03.dgv.Rows[i].Cells["check"].Value = true;
                }
            }
        }

        /// <summary>
        /// Grid单击事件
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The header index is -1; every row on this page is re-read. Bills ticked on other
                // pages stay in _selectList untouched.
                if (e.RowIndex == -1)
                {
                    foreach (DataGridViewRow i in UI03.dgv.Rows)
                    {
                        var check = UI03.dgv.Rows[i.Index].Cells["check"].Value;
                        string dh = UI03.dgv.Rows[i.Index].Cells["dh"].Value?.ToString() ?? "";
                        string id = UI03.dgv.Rows[i.Index].Cells["id"].Value?.ToString() ?? "";
                        string style = UI03.dgv.Rows[i.Index].Cells["style"].Value?.ToString() ?? "";
                        if (check != null && check.Equals(true))
                        {
                            //选中
                            if (_selectList.Find(t => t.dh == dh) == null)
                            {
                                this._selectList.Add(new Td_Bill_Head_Select() { dh = dh, id = id, style = style });
                            }
                        }
                        else
                        {
                            //没选中
                            var temp = this._selectList.Find(t => t.dh == dh);
                            if (temp != null)
                            {
                                this._selectList.Remove(temp);
                            }
                        }
                    }
                }
                else
                {
                    // Uses the tick value the cell holds when the event arrives and adds or
                    // removes the bill by dh to match it.
                    var check = UI03.dgv.Rows[e.RowIndex].Cells["check"].Value;
                    string dh = UI03.dgv.Rows[e.RowIndex].Cells["dh"].Value?.ToString() ?? "";
                    string id = UI03.dgv.Rows[e.RowIndex].Cells["id"].Value?.ToString() ?? "";
                    string style = UI03.dgv.Rows[e.RowIndex].Cells["style"].Value?.ToString() ?? "";
                    if (check != null && check.Equals(true))
                    {
                        //选中
                        if (_selectList.Find(t => t.dh == dh) == null)
                        {
                            this._selectList.Add(new Td_Bill_Head_Select() { dh = dh, id = id, style = style });
                        }
                    }
                    else
                    {
                        //没选中
                        var temp = this._selectList.Find(t => t.dh == dh);
                        if (temp != null)
                        {
                            this._selectList.Remove(temp);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while syncing, such as a missing column, shows a message instead
                // of propagating.
                using (Messages frm = new Messages("单据异常".ToLang())) frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            // Page 0 is the floor. _selectList is kept when paging.
            if (_pageindex < 1) return;
            _pageindex--;
            page = _pageindex;
            BindData();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Stops on the last page, and when the last query found no pages.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            page = _pageindex;
            BindData();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            //获取单据类型
            string billType = ini.GetValue(Global.Remember, "BILLTYPE");
            string gsjg = UI0203.Value?.ToString() ?? "";
            // Searching BTNJHD with no shop is refused here, although BindData fills in the login
            // shop when it is called from elsewhere.
            if (string.IsNullOrEmpty(gsjg) && billType == BILLTYPE.BTNJHD.ToString())
            {
                using (Messages frm = new Messages("请选择门店".ToLang())) frm.ShowDialog(this);
                return;
            }
            DateTime dt_b = UI0201.Value;
            DateTime dt_e = UI0202.Value;
            // Equal start and end dates are accepted; only a start later than the end is refused.
            if (dt_b > dt_e)
            {
                using (Messages frm = new Messages("开单日期不合法".ToLang())) frm.ShowDialog(this);
                return;
            }
            // A new search restarts at page 0 but keeps ticked bills from earlier searches of the
            // same type.
            _pageindex = page = 0;
            BindData();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel passes null as sender, while Commit passes the item list as sender, so a
            // listener tells the two apart by the sender.
            ValueChanged?.Invoke(null, e);
        }

        /// <summary>
        /// 确认
        /// </summary>
        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            //必须选中一个单据,Button上Grid点击可能会失去焦点
            UI03.dgv.EndEdit();
            // This checks only the current page. _selectList may still hold bills from other pages
            // and is checked next.
            if (UI03.dgv.Rows.Count == 0)
            {
                using (Messages frm = new Messages("未查询到单据".ToLang())) frm.ShowDialog(this);
                return;
            }
            if (!_selectList.Any())
            {
                using (Messages frm = new Messages("请选择单据".ToLang())) frm.ShowDialog(this);
                return;
            }
            await Commit();
        }

        /// <summary>
        /// 提交
        /// </summary>
        private async Task Commit()
        {
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询明细".ToLang());
            try
            {
                List<JalriMex.LabelBuild.Model.Tb_Shopsp_Print> res = new List<JalriMex.LabelBuild.Model.Tb_Shopsp_Print>();
                foreach (Td_Bill_Head_Select selectModel in _selectList)
                {
                    //日用启用、进货单、标签申请单、门店备货申请、折扣查询单,查询当前单据
                    Hashtable ht = new Hashtable();
                    // The active type is the button painted with BtnBackColor by Btn_MouseClick.
                    var control = UI0102.Controls.Find<LabelEx>(false).Where(t => t._BackColor == UIConfig.GetColor.BtnBackColor).FirstOrDefault();
                    if (control != null)
                    {
                        ht.Add("bill_type", control.Name);
                        ht.Add("dh", selectModel.dh);
                        ht.Add("id_bill", selectModel.id);
                    }
                    // Type 1014 takes rows from the "CHST_Tray" cache by bill id, and BTNMDBQSQD
                    // from the "MDBQSQD" cache by dh. All other types query the server, and cached
                    // rows are appended without merging.
                    object CHST_Tray = CacheUtil.GetCache("CHST_Tray");
                    //选择查询,获取Cache数据，减少再次查询缓解服务器压力
                    if (control.Name == "1014" && CHST_Tray != null && CHST_Tray is List<Tb_Shopsp_Print> chst_tray)
                    {
                        var ext_temp = chst_tray.Where(t => t.id == selectModel.id);
                        res.AddRange(ext_temp);
                    }
                    else
                    {
                        object MDBQSQD = CacheUtil.GetCache("MDBQSQD");
                        if (control.Name == BILLTYPE.BTNMDBQSQD.ToString() && MDBQSQD != null && MDBQSQD is List<Tb_Shopsp_Print> temp_list)
                        {
                            var ext_temp = temp_list.Where(t => t.dh == selectModel.dh);
                            res.AddRange(ext_temp);
                        }
                        else
                        {
                            if (control.Name == "I035")
                            {
                                //当前的打印状态
                                string print_state = UI0404.Checked1 ? "" : UI0404.Checked2 ? "1" : "2";
                                ht.Add("sp_info", print_state);
                            }

                            if (control.Name == BILLTYPE.BTNSPZKMCXD.ToString())
                            {
                                // BTNSPZKMCXD uses a different mapping: "1", "2" or "3" for the
                                // first, second or third radio.
                                string print_state = UI0404.Checked1 ? "1" : UI0404.Checked2 ? "2" : "3";
                                ht.Add("print_state", print_state);
                            }
                            if (control.Name == BILLTYPE.BTNZKCXD.ToString())
                            {
                                ht.Add("style", selectModel.style);
                            }
                            BaseResult br = await Tb_ShopspBLL.GetItemBill(ht);
                            string msg = br.Message.FirstOrDefault();
                            //有消息则提示
                            if (!string.IsNullOrEmpty(msg))
                            {
                                // Any non-empty message is shown, even when the call succeeds, and
                                // the loop goes on to the next bill.
                                using (Messages frm = new Messages(br.Message.FirstOrDefault(), true, false)) frm.ShowDialog(this);
                            }
                            if (br.Success && br.Data is List<Tb_Shopsp_Print> list)
                            {
                                foreach (var item in list)
                                {
                                    // Rows match on barcode plus id_shop. For example, X with
                                    // count 2 on one bill and count 3 on another gives one row of
                                    // 5. Under BTNTJD a repeat is dropped; under BTNSPZKMCXD and
                                    // I035 every row is appended.
                                    var extModel = res?.FirstOrDefault(t => t.barcode == item.barcode && t.id_shop == item.id_shop);
                                    if (extModel != null && (control.Name != BILLTYPE.BTNSPZKMCXD.ToString() && control.Name != "I035"))
                                    {
                                        //日用启用、进货单、标签申请单、门店备货申请、折扣查询单(同条码)数量相加
                                        if (control.Name != BILLTYPE.BTNTJD.ToString())
                                        {
                                            extModel.count += item.count;
                                        }
                                    }
                                    else
                                    {
                                        res.Add(item);
                                    }
                                }
                            }
                        }

                    }

                }
                // Nothing is raised when no rows were collected, so the caller sees neither
                // confirm nor cancel.
                if (!res.Any())
                {
                    using (Messages frm = new Messages("未找到商品数据".ToLang())) frm.ShowDialog(this);
                    return;
                }
                //执行委托
                ValueChanged?.Invoke(res, null);
            }
            catch (Exception)
            {
            }
            finally
            {
                mask.Dispose();
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes a parent FrmItemImport without raising ValueChanged, and the key is
            // consumed even when there is no such parent.
            if (keyData == Keys.Escape)
            {
                //取消
                if (this.ParentForm is FrmItemImport imp)
                {
                    imp.Close();
                }
                return true;
            }
            else if (keyData == Keys.Enter)
            {
                //确认
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                //查询
                BtnSearch_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 自动生成  

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container; child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI0102 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0101 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0201 = new System.Windows.Forms.DateTimeEx();
            this.UI0202 = new System.Windows.Forms.DateTimeEx();
            this.UI0203 = new System.Windows.Forms.DropDownEx();
            this.UI0204 = new System.Windows.Forms.DropDownEx();
            this.UI0205 = new System.Windows.Forms.DropDownEx();
            this.UI0206 = new System.Windows.Forms.DropDownEx();
            this.UI0207 = new System.Windows.Forms.DropDownEx();
            this.UI0208 = new System.Windows.Forms.TextBoxEx();
            this.UI0209 = new System.Windows.Forms.LabelEx();
            this.UI03 = new System.Windows.Forms.DataGridViewEx();
            this.UI04 = new System.Windows.Forms.Panel();
            this.UI0404 = new System.Windows.Forms.RadiosEx();
            this.UI0401 = new System.Windows.Forms.LabelEx();
            this.UI0402 = new System.Windows.Forms.LabelEx();
            this.UI0403 = new System.Windows.Forms.Label();
            this.UI0405 = new System.Windows.Forms.LabelEx();
            this.UI0406 = new System.Windows.Forms.LabelEx();
            this.UI0210 = new System.Windows.Forms.TextBoxEx();
            this.UI0211 = new System.Windows.Forms.TextBoxEx();
            this.UI0212 = new System.Windows.Forms.DropDownEx();
            this.UI01.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI04.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Location = new System.Drawing.Point(5, 5);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(890, 34);
            this.UI01.TabIndex = 0;
            this.UI01.Visible = false;
            // 
            // UI0102
            // 
            this.UI0102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0102.Location = new System.Drawing.Point(80, 0);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new System.Drawing.Size(810, 34);
            this.UI0102.TabIndex = 1;
            // 
            // UI0101
            // 
            this.UI0101.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.Location = new System.Drawing.Point(0, 0);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(80, 34);
            this.UI0101.TabIndex = 0;
            this.UI0101.Text = "单据类型：";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Controls.Add(this.UI0207);
            this.UI02.Controls.Add(this.UI0210);
            this.UI02.Controls.Add(this.UI0211);
            this.UI02.Controls.Add(this.UI0212);
            this.UI02.Controls.Add(this.UI0208);
            this.UI02.Controls.Add(this.UI0209);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02.Location = new System.Drawing.Point(5, 39);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(890, 34);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Format = "yyyy-MM-dd";
            this.UI0201.Location = new System.Drawing.Point(0, 0);
            this.UI0201.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0201.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.UI0201.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.ReadOnly = true;
            this.UI0201.Required = false;
            this.UI0201.Size = new System.Drawing.Size(200, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "开单日期：";
            this.UI0201.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0201.TitleWidth = 80;
            this.UI0201.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // UI0202
            // 
            this.UI0202.BackColor = System.Drawing.Color.White;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.Format = "yyyy-MM-dd";
            this.UI0202.Location = new System.Drawing.Point(200, 0);
            this.UI0202.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0202.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.UI0202.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.UI0202.Name = "UI0202";
            this.UI0202.ReadOnly = true;
            this.UI0202.Required = false;
            this.UI0202.Size = new System.Drawing.Size(140, 34);
            this.UI0202.TabIndex = 1;
            this.UI0202.Title = "ㅡ";
            this.UI0202.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0202.TitleWidth = 20;
            this.UI0202.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // UI0203
            // 
            this.UI0203.BackColor = System.Drawing.Color.White;
            this.UI0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.Location = new System.Drawing.Point(340, 0);
            this.UI0203.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(210, 34);
            this.UI0203.TabIndex = 2;
            this.UI0203.Title = "申请门店：";
            this.UI0203.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0203.TitleWidth = 80;
            this.UI0203.Value = null;
            // 
            // UI0204
            // 
            this.UI0204.BackColor = System.Drawing.Color.White;
            this.UI0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.Location = new System.Drawing.Point(550, 0);
            this.UI0204.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new System.Drawing.Size(210, 34);
            this.UI0204.TabIndex = 3;
            this.UI0204.Title = "供应商：";
            this.UI0204.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0204.TitleWidth = 80;
            this.UI0204.Value = null;
            // 
            // UI0205
            // 
            this.UI0205.BackColor = System.Drawing.Color.White;
            this.UI0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0205.Location = new System.Drawing.Point(0, 39);
            this.UI0205.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(210, 34);
            this.UI0205.TabIndex = 4;
            this.UI0205.Title = "打印状态：";
            this.UI0205.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0205.TitleWidth = 80;
            this.UI0205.Value = null;
            // 
            // UI0206
            // 
            this.UI0206.BackColor = System.Drawing.Color.White;
            this.UI0206.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0206.Location = new System.Drawing.Point(210, 39);
            this.UI0206.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0206.Name = "UI0206";
            this.UI0206.Size = new System.Drawing.Size(210, 34);
            this.UI0206.TabIndex = 5;
            this.UI0206.Title = "生效状态：";
            this.UI0206.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0206.TitleWidth = 80;
            this.UI0206.Value = null;
            // 
            // UI0207
            // 
            this.UI0207.BackColor = System.Drawing.Color.White;
            this.UI0207.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0207.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0207.Location = new System.Drawing.Point(420, 39);
            this.UI0207.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0207.Name = "UI0207";
            this.UI0207.Size = new System.Drawing.Size(210, 34);
            this.UI0207.TabIndex = 6;
            this.UI0207.Title = "折扣单类型：";
            this.UI0207.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0207.TitleWidth = 80;
            this.UI0207.Value = null;
            // 
            // UI0208
            // 
            this.UI0208.BackColor = System.Drawing.Color.White;
            this.UI0208.Button = false;
            this.UI0208.Empty = true;
            this.UI0208.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0208.Keyboard = false;
            this.UI0208.Location = new System.Drawing.Point(370, 78);
            this.UI0208.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0208.Name = "UI0208";
            this.UI0208.PasswordChar = '\0';
            this.UI0208.Prompt = "请输入单号查询";
            this.UI0208.ReadOnly = false;
            this.UI0208.Required = false;
            this.UI0208.Size = new System.Drawing.Size(265, 34);
            this.UI0208.TabIndex = 7;
            this.UI0208.Title = "单号：";
            this.UI0208.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0208.TitleWidth = 80;
            this.UI0208.Value = "";
            // 
            // UI0209
            // 
            this.UI0209._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0209._Border = 0;
            this.UI0209._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0209._Radius = 10;
            this.UI0209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0209.ForeColor = System.Drawing.Color.White;
            this.UI0209.Location = new System.Drawing.Point(640, 78);
            this.UI0209.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.UI0209.Name = "UI0209";
            this.UI0209.Size = new System.Drawing.Size(70, 34);
            this.UI0209.TabIndex = 8;
            this.UI0209.Text = "查询(S)";
            this.UI0209.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0209.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(5, 73);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(890, 381);
            this.UI03.TabIndex = 0;
            this.UI03.Title = "暂无商品数据~";
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.UI0404);
            this.UI04.Controls.Add(this.UI0401);
            this.UI04.Controls.Add(this.UI0402);
            this.UI04.Controls.Add(this.UI0403);
            this.UI04.Controls.Add(this.UI0405);
            this.UI04.Controls.Add(this.UI0406);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI04.Location = new System.Drawing.Point(5, 454);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(890, 41);
            this.UI04.TabIndex = 0;
            // 
            // UI0404
            // 
            this.UI0404.Checked1 = true;
            this.UI0404.Checked2 = false;
            this.UI0404.Checked3 = false;
            this.UI0404.Location = new System.Drawing.Point(418, 7);
            this.UI0404.Name = "UI0404";
            this.UI0404.Prompt = "引入";
            this.UI0404.Size = new System.Drawing.Size(280, 30);
            this.UI0404.TabIndex = 3;
            this.UI0404.Value1 = "全部";
            this.UI0404.Value2 = "未打印";
            this.UI0404.Value3 = "已打印";
            this.UI0404.Visible = false;
            // 
            // UI0401
            // 
            this.UI0401._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0401._Border = 0;
            this.UI0401._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0401._Radius = 10;
            this.UI0401.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0401.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI0401.Location = new System.Drawing.Point(0, 5);
            this.UI0401.Margin = new System.Windows.Forms.Padding(0);
            this.UI0401.Name = "UI0401";
            this.UI0401.Size = new System.Drawing.Size(90, 34);
            this.UI0401.TabIndex = 0;
            this.UI0401.Text = "上一页";
            this.UI0401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0401.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // UI0402
            // 
            this.UI0402._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0402._Border = 0;
            this.UI0402._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0402._Radius = 10;
            this.UI0402.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0402.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0402.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI0402.Location = new System.Drawing.Point(95, 5);
            this.UI0402.Margin = new System.Windows.Forms.Padding(0);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new System.Drawing.Size(90, 34);
            this.UI0402.TabIndex = 1;
            this.UI0402.Text = "下一页";
            this.UI0402.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0402.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // UI0403
            // 
            this.UI0403.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0403.Location = new System.Drawing.Point(200, 5);
            this.UI0403.Name = "UI0403";
            this.UI0403.Size = new System.Drawing.Size(218, 34);
            this.UI0403.TabIndex = 2;
            this.UI0403.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0405
            // 
            this.UI0405._BackColor = System.Drawing.Color.White;
            this.UI0405._Border = 1;
            this.UI0405._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0405._Radius = 10;
            this.UI0405.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0405.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0405.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0405.Location = new System.Drawing.Point(705, 5);
            this.UI0405.Margin = new System.Windows.Forms.Padding(0);
            this.UI0405.Name = "UI0405";
            this.UI0405.Size = new System.Drawing.Size(90, 34);
            this.UI0405.TabIndex = 4;
            this.UI0405.Text = "取消(Esc)";
            this.UI0405.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0405.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UI0406
            // 
            this.UI0406._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0406._Border = 0;
            this.UI0406._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0406._Radius = 10;
            this.UI0406.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0406.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0406.ForeColor = System.Drawing.Color.White;
            this.UI0406.Location = new System.Drawing.Point(800, 5);
            this.UI0406.Margin = new System.Windows.Forms.Padding(0);
            this.UI0406.Name = "UI0406";
            this.UI0406.Size = new System.Drawing.Size(90, 34);
            this.UI0406.TabIndex = 5;
            this.UI0406.Text = "确定(Enter)";
            this.UI0406.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0406.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI0210
            // 
            this.UI0210.BackColor = System.Drawing.Color.White;
            this.UI0210.Button = false;
            this.UI0210.Empty = true;
            this.UI0210.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0210.Keyboard = false;
            this.UI0210.Location = new System.Drawing.Point(630, 39);
            this.UI0210.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0210.Name = "UI0210";
            this.UI0210.PasswordChar = '\0';
            this.UI0210.Prompt = "开始编码";
            this.UI0210.ReadOnly = false;
            this.UI0210.Required = false;
            this.UI0210.Size = new System.Drawing.Size(160, 34);
            this.UI0210.TabIndex = 9;
            this.UI0210.Title = "开始编码：";
            this.UI0210.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0210.TitleWidth = 80;
            this.UI0210.Value = "";
            // 
            // UI0211
            // 
            this.UI0211.BackColor = System.Drawing.Color.White;
            this.UI0211.Button = false;
            this.UI0211.Empty = true;
            this.UI0211.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0211.Keyboard = false;
            this.UI0211.Location = new System.Drawing.Point(0, 78);
            this.UI0211.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0211.Name = "UI0211";
            this.UI0211.PasswordChar = '\0';
            this.UI0211.Prompt = "结束编码";
            this.UI0211.ReadOnly = false;
            this.UI0211.Required = false;
            this.UI0211.Size = new System.Drawing.Size(160, 34);
            this.UI0211.TabIndex = 9;
            this.UI0211.Title = "结束编码：";
            this.UI0211.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0211.TitleWidth = 80;
            this.UI0211.Value = "";
            // 
            // UI0212
            // 
            this.UI0212.BackColor = System.Drawing.Color.White;
            this.UI0212.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0212.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0212.Location = new System.Drawing.Point(160, 78);
            this.UI0212.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0212.Name = "UI0212";
            this.UI0212.Size = new System.Drawing.Size(210, 34);
            this.UI0212.TabIndex = 10;
            this.UI0212.Title = "使用状态：";
            this.UI0212.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0212.TitleWidth = 80;
            this.UI0212.Value = null;
            // 
            // FrmItemBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.DoubleBuffered = true;
            this.Name = "FrmItemBill";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "引用单据";
            this.Load += new System.EventHandler(this.FrmItemBill_Load);
            this.UI01.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI04.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Public so the hosting form can show it; Btn_MouseClick copies the type name into that
        /// form's caption only while this panel is hidden.
        /// </summary>
        public Panel UI01;
        private Panel UI04;
        private Label UI0101,UI0403;
        /// <summary>
        /// UI0102 holds the generated type buttons; Load, Btn_MouseClick and Commit search only its
        /// direct LabelEx children.
        /// </summary>
        private FlowLayoutPanel UI0102, UI02;
        private DateTimeEx UI0201, UI0202;
        private LabelEx UI0401, UI0402,UI0405, UI0406,UI0209;
        private TextBoxEx UI0208,UI0210,UI0211;
        private DropDownEx UI0212,UI0203, UI0204, UI0205, UI0206, UI0207;
        /// <summary>
        /// UI0404's Checked1 and Checked2 are read by Commit to build the print filter for I035 and
        /// BTNSPZKMCXD.
        /// </summary>
        private RadiosEx UI0404;
        /// <summary>
        /// UI03's grid column names are referenced by string throughout BindFill, BindData and
        /// DataGridView_CellClick.
        /// </summary>
        private DataGridViewEx UI03;
        #endregion

        #endregion
    }
}
