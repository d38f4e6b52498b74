/*
 * A settings dialog that loads stored preferences from the Global.Remember section of the ini file
 * into combo boxes and check boxes, and writes them back on save. On Load, Product.Type and
 * PUtil.TYPE decide which rows are visible and how the first printer row is labelled. Saving, from
 * the save label or Ctrl+S, first compares the store-only template option with its stored value,
 * then writes the printer, option and digit keys and calls InitDigit. When the chosen language
 * differs from the current one, the user must confirm; the new language is stored, a cached label
 * category file is deleted, and the application is restarted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public class FrmSetting : FrmBase
    {
        TitleEx UI01;
        public FlowLayoutPanel UI02;
        ComboBoxEx UI0201;
        ComboBoxEx UI0202;
        ComboBoxEx UI0203;
        ComboBoxEx UI0204;
        RadioBoxEx UI0205;
        RadioBoxEx ck_queryselfshop;
        Panel UI03;
        LabelEx UI0301;
        public LabelEx UI0302;
        private IContainer components = null;

        public FrmSetting()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S saves, matching the save label's text.
            if (keyData == (Keys.S | Keys.Control))
            {
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmSetting_Load(object sender, EventArgs e)
        {
            UI0201.Items = ReflectUtil.GetEnumDescription<MultiLang>();
            // Items come from the descriptions of the MultiLang enum, and the current language's
            // enum name selects the matching entry.
            UI0201.Value = LangUtil.Lang.ToString();

            if (Product.Type == PCLASS.ESL)
            {
                // For ESL only the language row remains, and the larger top padding pushes it
                // further down the panel.
                UI0202.Visible = UI0203.Visible = UI0204.Visible = UI0205.Visible = ck_queryselfshop.Visible = false;

                UI02.Padding = new Padding(0, 95, 0, 0);
            }
            else if (Product.Type == PCLASS.LBL)
            {
                // For LBL every row is shown, with less top padding to make room for them. Other
                // product types keep the designer visibility and the padding of 25.
                UI0202.Visible = UI0203.Visible = UI0204.Visible = UI0205.Visible = ck_queryselfshop.Visible = true;

                UI02.Padding = new Padding(0, 20, 0, 0);
            }
            if (PUtil.TYPE == PTYPE.CHST)
            {
                // This type uses a single printer, so the second printer row is hidden and the
                // first one is relabelled as the default printer.
                UI0204.Visible = false;
                UI0203.Title = "默认打印机：".ToLang();
                UI0203.TitleWidth = 110;
            }
            if (UI0202.Visible)
            {
                var items = new Dictionary<string, object>();
                string dj_digit = ini.GetValue(Global.Remember, "dj_digit");
                if (string.IsNullOrEmpty(dj_digit))
                {
                    // With no stored value, two decimal places is preselected.
                    dj_digit = "2";
                }
                items.Add("0位小数位".ToLang(), "0");
                items.Add("1位小数位".ToLang(), "1");
                items.Add("2位小数位".ToLang(), "2");
                items.Add("3位小数位".ToLang(), "3");
                // ☆2014.8.29 add 后台产品才增加使用后台设置小数位
                if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    // This option stores the text web_dj_digit in dj_digit rather than a digit
                    // count.
                    items.Add("使用后台小数位".ToLang(), "web_dj_digit");
                }
                UI0202.Items = items;
                UI0202.Value = dj_digit;
            }

            var dic = new Dictionary<string, object>();
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                dic.Add(printerName, printerName);
            }
            string printer1 = ini.GetValue(Global.Remember, "PRINTERNAME1");
            string printer2 = ini.GetValue(Global.Remember, "PRINTERNAME2");
            UI0203.Items = dic;
            UI0204.Items = dic;

            PrintDocument aPrinter = new PrintDocument();
            // A new PrintDocument reports the system default printer, so each printer row falls
            // back to it when no name is stored.
            if (string.IsNullOrEmpty(printer1))
            {
                printer1 = aPrinter.PrinterSettings.PrinterName;
            }

            if (string.IsNullOrEmpty(printer2))
            {
                printer2 = aPrinter.PrinterSettings.PrinterName;
            }

            UI0203.Value = printer1;
            UI0204.Value = printer2;

            // Only the stored text "1" counts as checked; a missing key or any other value leaves
            // the box unchecked.
            UI0205.Checked = (ini.GetValue(Global.Remember, "PRINTCLEANSP") == "1");// 读取是否打印完成后清除商品列表2014.4.22 add
            ck_queryselfshop.Checked = (ini.GetValue(Global.Remember, "queryselfshop") == "1");
        }

        /// <summary>
        /// 确认保存事件
        /// </summary>
        public virtual async void BtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                string queryselfshop = "0";
                if (ck_queryselfshop.Checked)
                {
                    queryselfshop = "1";
                }
                string temp_queryselfshop = ini.GetValue(Global.Remember, "queryselfshop");
                // The old value must be read before queryselfshop is written below, or the change
                // would never be detected; a change deletes the cached label template file.
                if (temp_queryselfshop != queryselfshop)
                {
                    if (File.Exists(DirUtil.LabelTemplate))
                    {
                        File.Delete(DirUtil.LabelTemplate);
                    }
                }

                // A null selection is stored as an empty string.
                ini.SetValue(Global.Remember, "PRINTERNAME1", UI0203.Value?.ToString() ?? "");
                ini.SetValue(Global.Remember, "PRINTERNAME2", UI0204.Value?.ToString() ?? "");

                ini.SetValue(Global.Remember, "PRINTCLEANSP", UI0205.Checked ? "1" : "0");
                ini.SetValue(Global.Remember, "queryselfshop", queryselfshop);
                // UI0202 is filled only when visible; when hidden its Value stays null and an
                // empty string is written for dj_digit.
                ini.SetValue(Global.Remember, "dj_digit", UI0202.Value?.ToString() ?? "");
                // Called after dj_digit has been written.
                InitDigit();
                var mask = new MaskPanel(this);
                var br = new BaseResult();

                // ☆2014.8.27 修改为异步执行功能
                br = await Task.Run(() =>
                {
                    br.Success = true;
                    br.Message.Add("保存成功");
                    return br;
                });
                mask.Dispose();
                string tmp_lang = LangUtil.Lang.ToString();
                // Value holds the MultiLang enum name selected in the combo.
                string lang = UI0201.Value.ToString();
                if (tmp_lang != lang)
                {
                    using (Messages m = new Messages(("确定更改语言为" + UI0201.DisplayText + "吗？").ToLang(), false, false))
                    {
                        if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            // LANG is written only after the user confirms, just before the
                            // restart.
                            ini.SetValue(Global.Remember, "LANG", lang);//设置本地语言
                            if (System.IO.File.Exists(DirUtil.LabelCategory))
                            {
                                System.IO.File.Delete(DirUtil.LabelCategory);
                            }
                            SystemUtil.Restart("sso");
                        }
                        else
                        {
                            // On refusal the combo is reset to the current language, or zh_cn if
                            // that is empty. Setting DialogResult closes a modal dialog, and the
                            // return skips the success message.
                            UI0201.Value = tmp_lang == "" ? MultiLang.zh_cn.ToString() : tmp_lang;
                            DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                }
                using (Messages m = new Messages(br.Message.FirstOrDefault().ToLang(), true, true))
                {
                    m.ShowDialog(this);
                    // Setting DialogResult ends a modal dialog once the success message has been
                    // closed.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            // Reached after the success message or after a logged exception; the refusal path
            // returns before this line.
            Close();
        }

        private void UI0301_Click(object sender, EventArgs e)
        {
            // Cancelling writes nothing to the ini file.
            Close();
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
            this.UI01 = new TitleEx();
            this.UI02 = new FlowLayoutPanel();
            this.UI0201 = new ComboBoxEx();
            this.UI0202 = new ComboBoxEx();
            this.UI0203 = new ComboBoxEx();
            this.UI0204 = new ComboBoxEx();
            this.UI0205 = new RadioBoxEx();
            this.ck_queryselfshop = new RadioBoxEx();
            this.UI03 = new Panel();
            this.UI0301 = new LabelEx();
            this.UI0302 = new LabelEx();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = Color.White;
            this.UI01.Dock = DockStyle.Top;
            this.UI01.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI01.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new Size(610, 40);
            this.UI01.TabIndex = 0;
            this.UI01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.ck_queryselfshop);
            this.UI02.Dock = DockStyle.Fill;
            this.UI02.Location = new Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new Padding(0, 25, 0, 0);
            this.UI02.Size = new Size(610, 300);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.Anchor = AnchorStyles.Top;
            this.UI0201.BackColor = Color.White;
            this.UI0201.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0201.Items = null;
            this.UI0201.Line = false;
            this.UI0201.Location = new Point(125, 30);
            this.UI0201.Margin = new Padding(125, 5, 4, 5);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new Size(360, 36);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "多语言设置：";
            this.UI0201.TitleWidth = 110;
            this.UI0201.Value = null;
            // 
            // UI0202
            // 
            this.UI0202.Anchor = AnchorStyles.Top;
            this.UI0202.BackColor = Color.White;
            this.UI0202.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0202.Items = null;
            this.UI0202.Line = false;
            this.UI0202.Location = new Point(125, 76);
            this.UI0202.Margin = new Padding(125, 5, 4, 5);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new Size(360, 36);
            this.UI0202.TabIndex = 1;
            this.UI0202.Title = "单价小数位：";
            this.UI0202.TitleWidth = 110;
            this.UI0202.Value = null;
            // 
            // UI0203
            // 
            this.UI0203.Anchor = AnchorStyles.Top;
            this.UI0203.BackColor = Color.White;
            this.UI0203.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0203.Items = null;
            this.UI0203.Line = false;
            this.UI0203.Location = new Point(125, 122);
            this.UI0203.Margin = new Padding(125, 5, 4, 5);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new Size(360, 36);
            this.UI0203.TabIndex = 2;
            this.UI0203.Title = "条码签打印机：";
            this.UI0203.TitleWidth = 110;
            this.UI0203.Value = null;
            // 
            // UI0204
            // 
            this.UI0204.Anchor = AnchorStyles.Top;
            this.UI0204.BackColor = Color.White;
            this.UI0204.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0204.Items = null;
            this.UI0204.Line = false;
            this.UI0204.Location = new Point(125, 168);
            this.UI0204.Margin = new Padding(125, 5, 4, 5);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new Size(360, 36);
            this.UI0204.TabIndex = 3;
            this.UI0204.Title = "标价签打印机：";
            this.UI0204.TitleWidth = 110;
            this.UI0204.Value = null;
            // 
            // UI0205
            // 
            this.UI0205.Checked = false;
            this.UI0205.Code = null;
            this.UI0205.Location = new Point(125, 214);
            this.UI0205.Margin = new Padding(125, 5, 4, 5);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new Size(360, 36);
            this.UI0205.TabIndex = 5;
            this.UI0205.Title = "";
            this.UI0205.TitleWidth = 108;
            this.UI0205.Value = "打印后清空商品列表";
            // 
            // ck_queryselfshop
            // 
            this.ck_queryselfshop.Checked = false;
            this.ck_queryselfshop.Code = null;
            this.ck_queryselfshop.Location = new Point(125, 214);
            this.ck_queryselfshop.Margin = new Padding(125, 5, 4, 5);
            this.ck_queryselfshop.Name = "ck_queryselfshop";
            this.ck_queryselfshop.Size = new Size(360, 36);
            this.ck_queryselfshop.TabIndex = 5;
            this.ck_queryselfshop.Title = "";
            this.ck_queryselfshop.TitleWidth = 108;
            this.ck_queryselfshop.Value = "只显示当前门店模版";
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Dock = DockStyle.Bottom;
            this.UI03.Location = new Point(0, 306);
            this.UI03.Name = "UI03";
            this.UI03.Size = new Size(610, 44);
            this.UI03.TabIndex = 1;
            // 
            // UI0301
            // 
            this.UI0301._BackColor = Color.White;
            this.UI0301._Border = 1;
            this.UI0301._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0301._Radius = 10;
            this.UI0301.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI0301.BackColor = Color.Transparent;
            this.UI0301.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0301.ForeColor = Color.FromArgb(101, 133, 243);
            this.UI0301.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0301.Location = new Point(410, 0);
            this.UI0301.Name = "UI010301";
            this.UI0301.Size = new Size(90, 34);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "取消(Esc)";
            this.UI0301.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0301.Click += new EventHandler(this.UI0301_Click);
            // 
            // UI0302
            // 
            this.UI0302._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0302._Border = 0;
            this.UI0302._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0302._Radius = 10;
            this.UI0302.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI0302.BackColor = Color.Transparent;
            this.UI0302.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0302.ForeColor = Color.White;
            this.UI0302.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0302.Location = new Point(510, 0);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new Size(90, 34);
            this.UI0302.TabIndex = 0;
            this.UI0302.Text = "保存(S)";
            this.UI0302.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0302.Click += new EventHandler(this.BtnConfirm_Click);
            // 
            // FrmSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(610, 400);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI01);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.Text = "设置";
            this.Load += new EventHandler(this.FrmSetting_Load);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
