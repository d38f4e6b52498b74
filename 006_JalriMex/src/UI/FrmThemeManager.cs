/*
 * Shows a two-level list of themes in a grid, where a theme is either top-level or a child of one,
 * and lets the user search, fold, reorder, add, edit, stop and delete themes. BindData with init
 * true reloads the full list from Tb_UseflBLL into _list. It then filters a clone of _list by the
 * name and status inputs, hides children of collapsed parents, and hands the result to BindFill to
 * display. Grid cell clicks go through Dgv_CellContentClick to one handler per action column, and
 * every handler that changes data finishes by reloading with BindData(true). Collapsed parents are
 * kept in _listunfold, which lasts across reloads, so folding survives a refresh.
 */
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// Tb_UseflBLL has to be set before the form loads, because the Load handler calls it straight
    /// away.
    /// </summary>
    public class FrmThemeManager : FrmBase
    {
        private Panel UI01;
        private Panel UI02;
        private TextBoxEx txtName;
        private LabelEx btnSearch;
        public LabelEx btnAdd;
        private ComboBoxEx txtStop;
        private DataGridViewEx dgv1;
        private Label UI0101;

        public ITb_UseflBLL Tb_UseflBLL { get; set; }

        /// <summary>
        /// Holds the last full list loaded from the BLL. BindData always works on a clone, so
        /// filtering and fold flags never change this list.
        /// </summary>
        private List<Tb_Usefl> _list = new List<Tb_Usefl>();
        /// <summary>
        /// Holds the collapsed parent themes, matched by id rather than by reference, because each
        /// reload creates new objects.
        /// </summary>
        private List<Tb_Usefl> _listunfold = new List<Tb_Usefl>();

        /// <summary>
        /// A blank 1x1 image for the fold column on rows that have no children, so the image cell
        /// still has a value.
        /// </summary>
        private readonly Bitmap bitmap = new Bitmap(1, 1);

        private IContainer components = null;

        public FrmThemeManager()
        {
            InitializeComponent();

            this.dgv1.dgv.AllowUserToResizeColumns = false;
            this.dgv1.dgv.AllowUserToOrderColumns = false;
            this.dgv1.dgv.RowTemplate.Height = 36;
            this.dgv1.dgv.GridColor = Color.FromArgb(248, 248, 248);
            // This is subscribed to CellClick, not CellContentClick, so a click anywhere in a cell
            // counts, not only on its text.
            this.dgv1.dgv.CellClick += new DataGridViewCellEventHandler(Dgv_CellContentClick);
        }

        void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row have RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;

            DataGridView dgv = this.dgv1.dgv;
            Tb_Usefl model = dgv.Rows[e.RowIndex].DataBoundItem as Tb_Usefl;
            BindingList<Tb_Usefl> bindingList = dgv.DataSource as BindingList<Tb_Usefl>;
            if (bindingList == null) return;

            // Snapshot of the rows as currently shown, in display order. Rows removed by the
            // filters or by folding are not part of what Sort receives.
            List<Tb_Usefl> list = bindingList.ToList();

            // 新增二级主题
            if (e.ColumnIndex == dgv.Columns["add"].Index)
            {
                // The row's model is passed in the sender slot, and each handler casts it back to
                // Tb_Usefl.
                BtnAdd2_Click(model, e);
            }
            // 修改
            else if (e.ColumnIndex == dgv.Columns["edit"].Index)
            {
                BtnEdit_Click(model, e);
            }
            // 停用
            else if (e.ColumnIndex == dgv.Columns["stop"].Index)
            {
                BtnStop_Click(model, e);
            }
            // 删除
            else if (e.ColumnIndex == dgv.Columns["delete"].Index)
            {
                BtnDelete_Click(model, e);
            }
            // 置顶
            else if (e.ColumnIndex == dgv.Columns["sort_top"].Index)
            {
                // Sort codes: 1 moves to the top, 2 up one, 3 down one, 4 to the bottom.
                BtnSort_Click(list, model, 1);
            }
            // 上移
            else if (e.ColumnIndex == dgv.Columns["sort_up"].Index)
            {
                BtnSort_Click(list, model, 2);
            }
            // 下移
            else if (e.ColumnIndex == dgv.Columns["sort_dn"].Index)
            {
                BtnSort_Click(list, model, 3);
            }
            // 置底
            else if (e.ColumnIndex == dgv.Columns["sort_bottom"].Index)
            {
                BtnSort_Click(list, model, 4);
            }
            // 收起与展开
            else if (e.ColumnIndex == dgv.Columns["fold"].Index || e.ColumnIndex == dgv.Columns["mc"].Index)
            {
                Fold(model);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes the key, so Ctrl+S runs a search and Ctrl+N opens the new
            // top-level theme dialog without passing the keys on.
            if (keyData == (Keys.Control | Keys.S))
            {
                BtnSearch_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.Control | Keys.N))
            {
                BtnAdd_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmThemeManager_Load(object sender, EventArgs e)
        {
            // Maps display text to a filter value: the empty string means no status filter, "0"
            // matches flag_stop 0 and "1" matches flag_stop 1, as read in BindData.
            Dictionary<string, object> dicr = new Dictionary<string, object>();
            dicr.Add("全部", "");
            dicr.Add("正常", "0");
            dicr.Add("停用", "1");
            txtStop.Items = dicr;
            txtStop.Value = "";
            BindData(true);
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            BindData(true);
        }

        private void Fold(Tb_Usefl model)
        {
            // Folding does nothing until a list has been loaded.
            if (_list == null || !_list.Any()) return;

            // Toggles the flag on the bound row object. A row that is now collapsed is added to
            // _listunfold once, checked by id; an expanded row is removed from it.
            model.unfold = !model.unfold;
            if (!model.unfold)
            {
                if (!_listunfold.Exists(t => t.id == model.id))
                {
                    _listunfold.Add(model);
                }
            }
            else
            {
                if (_listunfold.Exists(t => t.id == model.id))
                {
                    _listunfold.Remove(_listunfold.FirstOrDefault(t => t.id == model.id));
                }
            }
            // Refilters the cached _list without calling the BLL again.
            BindData(false);
        }

        /// <summary>
        /// Because this is async void, callers cannot await it. When init is true, the mask is
        /// shown only while GetList runs, and the filtering below happens after the new list
        /// arrives.
        /// </summary>
        private async void BindData(bool init)
        {
            if (init == true)
            {
                using (MaskPanel mask = new MaskPanel(this, 30, true, "正在加载".ToLang()))
                {
                    _list = await Tb_UseflBLL.GetList();
                }
            }

            string name = this.txtName.Value;
            string stop = this.txtStop.Value == null ? "" : this.txtStop.Value.ToString();

            List<Tb_Usefl> list = ConvertUtil.CloneModel<List<Tb_Usefl>>(_list);

            if (!string.IsNullOrEmpty(name))
            {
                // Plain Contains, so the match is a case-sensitive substring. A child can match
                // even when its parent does not, and it is then shown without its parent.
                list = list.Where(t => t.mc.Contains(name)).ToList();
            }

            if (!string.IsNullOrEmpty(stop))
            {
                // Any status value other than "1" is treated as 0.
                list = list.Where(t => t.flag_stop == (stop == "1" ? 1 : 0)).ToList();
            }

            if (_listunfold.Any())
            {
                foreach (Tb_Usefl item in list)
                {
                    if (_listunfold.FirstOrDefault(t => t.id == item.id) != null)
                    {
                        // Marks collapsed parents on the clone so that BindFill chooses the
                        // collapsed icon.
                        item.unfold = false;
                    }
                }
                // Removes rows whose parent is collapsed. For example, with theme "5" collapsed,
                // every row with id_father "5" is hidden. Only direct children are checked, which
                // covers two levels.
                list = list.Where(t => !_listunfold.Any(z => z.id == t.id_father)).ToList();
            }

            BindFill(list);
        }

        private void BindFill(List<Tb_Usefl> list)
        {
            foreach (var model in list)
            {
                // Only top-level rows, where id_father is "0", get the add-child link text.
                model.add = model.id_father == "0" ? "新增二级主题" : "";

                if (model.child)
                {   
                    // 有子节点
                    model.fold = model.unfold ? Resources.btnFold2 : Resources.btnFold1;
                }
                else
                {
                    model.fold = bitmap;
                }
            }

            this.dgv1.Fill<Tb_Usefl>(list);

            DataGridView dgv = this.dgv1.dgv;

            // Colours the four action columns blue for both normal and selected state, so
            // selecting a row does not hide the link colour.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                Color color = Color.FromArgb(66, 125, 244);
                dgv.Rows[i].Cells["add"].Style.ForeColor = dgv.Rows[i].Cells["add"].Style.SelectionForeColor = color;
                dgv.Rows[i].Cells["edit"].Style.ForeColor = dgv.Rows[i].Cells["edit"].Style.SelectionForeColor = color;
                dgv.Rows[i].Cells["stop"].Style.ForeColor = dgv.Rows[i].Cells["stop"].Style.SelectionForeColor = color;
                dgv.Rows[i].Cells["delete"].Style.ForeColor = dgv.Rows[i].Cells["delete"].Style.SelectionForeColor = color;
            }
        }

        private async void BtnSort_Click(List<Tb_Usefl> list, Tb_Usefl model, int type)
        {
            string msg = "";
            if (type == 1) msg = "置顶";
            if (type == 2) msg = "向上移动";
            if (type == 3) msg = "向下移动";
            if (type == 4) msg = "置底";

            // The action only runs after the user confirms with OK.
            using (Messages m = new Messages(("确定" + msg + "吗？").ToLang(), false, false))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            Hashtable ht = new Hashtable();
            ht.Add("id", model.id);
            ht.Add("type", type);
            // The BLL gets the target id, the move code and the visible list described above.
            ht.Add("list", list);

            BaseResult br = await Tb_UseflBLL.Sort(ht);

            using (Messages m = new Messages((msg + (br.Success ? "成功" : "失败")).ToLang(), true))
            {
                m.ShowDialog();
            }
            // Reloads from the BLL whether the sort succeeded or failed.
            BindData(true);
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            using (FrmThemeAdd form = AutoFac.Resolve<FrmThemeAdd>())
            {
                // The dialog's type codes used here are 1 for a new top-level theme, 2 for a new
                // child, 11 for editing a top-level theme and 22 for editing a child.
                form.type = 1;
                form.model = null;
                form.ShowDialog(this);
            }
            // Reloads after the dialog closes, however it was closed.
            BindData(true);
        }

        private void BtnAdd2_Click(object sender, EventArgs e)
        {
            Tb_Usefl model = sender as Tb_Usefl;
            if (model == null) return;
            // Children can only be added under top-level themes.
            if (model.id_father != "0") return;

            // A top-level theme that already has templates cannot get children, in line with the
            // hint label's rule that templates go on the second level.
            if (model.cnt_template > 0)
            {
                using (Messages m = new Messages("一级主题存在模板，不允许创建二级主题！".ToLang(), true, false))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            using (FrmThemeAdd form = AutoFac.Resolve<FrmThemeAdd>())
            {
                form.type = 2;        
                // The new child starts as a copy of the parent, with the parent's id as its
                // id_father, the parent's name in pname, and a blank id and name.
                Tb_Usefl _model = ConvertUtil.CloneModel<Tb_Usefl>(model);
                _model.pname = model.mc;
                _model.id_father = model.id;
                _model.mc = "";
                _model.id = "";
                form.model = _model;
                form.ShowDialog(this);
            }
            
            BindData(true);
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            Tb_Usefl model = sender as Tb_Usefl;
            if (model == null) return;

            using (FrmThemeAdd form = AutoFac.Resolve<FrmThemeAdd>())
            {
                form.type = model?.id_father == "0" ? 11 : 22;
                // The bound row object is handed to the dialog without cloning. The reload that
                // follows replaces the grid rows in any case.
                form.model = model;
                form.ShowDialog(this);
            }

            BindData(true);
        }

        private async void BtnStop_Click(object sender, EventArgs e)
        {
            Tb_Usefl model = sender as Tb_Usefl;
            if (model == null) return;

            // A flag_stop of 1 means the theme is currently stopped, so the action offered is to
            // enable it.
            string str = model.flag_stop == 1 ? "启用" : "停用";

            using (Messages m = new Messages(("确定要" + str + "主题吗？").ToLang(),
                                             false,
                                             false,
                                             null,
                                             null,
                                             1,
                                             "注: " + str + "一级主题将同时" + str + "二级主题"))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            Hashtable ht = new Hashtable();
            ht.Add("id", model.id);
            // Sends the new state as a string: "true" to stop the theme, "false" to enable it.
            ht.Add("flag_stop", model.flag_stop == 1 ? "false" : "true");

            BaseResult br = await Tb_UseflBLL.Stop(ht);

            using (Messages m = new Messages((br.Success ? "操作成功！" : "操作失败！").ToLang(), true))
            {
                m.ShowDialog();
            }
            BindData(true);
        }

        private async void BtnDelete_Click(object sender, EventArgs e)
        {
            Tb_Usefl model = sender as Tb_Usefl;
            if (model == null) return;

            // A theme with linked templates (cnt_template above 0) is rejected before the
            // confirmation dialog is shown.
            if (model.cnt_template > 0)
            {
                using (Messages m = new Messages("存在关联模板，不允许删除！".ToLang()))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            using (Messages m = new Messages("确定要删除主题吗？".ToLang(),
                                             false,
                                             false,
                                             null,
                                             null,
                                             1,
                                             "注: 没有关联模板的主题才可删除;删除一级主题将同时删除二级主题"))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            Hashtable ht = new Hashtable();
            ht.Add("id", model.id);

            BaseResult br = await Tb_UseflBLL.Delete(ht);

            // The outcome is shown, and the list is then reloaded whatever the result.
            using (Messages m = new Messages((br.Success ? "操作成功！" : "操作失败！").ToLang(), true))
            {
                m.ShowDialog();
            }
            BindData(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 60-pixel top bar holding the add button, the hint label, the name box, the
        /// status box and the search button, with the grid filling the rest. It also wires the add
        /// and search clicks and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI02 = new Panel();
            this.dgv1 = new DataGridViewEx();
            this.UI01 = new Panel();
            this.UI0101 = new Label();
            this.txtStop = new ComboBoxEx();
            this.btnAdd = new LabelEx();
            this.txtName = new TextBoxEx();
            this.btnSearch = new LabelEx();
            this.UI02.SuspendLayout();
            this.UI01.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI02
            // 
            this.UI02.BackColor = Color.White;
            this.UI02.Controls.Add(this.dgv1);
            this.UI02.Dock = DockStyle.Fill;
            this.UI02.Location = new Point(0, 60);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new Padding(10, 0, 0, 0);
            this.UI02.Size = new Size(1266, 630);
            this.UI02.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = Color.Transparent;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgv1.Location = new Point(10, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(1256, 630);
            this.dgv1.TabIndex = 1;
            this.dgv1.Title = "暂无数据~";
            // 
            // UI01
            // 
            this.UI01.BackColor = Color.White;
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.txtStop);
            this.UI01.Controls.Add(this.btnAdd);
            this.UI01.Controls.Add(this.txtName);
            this.UI01.Controls.Add(this.btnSearch);
            this.UI01.Dock = DockStyle.Top;
            this.UI01.Location = new Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new Size(1266, 60);
            this.UI01.TabIndex = 0;
            // 
            // UI0101
            // 
            this.UI0101.AutoSize = true;
            this.UI0101.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0101.ForeColor = Color.FromArgb(107, 107, 107);
            this.UI0101.Location = new Point(130, 22);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new Size(500, 17);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "支持两级结构，先创建一级主题，再建二级主题；如果存在二级，模板只可添加到第二级主题";
            // 
            // txtStop
            // 
            this.txtStop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtStop.BackColor = Color.White;
            this.txtStop.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtStop.Items = null;
            this.txtStop.Line = false;
            this.txtStop.Location = new Point(956, 13);
            this.txtStop.Margin = new Padding(4, 5, 4, 5);
            this.txtStop.Name = "txtStop";
            this.txtStop.Size = new Size(220, 34);
            this.txtStop.TabIndex = 1;
            this.txtStop.Title = "状态";
            this.txtStop.TitleWidth = 40;
            this.txtStop.Value = "";
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = Color.FromArgb(101, 133, 243);
            this.btnAdd._Border = 0;
            this.btnAdd._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnAdd._Radius = 10;
            this.btnAdd.BackColor = Color.Transparent;
            this.btnAdd.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = Color.White;
            this.btnAdd.Location = new Point(10, 14);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(110, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "新增一级主题(N)";
            this.btnAdd.TextAlign = ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtName.BackColor = Color.White;
            this.txtName.Button = false;
            this.txtName.Empty = false;
            this.txtName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtName.Keyboard = false;
            this.txtName.Location = new Point(726, 13);
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.Prompt = "主题名称";
            this.txtName.ReadOnly = false;
            this.txtName.Required = false;
            this.txtName.Size = new Size(220, 34);
            this.txtName.TabIndex = 0;
            this.txtName.Title = "主题";
            this.txtName.TitleAlign = ContentAlignment.MiddleLeft;
            this.txtName.TitleWidth = 40;
            this.txtName.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = Color.FromArgb(101, 133, 243);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnSearch._Radius = 10;
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new Point(1186, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(70, 34);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索(S)";
            this.btnSearch.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new EventHandler(this.BtnSearch_Click);
            // 
            // FrmThemeManager
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1266, 690);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeManager";
            this.Text = "模板主题管理";
            this.Load += new EventHandler(this.FrmThemeManager_Load);
            this.UI02.ResumeLayout(false);
            this.UI01.ResumeLayout(false);
            this.UI01.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
