/*
 * Shows print records for a chosen date range and print state, ten rows per page, and lets the
 * user reprint or delete a record from the grid. Every load, search, page change or successful
 * delete calls LoadData. LoadData fetches the full filtered list from PrintReportBLL on a
 * background task and then cuts out the current page in memory. The page fields are shared state:
 * a search resets the page index to zero, the page buttons move it, and LoadData recomputes the
 * total and page count from each result.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using System.Threading.Tasks;

namespace JalriMex.UI
{
    public class FrmPrintReport : FrmBase
    {
        /// <summary>
        /// The grid's inner control is reached through dgv1.dgv; cell clicks, styling and the bound
        /// data all go through it.
        /// </summary>
        private LabelEx btnSearch;
        private DataGridViewEx dgv1;
        private Label lblPage;
        private LabelEx btnPrevious;
        private LabelEx btnNext;
        private TitleEx lblTitle;
        private DateTimeEx txtPrintRqB;
        private DateTimeEx txtPrintRqE;
        private DropDownEx txtPrintState;

        /// <summary>
        /// 后台打印记录业务
        /// </summary>
        public IPrintReportBLL PrintReportBLL { get; set; }
        /// <summary>
        /// Zero-based; LoadData adds one when showing it.
        /// </summary>
        private int _pageindex = 0; //当前页数
        private int _pagecount = 0; //总页数
        private int _pagetotal = 0; //总数
        private int _pagesize = 10; //单页数量

        private IContainer components = null;

        /// <summary>
        /// Sorting and column reordering are turned off, so the page slice and the named retry and
        /// delete columns keep their place.
        /// </summary>
        public FrmPrintReport()
        {
            InitializeComponent();
            dgv1.dgv.AllowUserToResizeColumns = false;
            dgv1.dgv.AllowUserToOrderColumns = false;

            dgv1.dgv.CellClick += Dgv_CellContentClick;

            #region 初始化组件
            // The default range runs from yesterday to now, so the first load covers about two
            // days of records.
            txtPrintRqB.Value = DateTime.Now.AddDays(-1);
            txtPrintRqE.Value = DateTime.Now;
            #endregion
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // A start date after the end date is rejected with a message, and nothing is reloaded.
            if (txtPrintRqB.Value > txtPrintRqE.Value)
            {
                using (var message = new Messages("日期不合法".ToLang()))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            // A new filter can return fewer pages, so paging restarts at the first page.
            _pageindex = 0;
            LoadData();

        }

        private void FrmPrintReport_Load(object sender, EventArgs e)
        {
            var states = new System.Collections.Generic.Dictionary<string, object>();
            // Binds an empty list before the first query, so the grid is set up even when the
            // query returns no data.
            dgv1.Fill(new System.Collections.Generic.List<PrintReport>());

            // Each label maps to the value sent as the "state" filter.
            states.Add("全部", "");
            states.Add("已打印", "1");
            states.Add("未打印", "0");
            txtPrintState.Items = states;
            txtPrintState.Value = "";

            LoadData();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private async void LoadData()
        {
            System.Collections.Generic.List<PrintReport> list = null;
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            // The times are widened to whole days: a start of 2023-05-18 15:30 becomes "2023-05-18
            // 00:00:00", and the end day ends at 23:59:59.
            var rq_b = txtPrintRqB.Value.ToString("yyyy-MM-dd 00:00:00");
            var rq_e = txtPrintRqE.Value.ToString("yyyy-MM-dd 23:59:59");
            // The control values are read here on the UI thread, and the background task uses only
            // these copies.
            var state = txtPrintState.Value;
            BaseResult br;
            // The mask covers the form while the query runs; disposing it removes the mask once
            // the await finishes.
            using (var ms = new MaskPanel(this))
            {
                br = await Task.Run(() =>
                {
                    ht.Add("rq_b", rq_b);
                    ht.Add("rq_e", rq_e);
                    ht.Add("state", state);
                    return PrintReportBLL.GetList(ht);
                });
            }
            // On failure or unexpected data, the grid keeps its old rows and the counters keep
            // their old values.
            if (br.Success && br.Data is System.Collections.Generic.List<PrintReport>)
            {
                list = br.Data as System.Collections.Generic.List<PrintReport>;
                // With 23 records and page index 2, Skip(20).Take(10) leaves 3 rows, and the page
                // count is ceil(23/10) = 3.
                var listLimit = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                _pagetotal = list.Count();
                _pagecount = (int)Math.Ceiling((double)_pagetotal / _pagesize);
                dgv1.Fill(listLimit);
            }

            // With no records this shows a total of 0 and page "1/0".
            lblPage.Text = "总数：".ToLang() + string.Format("{0}   {1}/{2}", _pagetotal, (_pageindex + 1), _pagecount);

            var dgv = dgv1.dgv;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.EnableHeadersVisualStyles = false;

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The retry and delete cells act like links, so they are blue, and they stay blue when
            // selected.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                var clor = System.Drawing.Color.Blue;
                dgv.Rows[i].Cells["retry"].Style.ForeColor = clor;
                dgv.Rows[i].Cells["retry"].Style.SelectionForeColor = clor;
                dgv.Rows[i].Cells["delete"].Style.ForeColor = clor;
                dgv.Rows[i].Cells["delete"].Style.SelectionForeColor = clor;
            }
        }

        /// <summary>
        /// 点击上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI030201_Click(object sender, EventArgs e)
        {
            // The first page is index 0, so there is no earlier page to go to.
            if (_pageindex < 1)
            { return; }

            _pageindex--;

            LoadData();
        }

        /// <summary>
        /// 点击下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI030202_Click(object sender, EventArgs e)
        {
            // Stops at the last page, or when the last query found no pages.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
            { return; }

            _pageindex++;

            LoadData();
        }

        /// <summary>
        /// 点击单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                var dgv = dgv1.dgv;
                var model = dgv.Rows[e.RowIndex].DataBoundItem as PrintReport;
                // Actions run only while the grid is bound to a BindingList of PrintReport.
                if (dgv.DataSource is BindingList<PrintReport> listDgv)
                {
                    var list = listDgv.ToList();
                    // Reprint asks for confirmation and then sends the stored template content
                    // back to the label printing form.
                    if (e.ColumnIndex == dgv.Columns["retry"].Index)
                    {
                        using (var m = new Messages("确定要重新打印吗？".ToLang(), false, false))
                        {
                            if (m.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        var data = model.content_template;
                        var id_print = model.id_template;
                        #region 数据解压
                        // Content with this prefix is treated as compressed and is decompressed
                        // before it is deserialised.
                        if (data.StartsWith("H4s"))
                        {
                            data = GZipUtil.GZipDecompressString(data);
                        }
                        #endregion
                        var items = JsonConvert.DeserializeObject<System.Collections.Generic.List<Tb_Shopsp_Print>>(data);
                        // FrmLabelPrint comes from the container and prints the stored items with
                        // the record's template id.
                        AutoFac.Resolve<FrmLabelPrint>().Print(items, id_print);
                    }
                    else if (e.ColumnIndex == dgv.Columns["delete"].Index)
                    {
                        using (var m = new Messages("确定要删除打印记录吗？".ToLang(), false, false))
                        {
                            if (m.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        var br = new BaseResult();
                        // Delete runs on a background task while a mask with a deleting message
                        // covers the form.
                        using (var ms = new MaskPanel(this, 30, true, "正在删除"))
                        {
                            br = await Task.Run(() =>
                            {
                                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                                ht.Clear();
                                ht.Add("id", model?.id);
                                br = PrintReportBLL.Delete(ht);
                                if (!br.Success)
                                {
                                    return br;
                                }
                                return br;
                            });
                        }
                        // Shows the first message of the result, whether the delete succeeded or
                        // failed.
                        using (var m = new Messages(br.Message.FirstOrDefault().ToLang(), true, br.Success))
                        {
                            m.ShowDialog(this);
                        }
                        if (br.Success)
                        {
                            // Reloads at the current page index, so the user stays on the same
                            // page after a delete.
                            LoadData();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the filter controls, grid, paging buttons and title, and hooks the
        /// search, paging and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new LabelEx();
            this.dgv1 = new DataGridViewEx();
            this.lblPage = new Label();
            this.btnPrevious = new LabelEx();
            this.btnNext = new LabelEx();
            this.lblTitle = new TitleEx();
            this.txtPrintRqB = new DateTimeEx();
            this.txtPrintRqE = new DateTimeEx();
            this.txtPrintState = new DropDownEx();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Radius = 10;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(570, 51);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 34);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new EventHandler(this.BtnSearch_Click);
            // 
            // dgv1
            // 
            this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv1.BackColor = System.Drawing.Color.Transparent;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 96);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(860, 380);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "未查询到打印记录~";
            // 
            // lblPage
            // 
            this.lblPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblPage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPage.Location = new System.Drawing.Point(459, 486);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(208, 36);
            this.lblPage.TabIndex = 0;
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrevious
            // 
            this.btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Border = 0;
            this.btnPrevious._BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Radius = 10;
            this.btnPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrevious.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevious.BackgroundImageLayout = ImageLayout.Center;
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrevious.Location = new System.Drawing.Point(680, 486);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 36);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new EventHandler(this.UI030201_Click);
            // 
            // btnNext
            // 
            this.btnNext._BackColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Border = 0;
            this.btnNext._BorderColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Radius = 10;
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImageLayout = ImageLayout.Center;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(780, 486);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 36);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new EventHandler(this.UI030202_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(880, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrintRqB
            // 
            this.txtPrintRqB.BackColor = System.Drawing.Color.White;
            this.txtPrintRqB.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrintRqB.Format = "yyyy-MM-dd";
            this.txtPrintRqB.Location = new System.Drawing.Point(10, 51);
            this.txtPrintRqB.Margin = new Padding(0, 0, 0, 5);
            this.txtPrintRqB.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.txtPrintRqB.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtPrintRqB.Name = "txtPrintRqB";
            this.txtPrintRqB.ReadOnly = true;
            this.txtPrintRqB.Required = false;
            this.txtPrintRqB.Size = new System.Drawing.Size(200, 34);
            this.txtPrintRqB.TabIndex = 3;
            this.txtPrintRqB.Title = "打印日期：";
            this.txtPrintRqB.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtPrintRqB.TitleWidth = 80;
            this.txtPrintRqB.Value = new DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // txtPrintRqE
            // 
            this.txtPrintRqE.BackColor = System.Drawing.Color.White;
            this.txtPrintRqE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrintRqE.Format = "yyyy-MM-dd";
            this.txtPrintRqE.Location = new System.Drawing.Point(210, 51);
            this.txtPrintRqE.Margin = new Padding(0, 0, 0, 5);
            this.txtPrintRqE.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.txtPrintRqE.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtPrintRqE.Name = "txtPrintRqE";
            this.txtPrintRqE.ReadOnly = true;
            this.txtPrintRqE.Required = false;
            this.txtPrintRqE.Size = new System.Drawing.Size(140, 34);
            this.txtPrintRqE.TabIndex = 4;
            this.txtPrintRqE.Title = "ㅡ";
            this.txtPrintRqE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrintRqE.TitleWidth = 20;
            this.txtPrintRqE.Value = new DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // txtPrintState
            // 
            this.txtPrintState.BackColor = System.Drawing.Color.White;
            this.txtPrintState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtPrintState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrintState.Location = new System.Drawing.Point(350, 51);
            this.txtPrintState.Margin = new Padding(0, 0, 0, 5);
            this.txtPrintState.Name = "txtPrintState";
            this.txtPrintState.Size = new System.Drawing.Size(210, 34);
            this.txtPrintState.TabIndex = 5;
            this.txtPrintState.Title = "打印状态：";
            this.txtPrintState.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtPrintState.TitleWidth = 80;
            this.txtPrintState.Value = null;
            // 
            // FrmPrintReport
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(880, 532);
            this.Controls.Add(this.txtPrintRqB);
            this.Controls.Add(this.txtPrintRqE);
            this.Controls.Add(this.txtPrintState);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintReport";
            this.Text = "后台打印记录";
            this.Load += new EventHandler(this.FrmPrintReport_Load);
            this.ResumeLayout(false);
        }
    }
}
