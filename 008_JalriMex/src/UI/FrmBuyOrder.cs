/*
 * Lists the user's purchase orders a page at a time, with a keyword filter. LoadData sends the
 * keyword, zero-based page index and page size to PayServiceBLL.GetList on a worker thread. It
 * deserializes the JSON reply into a PageNavigate, formats each amount and fills the grid. Search,
 * previous and next only change _pageindex and call LoadData again. Clicking the third grid column
 * copies that row's "dh" value to the clipboard.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 采购单
    /// </summary>
    public class FrmBuyOrder : FrmBase
    {
        /// <summary>
        /// Must be assigned before the form loads, because FrmBuy_Load calls LoadData, which uses
        /// it from a worker thread.
        /// </summary>
        public IPayServiceBLL PayServiceBLL { get; set; }

        #region FrmBuyOrder 构造器
        /// <summary>
        /// 采购单
        /// </summary>
        public FrmBuyOrder()
        {
            InitializeComponent();
        }
        #endregion

        #region BtnSearch_Click 搜索
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // A new keyword restarts at the first page so the index can't point past the new
            // result's page count.
            _pageindex = 0;
            LoadData();
        }
        #endregion

        #region FrmBuy_Load 窗体加载
        private void FrmBuy_Load(object sender, EventArgs e)
        {
            // Ignores header clicks (RowIndex -1); only column index 2 copies, and the copied
            // value always comes from the "dh" cell of the clicked row.
            dgv1.dgv.CellMouseDown += (_o, _e) =>
            {
                DataGridView dgv = (DataGridView)_o;
                if (_e.RowIndex >= 0 && _e.ColumnIndex == 2)
                {
                    object value = dgv.Rows[_e.RowIndex].Cells["dh"].Value;
                    Clipboard.SetDataObject(value);
                }
            };

            dgv1.Fill(new List<LabelBuild.Model.PayOrderList>());

            LoadData();
        }
        #endregion

        /// <summary>
        /// _pageindex is zero-based; _pagecount and _pagetotal are kept from the last successful
        /// reply; each request asks for 10 rows.
        /// </summary>
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        private int _pagesize = 10;

        #region LoadData 分页获取业务数据
        /// <summary>
        /// 分页获取业务数据
        /// </summary>
        private async void LoadData()
        {
            Hashtable ht = new Hashtable();
            // The keyword is read here, on the UI thread, because the worker lambda must not touch
            // controls.
            string keyword = txtKeyword.Value.Trim();

            MaskPanel mask = new MaskPanel(this);
            var br = await System.Threading.Tasks.Task.Run<LabelBuild.Model.BaseResult>(() =>
             {
                 ht.Add("keyword", keyword);
                 ht.Add("page", _pageindex);
                 ht.Add("pageSize", _pagesize);
                 return PayServiceBLL.GetList(ht);
             });
            // The mask stays over the form only while the request runs.
            mask.Dispose();

            // On failure the grid keeps its previous rows, but the counter label is still
            // rewritten below.
            if (br.Success)
            {
                LabelBuild.Model.PageNavigate<List<LabelBuild.Model.PayOrderList>> pn = LabelBuild.Utility.JsonConvert.DeserializeObject<LabelBuild.Model.PageNavigate<List<LabelBuild.Model.PayOrderList>>>(br.Data.ToString());
                _pagetotal = pn.TotalCount;
                _pagecount = pn.PageCount;
                foreach (var item in pn.Data)
                {
                    item.je_pay_str = string.Format("¥ {0}", LabelBuild.Utility.DecimalExtension.Digit(item.je_pay, 2));
                }
                dgv1.Fill(pn.Data);
            }

            // With 23 records, _pageindex 1 and 3 pages, the label shows "23   2/3" after the
            // translated prefix.
            UI030203.Text = "总数：".ToLang() + string.Format("{0}   {1}/{2}", _pagetotal, _pageindex + 1, _pagecount);
        }
        #endregion

        #region UI030201_Click 上一页
        private void UI030201_Click(object sender, EventArgs e)
        {
            // Already on the first page, so nothing is reloaded.
            if (_pageindex < 1) return;
            _pageindex--;
            LoadData();
        }
        #endregion

        #region UI030202_Click 下一页
        private void UI030202_Click(object sender, EventArgs e)
        {
            // With 3 pages, index 2 is the last and stops here; a page count of 0 also blocks
            // moving forward.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            LoadData();
        }
        #endregion

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the search, previous and next clicks and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.dgv1 = new DataGridViewEx();
            this.UI030203 = new System.Windows.Forms.Label();
            this.UI030201 = new System.Windows.Forms.LabelEx();
            this.UI030202 = new System.Windows.Forms.LabelEx();
            this.UI030209 = new System.Windows.Forms.Label();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.SuspendLayout();
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(10, 50);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "模板名称/订单号";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(220, 36);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.Transparent;
            this.btnSearch._Radius = 10;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(226, 50);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 36);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // dgv1
            // 
            this.dgv1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv1.BackColor = System.Drawing.Color.Transparent;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 96);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(860, 380);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "未查询到购买记录~";
            // 
            // UI030203
            // 
            this.UI030203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030203.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI030203.Location = new System.Drawing.Point(459, 486);
            this.UI030203.Name = "UI030203";
            this.UI030203.Size = new System.Drawing.Size(208, 36);
            this.UI030203.TabIndex = 0;
            this.UI030203.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI030201
            // 
            this.UI030201._BackColor = System.Drawing.Color.Gainsboro;
            this.UI030201._Border = 0;
            this.UI030201._BorderColor = System.Drawing.Color.Transparent;
            this.UI030201._Radius = 10;
            this.UI030201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030201.BackColor = System.Drawing.Color.Transparent;
            this.UI030201.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI030201.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI030201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI030201.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030201.Location = new System.Drawing.Point(680, 486);
            this.UI030201.Name = "UI030201";
            this.UI030201.Size = new System.Drawing.Size(90, 36);
            this.UI030201.TabIndex = 0;
            this.UI030201.Text = "上一页";
            this.UI030201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030201.Click += new System.EventHandler(this.UI030201_Click);
            // 
            // UI030202
            // 
            this.UI030202._BackColor = System.Drawing.Color.Gainsboro;
            this.UI030202._Border = 0;
            this.UI030202._BorderColor = System.Drawing.Color.Transparent;
            this.UI030202._Radius = 10;
            this.UI030202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030202.BackColor = System.Drawing.Color.Transparent;
            this.UI030202.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI030202.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI030202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030202.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI030202.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030202.Location = new System.Drawing.Point(780, 486);
            this.UI030202.Name = "UI030202";
            this.UI030202.Size = new System.Drawing.Size(90, 36);
            this.UI030202.TabIndex = 0;
            this.UI030202.Text = "下一页";
            this.UI030202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030202.Click += new System.EventHandler(this.UI030202_Click);
            // 
            // UI030209
            // 
            this.UI030209.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI030209.AutoSize = true;
            this.UI030209.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.UI030209.Location = new System.Drawing.Point(10, 496);
            this.UI030209.Name = "UI030209";
            this.UI030209.Size = new System.Drawing.Size(140, 17);
            this.UI030209.TabIndex = 0;
            this.UI030209.Text = "提示：点击订单号可复制";
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(880, 40);
            this.titleEx1.TabIndex = 0;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmBuyOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(880, 532);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.UI030209);
            this.Controls.Add(this.UI030203);
            this.Controls.Add(this.UI030201);
            this.Controls.Add(this.UI030202);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBuyOrder";
            this.Text = "购买记录";
            this.Load += new System.EventHandler(this.FrmBuy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBoxEx txtKeyword;
        private System.Windows.Forms.LabelEx btnSearch;
        private DataGridViewEx dgv1;
        private System.Windows.Forms.Label UI030203;
        private System.Windows.Forms.LabelEx UI030201;
        private System.Windows.Forms.LabelEx UI030202;
        private System.Windows.Forms.Label UI030209;
        private System.Windows.Forms.TitleEx titleEx1;
    }
}
