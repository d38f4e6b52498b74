/*
 * Builds a label print request from product rows. Rows come from a keyword search or from the
 * FrmItemImport dialog, and each batch is merged into the grid's current BindingList. BindFill
 * then renumbers, formats and rebinds the whole list. Because the grid's DataSource is the single
 * source of truth, every handler first calls EndEdit and reads the rows back from it. Commit posts
 * all rows through Tb_ShopspBLL.PostRequest and closes the form if the result reports success.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.PinYin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmItemRequest : FrmBase
    {
        #region 变量
        /// <summary>
        /// Holds the list built by the last import merge, either replaced or appended, before it is
        /// bound; only the import handler writes it.
        /// </summary>
        private List<Tb_Shopsp_Print> _list = null;
        /// <summary>
        /// Must be set before any search or commit; both SearchBarcode and BtnCommit_Click call it
        /// without a null check.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        #endregion

        #region 构造函数
        public FrmItemRequest()
        {
            InitializeComponent();
        }
        #endregion

        #region 界面加载
        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private async void FrmItemRequest_Load(object sender, EventArgs e)
        {
            // Binding an empty list at load time gives the grid a BindingList DataSource, and
            // every other handler needs one. Without this, the "is BindingList" checks fail and
            // search, clear and commit do nothing.
            await BindFill(new List<Tb_Shopsp_Print>());
        }

        /// <summary>
        /// 界面显示完成
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void FrmItemRequest_Shown(object sender, EventArgs e)
        {
            txtKeyword.Focus();
        }
        #endregion

        #region 绑定界面
        /// <summary>
        /// 绑定界面
        /// </summary>
        /// <param name="list">商品列表</param>
        /// <returns></returns>
        private async Task BindFill(List<Tb_Shopsp_Print> list)
        {
            await Task.Run(() => { });
            // Serial numbers are reassigned from 1 on every bind, so after merges or removals the
            // xh column stays consecutive (three rows give 1, 2, 3).
            int index1 = 0;
            foreach (Tb_Shopsp_Print entity in list)
            {
                index1++;
                entity.xh = index1;
                // Each price field is passed through Digit with _dj_digit, so every bound row
                // shows the same precision whatever its source.
                entity.dj_cx = entity.dj_cx.Digit(_dj_digit);
                entity.dj_hy = entity.dj_hy.Digit(_dj_digit);
                entity.dj_hy_cx = entity.dj_hy_cx.Digit(_dj_digit);
                entity.dj_ls = entity.dj_ls.Digit(_dj_digit);
                entity.dj_jh = entity.dj_jh.Digit(_dj_digit);
                entity.dj_pf = entity.dj_pf.Digit(_dj_digit);
                entity.dj_hy2 = entity.dj_hy2.Digit(_dj_digit);
                entity.dj_hy3 = entity.dj_hy3.Digit(_dj_digit);
                entity.dj_pf2 = entity.dj_pf2.Digit(_dj_digit);
                entity.dj_pf3 = entity.dj_pf3.Digit(_dj_digit);
                entity.now_date = DateTime.Now;
                // A mnemonic code is only generated from the first pinyin letters of mc when none
                // exists and mc is non-empty; an existing zjm is kept.
                if (String.IsNullOrEmpty(entity.zjm) && !String.IsNullOrEmpty(entity.mc))
                {
                    entity.zjm = WordsHelper.GetFirstPinyin(entity.mc);
                }
                // flag_czfs 1 maps to "称重" and 2 to "计件"; null or any other value maps to "普通",
                // each localized through ToLang.
                entity.mc_czfs = entity.flag_czfs.GetValueOrDefault() == 1 ? "称重".ToLang() : (entity.flag_czfs.GetValueOrDefault() == 2 ? "计件".ToLang() : "普通".ToLang());
            }
            UI0301.Fill(list, false);
            // Fill rebuilds the columns, so the check and count columns must be hidden again after
            // every bind.
            foreach (DataGridViewColumn dgvc in UI0301.dgv.Columns)
            {
                if (dgvc.Name == "check" || dgvc.Name == "count")
                {
                    dgvc.Visible = false;
                }
            }
        }
        #endregion

        #region 快捷键事件
        /// <summary>
        /// 快捷键事件
        /// </summary>
        /// <param name="msg">Windows 消息</param>
        /// <param name="keyData">键值</param>
        /// <returns>事件处理结果</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control, and the key is consumed.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (keyData == Keys.Enter)
            {
                // Enter starts a search only when the trimmed keyword is non-empty. An empty
                // keyword falls through to the base handler, so Enter keeps its normal behavior.
                if (!String.IsNullOrEmpty(txtKeyword.Value.Trim()))
                {
                    // 商品搜索
                    SearchBarcode();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 商品搜索
        /// </summary>
        private async void SearchBarcode()
        {
            // The mask covers the form only while the query is awaited and is disposed as soon as
            // the result returns.
            MaskPanel mask = new MaskPanel(this);
            Hashtable ht = new Hashtable();
            string compoundquery = txtKeyword.Value.Trim();
            ht.Add("compoundquery", compoundquery);
            ht.Add("id_spfl", "");
            ht.Add("page", 0);
            ht.Add("id_gsjg", "");
            ht.Add("pageSize", 10);
            // The query asks for page 0 with a page size of 10 across all categories, matching the
            // keyword against the compound fields.
            BaseResult br = await Tb_ShopspBLL.GetItemData(ht);
            mask.Dispose();
            // If Data is not a product list, nothing happens: the keyword is left in place and no
            // message is shown.
            if (br.Data is List<Tb_Shopsp_Print> models)
            {
                txtKeyword.Value = "";
                txtKeyword.Focus();
                if (models.Count > 0)
                {
                    // 编辑结束
                    UI0301.dgv.EndEdit();
                    for (int i = 0; i < models.Count; i++)
                    {
                        Tb_Shopsp_Print item = models[i];
                        item.xh = i + 1;
                        item.check = true;
                    }
                    // Several matches are handed to the import dialog; the search key and tab are
                    // stored first so the dialog can reopen with them.
                    if (models.Count > 1)
                    {
                        FrmBase.ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
                        FrmBase.ini.SetValue(Global.Remember, "SEARCHKEY", compoundquery);
                        // 商品导入
                        BtnImport_Click(null, null);
                    }
                    else
                    {
                        Tb_Shopsp_Print model = models.FirstOrDefault();
                        if (UI0301.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist)
                        {
                            List<Tb_Shopsp_Print> list = dgvlist.ToList();
                            // A single match is appended only if its id is not already listed; a
                            // repeat scan leaves the list and its counts unchanged.
                            Tb_Shopsp_Print extModel = list.FirstOrDefault(t => t.id == model.id);
                            if (extModel == null)
                            {
                                list.Add(model);
                            }
                            await BindFill(list);
                        }
                    }
                }
                else
                {
                    using (Messages m = new Messages("未查询到商品".ToLang()))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
            }
        }
        #endregion

        #region 清空列表按钮事件
        /// <summary>
        /// 清空列表按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private async void BtnClear_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell being edited so the DataSource reflects it before it is
            // inspected.
            UI0301.dgv.EndEdit();
            if (UI0301.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist)
            {
                if (!dgvlist.Any())
                {
                    using (Messages m = new Messages("暂无数据".ToLang()))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                else
                {
                    using (Messages m = new Messages("确定清空列表吗？".ToLang(), false, false))
                    {
                        if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            // Clearing rebinds an empty list instead of emptying the grid
                            // directly, so the DataSource stays a BindingList.
                            await BindFill(new List<Tb_Shopsp_Print>());
                        }
                    }
                }
            }
        }
        #endregion

        #region 引入商品按钮事件
        /// <summary>
        /// 引入商品按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            using (FrmItemImport f = AutoFac.Resolve<FrmItemImport>())
            {
                // The import tab key is written again here, so the dialog opens on the same tab
                // whether it is launched by the button or by a multi-match search.
                FrmBase.ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
                f.header.Visible = false;
                f.visible_menus = false;
                // 返回商品集合
                f.ValueChanged += async (_o, _e) =>
                {
                    if (_o is List<Tb_Shopsp_Print> list_new)
                    {
                        for (int i = 0; i < list_new.Count; i++)
                        {
                            // 序号
                            list_new[i].xh = i + 1;
                            // 数量
                            list_new[i].count = list_new[i].count <= 0 ? 1 : list_new[i].count;
                        }
                        foreach (Tb_Shopsp_Print item in list_new)
                        {
                            // Rows without an id take their barcode as the id, and the later merge
                            // then matches duplicates by barcode. Rows without a shop code take
                            // the logged-in shop's code and name.
                            if (String.IsNullOrEmpty(item.id))
                            {
                                item.id = item.barcode;
                            }
                            if (String.IsNullOrEmpty(item.bm_shop))
                            {
                                item.bm_shop = LoginInfo.bm_shop;
                                item.name_shop = LoginInfo.mc_shop;
                            }
                        }
                        // 编辑结束
                        UI0301.dgv.EndEdit();
                        if (UI0301.dgv.DataSource is BindingList<Tb_Shopsp_Print> list_old)
                        {
                            _list = list_old.ToList();
                            if (_list.Count > 0)
                            {
                                using (Messages m = new Messages("列表已有商品，是否追加？".ToLang(), false, false, "追加商品(Enter)".ToLang(), "替换商品(Esc)".ToLang()))
                                {
                                    DialogResult res = m.ShowDialog(this);
                                    // Cancel replaces the current rows with the new batch, and OK
                                    // appends to them. Any other result returns without binding or
                                    // confirmation, leaving the grid unchanged.
                                    if (res == DialogResult.Cancel)
                                    {
                                        _list = list_new;
                                    }
                                    else if (res == DialogResult.OK)
                                    {
                                        foreach (Tb_Shopsp_Print model in list_new)
                                        {
                                            // If any listed row has a zkm, duplicate ids are
                                            // ignored. Otherwise a duplicate raises the existing
                                            // row's count by one. This check runs again for each
                                            // new model against the growing list. Example:
                                            // existing A with count 2 and no zkm, new batch A and
                                            // B; A becomes 3 and B is appended.
                                            Tb_Shopsp_Print ext_zkm = _list?.FirstOrDefault(t => !String.IsNullOrEmpty(t.zkm));
                                            Tb_Shopsp_Print extModel = _list?.FirstOrDefault(t => t.id == model.id);
                                            if (extModel != null)
                                            {
                                                if (ext_zkm == null)
                                                {
                                                    extModel.count++;
                                                }
                                            }
                                            else
                                            {
                                                _list.Add(model);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                _list = list_new;
                            }
                            // Every row is marked checked before binding, including rows kept from
                            // the previous list.
                            foreach (Tb_Shopsp_Print item in _list)
                            {
                                item.check = true;
                            }
                            await BindFill(_list);
                            using (Messages m = new Messages("引入商品成功".ToLang()))
                            {
                                m.ShowDialog(this);
                            }
                        }
                    }
                };
                // 显示定位
                f.ShowDialog(this);
            }
        }
        #endregion

        #region 提交按钮事件
        /// <summary>
        /// 提交按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private async void BtnCommit_Click(object sender, EventArgs e)
        {
            // Commit sends every row in the grid under the "list" key, not only checked ones; an
            // empty grid stops with a prompt.
            Hashtable ht = new Hashtable();
            UI0301.dgv.EndEdit();
            if (UI0301.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist)
            {
                List<Tb_Shopsp_Print> list = dgvlist.ToList();
                if (!list.Any())
                {
                    using (Messages m = new Messages("请选择商品".ToLang()))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                else
                {
                    ht.Add("list", list);
                    BaseResult br = await Tb_ShopspBLL.PostRequest(ht);
                    // Only the first message of the result is shown, whatever the outcome.
                    using (Messages m = new Messages(br.Message.FirstOrDefault().ToLang()))
                    {
                        m.ShowDialog(this);
                    }
                    // The form stays open on failure, so the rows are kept and the user can retry.
                    if (br.Success)
                    {
                        this.Close();
                    }
                }
            }
        }
        #endregion
    }
}
