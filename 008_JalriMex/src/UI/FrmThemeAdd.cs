/*
 * Dialog for adding or editing a first- or second-level theme record. The caller sets type before
 * model, because the model setter reads type to choose the captions and whether the parent name is
 * shown. Tb_UseflBLL must also be set before confirming. Confirm validates the name, runs Edit or
 * Add on a worker thread, reports the result and closes on success. Enter and Escape map to
 * confirm and cancel.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmThemeAdd : FrmBase
    {
        /// <summary>
        /// Only 1, 2, 11 and 22 change the captions in the model setter; 11 and 22 make confirm
        /// call Edit, and any other value calls Add.
        /// </summary>
        public int type;//1、新增一级主题,11、编辑一级主题,2、新增二级主题,22、编辑二级主题

        private Tb_Usefl _model;

        /// <summary>
        /// Set while the BLL call is awaited, so a repeated click or Enter press during the save
        /// returns early instead of saving twice.
        /// </summary>
        private bool _saving;

        public Tb_Usefl model
        {
            get { return _model; }
            set
            {
                _model = value;
                if (type == 1)
                {
                    txtPName.Visible = false;
                    Text = "新增一级主题".ToLang();
                    txtName.Title = "*一级主题名称".ToLang();
                }
                if (type == 2)
                {
                    Text = "新增二级主题".ToLang();
                    txtName.Title = "*二级主题名称".ToLang();
                }
                if (type == 11)
                {
                    txtPName.Visible = false;
                    Text = "编辑一级主题".ToLang();
                    txtName.Title = "*一级主题名称".ToLang();
                }
                if (type == 22)
                {
                    Text = "编辑二级主题".ToLang();
                    txtName.Title = "*二级主题名称".ToLang();
                }
                // A null model gives empty fields; the name is trimmed for display, but pname is
                // shown as is.
                txtName.Value = (_model?.mc ?? "").Trim();
                txtPName.Value = _model?.pname ?? "";
            }
        }

        #region 接口

        public ITb_UseflBLL Tb_UseflBLL { get; set; }

        #endregion

        public FrmThemeAdd()
        {
            InitializeComponent();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            if (_saving) return;
            string name = txtName.Value;

            // Only null or empty is rejected here; a name made of spaces passes this check.
            if (string.IsNullOrEmpty(name))
            {
                using (Messages m = new Messages("主题名称不能为空", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            // Assigning through the property reruns the caption logic for the current type and
            // clears both text fields when the model is new.
            if (model == null) model = new Tb_Usefl();

            model.mc = name;

            Hashtable ht = new Hashtable();
            _saving = true;
            // Add or Edit runs off the UI thread; the await resumes on the UI thread, where the
            // message dialogs and Close run.
            BaseResult br = await Task.Run(() =>
            {
                ht.Add("model", model);
                if (type == 11 || type == 22)
                    return Tb_UseflBLL.Edit(ht);
                else
                    return Tb_UseflBLL.Add(ht);
            });
            _saving = false;

            if (!br.Success)
            {
                // Uses the first entry of br.Message, and falls back to a generic failure text
                // when that entry is null or empty.
                string msg = br.Message.FirstOrDefault();
                if (string.IsNullOrEmpty(msg)) msg = "操作失败";
                using (Messages m = new Messages(msg, true, false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            using (Messages m = new Messages("操作成功", true, true))
            {
                m.ShowDialog(this);
            }
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape are caught here before the focused control, including txtName,
            // receives them.
            if (keyData == Keys.Return)
            {
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
