/*
 * Shows PayOrderList rows a page at a time in a grid, using data fetched through PayServiceBLL.
 * Search resets to the first page, and the two pager buttons step a zero-based page index. Every
 * path ends in LoadData, which sends keyword, page and pageSize, deserialises the paged JSON, then
 * refills the grid and the count label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.Utility;
using JalriMex.Model;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmBuy : FrmBase
    {
        /// <summary>
        /// Must be assigned before the form loads, because FrmBuy_Load calls LoadData and LoadData
        /// calls GetList through this property.
        /// </summary>
        public IPayServiceBLL PayServiceBLL { get; set; }
        /// <summary>
        /// Zero-based and sent as page; the label shows this value plus one.
        /// </summary>
        private int _pageindex;
        private int _pagecount;
        private int _pagetotal;
        private int _pagesize = 10;

        public FrmBuy()
        {
            InitializeComponent();
        }

        private void BtnSearch_Click(object sender, System.EventArgs e)
        {
            _pageindex = 0;
            LoadData();
        }

        private void FrmBuy_Load(object sender, EventArgs e)
        {
            this.UI03.DataGridView.CellMouseDown += (_o, _e) =>
            {
                var o = (DataGridView)_o;
                // Only data rows (header clicks give -1) in column index 2 copy; the value comes
                // from that row's cell named dh.
                if (_e.RowIndex >= 0 && _e.ColumnIndex == 2)
                {
                    var dh = o.Rows[_e.RowIndex].Cells["dh"].Value;
                    Clipboard.SetDataObject(dh);
                    using (Messages msg = new Messages($"{dh}已复制", true, true))
                    {
                        msg.ShowDialog();
                    }
                }
            };
            this.UI03.Fill<PayOrderList>(new List<PayOrderList>());

            LoadData();
        }
        private async void LoadData()
        {
            var ht = new Hashtable();
            // Read on the UI thread before Task.Run, so the background work never touches the text
            // box.
            var keyword = txtKeyword.Value.Trim();
            MaskPanel mask = new MaskPanel(this);
            var result = await Task.Run(() =>
            {
                ht.Add("keyword", keyword);
                ht.Add("page", _pageindex);
                ht.Add("pageSize", _pagesize);
                return this.PayServiceBLL.GetList(ht);
            });
            mask.Dispose();
            // On failure the grid keeps its rows and the page fields keep their old values, but
            // the label below is still rewritten.
            if (result.Success)
            {
                var data = JsonConvert.DeserializeObject<PageNavigate<List<PayOrderList>>>(result.Data.ToString());
                _pagetotal = data.TotalCount;
                _pagecount = data.PageCount;
                foreach (var item in data.Data)
                {
                    item.je_pay_str = $"¥ {item.je_pay.Digit(2)}";
                }
                UI03.Fill(data.Data);
            }
            // Example: TotalCount 23, PageCount 3 and index 0 give 总数：23   1/3.
            UI030203.Text = $"总数：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
        }

        private void UI030201_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
                return;
            _pageindex--;
            LoadData();
        }

        private void UI030202_Click(object sender, EventArgs e)
        {
            // Stops on the last page (index 2 of 3 pages) or when no pages came back.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
                return;
            _pageindex++;
            LoadData();
        }
    }
}
