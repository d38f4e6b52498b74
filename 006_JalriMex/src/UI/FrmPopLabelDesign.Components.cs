/*
 * Builds the designer's component palette in UI02 with one flat button per named entry from
 * SettingBLL.GetList(), and wires each button to the mouse-down, move and up handlers used for
 * dragging. It also matches paper-size captions and releases designer resources on dispose.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI {
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter {

        #region 新增组件
        private void BuildComponent() {
            var list = SettingBLL.GetList();
            // The palette counts as current when the control count, less the two kept controls,
            // equals the list length; otherwise it is rebuilt.
            if (UI02.Controls.Count - 2 == list.Count) return;
            int i = UI02.Controls.Count - 1;
            // Walks backward so RemoveAt does not shift unvisited indices. Index 0 is never
            // visited and so is always kept, as are UI0201 and UI0203.
            while (i > 0) {
                var control = UI02.Controls[i];
                if (!control.Equals(UI0201) && !control.Equals(UI0203)) UI02.Controls.RemoveAt(i);
                i--;
            }
            foreach (var component in list) {
                // Entries with no name get no button.
                if (string.IsNullOrEmpty(component.name)) continue;
                var btn = new ButtonEx();
                var image = ConvertUtil.FileToBitmap(FileUtil.GetComponentFile(component.pic_path));

                btn.FlatAppearance.BorderColor = Color.White;
                btn.FlatAppearance.BorderSize = 0;
                btn.FlatAppearance.CheckedBackColor = Color.White;
                btn.FlatAppearance.MouseDownBackColor = Color.White;
                btn.FlatAppearance.MouseOverBackColor = Color.White;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.ForeColor = Color.FromArgb(94, 94, 94);
                btn.Image = image;
                btn.Margin = new Padding(11, 11, 11, 0);
                btn.Name = component.name;
                btn.Size = new Size(76, 76);
                // The leading line break pushes the name below the image.
                btn.Text = $"\r\n {component.name}";
                btn.TextImageRelation = TextImageRelation.ImageAboveText;
                btn.UseVisualStyleBackColor = true;

                UI02.Controls.Add(btn);
                btn.MouseDown += StoreInfo_MouseDown;
                btn.MouseMove += MaskPanel_MouseMove;
                btn.MouseUp += MaskPanel_MouseUp;
            }
        }
        #endregion

        /// <summary>
        /// Returns whether val is a substring of the size's caption, e.g. name "A4" with val
        /// "210*297" gives true. An empty val always matches, and any name other than A2 to A7
        /// returns true.
        /// </summary>
        private bool IsPaperSize(string name, string val) {
            switch (name) {
                case "A2":
                    return "A2(420*594mm)".Contains(val);
                case "A3":
                    return "A3(297*420mm)".Contains(val);
                case "A4":
                    return "A4(210*297mm)".Contains(val);
                case "A5":
                    return "A5(148*210mm)".Contains(val);
                case "A6":
                    return "A6(105*148mm)".Contains(val);
                case "A7":
                    return "A7(74*105mm)".Contains(val);
                default:
                    return true;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer-created container only on explicit disposal, then lets the
            // base form release its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
