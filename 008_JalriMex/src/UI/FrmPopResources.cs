/*
 * Shows resources in a paged, filterable grid and lets the user add, batch-import, edit, preview
 * and delete them. The designer wires the Shown event to FrmPopResources_Load, which fills the
 * source filter and calls BindData. BindData can sync resources on a worker thread first, then
 * reads the full list, filters it and cuts out one page. It passes that page to BindFill, which
 * loads images in the background and fills the grid. The paging fields are shared by the page
 * buttons, the search button and BindData. Rows whose res_type is 99 are treated as protected:
 * their checkbox is blanked, they get no edit or delete icons, and the edit and delete handlers
 * ignore them.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.ReportDesign.Utility;
using JalriMex.IDAL;
using JalriMex.IBLL;
using JalriMex.BLL;
using JalriMex.DBUtility;

namespace JalriMex.UI
{
    public partial class FrmPopResources : FrmBase
    {
        /// <summary>
        /// Tb_ResourceBLL and DataSyncBLL must be set before the form is first shown, because the
        /// Shown handler calls BindData, which uses both.
        /// </summary>
        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }
        public IDataSyncBLL DataSyncBLL { get; set; }
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        #region 页面加载
        public FrmPopResources()
        {
            InitializeComponent();
            // When the left menu is in use, the top bar is hidden, and the return button inside it
            // goes with it.
            if (Global.LeftMenu)
            {
                UI01.Visible = false;
            }

            #region Assign Style
            dgv1.dgv.AllowUserToResizeColumns = false;
            dgv1.dgv.AllowUserToOrderColumns = false;

            dgv1.dgv.RowTemplate.Height = 51;

            // CellClick fires for a click anywhere in a cell, not just on its content, so the
            // preview, edit and delete icons respond to clicks on blank cell area too.
            dgv1.dgv.CellClick += Dgv_CellContentClick;
            dgv1.dgv.CellFormatting += Dgv_CellFormatting;
            dgv1.dgv.CellPainting += Dgv_CellPainting;
            #endregion

        }
        /// <summary>
        /// The res_type cell is compared by its string form, so a protected row matches whether the
        /// column holds 99 as a number or as text. A null value leaves the check cell empty.
        /// </summary>
        private void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.dgv.Columns["check"].Index)
            {
                if ((dgv1.dgv.Rows[e.RowIndex].Cells["res_type"].Value?.ToString() ?? "") == "99")
                {
                    e.Value = null;
                }
            }
        }
        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.dgv.Columns["check"].Index)
            {
                if ((dgv1.dgv.Rows[e.RowIndex].Cells["res_type"].Value?.ToString() ?? "") == "99")
                {
                    // Only the background is painted and Handled stops the default drawing, so no
                    // checkbox box is drawn for protected rows.
                    e.PaintBackground(e.ClipBounds, true);
                    e.Handled = true;  // 阻止其他绘制逻辑
                }
            }
        }
        private void FrmPopResources_Load(object sender, EventArgs e)
        {
            Dictionary<string, object> listdll = new Dictionary<string, object>();
            string name = UI0204.Value;
            // Each key is the text shown in the list and each value is the filter value. "全部" maps
            // to an empty string, which BindData reads as no source filter.
            listdll.Add("全部", "");
            listdll.Add("企业资源", "企业资源");
            listdll.Add("系统资源", "系统资源");
            UI0205.Items = listdll;
            UI0205.Value = "";
            // This calls BindData with its default refresh of true, so a sync runs before the
            // first list is shown.
            BindData();
        }
        #endregion
        #region 页码跳转
        /// <summary>
        /// _pageindex is zero-based, _pagecount is the number of pages, and _pagetotal is the
        /// number of rows after filtering. BindData recomputes the last two each time it runs.
        /// </summary>
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        private int _pagesize = 10;
        private void UI030201_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1) return;
            _pageindex--;

            // refresh false skips the sync, so paging only filters and slices the list again.
            BindData(false);
        }
        private void UI030202_Click(object sender, EventArgs e)
        {
            // This blocks moving past the last page, and blocks any move when there are no pages.
            if (_pageindex >= _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            BindData(false);
        }
        #endregion
        #region 资源列表
        /// <summary>
        /// Holds the complete list as last read from Tb_ResourceBLL, before any filtering or
        /// paging.
        /// </summary>
        List<Resource> _list = new List<Resource>();
        
        private void UI0206_Click(object sender, EventArgs e)
        {
            // A new search always starts again at the first page.
            _pageindex = 0;
            BindData();
        }
        /// <summary>
        /// async void, so callers carry on before it finishes. With refresh true, the sync runs on
        /// the thread pool and the rest continues on the UI thread after the await.
        /// </summary>
        private async void BindData(bool refresh=true)
        {
             if (refresh)
            {
                await Task.Run(() =>
                {
                    DataSyncBLL.SyncResources(null);
                });
            }
            string name = UI0204.Value;
            string type = UI0205.Value?.ToString()??"";
            _list = Tb_ResourceBLL.GetList();
            // Entries with an empty id are dropped before filtering.
            var list = EntityUtil.Mapper<Resource, Resource>(_list).Where(t => !string.IsNullOrEmpty(t.id));
            if (!string.IsNullOrEmpty(name))
            {
                // Name filter is a substring match on mc. Source filter is an exact match on
                // from_resource.
                list = list.Where(t => t.mc.Contains(name)).ToList();
            }
            if (!string.IsNullOrEmpty(type))
            {
                list = list.Where(t => t.from_resource== type).ToList();
            }
            var index = 0;
            // xh numbers the whole filtered list in order, so rows on page 2 show 11 to 20.
            foreach (var item in list)
            {
                index++;
                item.xh = index;
            }
            _pagetotal = list.Count();
            // Example: 23 rows with a page size of 10 gives Ceiling(2.3) = 3 pages.
            _pagecount = (int)Math.Ceiling(_pagetotal / (double)_pagesize);
            // This clamps the page when a new filter leaves fewer pages. If the index is 4 and
            // only 2 pages remain, it becomes 1. With no rows it becomes 0, and the label reads
            // 1/0.
            if (_pageindex > _pagecount - 1) _pageindex = Math.Max(_pagecount - 1, 0);
            UI0401.Text = string.Format("{0}：{1}   {2}/{3}", "总数".ToLang(), _pagetotal, _pageindex + 1, _pagecount);

            var listLimit = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            BindFill(listLimit);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S runs the search. Returning true stops the key from reaching the focused
            // control.
            if (keyData == (Keys.S | Keys.Control))
            {
                UI0206.PerformClick();
                return true; // 执行完后将消息装置拦截掉 
            }
           
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void UI0101_Click(object sender, EventArgs e)
        {
            // Only acts when the form is hosted inside FrmMain; it then shows
            // nav.FrmPopLabelManager in the main container.
            var main = this.ParentForm as FrmMain;
            if (main != null)
            {
                var frm = nav.FrmPopLabelManager;
                main.ShowForm(main.container, frm);
            }
        }

        /// <summary>
        /// This single 1×1 bitmap is shared by every protected row as its edit and delete image, so
        /// those cells show no icon.
        /// </summary>
        Bitmap bitmap = new Bitmap(1, 1);
        private async void BindFill(List<Resource> list)
        {
            var dgv = dgv1.dgv;
            // For the master user, every row's res_type is reset to 0 below. That turns off
            // protected-row handling, so checkboxes, edit and delete all work for them.
            var master = LoginInfo_POP.id_masteruser == "0";
            // The mask covers the grid panel while images load off the UI thread, and it is
            // disposed before the grid is filled.
            var mask = new MaskPanel(UI0301, 30, true, "正在加载".ToLang());
            await Task.Run(() =>
            {
              
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.id))
                    {
                        Bitmap img = ConvertUtil.FileToBitmap(FileUtil.GetFile(item.id));
                        item.view = img;                      
                    }
                    if (master)
                    {
                        item.res_type = 0;
                    }
                    item.edit = (item.res_type == 99 ) ? bitmap : global::JalriMex.UI.Properties.Resources.btnEdit;
                    item.delete = (item.res_type == 99) ? bitmap : global::JalriMex.UI.Properties.Resources.btnDelete;
                }
            });
            mask.Dispose();
            dgv1.Fill(list);
            var mcolumnPrint = dgv.Columns["view"] as DataGridViewImageColumn;
            if (mcolumnPrint != null)
                mcolumnPrint.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Each call loads fresh bitmaps for the page, so memory is cleared after every fill.
            RecycleUtil.ClearMemory();
        }
        #endregion
        #region 新增
        private void UI0201_Click(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmResources>())
            {
                frm._add = true;
                frm.ShowDialog(this);
                // The list is reloaded and re-synced whatever the add dialog returns.
                BindData();
            }
        }
        #endregion
        #region 编辑
        private void Edit_Click(object sender, EventArgs e)
        {
            // The sender is the row's Resource, passed in by the cell click handler, not a
            // control.
            var resource = sender as Resource;
            if (resource == null) return;
            if (resource.res_type == 99) return;
            if (string.IsNullOrEmpty(resource.id)) return;
            using (var frm = AutoFac.Resolve<FrmPopResourcesAdd>())
            {
                frm.resource = resource;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string path = FileUtil.GetResourcePath(resource.id);
                    // The cached bitmap for this resource's path is dropped so that the edited
                    // image is read again from disk.
                    BitmapCache.Remove(path);//每次编辑刷新BitmapCache缓存                  
                    BindData();
                }
            }
        }
        #endregion
        #region 批量导入
        private void UI0202_Click(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmPopResourcesBatchAdd>())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    BindData();
                }
            }
        }
        #endregion
        #region 删除
        private async void Delete_Click(object sender, EventArgs e)
        {
            var dgv = dgv1.dgv;
            var dgvList = dgv.DataSource as BindingList<Resource>;
            if (dgvList == null) return;
            string ids = "";
            // A Resource sender means one row's delete icon was clicked. Any other sender, such as
            // the toolbar button, deletes the checked rows instead. The grid holds only the
            // current page, so only rows checked on that page are collected.
            Resource model = sender as Resource;
            if (model != null)
            {
                if (model.res_type == 99) return;
                if (string.IsNullOrEmpty(model.id)) return;
                ids = model.id;
            }
            else
            {
                var deleteList = dgvList.Where(t => t.check && t.res_type != 99).ToList();
                if (!deleteList.Any())
                {
                    using (var m = new Messages("未选中任何项".ToLang(), true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                ids = string.Join(",", deleteList.ConvertAll(t => t.id));
            }
            using (var m = new Messages("确定要删除资源吗？".ToLang(), false))
            {
                if (m.ShowDialog(this) != DialogResult.OK) return;
            }
            BaseResult br = new BaseResult();
            var mask = new MaskPanel(UI0301, 30, true, "正在删除");
            // Ids are deleted one at a time. The first failure stops the loop and returns its
            // result, and ids deleted before it stay deleted.
            var result = await Task.Run(() =>
            {
                var id = ids.Split(',');
                Hashtable table = new Hashtable();
                foreach (var item in id)
                {
                    // The same table is cleared and reused for each id, so each Delete call gets
                    // exactly one id.
                    table.Clear();
                    table.Add("id", item);
                    br = Tb_ResourceBLL.Delete(table);
                    if (!br.Success)
                    {
                        return br;
                    }
                }
                return br;
            });
            br = result;
            mask.Dispose();
            using (var m = new Messages(br.Message.FirstOrDefault().ToLang(), true, br.Success))
            {
                m.ShowDialog(this);
            }
            if (br.Success)
            {
                // The list is reloaded only after a fully successful delete.
                BindData();
            }
        }
        #endregion
        #region 基本操作
        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            var dgv = dgv1.dgv;
            // The clicked row's bound Resource is read before the column is checked, so preview,
            // edit and delete all act on that row.
            var model = dgv.Rows[e.RowIndex].DataBoundItem as Resource;
            var dgvList = dgv.DataSource as BindingList<Resource>;
            if (dgvList == null) return;
            var applist = dgvList.ToList();
            #region 图片查看

            if (e.ColumnIndex == dgv.Columns["view"].Index)
            {
                #region 描述

                var img = model.view;
                // If no image was loaded for the row, the click does nothing.
                if (img == null)
                    return;
                using (var frm = AutoFac.Resolve<FrmPopResourcesPreview>())
                {
                    frm._Bitmap = img;
                    frm.ShowDialog(this);
                }
                #endregion
            }
            #endregion
            else if (e.ColumnIndex == dgv.Columns["edit"].Index)
            {
                // model is passed as the sender, which puts Edit_Click and Delete_Click into their
                // single-row mode.
                Edit_Click(model, e);
            }
            else if (e.ColumnIndex == dgv.Columns["delete"].Index)
            {
                Delete_Click(model, e);
            }
        }

        #endregion
    }
}
