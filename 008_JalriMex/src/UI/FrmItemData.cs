/*
 * Lets the user tick item rows from bill data and hand them back to the caller. On load it fetches
 * bill titles, keeps those of type "sp" and adds one label per title to UI0102. It then clicks the
 * remembered bill type, or the first label, through Btn_MouseClick, which restyles it, clears the
 * selection and calls BindData. BindData queries one page by date range and keyword, and BindFill
 * shows it and re-ticks rows already kept in _list. Clicks on the grid keep _list in step across
 * pages, and ValueChanged returns _list on confirm or null on cancel.
 */
namespace JalriMex.UI
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using JalriMex.IBLL;
	using JalriMex.LabelBuild.Model;
	using JalriMex.LabelBuild.Utility;

	public partial class FrmItemData : FrmBase
	{
		#region 属性
		public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

		public ITb_ShopBLL Tb_ShopBLL { get; set; }

		public IDataSyncBLL DataSyncBLL { get; set; }

		public ITb_GysBLL Tb_GysBLL { get; set; }
		#endregion
		/// <summary>
		/// Starts at 50, which is the first page-size choice; ComboBoxEx1_TextValueChanged replaces
		/// it with the picked size.
		/// </summary>
		private int _pagesize = 50;
		/// <summary>
		/// Mirrors _pageindex and is sent to the query as "page"; every handler that moves
		/// _pageindex copies it here before calling BindData.
		/// </summary>
		private int page = 0;
		private int _pageindex = 0;
		private int _pagecount = 0;
		private int _pagetotal = 0;
		/// <summary>
		/// Ticked items kept across pages and searches, matched by id; only a bill-type click
		/// empties it.
		/// </summary>
		private List<Tb_Shopsp_Print> _list = new List<Tb_Shopsp_Print>();
		/// <summary>
		/// Raised with the selected list as sender on confirm, and with a null sender on cancel.
		/// </summary>
		public event EventHandler ValueChanged;

		public FrmItemData()
		{
			InitializeComponent();

			this.UI02.Visible = false;
			this.UI03.dgv.CellClick += new DataGridViewCellEventHandler(this.DataGridView_CellClick);
			// The header's tick-all comes in ColumnHeaderMouseClick, after the grid's own (Mono raises no CellClick for a header).
			this.UI03.dgv.ColumnHeaderMouseClick += (_o, _e) => this.DataGridView_CellClick(_o, null);
			this.UI03.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;//设置剪贴板的复制模式
			this.UI03.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;//设置单元格选择模式
			this.UI0201.Value = DateTime.Now;
			this.UI0202.Value = DateTime.Now;
			this.UI0208.Keyboard = true;
			this.UI0208.KeyboardClick += (_e, _o) => this.OpenKeyboard(this.UI0208.txtText);

			// Overrides the two assignments above so the range covers all of today, from midnight
			// to 23:59:59.
			this.UI0201.Value = Convert.ToDateTime($"{DateTime.Now.ToString("yyyy-MM-dd")} 00:00:00");
			this.UI0202.Value = Convert.ToDateTime($"{DateTime.Now.ToString("yyyy-MM-dd")} 23:59:59");
		}

		/// <summary>
		/// 窗口初始化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void FrmItemData_Load(object sender, EventArgs e)
		{
			// Keys are the localized texts shown in the combo, and values are page sizes, so the
			// combo's Value is the size itself.
			Dictionary<string, object> list = new Dictionary<string, object>
			{
				{$"每页50条".ToLang(),50},
				{$"每页100条".ToLang(),100},
				{$"每页500条".ToLang(),500},
				{$"每页1000条".ToLang(),1000},
				{$"每页4000条".ToLang(),4000}
			};
			comboBoxEx1.Items = list;
			comboBoxEx1.Value = _pagesize;


			// The title query runs off the UI thread; the await resumes on the UI thread, so the
			// labels below can be built safely.
			var br = await Task.Run(() =>
			{
				return Tb_ShopspBLL.GetBillTitle(null);
			});
			if (br.Success)
			{
				// This template only gives DeserializeAnonymousType the shape bm/mc/type.
				var titles = new[] { new { bm = "", mc = "", type = "" } };
				titles = $"{br.Data}".DeserializeAnonymousType(titles).Where(t => t.type == "sp").ToArray();
				int margin = 5;
				int width = this.UI0102.Width - this.UI0102.Padding.Left * 2;
				int ctl_height = 34;
				int all_w = 0;
				for (int i = 1; i <= titles.Length; i++)
				{
					var item = titles[i - 1];
					// Each label is named by its bm so the remembered BILLTYPE can find it later
					// by name.
					LabelEx btn = new LabelEx()
					{
						_BackColor = Color.White,
						_Border = 1,
						_BorderColor = Color.FromArgb(228, 228, 228),
						ForeColor = Color.FromArgb(81, 81, 81),
						_Radius = 5,
						Font = new Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
						Margin = new Padding(0, 0, margin, margin),
						Name = item.bm,
						Height = ctl_height,
						Text = item.mc.ToLang(),
						TextAlign = ContentAlignment.MiddleCenter
					};
					this.UI0102.Controls.Add(btn);
					// Width is the measured text plus 7 px; all_w sums widths plus margins to
					// estimate how many rows the labels wrap into.
					var fw = TextRenderer.MeasureText(btn.Text, this.Font);
					btn.Width = fw.Width + 7;
					all_w += btn.Width + margin;
					this.UI01.Height = ctl_height + margin;
					btn.MouseClick += this.Btn_MouseClick;
				}
				int ycount = 1;
				if (all_w > width)
				{
					// For example, all_w 1700 with width 810 gives ceil(2.1) = 3 rows, so UI01
					// becomes 39 * 3 = 117 px high.
					ycount = (int)Math.Ceiling((double)all_w / width);
				}
				UI01.Height = (ctl_height + margin) * ycount;
			}
			// The name match ignores case through ToUpper; an unknown or empty saved type falls
			// back to the first label.
			string BillType = ini.GetValue(Global.Remember, "BILLTYPE");
			if (!string.IsNullOrEmpty(BillType)) {
				LabelEx btn = this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.Name.ToUpper() == BillType.ToUpper());
				if (btn != null)
				{
					Btn_MouseClick(btn, null);
				}
				else {
					Btn_MouseClick(this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault(), null);
				}
			}
			else
			{
				Btn_MouseClick(this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault(), null);
			}

			// BindData started above is awaiting its query, so this runs first and the grid shows
			// an empty list until the results arrive.
			BindFill(new List<Tb_Shopsp_Print>());
		}

		private void ComboBoxEx1_TextValueChanged(object sender, EventArgs e)
		{
			// A new page size restarts at the first page.
			_pageindex = 0;
			page = _pageindex;
			int.TryParse(comboBoxEx1.Value.ToString(), out _pagesize);
			ini.SetValue(Global.Remember, "PAGESIZE", _pagesize.ToString());
			BindData();
		}

		/// <summary>
		/// 分类点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Btn_MouseClick(object sender, MouseEventArgs e)
		{
			// White text marks the selected label, so finding it and resetting its style leaves at
			// most one highlighted.
			var check = this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
			if (check != null)
			{
                check._Border = 1;
                check._BorderColor = Color.FromArgb(228, 228, 228);
				check._BackColor = Color.White;
                check.ForeColor = Color.FromArgb(81, 81, 81);
            }

			var select = sender as LabelEx;
			if (select != null)
			{
				select.Visible = true;
				select._Border = 0;
				select._BorderColor = Color.Transparent;
				select._BackColor = UIConfig.GetColor.BtnBackColor;
				select.ForeColor = Color.White;
				var BillType = select.Name.ToUpper();
				ini.SetValue(Global.Remember, "BILLTYPE", BillType);
				ini.SetValue(Global.Remember, "BILLNAME", select.Text);
				// The parent's title follows the bill name only while the bill-type bar UI01 is
				// hidden.
				var Me = this.ParentForm as FrmItemImport;
                if (Me != null && !this.UI01.Visible)
                {
                    Me.Text = select.Text;
                }
                // Changing bill type drops all ticked rows and the keyword, then reloads from page
                // 0.
                _list.Clear();
                this.UI02.Visible = true;
				this.UI0208.Value = string.Empty;
				_pageindex = 0;
				page = _pageindex;
				this.BindData();
			}
		}

		private async void BindData()
		{
			// Inputs are read on the UI thread before Task.Run; the formats cut both dates to
			// whole days.
			string sp_info = this.UI0208.Value;
			string bm_prog = ini.GetValue(Global.Remember, "BILLTYPE");
			var id_gsjg = this.Tb_ShopBLL.GetShopId();
			string rq_b = this.UI0201.Value.ToString("yyyy-MM-dd 00:00:00");
			string rq_e = this.UI0202.Value.ToString("yyyy-MM-dd 23:59:59");
			Hashtable ht = new Hashtable();
			// The mask covers the form while the query runs and is disposed once the await
			// returns.
			var mask = new MaskPanel(this, 30, true, $"正在刷新数据...".ToLang());
			var br = await Task.Run(() => {
				ht.Add("id_gsjg", id_gsjg);
				ht.Add("bm_prog", bm_prog);
				ht.Add("sp_info", sp_info);
				ht.Add("rq_b", rq_b);
				ht.Add("rq_e", rq_e);
				ht.Add("page", page.ToString());
				ht.Add("pageSize", _pagesize.ToString());
				return Tb_ShopspBLL.GetNewItemData(ht);
			});
			mask.Dispose();
			try
			{
				// br.Data is dynamic, so a value that is not a List<Tb_Shopsp_Print> fails at the
				// call and the catch shows an empty grid instead.
				dynamic list = br.Data;
				BindFill(list);
			}
			catch (Exception)
			{
				BindFill(new List<Tb_Shopsp_Print>());
			}

			// The total comes from the first message; for example, total 120 with size 50 gives 3
			// pages, and the first page shows as 1/3.
			int.TryParse(br.Message.FirstOrDefault(), out _pagetotal);
			_pagecount = (int)Math.Ceiling((double)_pagetotal / _pagesize);
			UI0403.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
		}

		private void BindFill(List<Tb_Shopsp_Print> list)
		{
			// Row numbers continue across pages: page index 2 with size 50 starts at 101.
			int xh = _pageindex * _pagesize;
			foreach (var item in list)
			{
				xh++;
				item.xh = xh;
				item.dj_cx = item.dj_cx.Digit(_dj_digit);
				item.dj_hy = item.dj_hy.Digit(_dj_digit);
				item.dj_hy_cx = item.dj_hy_cx.Digit(_dj_digit);
				item.dj_ls = item.dj_ls.Digit(_dj_digit);
				item.dj_jh = item.dj_jh.Digit(_dj_digit);
				item.dj_pf = item.dj_pf.Digit(_dj_digit);
				item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
				item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
			}
			this.UI03.Fill(list, false, null, null, null, HideColumns + $"count,");
			var dgv = this.UI03.dgv;
			var checks = true;
			for (int i = 0; i < dgv.RowCount; i++)
			{
				var find = this._list.FirstOrDefault(t => t.id == (dgv.Rows[i].Cells["id"].Value?.ToString() ?? ""));
				if (find != null)
				{
					dgv.Rows[i].Cells["check"].Value = true;
				}
				else
				{
					checks = false;
				}
			}
			// The tick-all header is on only when every shown row is ticked and the grid has rows.
			CheckBoxState.check = checks && dgv.RowCount>0;
		}

		/// <summary>
		/// Scans the whole bound list rather than the clicked cell, so it also works for a header
		/// click where e is null. Ticked rows missing from _list are added and unticked ones are
		/// removed.
		/// </summary>
		private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			var dgv = this.UI03.dgv;
            if (dgv.DataSource is System.ComponentModel.BindingList<Tb_Shopsp_Print> dataSource)
            {
                foreach (var item in dataSource)
                {
                    var find = _list.FirstOrDefault(t => t.id == item.id);
                    if (item.check)
                    {
                        if (find == null)
                        {
							_list.Add(item);
                        }
                    }
                    else
                    {
                        if (find != null)
                        {
							_list.Remove(find);
                        }
                    }
                }
                lblSelect.Text = $"已选 {_list.Count}";
            }
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
		{
			// Already on the first page, so nothing to do.
			if (_pageindex < 1) return;

			_pageindex--;
			page = _pageindex;
			BindData();
		}

		private void BtnNext_Click(object sender, EventArgs e)
		{
			// Stops on the last page, or when the count is zero and there are no pages.
			if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
			_pageindex++;
			page = _pageindex;
			BindData();
		}


		private void BtnSearch_Click(object sender, EventArgs e)
		{
			var BillType = ini.GetValue(Global.Remember, "BILLTYPE");
			var rq_b = this.UI0201.Value;
			var rq_e = this.UI0202.Value;
			// A start date later than the end date is rejected before any query.
			if (rq_b > rq_e)
			{
				using (var toast = new Messages($"开单日期不合法".ToLang(), true, true))
				{
					toast.ShowDialog(this);
				}

				return;
			}
            _pageindex = 0;
            page = _pageindex;
            this.BindData();
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.ValueChanged?.Invoke(null, e);
		}


		private void BtnConfirm_Click(object sender, EventArgs e)
		{
			// Commits a pending checkbox edit before the checks below.
			this.UI03.dgv.EndEdit();

			if (this.UI03.dgv.Rows.Count == 0)
			{
				using (var toast = new Messages($"未查询到单据".ToLang(), true, true))
				{
					toast.ShowDialog(this);
				}

				return;
			}
            var list = _list;
            if (!list.Any())
			{
				using (var toast = new Messages($"请选择单据".ToLang(), true, true))
				{
					toast.ShowDialog(this);
				}

				return;
			}
			// The live _list is passed, not a copy.
			this.ValueChanged?.Invoke(list, null);
		}

		/// <summary>
		/// Escape closes the parent FrmItemImport, Enter confirms and Ctrl+S searches; each returns
		/// true so the key goes no further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				var Me = this.ParentForm as FrmItemImport;
				if (Me != null)
				{
					Me.Close();
				}

				return true;
			}
			if (keyData == Keys.Enter)
			{
                this.BtnConfirm_Click(null, null);
				return true;
			}
			if (keyData == (Keys.S | Keys.Control))
			{
                this.BtnSearch_Click(null, null);
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
