/*
 * Shows the resource list with search, paging, add, batch import, edit, delete and preview. On
 * Shown the source filter is filled and BindData runs: it can sync first, then loads the local
 * list, filters and numbers it, works out the paging and passes one page to BindFill. BindFill
 * loads each row's preview image on a worker thread and then fills the grid. Grid clicks go to the
 * preview, Edit_Click or Delete_Click. Rows with res_type 99 show no checkbox or icons, and edit
 * and delete refuse them. _pageindex is shared by the paging buttons, search and BindData.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPopResources : FrmBase
    {
        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }
        public IDataSyncBLL DataSyncBLL { get; set; }
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        /// <summary>
        /// _pageindex is zero-based; _pagecount and _pagetotal are recomputed on every BindData
        /// call.
        /// </summary>
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        private int _pagesize = 10;
        /// <summary>
        /// Holds the unfiltered result of the last GetList call; filtering works on a mapped copy.
        /// </summary>
        private List<Resource> _list = new List<Resource>();

        /// <summary>
        /// Blank 1x1 image put in the edit and delete cells of res_type 99 rows, shared by all of
        /// them.
        /// </summary>
        private Bitmap bitmap = new Bitmap(1, 1);

        public FrmPopResources()
        {
            InitializeComponent();
            if (Global.LeftMenu)
            {
                this.UI01.Visible = false;
            }

            dgv1.dgv.AllowUserToResizeColumns = false;
            dgv1.dgv.AllowUserToOrderColumns = false;
            dgv1.dgv.RowTemplate.Height = 51;
            // CellClick rather than CellContentClick, so a click anywhere in an image cell reaches
            // the handler.
            dgv1.dgv.CellClick += Dgv_CellContentClick;
            dgv1.dgv.CellFormatting += Dgv_CellFormatting;
            dgv1.dgv.CellPainting += Dgv_CellPainting;
        }

        /// <summary>
        /// For res_type 99 rows the check cell's value is cleared, so it shows no checked state.
        /// </summary>
        private void Dgv_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
        {
            //单元格格式
            if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.dgv.Columns["check"].Index)
            {
                //不可编辑
                if ((dgv1.dgv.Rows[e.RowIndex].Cells["res_type"].Value?.ToString() ?? "") == "99")
                {
                    e.Value = null;
                }
            }
        }

        /// <summary>
        /// For res_type 99 rows only the background of the check cell is painted, and the cell is
        /// marked handled, so no checkbox is drawn.
        /// </summary>
        private void Dgv_CellPainting(object? sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.dgv.Columns["check"].Index)
            {
                //不可编辑
                if ((dgv1.dgv.Rows[e.RowIndex].Cells["res_type"].Value?.ToString() ?? "") == "99")
                {
                    e.PaintBackground(e.ClipBounds, true);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Wired to Shown. The empty value for "全部" means BindData applies no source filter.
        /// </summary>
        private void FrmPopResources_Load(object sender, EventArgs e)
        {
            Dictionary<string, object> dictType = new Dictionary<string, object>
            {
                { "全部", "" },
                { "企业资源", "企业资源" },
                { "系统资源", "系统资源" },
            };
            string name = UI0204.Value;
            UI0205.Items = dictType;
            UI0205.Value = "";
            BindData();

        }

        /// <summary>
        /// Previous page; a click on the first page is ignored. refresh is false, so no sync runs.
        /// </summary>
        private void UI030201_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
                return;
            _pageindex--;
            BindData(false);
        }

        /// <summary>
        /// Next page; stops on the last page or when there are no pages. With 25 rows there are 3
        /// pages, and index 2 is the last.
        /// </summary>
        private void UI030202_Click(object sender, EventArgs e)
        {
            if (_pageindex == (_pagecount - 1) || _pagecount == 0)
                return;
            _pageindex++;
            BindData(false);
        }

        /// <summary>
        /// Search goes back to the first page and syncs before loading.
        /// </summary>
        private void UI0206_Click(object sender, EventArgs e)
        {
            _pageindex = 0;
            BindData();
        }

        /// <summary>
        /// async void, so callers don't wait for it. When refresh is true, SyncResources(null)
        /// finishes before the list is read. Rows with an empty id are dropped, the name matches as
        /// a substring of mc, and the type must equal from_resource.
        /// </summary>
        private async void BindData(bool refresh = true)
        {
            if (refresh)
            {
                await DataSyncBLL.SyncResources(null);
            }
            string name = UI0204.Value;
            string type = UI0205.Value?.ToString() ?? "";

            _list = Tb_ResourceBLL.GetList();
            var list = EntityUtil.Mapper<Resource>(_list).Where(t => !string.IsNullOrEmpty(t.id));
            if (!string.IsNullOrEmpty(name))
            {
                list = list.Where(t => t.mc.Contains(name)).ToList();
            }
            if (!string.IsNullOrEmpty(type))
            {
                list = list.Where(t => t.from_resource == type).ToList();
            }
            var index = 0;
            foreach (var item in list)
            {
                index++;
                // xh numbers the whole filtered list before paging, so the second page starts at
                // 11.
                item.xh = index;
            }

            this._pagetotal = list.Count();
            // For example, 25 rows / 10 gives Ceiling(2.5) = 3 pages.
            this._pagecount = (int)Math.Ceiling((double)this._pagetotal / (double)_pagesize);
            // Pulls the index back when a delete or a narrower filter shrinks the list. With no
            // rows the index becomes 0 and the label reads 1/0.
            if (_pageindex > _pagecount - 1) _pageindex = Math.Max(_pagecount - 1, 0);
            UI0401.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";

            // Index 2 skips 20 rows and takes up to 10, so it shows rows 21 to 25 of 25.
            var listLimit = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            BindFill(listLimit);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S runs the search button's click.
            if (keyData == (Keys.Control | Keys.S))
            {
                UI0206.PerformClick();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void UI0101_Click(object sender, EventArgs e)
        {
            // Return swaps the label manager form into FrmMain's container; if this form isn't
            // hosted in FrmMain, nothing happens.
            if (this.ParentForm is FrmMain frmMain)
            {
                var _frm = nav.FrmPopLabelManager;
                frmMain.ShowForm(frmMain.container, _frm);
            }
        }

        private async void BindFill(List<Resource> list)
        {
            var dgv = dgv1.dgv;
            // For the master user (id_masteruser "0") every row's res_type is set to 0 below, so
            // none of the 99 limits apply.
            var master = LoginInfo_POP.id_masteruser == "0";

            var mask = new MaskPanel(UI0301, msg: "正在加载".ToLang());

            // Image files are read off the UI thread while the mask covers the grid.
            await Task.Run(() =>
            {
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.id))
                    {
                        var path = FileUtil.GetFile(item.id);
                        var img = ConvertUtil.FileToBitmap(path);
                        item.view = img;
                    }
                    if (master)
                    {
                        item.res_type = 0;
                    }
                    // Rows with res_type 99 get the blank bitmap in place of the edit and delete
                    // icons.
                    item.edit = item.res_type == 99 ? bitmap : Properties.Resources.btnEdit;
                    item.delete = item.res_type == 99 ? bitmap : Properties.Resources.btnDelete;
                }
            });
            mask.Dispose();

            dgv1.Fill(list);

            // Zoom fits each preview into the 51-pixel rows.
            if (dgv.Columns["view"] is DataGridViewImageColumn imgCol_view)
            {
                imgCol_view.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }

            RecycleUtil.ClearMemory();
        }

        private void UI0201_Click(object sender, EventArgs e)
        {
            // The list is reloaded with a sync whatever the dialog returns.
            using var frm = AutoFac.Resolve<FrmResources>();
            frm._add = true;
            frm.ShowDialog(this);
            BindData();
        }

        /// <summary>
        /// sender is the row's Resource, passed by Dgv_CellContentClick, not a control.
        /// </summary>
        private void Edit_Click(object? sender, EventArgs e)
        {
            if (sender is not Resource model)
            {
                return;
            }
            if (model.res_type == 99)
            {
                return;
            }
            if (string.IsNullOrEmpty(model.id))
            {
                return;
            }

            using var frm = AutoFac.Resolve<FrmPopResourcesAdd>();
            frm.resource = model;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                var path = FileUtil.GetResourcePath(model.id);
                // Drops the cached bitmap for this resource's path so the edited image is loaded
                // again when the grid is rebound.
                BitmapCache.Remove(path);
                BindData();
            }
        }

        private void UI0202_Click(object sender, EventArgs e)
        {
            using var frm = AutoFac.Resolve<FrmPopResourcesBatchAdd>();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                BindData();
            }
        }

        /// <summary>
        /// A Resource sender deletes that one row. Any other sender (the toolbar button) deletes
        /// the checked rows on the current page, leaving out res_type 99.
        /// </summary>
        private async void Delete_Click(object? sender, EventArgs e)
        {
            var dgv = dgv1.dgv;
            if (dgv.DataSource is not BindingList<Resource> dgvList)//这里是强制类型转换。这里的人话就是“如果这个DataSource是BindingList<Resource>类型，那么把它转换成dgvList变量供后面使用；如果不是，则退出函数。
                return;
            string ids = "";

            if (sender is Resource model)
            {
                if (model.res_type == 99)
                {
                    return;
                }
                if (string.IsNullOrEmpty(model.id))
                {
                    return;
                }
                ids = model.id;
            }
            else
            {
                var deleteList = dgvList.Where(t => t.check && t.res_type != 99).ToList();
                if (!deleteList.Any())
                {
                    using var m = new Messages("未选中任何项".ToLang());
                    m.ShowDialog(this);
                    return;
                }

                // Ids are joined with commas here and split again inside the worker.
                ids = string.Join(",", deleteList.ConvertAll(t => t.id));
            }

            var tips = "确定要删除资源吗？".ToLang();
            using (var m = new Messages(tips, false))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            var br = new BaseResult();
            var mask = new MaskPanel(UI0301, msg: "正在删除".ToLang());
            // Deletes one id at a time and stops at the first failure, returning that result; ids
            // before it have already been sent to Delete.
            br = await Task.Run(async () =>
            {
                var idArray = ids.Split(',');
                var ht = new Hashtable();
                foreach (var item in idArray)
                {
                    ht.Clear();
                    ht.Add("id", item);
                    br = await Tb_ResourceBLL.Delete(ht);
                    if (!br.Success)
                    {
                        return br; //中断执行
                    }
                }
                return br;
            });
            mask.Dispose();

            // Shows the first message of the result; the list is reloaded, with a sync, only on
            // success.
            using (var m = new Messages(br.Message.FirstOrDefault().ToLang(), true, br.Success))
            {
                m.ShowDialog(this);
            }
            if (br.Success)
            {
                BindData();
            }
        }

        private void Dgv_CellContentClick(object? sender, DataGridViewCellEventArgs e)
        {
            //其他不用调用方法
            if (e.RowIndex < 0)
            {
                return;
            }

            var dgv = dgv1.dgv;
            var model = dgv.Rows[e.RowIndex].DataBoundItem as Resource;
            if (dgv.DataSource is not BindingList<Resource> dgvList)
                return;
            var list = dgvList.ToList();

            // The preview opens only when BindFill loaded an image for the row.
            if (e.ColumnIndex == dgv.Columns["view"].Index)
            {
                var img = model.view;
                Bitmap bitmap;
                if (img == null)
                    return;
                bitmap = img;

                using var frm = AutoFac.Resolve<FrmPopResourcesPreview>();
                frm._Bitmap = bitmap;
                frm.ShowDialog(this);
            }
            else if (e.ColumnIndex == dgv.Columns["edit"].Index)
            {
                // The row model is passed as sender, which makes Edit_Click and Delete_Click act
                // on a single row.
                Edit_Click(model, e);
            }
            else if (e.ColumnIndex == dgv.Columns["delete"].Index)
            {
                Delete_Click(model, e);
            }
        }
    }
}
