/*
 * Shows a product picker: a category tree on the left and a paged, searchable grid on the right
 * whose ticked rows are gathered into _list across page changes. The designer wires Load to
 * FrmItemSelect_Shown, which fills the page-size choices, the supplier filter (LBL mode only) and
 * the category tree, then loads the first page. Each reload goes through BindSPS, which sends
 * keyword, category, supplier, page and page size to Tb_ShopspBLL and hands the result to
 * BindFill. Confirm raises ValueChanged with _list as the sender.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using JalriMex.BLL;
using System.Threading.Tasks;
using MiniExcelLibs;
using System.ComponentModel;

namespace JalriMex.UI
{
    public partial class FrmItemSelect : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_GysBLL Tb_GysBLL { get; set; }
        public event EventHandler ValueChanged;

        public FrmItemSelect()
        {
            InitializeComponent();

            // Every click re-syncs the whole visible page into _list, so the handler ignores which
            // cell was clicked; the header hook below can therefore pass null for the event
            // arguments.
            UI0301.dgv.CellClick += DataGridView_CellClick;
            // The header's tick-all comes in ColumnHeaderMouseClick, after the grid's own (Mono raises no CellClick for a header).
            UI0301.dgv.ColumnHeaderMouseClick += (_o, _e) => DataGridView_CellClick(_o, null);
            UI0301.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            txtKeyword.Keyboard = true;
            txtKeyword.KeyboardClick += (_e, _o) => OpenKeyboard(txtKeyword.txtText);

            txtGys.Visible = false;

            // Keeps a selected row's text in its normal color and only tints its background.
            UI0301.dgv.CellFormatting += (_o, _e) =>
            {
                _e.CellStyle.SelectionForeColor = _e.CellStyle.ForeColor;
                _e.CellStyle.SelectionBackColor = Color.FromArgb(183, 202, 251);
            };

            // The category tree is hidden in POP mode, so the grid is filtered only by keyword
            // there.
            UI01Left.Visible = PUtil.TYPE != PTYPE.POP;
        }

        int _pagesize = 10;
        /// <summary>
        /// page and _pageindex are always set to the same zero-based value; _pagetotal is the
        /// server's item count and _pagecount is derived from it.
        /// </summary>
        int page = 0, _pageindex = 0, _pagecount = 0, _pagetotal = 0;
        string _id_spfl = "-1";
        string _id_gsjg = "";
        /// <summary>
        /// Selected items, kept across pages, searches and category changes; matched by id, never
        /// duplicated.
        /// </summary>
        List<Tb_Shopsp_Print> _list = new List<Tb_Shopsp_Print>();

        private async void FrmItemSelect_Shown(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {

            });

            lblSelect.Text = $"{"已选".ToLang()} 0";

            var list = new Dictionary<string, object>() {
                { "每页50条".ToLang(), 50 },
                { "每页100条".ToLang(), 100 },
                { "每页500条".ToLang(), 500 },
                { "每页1000条".ToLang(), 1000 },
                { "每页4000条".ToLang(), 4000 },
            };
            comboBoxEx1.Items = list;
            // Page size is remembered under PAGESIZE; a missing, unparsable or non-positive value
            // falls back to the first option, 50.
            int.TryParse(ini.GetValue(Global.Remember, "PAGESIZE"), out _pagesize);
            if (!(_pagesize > 0))
            {
                _pagesize = (int)list.First().Value;
            }
            comboBoxEx1.Value = _pagesize;

            if (PUtil.TYPE == PTYPE.LBL)
            {
                BindGys();
            }

            BindSPFL();

            UI0301.dgv.Focus();
        }

        private void ComboBoxEx1_TextValueChanged(object sender, EventArgs e)
        {
            _pageindex = 0;
            page = 0;
            // A new page size changes the row offsets, so paging restarts at the first page before
            // reloading.
            int.TryParse(comboBoxEx1.Value.ToString(), out _pagesize);
            ini.SetValue(Global.Remember, "PAGESIZE", _pagesize.ToString());
            BindSPS();
        }

        private void BindGys()
        {
            txtGys.Visible = true;
            txtGys.Title = "选择供应商：".ToLang();

            var data = Tb_GysBLL.GetList(new Hashtable { { "flag_delete", "0" } });

            // The "全部" entry maps to an empty id, which sends no supplier filter; for duplicate
            // supplier names only the first id is kept.
            var items = new Dictionary<string, object>() {
                { "全部".ToLang(), "" },
            };
            foreach (var item in data)
            {
                if (!items.ContainsKey(item.mc))
                {
                    items.Add(item.mc, item.id);
                }
            }

            txtGys.Items = items;
        }

        private async void BindSPFL()
        {
            var mask = new MaskPanel(this);
            var br = await Tb_ShopspBLL.GetCategoryData(null);
            mask.Dispose();
            if (!(br.Data is List<Tb_Spfl> list)) return;
            BuildSPFL(list, treeView1);
            // The click handler is attached once the tree is built; picking any node restarts
            // paging and filters by that node's Name, which holds the category id.
            treeView1.NodeMouseClick += (_o, _e) =>
            {
                _pageindex = 0;
                page = 0;
                _id_spfl = _e.Node.Name;
                BindSPS();
            };

            var SEARCHKEY = ini.GetValue(Global.Remember, "SEARCHKEY");
            // In LBL mode with no remembered search key the grid starts empty until the user
            // searches or picks a category.
            if (PUtil.TYPE == PTYPE.LBL && string.IsNullOrEmpty(SEARCHKEY))
            {
                BindFill(new List<Tb_Shopsp_Print>());
            }
            else
            {
                BindSPS();
            }

        }

        private void BuildSPFL(List<Tb_Spfl> list, TreeView treeView)
        {
            TreeNode topNode = new TreeNode()
            {
                Name = "0",
                Text = "全部".ToLang(),
            };
            // If a category is itself named like the localized "全部", the root takes its id, so
            // categories whose id_parent is that id are placed under the root; otherwise top-level
            // categories are the ones with id_parent "0".
            var m = list.FirstOrDefault(t => t.mc == topNode.Text);
            if (m != null)
            {
                topNode.Text = m.mc;
                topNode.Name = m.id;
            }

            treeView.Nodes.Add(topNode);
            BindSPFL(topNode, list, topNode.Name);

            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }

        private void BindSPFL(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Depth-first build: each category is placed under the node whose id equals its
            // id_parent. Categories whose parent chain never reaches the root id are left out.
            List<Tb_Spfl> child_list = list.FindAll(t => t.id_parent == nodeId);

            foreach (Tb_Spfl item in child_list)
            {
                TreeNode treenode = new TreeNode()
                {
                    Name = item.id.ToString(),
                    Text = item.mc,
                };
                parNode.Nodes.Add(treenode);
                BindSPFL(treenode, list, item.id);
            }
        }

        private async void BindSPS()
        {
            // A remembered search key is used once: it is copied into the keyword box and then
            // cleared from the ini file.
            var SEARCHKEY = ini.GetValue(Global.Remember, "SEARCHKEY");
            if (!string.IsNullOrEmpty(SEARCHKEY))
            {
                txtKeyword.Value = SEARCHKEY;
                ini.SetValue(Global.Remember, "SEARCHKEY", null);
            }
            var compoundquery = txtKeyword.Value.Trim();

            Hashtable ht = new Hashtable();
            var mask = new MaskPanel(this);
            ht.Add("compoundquery", compoundquery);
            ht.Add("id_spfl", _id_spfl.ToString());
            ht.Add("page", page.ToString());
            ht.Add("id_gsjg", _id_gsjg);
            ht.Add("pageSize", _pagesize.ToString());

            var br = await Tb_ShopspBLL.GetItemData(ht);
            mask.Dispose();

            // When no list comes back the grid is emptied, but the page label keeps its previous
            // text.
            if (!(br.Data is List<Tb_Shopsp_Print> list))
            {
                BindFill(new List<Tb_Shopsp_Print>());
                return;
            };

            // The first message carries the total count. Example: 120 items at 50 per page gives
            // Ceiling(2.4) = 3 pages, shown as "1/3" on the first page.
            int.TryParse(br.Message.FirstOrDefault(), out _pagetotal);
            _pagecount = (int)Math.Ceiling((double)_pagetotal / _pagesize);

            BindFill(list);
            lblPage.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
        }

        private void BindFill(List<Tb_Shopsp_Print> list)
        {
            // Row numbers continue across pages: with _pageindex 2 and 50 rows per page, the first
            // row gets xh 101.
            int i = _pageindex * _pagesize;

            foreach (var item in list)
            {
                i++;
                item.xh = i;

                item.dj_cx = item.dj_cx.Digit(_dj_digit);
                item.dj_hy = item.dj_hy.Digit(_dj_digit);
                item.dj_hy_cx = item.dj_hy_cx.Digit(_dj_digit);
                item.dj_ls = item.dj_ls.Digit(_dj_digit);
                item.dj_jh = item.dj_jh.Digit(_dj_digit);
                item.dj_pf = item.dj_pf.Digit(_dj_digit);
                item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
                item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
            }

            UI0301.Fill(list, false, null, null, null, $"{HideColumns}count,");

            var dgv = UI0301.dgv;
            var allTicked = true;
            // Re-ticks rows already in _list, since each fill brings fresh, unticked objects from
            // the server.
            for (int row = 0; row < dgv.RowCount; row++)
            {
                var s = _list.FirstOrDefault(t => t.id == (dgv.Rows[row].Cells["id"].Value?.ToString() ?? ""));
                if (s != null)
                {
                    dgv.Rows[row].Cells["check"].Value = true;
                }
                else
                {
                    allTicked = false;
                }
            }

            // The header tick-all box is shown checked only when the page has rows and every one
            // of them is already selected.
            CheckBoxState.check = allTicked && dgv.RowCount > 0;
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
            {
                return;
            }
            _pageindex--;
            page = _pageindex;
            BindSPS();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Stops on the last page and when no page count is known yet (0 pages).
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
            {
                return;
            }
            _pageindex++;
            page = _pageindex;
            BindSPS();
        }

        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = UI0301.dgv;

            // Rows that are ticked but missing from _list are added, and rows that are unticked
            // but present are removed. Selections on other pages are not touched.
            if (dgv.DataSource is BindingList<Tb_Shopsp_Print> dt)
            {
                foreach (Tb_Shopsp_Print item in dt)
                {
                    Tb_Shopsp_Print check = _list.FirstOrDefault(t => t.id == item.id);
                    if (item.check)
                    {
                        if (check == null)
                        {
                            _list.Add(item);
                        }
                    }
                    else
                    {
                        if (check != null)
                        {
                            _list.Remove(check);
                        }
                    }
                }

                lblSelect.Text = $"{"已选".ToLang()} {_list.Count}";
            }
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            if (!_list.Any())
            {
                using (var messages = new Messages("请选择商品数据".ToLang()))
                {
                    messages.ShowDialog(this);
                }
                return;
            }

            // The hosting import form is made invisible before handing the selection on to
            // ValueChanged subscribers.
            if (this.ParentForm is FrmItemImport import)
            {
                import.Opacity = 0;
            }

            ValueChanged?.Invoke(_list, null);
        }

        private void TxtShop_TextValueChanged(object sender, EventArgs e)
        {
            // Only stores the supplier id; the grid is filtered by it on the next search or page
            // change.
            _id_gsjg = txtGys.Value.ToString();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            _pageindex = 0;
            page = 0;
            BindSPS();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                (this.ParentForm as FrmItemImport)?.Close();
                return true;
            }
            else if (keyData == Keys.Enter)
            {
                // Enter searches while the keyword box holds text and confirms the selection when
                // it is empty.
                if (!string.IsNullOrEmpty(txtKeyword.Value))
                {
                    BtnSearch_Click(null, null);
                    return true;
                }

                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                BtnSearch_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Space)
            {
                var dgv = UI0301.dgv;
                if (dgv != null && dgv.RowCount > 0)
                {
                    // With no current row, Space acts on the first row.
                    var i = dgv.CurrentRow?.Index ?? 0;
                    dgv.Focus();
                    dgv.CurrentCell = dgv.Rows[i].Cells[0];
                    // 触发ExDataGridView的勾选事件
                    UI0301.DataGridView_CellClick(dgv, new DataGridViewCellEventArgs(0, i));
                    // 触发当前DataGridView数据的事件
                    DataGridView_CellClick(dgv, new DataGridViewCellEventArgs(0, i));
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
