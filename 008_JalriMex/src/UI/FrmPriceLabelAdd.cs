/*
 * Collects a name, a pixel width and height, and a background colour for a new price-label
 * template, then hands a Ts_LabelFormat to ReutrnModel subscribers. Confirm and Cancel are also
 * bound to the Enter and Escape keys. Invalid input shows a message box and leaves the form open
 * for correction.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmPriceLabelAdd : FrmBase
    {
        /// <summary>
        /// Signature of ReutrnModel, which passes the built template model.
        /// </summary>
        public delegate void ValueHandle(Ts_LabelFormat model);

        public Panel lblBottom;
        public Panel lblLabel;
        public LabelEx btnCancel;
        public LabelEx btnConfirm;
        public ColorPanel labelBackColor;
        public NumericBoxEx labelWidth;
        public NumericBoxEx labelHeight;
        public TextBoxEx labelName;
        public TitleEx titleEx1;
        public event ValueHandle ReutrnModel;

        private System.ComponentModel.IContainer components = null;

        public FrmPriceLabelAdd()
        {
            this.InitializeComponent();
            // Preselects the width text, so typing replaces the 800 default.
            this.labelWidth.SelectAll();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string name = this.labelName.Value;
            // The decimal values are truncated to int, so a width of 0.9 becomes 0 and is rejected
            // below.
            int width = (int)this.labelWidth.Value;
            int height = (int)this.labelHeight.Value;
            Color back = this.labelBackColor.Back;
            // Checks run in order and only the first failure is reported: a missing name first,
            // then the size.
            if (string.IsNullOrEmpty(name))
            {
                using (Messages msg = new Messages("请输入模板名称".ToLang(), true, true, null, null, 1, "")) { msg.ShowDialog(this); }
            }
            else
            if (width <= 0 || height <= 0)
            {
                using (Messages msg = new Messages("模板尺寸不合法".ToLang(), true, true, null, null, 1, "")) { msg.ShowDialog(this); }
            }
            else
            {
                Ts_LabelFormat model = new Ts_LabelFormat
                {
                    Name = name,
                    Width = width,
                    Height = height,
                    BackColor = back
                };

                ReutrnModel?.Invoke(model);

                // Setting OK lets a caller that used ShowDialog tell a confirmed template from a
                // cancel, which leaves the result unset.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.BtnConfirm_Click(null, null); return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.BtnCancel_Click(null, null); return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            this.lblBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.lblLabel = new System.Windows.Forms.Panel();
            this.labelBackColor = new System.Windows.Forms.ColorPanel();
            this.labelWidth = new System.Windows.Forms.NumericBoxEx();
            this.labelHeight = new System.Windows.Forms.NumericBoxEx();
            this.labelName = new System.Windows.Forms.TextBoxEx();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.lblBottom.SuspendLayout();
            this.lblLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.Controls.Add(this.btnCancel);
            this.lblBottom.Controls.Add(this.btnConfirm);
            this.lblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBottom.Location = new System.Drawing.Point(0, 256);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(570, 44);
            this.lblBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCancel._Radius = 10;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCancel.Location = new System.Drawing.Point(370, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.TabIndex = 10;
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
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new System.Drawing.Point(470, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // lblLabel
            // 
            this.lblLabel.Controls.Add(this.labelBackColor);
            this.lblLabel.Controls.Add(this.labelWidth);
            this.lblLabel.Controls.Add(this.labelHeight);
            this.lblLabel.Controls.Add(this.labelName);
            this.lblLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabel.Location = new System.Drawing.Point(0, 40);
            this.lblLabel.Name = "lblPanel";
            this.lblLabel.Size = new System.Drawing.Size(570, 216);
            this.lblLabel.TabIndex = 2;
            // 
            // labelBackColor
            // 
            this.labelBackColor.Back = System.Drawing.Color.White;
            this.labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.labelBackColor.Location = new System.Drawing.Point(412, 40);
            this.labelBackColor.Name = "UI050306";
            this.labelBackColor.Size = new System.Drawing.Size(146, 34);
            this.labelBackColor.TabIndex = 1;
            this.labelBackColor.TabStop = false;
            this.labelBackColor.Title = "背景色";
            this.labelBackColor.TitleWidth = 60;
            this.labelBackColor.Value = System.Drawing.Color.White;
            // 
            // labelWidth
            // 
            this.labelWidth.BackColor = System.Drawing.Color.White;
            this.labelWidth.Location = new System.Drawing.Point(26, 95);
            this.labelWidth.Name = "UI050303";
            this.labelWidth.Size = new System.Drawing.Size(234, 34);
            this.labelWidth.TabIndex = 0;
            this.labelWidth.Title = "宽度：";
            this.labelWidth.TitleWidth = 85;
            this.labelWidth.Unit = "px";
            this.labelWidth.Value = new decimal(new int[] {
            800,
            0,
            0,
            0});
            // 
            // labelHeight
            // 
            this.labelHeight.BackColor = System.Drawing.Color.White;
            this.labelHeight.Location = new System.Drawing.Point(324, 95);
            this.labelHeight.Name = "UI050305";
            this.labelHeight.Size = new System.Drawing.Size(234, 34);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Title = "高度：";
            this.labelHeight.TitleWidth = 85;
            this.labelHeight.Unit = "px";
            this.labelHeight.Value = new decimal(new int[] {
            1280,
            0,
            0,
            0});
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.White;
            this.labelName.Empty = false;
            this.labelName.Keyboard = false;
            this.labelName.Location = new System.Drawing.Point(26, 40);
            this.labelName.Name = "UI050302";
            this.labelName.PasswordChar = '\0';
            this.labelName.Prompt = "请输入模板名称";
            this.labelName.ReadOnly = false;
            this.labelName.Size = new System.Drawing.Size(350, 34);
            this.labelName.TabIndex = 0;
            this.labelName.Title = "*模板名称：";
            this.labelName.TitleWidth = 85;
            this.labelName.Value = "800*1280px价签模板";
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
            this.titleEx1.Size = new System.Drawing.Size(570, 40);
            this.titleEx1.TabIndex = 3;
            this.titleEx1.TabStop = false;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPriceLabelAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 300);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.lblBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriceLabelAdd";
            this.Text = "新增价签模板";
            this.lblBottom.ResumeLayout(false);
            this.lblLabel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
