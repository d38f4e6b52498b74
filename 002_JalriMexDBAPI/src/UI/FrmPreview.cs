/*
 * Shows the caller-filled _list of Items in a grid, filtered by a keyword and split into pages of
 * ten. Load, the search button and the Enter key all go through Build, which asks GetList for one
 * page. GetList recomputes the totals that Previous and Next use as bounds and that the footer
 * label shows. GetList and Build write back into the shared Items (row numbers, dj_tj taking dj_ls
 * when not positive, dj_ values passed through Digit), so the objects the caller later receives
 * have been changed. Confirm hands the full list to TransfEvent subscribers and closes.
 */
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.DBAPI.UI
{
    public class FrmPreview : FrmBase
    {
        public delegate void TransfDelegate(List<Items> items);
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// _pageindex is zero-based; _pagetotal and _pagecount are set only by GetList, so they
        /// stay zero until the first Build.
        /// </summary>
        int _pagesize = 10, _pagetotal, _pagecount, _pageindex;
        public List<Items> _list = new List<Items>();

        private IContainer components;
        private TitleEx PNLHead;
        private Panel PNLFoot;
        private Panel PNLSearch;
        private Panel PNLMain;
        private LabelEx btnSearch;
        private LabelEx btnConfirm;
        private LabelEx btnNext;
        private LabelEx btnPrevious;
        private Label lblTotal;
        private TextBoxEx txtKeyword;
        private DataGridViewEx dgv1;

        public FrmPreview()
        {
            InitializeComponent();
            MoveControl(PNLHead);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter runs a search and is then still passed on to the base handling.
                Search_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void Search_Click(object sender, EventArgs e)
        {
            // Search goes back to the first page, because a new keyword can leave fewer pages than
            // the current index.
            _pageindex = 0;
            Build();
        }
        private void FrmPreview_Load(object sender, EventArgs e)
        {
            Build();
        }
        void Build(bool reset = true)
        {
            var list = GetList(_pageindex, _pagesize);
            foreach (var item in list)
            {
                item.dj_hy = item.dj_hy.Digit();
                item.dj_ls = item.dj_ls.Digit();
                item.dj_ls_old = item.dj_ls_old.Digit();
                item.dj_tj = item.dj_tj.Digit();
            }
            dgv1.Fill(list);
            dgv1.dgv.Columns["check"].Visible = false;
            lblTotal.Text = string.Format("总数：{0}  {1}/{2}", _pagetotal, _pageindex + 1, _pagecount);
        }
        List<Items> GetList(int _pageindex, int _pagesize)
        {
            var keyword = txtKeyword.Value.Trim();
            // bm, barcode and mc match case-sensitively, while zjm ignores case; an empty keyword
            // matches any item with at least one of these four fields non-null.
            var data = _list.Where(t => t.bm?.Contains(keyword) is true || t.barcode?.Contains(keyword) is true || t.mc?.Contains(keyword) is true || t.zjm?.ToUpper().Contains(keyword.ToUpper()) is true).ToList();
            var xh = 0;
            foreach (var item in data)
            {
                // Numbering restarts at 1 over the filtered list, so xh follows the filter and not
                // the position in _list.
                item.xh = ++xh;
                if (item.dj_tj <= 0)
                {
                    item.dj_tj = item.dj_ls;
                }
            }
            _pagetotal = data.Count();
            // This is ceiling division: 25 matches give (25 + 9) / 10 = 3 pages, and no matches
            // give 0 pages with the label reading 1/0.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            var result = data.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            return result;
        }

        private void Previous_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
            {
                return;
            }
            _pageindex--;
            Build(false);
        }
        private void Next_Click(object sender, EventArgs e)
        {
            // With zero pages the bound is -1, so Next does nothing.
            if (_pageindex >= _pagecount - 1)
            {
                return;
            }
            _pageindex++;
            Build(false);
        }
        private void Confirm_Click(object sender, EventArgs e)
        {
            // All loaded rows are passed back, not only the current page. The dialog stays open unless the
            // grid holds a BindingList<Items>.
            var list = dgv1.dgv.DataSource as BindingList<Items>;
            if (list != null)
            {
                TransfEvent?.Invoke(_list.ToList());
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            PNLHead = new TitleEx();
            PNLFoot = new Panel();
            btnNext = new LabelEx();
            lblTotal = new Label();
            btnPrevious = new LabelEx();
            btnConfirm = new LabelEx();
            PNLSearch = new Panel();
            txtKeyword = new TextBoxEx();
            btnSearch = new LabelEx();
            PNLMain = new Panel();
            dgv1 = new DataGridViewEx();
            PNLFoot.SuspendLayout();
            PNLSearch.SuspendLayout();
            PNLMain.SuspendLayout();
            SuspendLayout();
            // 
            // PNLHead
            // 
            PNLHead.BackColor = Color.FromArgb(230, 238, 253);
            PNLHead.Dock = DockStyle.Top;
            PNLHead.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            PNLHead.ForeColor = Color.FromArgb(51, 51, 51);
            PNLHead.Image = null;
            PNLHead.Location = new Point(0, 0);
            PNLHead.Name = "PNLHead";
            PNLHead.Size = new Size(1200, 40);
            PNLHead.TabIndex = 0;
            PNLHead.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PNLFoot
            // 
            PNLFoot.Controls.Add(btnNext);
            PNLFoot.Controls.Add(lblTotal);
            PNLFoot.Controls.Add(btnPrevious);
            PNLFoot.Controls.Add(btnConfirm);
            PNLFoot.Dock = DockStyle.Bottom;
            PNLFoot.Location = new Point(0, 576);
            PNLFoot.Name = "PNLFoot";
            PNLFoot.Size = new Size(1200, 44);
            PNLFoot.TabIndex = 0;
            // 
            // btnNext
            // 
            btnNext._BackColor = Color.Gainsboro;
            btnNext._Border = 0;
            btnNext._BorderColor = Color.Transparent;
            btnNext._Radius = 10;
            btnNext.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnNext.ForeColor = Color.FromArgb(94, 94, 94);
            btnNext.Location = new Point(110, 0);
            btnNext.Margin = new Padding(10, 10, 0, 10);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(90, 34);
            btnNext.TabIndex = 3;
            btnNext.Text = "下一页";
            btnNext.TextAlign = ContentAlignment.MiddleCenter;
            btnNext.Click += new EventHandler(Next_Click);
            // 
            // lblTotal
            // 
            lblTotal.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTotal.ForeColor = Color.FromArgb(102, 102, 102);
            lblTotal.Location = new Point(230, 7);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(240, 20);
            lblTotal.TabIndex = 1;
            lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnPrevious
            // 
            btnPrevious._BackColor = Color.Gainsboro;
            btnPrevious._Border = 0;
            btnPrevious._BorderColor = Color.Transparent;
            btnPrevious._Radius = 10;
            btnPrevious.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnPrevious.ForeColor = Color.FromArgb(94, 94, 94);
            btnPrevious.Location = new Point(10, 0);
            btnPrevious.Margin = new Padding(10, 10, 0, 10);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(90, 34);
            btnPrevious.TabIndex = 3;
            btnPrevious.Text = "上一页";
            btnPrevious.TextAlign = ContentAlignment.MiddleCenter;
            btnPrevious.Click += new EventHandler(Previous_Click);
            // 
            // btnConfirm
            // 
            btnConfirm._BackColor = Color.FromArgb(101, 133, 243);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = Color.Transparent;
            btnConfirm._Radius = 10;
            btnConfirm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnConfirm.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnConfirm.ForeColor = Color.White;
            btnConfirm.Location = new Point(1100, 0);
            btnConfirm.Margin = new Padding(10, 10, 0, 10);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(90, 34);
            btnConfirm.TabIndex = 3;
            btnConfirm.Text = "确定";
            btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            btnConfirm.Click += new EventHandler(Confirm_Click);
            // 
            // PNLSearch
            // 
            PNLSearch.Controls.Add(txtKeyword);
            PNLSearch.Controls.Add(btnSearch);
            PNLSearch.Dock = DockStyle.Top;
            PNLSearch.Location = new Point(0, 40);
            PNLSearch.Name = "PNLSearch";
            PNLSearch.Size = new Size(1200, 44);
            PNLSearch.TabIndex = 0;
            // 
            // txtKeyword
            // 
            txtKeyword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtKeyword.BackColor = Color.White;
            txtKeyword.Empty = false;
            txtKeyword.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            txtKeyword.Keyboard = false;
            txtKeyword.Location = new Point(890, 5);
            txtKeyword.Name = "txtKeyword";
            txtKeyword.PasswordChar = '\0';
            txtKeyword.Prompt = "请输入";
            txtKeyword.ReadOnly = false;
            txtKeyword.Size = new Size(200, 34);
            txtKeyword.TabIndex = 0;
            txtKeyword.Title = "";
            txtKeyword.TitleWidth = 0;
            txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            btnSearch._BackColor = Color.FromArgb(101, 133, 243);
            btnSearch._Border = 0;
            btnSearch._BorderColor = Color.Transparent;
            btnSearch._Radius = 10;
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnSearch.ForeColor = Color.White;
            btnSearch.Location = new Point(1100, 5);
            btnSearch.Margin = new Padding(10, 10, 0, 10);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(90, 34);
            btnSearch.TabIndex = 3;
            btnSearch.Text = "查询";
            btnSearch.TextAlign = ContentAlignment.MiddleCenter;
            btnSearch.Click += new EventHandler(Search_Click);
            // 
            // PNLMain
            // 
            PNLMain.Controls.Add(dgv1);
            PNLMain.Dock = DockStyle.Fill;
            PNLMain.Location = new Point(0, 84);
            PNLMain.Name = "PNLMain";
            PNLMain.Padding = new Padding(10, 5, 10, 10);
            PNLMain.Size = new Size(1200, 492);
            PNLMain.TabIndex = 1;
            // 
            // dgv1
            // 
            dgv1.BackColor = Color.White;
            dgv1.Dock = DockStyle.Fill;
            dgv1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dgv1.Location = new Point(10, 5);
            dgv1.Name = "dgv1";
            dgv1.Size = new Size(1180, 477);
            dgv1.TabIndex = 0;
            dgv1.Title = "";
            // 
            // FrmPreview
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1200, 620);
            Controls.Add(PNLMain);
            Controls.Add(PNLSearch);
            Controls.Add(PNLFoot);
            Controls.Add(PNLHead);
            MinimizeBox = false;
            Name = "FrmPreview";
            Text = "数据预览";
            Load += new EventHandler(FrmPreview_Load);
            PNLFoot.ResumeLayout(false);
            PNLSearch.ResumeLayout(false);
            PNLMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
