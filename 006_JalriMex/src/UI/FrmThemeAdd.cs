/*
 * Adds or edits a first- or second-level theme. The caller sets type, then model, and the model
 * setter uses type to choose captions and whether the parent-name row is shown. Confirm rejects an
 * empty name and copies it into model.mc. It then runs Tb_UseflBLL.Edit or Add on a worker thread
 * and reports the result, closing only on success. Enter and Escape map to confirm and cancel, and
 * _saving blocks a second submit while one is pending.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model;
using JalriMex.IBLL;

namespace JalriMex.UI
{
    public class FrmThemeAdd : FrmBase
    {
        public FrmThemeAdd()
        {
            InitializeComponent();
        }
        #region 参数
        /// <summary>
        /// Must be assigned before confirming, because it is dereferenced inside the worker task.
        /// </summary>
        public ITb_UseflBLL Tb_UseflBLL { set; get; }
        Tb_Usefl _model;
        /// <summary>
        /// Stays true from submit until the BLL result returns, so a repeated Enter or click is
        /// ignored.
        /// </summary>
        bool _saving;
        //新编辑 1(一级) 2(二级) 11(编辑一级) 22(编辑二级)
        public int type = 0;
        public Tb_Usefl model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                // Types 1 and 11 hide the parent-name row, since a first-level theme has no
                // parent.
                if (type == 1)
                {
                    txtPName.Visible = false;
                    this.Text = "新增一级主题".ToLang();
                    txtName.Title = "*一级主题名称".ToLang();
                }
                if (type == 2)
                {
                    this.Text = "新增二级主题".ToLang();
                    txtName.Title = "*二级主题名称".ToLang();
                }
                if (type == 11)
                {
                    txtPName.Visible = false;
                    this.Text = "编辑一级主题".ToLang();
                    txtName.Title = "*一级主题名称".ToLang();
                }
                if (type == 22)
                {
                    this.Text = "编辑二级主题".ToLang();
                    txtName.Title = "*二级主题名称".ToLang();
                }

                // A null model leaves both fields empty. The name is trimmed for display, but the
                // parent name is not.
                txtName.Value = (_model?.mc ?? "").Trim();
                txtPName.Value = _model?.pname ?? "";
            }
        }
        #endregion
        #region 事件
        //取消
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //确定
        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            if (_saving) return;
            // Read before model may be replaced below. Assigning a new model re-runs the setter,
            // which would reset txtName to an empty string.
            string name =txtName.Value;
            if (string.IsNullOrEmpty(name))
            {
                using (Messages m = new Messages("主题名称不能为空".ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            if (model == null)
            {
                // Goes through the property, so captions are refreshed and txtName is cleared. The
                // local name still holds the entered text.
                model = new Tb_Usefl();
            }
            model.mc = name;
            Hashtable ht = new Hashtable();
            _saving = true;
            // The BLL call runs on the thread pool to keep the form responsive. The await resumes
            // on the UI thread, where the message boxes are shown.
            BaseResult br = await Task.Run(async () =>
            {
                ht.Add("model", model);
                // The model travels in the table under the key "model". Types 11 and 22 edit, and
                // any other type adds.
                if (type == 11 || type == 22)
                {
                    
                    return await Tb_UseflBLL.Edit(ht);
                }
                else
                    return await Tb_UseflBLL.Add(ht);
            });
            // Cleared before any message is shown, so after a failure the user can correct the
            // input and confirm again.
            _saving = false;
            //判断操作是否成功
            if (!br.Success)
            {
                // Only the first message is shown. If there is none, a default text is used.
                string msg = br.Message.FirstOrDefault();
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "操作失败";
                }
                using (Messages m = new Messages(msg, true, false))
                {
                    m.ShowDialog(this);
                }
            }
            else
            {
                using (Messages m = new Messages("操作成功".ToLang(), true, true))
                {
                    m.ShowDialog(this);
                }
                this.Close();
            }
        }
        //检测键盘按键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter confirms even while the text box has focus. Returning true stops further
                // handling of the key.
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        //自动添加
        #region 自动添加
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UI03 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtPName = new System.Windows.Forms.TextBoxEx();
            this.txtName = new System.Windows.Forms.TextBoxEx();
            this.UI0201 = new System.Windows.Forms.Label();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI03.SuspendLayout();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.btnCancel);
            this.UI03.Controls.Add(this.btnConfirm);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 236);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(480, 44);
            this.UI03.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCancel._Radius = 10;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCancel.Location = new System.Drawing.Point(280, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new System.Drawing.Point(380, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.txtPName);
            this.UI02.Controls.Add(this.txtName);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.UI02.Size = new System.Drawing.Size(480, 196);
            this.UI02.TabIndex = 1;
            // 
            // txtPName
            // 
            this.txtPName.BackColor = System.Drawing.Color.Transparent;
            this.txtPName.Button = false;
            this.txtPName.Empty = false;
            this.txtPName.Enabled = false;
            this.txtPName.Keyboard = false;
            this.txtPName.Location = new System.Drawing.Point(40, 20);
            this.txtPName.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.txtPName.Name = "txtPName";
            this.txtPName.PasswordChar = '\0';
            this.txtPName.Prompt = "";
            this.txtPName.ReadOnly = true;
            this.txtPName.Required = false;
            this.txtPName.Size = new System.Drawing.Size(400, 34);
            this.txtPName.TabIndex = 1;
            this.txtPName.Title = "所属上级主题";
            this.txtPName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPName.TitleWidth = 85;
            this.txtPName.Value = "";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Button = false;
            this.txtName.Empty = false;
            this.txtName.Keyboard = false;
            this.txtName.Location = new System.Drawing.Point(40, 74);
            this.txtName.Margin = new System.Windows.Forms.Padding(40, 20, 40, 0);
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.Prompt = "请输入1~6个字";
            this.txtName.ReadOnly = false;
            this.txtName.Required = false;
            this.txtName.Size = new System.Drawing.Size(400, 34);
            this.txtName.TabIndex = 0;
            this.txtName.Title = "*二级主题名称";
            this.txtName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.TitleWidth = 85;
            this.txtName.Value = "";
            // 
            // UI0201
            // 
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.UI0201.Location = new System.Drawing.Point(40, 118);
            this.UI0201.Margin = new System.Windows.Forms.Padding(40, 10, 40, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.Padding = new System.Windows.Forms.Padding(80, 0, 0, 0);
            this.UI0201.Size = new System.Drawing.Size(400, 34);
            this.UI0201.TabIndex = 1;
            this.UI0201.Text = "注：新增主题默认排序最后";
            this.UI0201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(480, 40);
            this.UI01.TabIndex = 1;
            this.UI01.TabStop = false;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmThemeAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeAdd";
            this.Text = "新增主题";

            this.UI03.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public Panel UI03;
        public FlowLayoutPanel UI02;
        public LabelEx btnCancel;
        public LabelEx btnConfirm;
        public TitleEx UI01;
        private System.Windows.Forms.Label UI0201;
        private TextBoxEx txtPName;
        private TextBoxEx txtName;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
    #endregion
}
