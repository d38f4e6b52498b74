/*
 * Manages a two-level theme list in a grid. BindData loads every theme through Tb_UseflBLL on a
 * background thread, then filters a cloned copy by name and status in memory and hides the
 * children of folded rows. Clicks on grid cells are routed by column name to add-child, edit,
 * stop, delete, sort and fold handlers. Each handler that changes data asks for confirmation where
 * needed, calls the BLL off the UI thread, shows the result and reloads with BindData(true). _list
 * caches the last full load, and _listunfold remembers folded parents across reloads.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmThemeManager : FrmBase
    {
        public ITb_UseflBLL Tb_UseflBLL { get; set; }

        /// <summary>
        /// Full result of the last Tb_UseflBLL.GetList call; filtering always works on a clone of
        /// it, so it is never narrowed in place.
        /// </summary>
        private List<Tb_Usefl> _list = new List<Tb_Usefl>();

        /// <summary>
        /// Rows the user has folded, matched by id; BindData hides every row whose id_father equals
        /// one of these ids.
        /// </summary>
        private List<Tb_Usefl> _listunfold = new List<Tb_Usefl>();

        /// <summary>
        /// A 1x1 blank image used in the fold column for rows without children.
        /// </summary>
        Bitmap bitmap = new Bitmap(1, 1);

        public FrmThemeManager()
        {
            InitializeComponent();

            this.dgv1.dgv.AllowUserToResizeColumns = false; //禁止用户改变DataGridView控件的列宽
            this.dgv1.dgv.AllowUserToOrderColumns = false;  //禁止用户改变DataGridView控件的列顺序
            dgv1.dgv.RowTemplate.Height = 36;               //设置行高
            dgv1.dgv.GridColor = Color.FromArgb(248, 248, 248);  //边框颜色

            // CellClick fires for any cell, not only content, so clicking anywhere in an action
            // column triggers it.
            this.dgv1.dgv.CellClick += Dgv_CellContentClick;
        }

        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //屏蔽表头事件
            if (e.RowIndex < 0) return;
            // Row index is -1 for the header row, which the check above skips.
            DataGridView dgv = dgv1.dgv;
            //获取当前数据
            Tb_Usefl model = dgv.Rows[e.RowIndex].DataBoundItem as Tb_Usefl;

            BindingList<Tb_Usefl> bindingList = dgv.DataSource as BindingList<Tb_Usefl>;
            if (bindingList == null) return;
            // Snapshot of the rows currently shown, already filtered and folded, not the full
            // _list; it is what the sort calls receive.
            List<Tb_Usefl> list = bindingList.ToList();

            if (e.ColumnIndex == dgv.Columns["add"].Index)
            {
                BtnAdd2_Click(model, e);
            }
            else if (e.ColumnIndex == dgv.Columns["edit"].Index)
            {
                BtnEdit_Click(model, e);
            }
            else if (e.ColumnIndex == dgv.Columns["stop"].Index)
            {
                BtnStop_Click(model, e);
            }
            else if (e.ColumnIndex == dgv.Columns["delete"].Index)
            {
                BtnDelete_Click(model, e);
            }
            else if (e.ColumnIndex == dgv.Columns["sort_top"].Index)
            {
                // Sort type codes: 1 top, 2 up, 3 down, 4 bottom, matching the message texts in
                // BtnSort_Click.
                BtnSort_Click(list, model, 1);
            }
            else if (e.ColumnIndex == dgv.Columns["sort_up"].Index)
            {
                BtnSort_Click(list, model, 2);
            }
            else if (e.ColumnIndex == dgv.Columns["sort_dn"].Index)
            {
                BtnSort_Click(list, model, 3);
            }
            else if (e.ColumnIndex == dgv.Columns["sort_bottom"].Index)
            {
                BtnSort_Click(list, model, 4);
            }
            else if (e.ColumnIndex == dgv.Columns["fold"].Index || e.ColumnIndex == dgv.Columns["mc"].Index)
            {
                // Clicking either the fold icon or the name cell toggles folding.
                Fold(model);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S searches and Ctrl+N adds a first-level theme; returning true marks the key as
            // handled so it is not processed further.
            if (keyData == (Keys.S | Keys.Control))
            {
                BtnSearch_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.N | Keys.Control))
            {
                BtnAdd_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 事件

        private void FrmThemeManager_Load(object sender, EventArgs e)
        {
            //状态
            var keyValuePairs = new Dictionary<string, object>();
            // Status choices map to flag_stop filter values: empty string means no filter, "0"
            // normal, "1" stopped.
            keyValuePairs.Add("全部", "");
            keyValuePairs.Add("正常", "0");
            keyValuePairs.Add("停用", "1");
            txtStop.Items = keyValuePairs;
            txtStop.Value = "";
            BindData(true);
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            BindData(true);
        }

        /// <summary>
        /// 折叠
        /// </summary>
        /// <param name="model"></param>
        private void Fold(Tb_Usefl model)
        {
            // Nothing is loaded yet, so there is nothing to fold.
            if (this._list == null || !this._list.Any()) return;

            // The model is a row from the bound clone, so this toggle only affects display state;
            // the fold list below is what survives the rebind.
            model.unfold = !model.unfold;
            if (!model.unfold)
            {
                if (!this._listunfold.Exists(t => t.id == model.id))
                {
                    this._listunfold.Add(model);
                }
            }
            else
            {
                if (this._listunfold.Exists(t => t.id == model.id))
                {
                    this._listunfold.Remove(this._listunfold.FirstOrDefault(t => t.id == model.id));
                }
            }
            // false skips the reload and only reapplies filters and folding to the cached _list.
            this.BindData(false);
        }

        /// <summary>
        /// async void, so callers do not wait; code after a BindData call runs while the load may
        /// still be in progress.
        /// </summary>
        private async void BindData(bool init)
        {
            if (init)
            {
                var mask = new MaskPanel(this, 30, true, "正在加载".ToLang());
                // GetList runs on a thread pool thread while the mask covers the form; the mask is
                // disposed after the await, back on the UI thread.
                await Task.Run(() =>
                {
                    this._list = Tb_UseflBLL.GetList();
                });
                mask.Dispose();
            }

            var name = txtName.Value;
            var stop = txtStop.Value?.ToString() ?? "";
            var list = ConvertUtil.CloneModel(this._list);
            if (!string.IsNullOrEmpty(name))
            {
                // Contains is an ordinal, case-sensitive substring match.
                list = list.Where(t => t.mc.Contains(name)).ToList();
            }
            if (!string.IsNullOrEmpty(stop))
            {
                // For example, stop "1" keeps rows with flag_stop 1, and stop "0" keeps rows with
                // flag_stop 0.
                list = list.Where(t => t.flag_stop == (stop == "1" ? 1 : 0)).ToList();
            }

            if (this._listunfold.Any())
            {
                foreach (var item in list)
                {
                    var model = this._listunfold.FirstOrDefault(t => t.id == item.id);
                    if (model != null)
                    {
                        // Forces the folded icon for remembered folded rows, because each rebind
                        // starts again from fresh clones.
                        item.unfold = false;
                    }
                }
                // Removes only direct children of folded rows; with two levels this hides every
                // second-level row under them.
                list = list.Where(t => !this._listunfold.Any(z => z.id == t.id_father)).ToList();
            }

            BindFill(list);
        }

        private void BindFill(List<Tb_Usefl> list)
        {
            foreach (var item in list)
            {
                // Only first-level rows (id_father "0") show the add-child link text.
                item.add = item.id_father == "0" ? "新增二级主题" : "";
                if (item.child)
                {
                    // btnFold2 is shown when the row is unfolded and btnFold1 when it is folded.
                    item.fold = item.unfold ? Properties.Resources.btnFold2 : Properties.Resources.btnFold1;
                }
                else
                {
                    item.fold = bitmap;
                }
            }
            this.dgv1.Fill(list);
            var dgv = this.dgv1.dgv;
            // Styles are set after Fill because the grid rows only exist once the list is bound.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                Color blueColor = Color.FromArgb(66, 125, 244);
                // Setting SelectionForeColor to the same blue keeps the link text blue when its
                // row is selected.
                dgv.Rows[i].Cells["add"].Style.ForeColor = dgv.Rows[i].Cells["add"].Style.SelectionForeColor = blueColor;
                dgv.Rows[i].Cells["edit"].Style.ForeColor = dgv.Rows[i].Cells["edit"].Style.SelectionForeColor = blueColor;
                dgv.Rows[i].Cells["stop"].Style.ForeColor = dgv.Rows[i].Cells["stop"].Style.SelectionForeColor = blueColor;
                dgv.Rows[i].Cells["delete"].Style.ForeColor = dgv.Rows[i].Cells["delete"].Style.SelectionForeColor = blueColor;
            }
        }

        private async void BtnSort_Click(List<Tb_Usefl> list, Tb_Usefl model, int type)
        {
            string msg = "";
            if (type == 1)
            {
                msg = "置顶";
            }
            if (type == 2)
            {
                msg = "向上移动";
            }
            if (type == 3)
            {
                msg = "向下移动";
            }
            if (type == 4)
            {
                msg = "置底";
            }

            using (var m = new Messages(("确定" + msg + "吗？").ToLang(), false, false))
            {
                if (m.ShowDialog(this) != DialogResult.OK) return;
            }

            Hashtable ht = new Hashtable();
            // The Hashtable is filled inside the task; list is the displayed snapshot, so moves
            // are judged against visible rows.
            BaseResult br = await Task.Run(() =>
            {
                ht.Add("id", model.id);
                ht.Add("type", type);
                ht.Add("list", list);
                return Tb_UseflBLL.Sort(ht);
            });
            using (var m = new Messages((msg + (br.Success ? "成功" : "失败")).ToLang(), true))
            {
                m.ShowDialog();
            }

            // A full reload is done whether the sort succeeded or failed.
            BindData(true);
        }

        /// <summary>
        /// 添加一级主题按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmThemeAdd>())
            {
                // type 1 with a null model tells FrmThemeAdd to create a first-level theme.
                frm.type = 1;
                frm.model = null;
                frm.ShowDialog(this);
            }

            // Reloads after the dialog closes whether or not anything was saved.
            this.BindData(true);
        }

        /// <summary>
        /// 添加二级主题按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd2_Click(object sender, EventArgs e)
        {
            var model = sender as Tb_Usefl;
            if (model == null) return;
            // Children can only be added under first-level rows.
            if (model.id_father != "0")
            {
                return;
            }
            // A first-level theme that already holds templates cannot get children, as the header
            // label explains.
            if (model.cnt_template > 0)
            {
                using (var m = new Messages("一级主题存在模板，不允许创建二级主题！", true, false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            using (var frm = AutoFac.Resolve<FrmThemeAdd>())
            {
                frm.type = 2;
                // Works on a clone so the grid row is untouched; clearing id and mc and pointing
                // id_father at the parent turns it into a blank child record.
                var m = ConvertUtil.CloneModel(model);
                m.pname = model.mc;
                m.id_father = model.id;
                m.mc = "";
                m.id = "";
                frm.model = m;
                frm.ShowDialog(this);
            }

            this.BindData(true);
        }

        /// <summary>
        /// 修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            var model = sender as Tb_Usefl;
            if (model == null) return;
            using (var frm = AutoFac.Resolve<FrmThemeAdd>())
            {
                // 11 edits a first-level theme and 22 edits a second-level one.
                frm.type = model?.id_father == "0" ? 11 : 22;
                frm.model = model;
                frm.ShowDialog(this);
            }

            this.BindData(true);
        }

        /// <summary>
        /// 停用 or 启用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnStop_Click(object sender, EventArgs e)
        {
            var model = sender as Tb_Usefl;
            if (model == null) return;
            // flag_stop 1 means the theme is stopped, so the action offered is enabling it, and
            // the opposite for 0.
            var type = model.flag_stop == 1 ? "启用" : "停用";
            using (var m = new Messages(("确定要" + type + "主题吗？").ToLang(), false, false, null, null, 1, "注: " + type + "一级主题将同时" + type + "二级主题"))
            {
                if (m.ShowDialog(this) != DialogResult.OK) return;
            }

            Hashtable ht = new Hashtable();
            BaseResult br = await Task.Run(() =>
            {
                ht.Add("id", model.id);
                // Sends the new state as a string, for example flag_stop 1 sends "false" to enable
                // the theme.
                ht.Add("flag_stop", model.flag_stop == 1 ? "false" : "true");
                return Tb_UseflBLL.Stop(ht);
            });
            using (var m = new Messages(br.Success ? "操作成功！" : "操作失败！", true))
            {
                m.ShowDialog();
            }

            this.BindData(true);
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnDelete_Click(object sender, EventArgs e)
        {
            var model = sender as Tb_Usefl;
            if (model == null) return;
            // Themes with linked templates are rejected before any confirmation is shown.
            if (model.cnt_template > 0)
            {
                using (var m = new Messages("存在关联模板，不允许删除！", true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            using (var m = new Messages("确定要删除主题吗？".ToLang(), false, false, null, null, 1, "注: 没有关联模板的主题才可删除;删除一级主题将同时删除二级主题"))
            {
                if (m.ShowDialog(this) != DialogResult.OK) return;
            }

            Hashtable ht = new Hashtable();
            BaseResult br = await Task.Run(() =>
            {
                ht.Add("id", model.id);
                return Tb_UseflBLL.Delete(ht);
            });
            using (var m = new Messages(br.Success ? "操作成功！" : "操作失败！", true))
            {
                m.ShowDialog();
            }
            // Reloads after the result message is closed, so the grid reflects the server state.
            this.BindData(true);
        }
        #endregion
    }
}
