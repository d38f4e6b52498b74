/*
 * Dialog that collects a new label template's name, paper size, orientation, background colour and
 * width/height in millimetres, then passes the result to ReutrnModel subscribers as a
 * Ts_LabelFormat. On load it fills the size and direction lists. Picking a size loads preset
 * dimensions, then reuses the direction handler to swap width and height to the chosen
 * orientation, and rebuilds the name. Confirm checks the inputs in order and stops at the first
 * failure with a message. Enter and Escape are routed to confirm and cancel.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPopLabelAdd : FrmBase
    {
        public FrmPopLabelAdd()
        {
            InitializeComponent();
            labelWidth.SelectAll();
        }

        /// <summary>
        /// Subscribers get the finished model just before the dialog closes with OK; cancelling
        /// raises nothing.
        /// </summary>
        public delegate void ValueHandle(Ts_LabelFormat model);
        public event ValueHandle ReutrnModel;

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string name = labelName.Value;
            var backcolor = labelBackColor.Back;
            string size = labelSize.Value?.ToString() ?? "";
            string direction = labelDirection.Value?.ToString() ?? "";
            // The decimal-to-int cast drops any fraction, so 210.7 mm is taken as 210.
            int width = (int)labelWidth.Value; int height = (int)labelHeight.Value;
            if (string.IsNullOrEmpty(name))
            {
                using (var msg = new Messages("请输入模板名称".ToLang(), true))
                    msg.ShowDialog(this);
                return;
            }
            if (string.IsNullOrEmpty(size))
            {
                using (var msg = new Messages("请选择模板尺寸".ToLang(), true))
                    msg.ShowDialog(this);
                return;
            }
            if (string.IsNullOrEmpty(direction))
            {
                using (var msg = new Messages("请选择打印方向".ToLang(), true))
                    msg.ShowDialog(this);
                return;
            }
            // Together with the next check this allows 1 to 1000 mm on each side.
            if (width <= 0 || height <= 0)
            {
                using (var msg = new Messages("模板尺寸不合法".ToLang(), true))
                    msg.ShowDialog(this);
                return;
            }
            if (width > 1000 || height > 1000)
            {
                using (var msg = new Messages("尺寸不能大于1000".ToLang(), true))
                    msg.ShowDialog(this);
                return;
            }
            // Width and height are stored as the millimetre value times 4, so A4 portrait
            // (210×297) becomes 840×1188.
            var item = new Ts_LabelFormat()
            {
                Name = name,
                Size = size,
                AppSize = size,
                Direction = direction,
                Width = width * 4,
                Height = height * 4,
                BackColor= backcolor
            };
            // Raised before DialogResult and Close, so handlers run while the form is still open.
            ReutrnModel?.Invoke(item);
            DialogResult = DialogResult.OK;
            Close();
        }

        //快捷键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Intercepting keys here means Enter confirms from any focused child control instead
            // of reaching that control.
            if (keyData == Keys.Enter)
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

        private void LabelSize_TextValueChanged(object sender, EventArgs e)
        {
            string size = labelSize.Value?.ToString() ?? "";
            // "Custum" or any unmatched value hits no case, so the current width and height stay
            // but are still reoriented and renamed.
            switch (size)
            {
                case "A2":
                    labelWidth.Value = 420; labelHeight.Value = 594; break;
                case "A3":
                    labelWidth.Value = 297; labelHeight.Value = 420; break;
                case "A4":
                    labelWidth.Value = 210; labelHeight.Value = 297; break;
                case "A5":
                    labelWidth.Value = 148; labelHeight.Value = 210; break;
                case "A6":
                    labelWidth.Value = 105; labelHeight.Value = 148; break;
                case "A7":
                    labelWidth.Value = 74; labelHeight.Value = 105; break;
            }
            // Must run after the preset is loaded so the orientation applies to the new numbers:
            // A4 in landscape ("1") turns 210×297 into 297×210.
            LabelDirection_TextValueChanged(null, null);
            // The name lists height before width.
            labelName.Value = $"{size}纸({labelHeight.Value}mm×{labelWidth.Value}mm)海报模板";
        }
        private void LabelDirection_TextValueChanged(object sender, EventArgs e)
        {
            string direction = labelDirection.Value?.ToString() ?? "";
            // Only "1" means landscape (width not less than height); any other value, including
            // empty, is treated as portrait, where height is not less than width.
            if (direction == "1")
            {
                decimal width = labelWidth.Value; decimal height = labelHeight.Value;
                if (width < height)
                {
                    labelWidth.Value = height;
                    labelHeight.Value = width;
                }
            }
            else
            {
                decimal width = labelWidth.Value; decimal height = labelHeight.Value;
                if (height < width)
                {
                    labelWidth.Value = height;
                    labelHeight.Value = width;
                }
            }
        }

        private void FrmPopLabelAdd_Load(object sender, EventArgs e)
        {
            Dictionary<string, object> sizes = new Dictionary<string, object>()
            {
                { "A2(420*594mm)","A2" },
                { "A3(297*420mm)","A3" },
                { "A4(210*297mm)","A4" },
                { "A5(148*210mm)","A5" },
                { "A6(105*148mm)","A6" },
                { "A7(74*105mm) ","A7" },
                { "自定义 ","Custum" }
            };
            labelSize.Items = sizes;
            // The defaults A4 and portrait match the designer's initial 210×297 mm and the preset
            // name.
            labelSize.Value = "A4";
            Dictionary<string, object> directions = new Dictionary<string, object>()
            {
                { "纵向","0" },
                { "横向","1" }
            };
            labelDirection.Items = directions;
            labelDirection.Value = "0";
        }
    }

}
