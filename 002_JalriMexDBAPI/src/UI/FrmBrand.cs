/*
 * Lets the user pick one scale type from a paged, searchable grid of Product rows built from the
 * SCALETYPE enum descriptions. Load, the search button, Enter and the paging buttons all go
 * through Build, which awaits GetList and fills the grid. GetList filters by keyword, numbers the
 * matches and slices out the page chosen by _pageindex. The paging fields are shared: GetList
 * writes them and the page buttons read them as their bounds. Clicking a row raises TransfEvent
 * with that row's Product and closes the form.
 */
using JalriMex.DBAPI.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Utility;

namespace JalriMex.DBAPI.UI
{
    /// <summary>
    /// 厂牌
    /// </summary>
    public partial class FrmBrand : FrmBase
    {
        #region Property
        public delegate void TransfDelegate(JalriMex.DBAPI.Model.Product model);
        public event TransfDelegate TransfEvent;

        #region 基础属性
        //页码
        private int _pagetotal = 0;
        /// <summary>
        /// Page count from the last GetList run; Next_Click uses it as its upper bound.
        /// </summary>
        private int _pagecount = 0;
        private int _pageindex = 0;
        private int _pagesize = 10;
        /// <summary>
        /// When its CODE is set, loading opens on the page that holds that code and highlights its
        /// row.
        /// </summary>
        public Product _select_model;
        #endregion

        #endregion

        #region Initialize
        public FrmBrand()
        {
            InitializeComponent();
            MoveControl(PNLHead);

            dgv1.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv1.dgv.CellClick += DataGridView_CellClick;
        }

        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex > -1)
            {
                DataGridView v = dgv1.dgv;
                DataGridViewRow row = v.Rows[e.RowIndex];
                if (row == null)
                {
                    return;
                }
                Product _model = (Product)row.DataBoundItem;
                TransfEvent?.Invoke(_model);
                Close();
            }
        }

        //Enter事件
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //Enter事件
            if (keyData == Keys.Enter)
            {
                // Enter re-runs the search from the first page, and the key still goes on to the
                // base handling.
                Search_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 查询、增加、编辑、删除
        //关键字查询
        private void Search_Click(object sender, EventArgs e)
        {
            // A new keyword can shrink the list, so paging restarts at page one.
            _pageindex = 0;
            Build(false);
        }

        private void FrmBrand_Load(object sender, EventArgs e)
        {
            Build(true);
        }

        //重新绑定
        private async void Build(bool reset = true)
        {
            List<Product> _list = await GetList(reset);

            dgv1.Fill(_list, false);

            for (int i = 0; i < dgv1.dgv.Rows.Count; i++)
            {
                object _value = dgv1.dgv.Rows[i].Cells["CODE"].Value;
                if (_value == null) continue;

                // With no selected model the comparison is against null, so no row is highlighted.
                if (_value.Equals(_select_model?.CODE))
                {
                    dgv1.dgv.ClearSelection();
                    dgv1.dgv.Rows[i].Selected = true;
                    break;
                }
            }
        }

        //获取数据
        private async Task<List<Product>> GetList(bool reset = false)
        {
            string _keyword = txtKeyword.Value.Trim();

            List<Product> _list = await Task.Run(() =>
            {
                List<Product> _temp_list = new List<Product>();

                Dictionary<string, object> _dictionary = ReflectUtil.GetEnumDescription<JalriMex.DBAPI.Model.Enums.SCALETYPE>();
                foreach (KeyValuePair<string, object> _temp in _dictionary)
                {
                    _temp_list.Add(new Product
                    {
                        CODE = _temp.Value.ToString(),
                        NAME = _temp.Key,
                    });
                }
                // The name match is case-sensitive and the code match ignores case; an empty
                // keyword keeps every entry.
                List<Product> _filter_list = _temp_list.Where(t => t.NAME.Contains(_keyword) || t.CODE.ToUpper().Contains(_keyword.ToUpper())).ToList();
                int _temp_xh = 0;
                foreach (Product _model in _filter_list)
                {
                    // XH is a 1-based position across the whole filtered list, not within the
                    // page.
                    _model.XH = ++_temp_xh;
                }

                if (reset)
                {
                    if (!string.IsNullOrEmpty(_select_model?.CODE))
                    {
                        //定位页码
                        int _select_xh = _filter_list.IndexOf(_filter_list.FirstOrDefault(t => t.CODE == _select_model.CODE));
                        // Integer division gives the page: position 23 with size 10 is page 2. If
                        // the code is not in the filtered list, IndexOf returns -1 and -1 / 10 is
                        // 0, so the first page shows.
                        _pageindex = _select_xh / _pagesize;
                    }
                }

                //分页
                _pagetotal = _filter_list.Count();
                // Ceiling division: 23 rows give (23 + 9) / 10 = 3 pages, and no rows give 0
                // pages, so the label then reads 1/0.
                _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;//总页数
                List<Product> _pagelist = _filter_list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                return _pagelist;
            });

            // Runs after the await, back on the form's thread rather than inside Task.Run.
            lblTotal.Text = string.Format("总数：{0}  {1}/{2}", _pagetotal, _pageindex + 1, _pagecount);
            return _list;
        }

        //上一页
        private void Previous_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
                return;
            _pageindex--;
            Build(false);
        }

        //下一页
        private void Next_Click(object sender, EventArgs e)
        {
            // With 0 pages the bound is -1, so Next does nothing.
            if (_pageindex >= _pagecount - 1)
                return;
            _pageindex++;
            Build(false);
        }
        #endregion
    }
}
