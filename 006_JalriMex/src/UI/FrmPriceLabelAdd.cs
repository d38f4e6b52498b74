/*
 * Collects a name, pixel size, background colour, label size and colour for a new label template,
 * then hands them back as a Ts_LabelFormat. Load fills the size list and, for the EPD edition, the
 * colour list from Ts_LabelFormatBLL. Picking a size fills in the width, height and a default
 * name. Confirming checks the input, raises ReutrnModel and closes with DialogResult.OK, and the
 * Enter and Escape keys trigger confirm and cancel.
 */
using Autofac;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelAdd : FrmBase
    {
        public delegate void ValueHandle(Ts_LabelFormat model);
        /// <summary>
        /// Raised only from BtnConfirm_Click, and only after the name and size checks pass.
        /// </summary>
        public event ValueHandle ReutrnModel;
        /// <summary>
        /// Must be set before the form loads, because Load calls it right away.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        /// <summary>
        /// Chooses which of two default template names EslSize_Click writes; it has to be set
        /// before Load runs.
        /// </summary>
        protected bool IsItemTemplate = false;

        public FrmPriceLabelAdd()
        {
            InitializeComponent();
            this.labelWidth.SelectAll();
            this.Load += FrmPriceLabelAdd_Load;
        }

        private async void FrmPriceLabelAdd_Load(object sender, EventArgs e)
        {
            this.labelEslSize.Visible = true;
            this.labelEslSize.TextValueChanged += EslSize_Click;
            List<Tb_Esl_Type_Epd> typeEpdList = await Ts_LabelFormatBLL.GetEslSize();
            // Rows with an empty size are dropped. The dictionary is keyed by mc, so two rows with
            // the same mc make ToDictionary throw.
            var dics = typeEpdList.Where(t => !string.IsNullOrEmpty(t.size)).ToDictionary(p => p.mc, p => (object)p);
            this.labelEslSize.Items = dics;
            // The first remaining entry becomes the default size; if there is none, Value is null
            // and EslSize_Click changes nothing.
            object defModel = dics.Values.FirstOrDefault();
            this.labelEslSize.Value = defModel;
            if (EditionConfig.STYPE == ESLTYPE.EPD)
            {
                var typeEpdListColor = await Ts_LabelFormatBLL.GetEslColor();
                this.labelEslColor.Visible = true;
                this.labelEslColor.TextValueChanged += EslColor_Click;
                // The colour list maps mc to the color string, and EslColor_Click later parses
                // that string into ColorType.
                var dics2 = typeEpdListColor.Where(t => !string.IsNullOrEmpty(t.color)).ToDictionary(p => p.mc, p => (object)p.color);
                this.labelEslColor.Items = dics2;
                this.labelEslColor.Value = "4";
                EslSize_Click(sender, e);
            }
            else
            {
                // Without the colour box, the background-colour control moves into its row and the
                // name box is widened to 533.
                this.labelBackColor.Location = new System.Drawing.Point(32 + 292, 58 + 28);
                this.labelBackColor.TitleWidth = 80;
                this.labelName.Width = 350 + 183;
            }
            // Fills width, height and name from the default size, so the form opens with values
            // that match it.
            EslSize_Click(this.labelEslSize, e);
        }

        private void EslSize_Click(object sender, EventArgs e)
        {

            var model = this.labelEslSize.Value as Tb_Esl_Type_Epd;
            if (model != null)
            {
                // Tag keeps the raw size, including any V or H, and BtnConfirm_Click saves it as
                // EslSize.
                this.labelEslSize.Tag = model.size;
                this.labelWidth.Value = Convert.ToDecimal(model.width);
                this.labelHeight.Value = Convert.ToDecimal(model.height);
                string lblSx = string.Empty;
                // If the size holds both letters, H is checked last, so its suffix wins.
                if (model.size.Contains("V")) lblSx = "_竖版";
                if (model.size.Contains("H")) lblSx = "_横版";

                // For example, size "10.1V" yields "10.1" plus the localized text of the
                // price-label template name with the vertical suffix.
                var size = model.size.Replace("V", "").Replace("H", "");
                if (IsItemTemplate)
                {
                    this.labelName.Value = size + ("寸商品模板" + lblSx).ToLang();
                }
                else
                {
                    this.labelName.Value = size + ("寸价签模板" + lblSx).ToLang();
                }
            }
        }

        private void EslColor_Click(object sender, EventArgs e)
        {
            // A null or non-numeric value parses to 0, so ColorType becomes 0.
            int.TryParse(this.labelEslColor.Value?.ToString() ?? "", out int color);

            this.labelBackColor.ColorType = color;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            var value = labelName.Value;
            // The cast drops any fraction, so 800.7 becomes 800. The check below then rejects zero
            // or negative sizes.
            int width = (int)labelWidth.Value;
            int height = (int)labelHeight.Value;
            var back = labelBackColor.Back;
            // With no size chosen, Tag is null and EslSize is saved as an empty string.
            var size = labelEslSize.Tag?.ToString() ?? "";
            var color = labelEslColor.Value?.ToString() ?? "";
            if (string.IsNullOrEmpty(value))
            {
                using (var msg = new Messages("请输入模板名称".ToLang(), true))
                {
                    msg.ShowDialog(this);
                }
            }
            else if (width <= 0 || height <= 0)
            {
                using (var msg = new Messages("模板尺寸不合法".ToLang(), true))
                {
                    msg.ShowDialog(this);
                }
            }
            else
            {
                // A colour that is empty or not a number gives 0, which is what happens outside
                // the EPD edition, where no colour list is loaded.
                int.TryParse(color, out int c);
                var model = new Ts_LabelFormat()
                {
                    Name = value,
                    Width = width,
                    Height = height,
                    BackColor = back,
                    EslSize = size,
                    EslColor = c
                };
                ReutrnModel?.Invoke(model);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Enter and Escape are handled here for the whole form, so they confirm or cancel even
        /// while a child control has focus. Returning true stops the key from going any further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
