/*
 * Builds a list of products in the grid and submits it as one request through Tb_ShopspBLL.
 * Pressing Enter with a keyword runs SearchBarcode, which queries GetItemData off the UI thread
 * and then either adds the single hit to the grid or opens the import dialog when there are
 * several hits. The import dialog returns products through its ValueChanged event, and those are
 * appended to or replace the grid rows. Every handler commits any pending edit, reads the grid's
 * BindingList back as a List, changes that copy and rebinds it with BindFill. Commit posts the
 * whole list and closes the form only on success.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using JalriMex.UI.EU;
using JalriMex.Utility;
using DBAPI.Method;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 标签打印申请
    /// </summary>
    public partial class FrmItemRequest : FrmBase
    {
        // 商品信息
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public FrmItemRequest()
        {
            InitializeComponent();
        }

        private void FrmItemRequest_Load(object sender, EventArgs e)
        {
            // Binds an empty list on load so the grid starts empty with the check and count
            // columns hidden.
            BindFill(new List<Tb_Shopsp_Print>());
        }

        private void FrmItemRequest_Shown(object sender, EventArgs e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// Every rebind goes through here, so the check and count columns are hidden again after
        /// each Fill.
        /// </summary>
        private void BindFill(List<Tb_Shopsp_Print> list)
        {
            dgv.Fill(list);
            foreach (DataGridViewColumn column in dgv.dgv.Columns)
            {
                if (column.Name == "check" || column.Name == "count")
                {
                    column.Visible = false;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control; Enter is taken over only when the keyword
            // box holds text.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (keyData == Keys.Enter)
            {
                if (!string.IsNullOrEmpty(txtKeyword.Value.Trim()))
                {
                    SearchBarcode();
                    return true;
                }
            }

            // Enter with a blank or whitespace-only keyword, and every other key, keeps its
            // default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void SearchBarcode()
        {
            // The mask covers the form while the query runs on a thread-pool task and is disposed
            // once the result arrives.
            MaskPanel mask = new MaskPanel(this, 10, true, null);
            Hashtable ht = new Hashtable();
            string compoundquery = txtKeyword.Value.Trim();
            BaseResult br = await Task.Run(() =>
            {
                // The query asks for page 0 with a page size of 10, with the category and
                // organisation filters empty.
                ht.Add("compoundquery", compoundquery);
                ht.Add("id_spfl", "");
                ht.Add("page", 0);
                ht.Add("id_gsjg", "");
                ht.Add("pageSize", 10);
                return Tb_ShopspBLL.GetItemData(ht);
            });

            // 结束遮罩
            mask.Dispose();

            // If Data is not a product list, nothing else happens: the keyword stays in the box
            // and no message is shown.
            if (br.Data is List<Tb_Shopsp_Print> models)
            {
                txtKeyword.Value = "";   // 清除商品条码
                txtKeyword.Focus();

                if (models.Count > 0)
                {
                    dgv.dgv.EndEdit();

                    // 序号赋值
                    for (int i = 0; i < models.Count; ++i)
                    {
                        Tb_Shopsp_Print item = models[i];
                        // Results are numbered from 1 and marked checked; for example, three hits
                        // get xh values 1, 2 and 3.
                        item.xh = i + 1;
                        item.check = true;
                    }

                    // 有超过1个商品则进行引入
                    if (models.Count > 1)
                    {
                        // When there are several hits, the tab and the search key are saved under
                        // Global.Remember before the import dialog opens, and the single-item path
                        // is skipped.
                        ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
                        ini.SetValue(Global.Remember, "SEARCHKEY", compoundquery);
                        BtnImport_Click(null, null);
                        return;
                    }

                    Tb_Shopsp_Print model = models.FirstOrDefault();

                    if (!(dgv.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist))
                    {
                        return;
                    }

                    // 列表中不存在则追加
                    List<Tb_Shopsp_Print> list = dgvlist.ToList();
                    // Products are matched by id, so a product already in the grid is not added
                    // twice, although the grid is still rebound.
                    Tb_Shopsp_Print extModel = list.FirstOrDefault(t => t.id == model.id);
                    if (extModel == null)
                    {
                        list.Add(model);
                    }

                    BindFill(list);
                }
                else
                {
                    using (Messages message = new Messages("未查询到商品", true, true, null, null, 1))
                    {
                        message.ShowDialog(this);
                    }
                }
            }
        }

        // 清空
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited before the data source is read.
            dgv.dgv.EndEdit();
            if (!(dgv.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist))
            {
                return;
            }

            if (!dgvlist.Any())
            {
                using (Messages message = new Messages("暂无数据", true, true, null, null, 1))
                {
                    message.ShowDialog(this);
                }

                return;
            }

            using (Messages message = new Messages("确定清空列表吗？"))
            {
                if (message.ShowDialog(this) == DialogResult.OK)
                {
                    // Clearing rebinds a new empty list instead of emptying the existing
                    // BindingList.
                    BindFill(new List<Tb_Shopsp_Print>());
                }
            }
        }

        // 引入 商品信息
        private void BtnImport_Click(object sender, EventArgs e)
        {
            // The import form comes from AutoFac and is disposed when its modal dialog closes; the
            // ValueChanged handler runs each time that form raises the event.
            using (var frmItemEntry = AutoFac.Resolve<FrmItemImport>())
            {
                frmItemEntry.ValueChanged += delegate (object _o, EventArgs _e)
                {
                        if (!(_o is List<Tb_Shopsp_Print> models))
                        {
                            return;
                        }

                        // 序号赋值
                        for (int i = 0; i < models.Count; ++i)
                        {
                            Tb_Shopsp_Print item = models[i];
                            item.xh = i + 1;

                            // 儿科很多商品没有设置条码，使用内部码代替
                            if (string.IsNullOrEmpty(item.id))
                            {
                                // Later duplicate checks compare by id, so an empty id would
                                // otherwise match other rows whose id is also empty.
                                item.id = item.barcode;
                            }
                        }

                        dgv.dgv.EndEdit();
                        if (!(dgv.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist))
                        {
                            return;
                        }

                        // 追加 还是 替换？
                        List<Tb_Shopsp_Print> list = dgvlist.ToList();
                        // If the grid already has rows, OK appends only the products whose id is
                        // not listed yet, and any other answer replaces all rows. New items are
                        // numbered from 1 whatever the existing count, so appending two items to
                        // three rows gives them xh 1 and 2.
                        if (list.Count > 0)
                        {
                            using (Messages message = new Messages("列表已有商品，是否追加？", false, false, "追加商品", "替换商品", 1, ""))
                            {
                                if (message.ShowDialog(this) == DialogResult.OK)
                                {
                                    foreach (Tb_Shopsp_Print model in models)
                                    {
                                        Tb_Shopsp_Print extModel = list?.FirstOrDefault(t => t.id == model.id);
                                        if (extModel == null)
                                        {
                                            list.Add(model);
                                        }
                                    }
                                }
                                else
                                {
                                    list = models;
                                }
                            }
                        }
                        else
                        {
                            // An empty grid simply takes the imported list.
                            list = models;
                        }

                        BindFill(list);

                        using (Messages message = new Messages("引入商品成功", true, true, null, null, 1))
                        {
                            message.ShowDialog(this);
                        }
                };
                frmItemEntry.ShowDialog(this);
            }
        }

        // 提交
        private async void BtnCommit_Click(object sender, EventArgs e)
        {
            Hashtable ht = new Hashtable();

            dgv.dgv.EndEdit();
            if (!(dgv.dgv.DataSource is BindingList<Tb_Shopsp_Print> dgvlist))
            {
                return;
            }
            List<Tb_Shopsp_Print> list = dgvlist.ToList();

            // 没有数据
            if (!list.Any())
            {
                using (Messages m = new Messages("请选择商品", true, true, null, null, 1))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            // All grid rows are posted; the check column is hidden, so nothing is filtered by it
            // here.
            ht.Add("list", list);
            BaseResult br = await Task.Run(() => { return Tb_ShopspBLL.PostRequest(ht); });

            // Only the first message of the result is shown, and the form stays open on failure so
            // the list can be submitted again.
            using (Messages m = new Messages(br.Message.FirstOrDefault(), true, true, null, null, 1))
            {
                m.ShowDialog(this);
            }

            if (br.Success)
            {
                this.Close();
            }
        }
    }
}
