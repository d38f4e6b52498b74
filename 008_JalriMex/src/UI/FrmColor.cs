/*
 * Shows a colour picker dialog that starts from a given colour and reports the user's choice
 * through ValueChanged. A colour grid, wheel and editor are all bound to one ColorEditorManager,
 * whose Color is the single source of truth read on confirm. When the remembered STYPE setting is
 * "EPD", Load covers those controls with a flow panel of four fixed swatches, and clicking a
 * swatch writes its colour into the same manager. Enter and Escape route to the confirm and cancel
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public class FrmColor : FrmBase
    {
        /// <summary>
        /// Links the grid, wheel and editor so that a change in any one updates the others and its
        /// own Color.
        /// </summary>
        private Cyotek.Windows.Forms.ColorEditorManager colorEditorManager1;
        private Cyotek.Windows.Forms.ColorEditor colorEditor1;
        private Cyotek.Windows.Forms.ColorGrid colorGrid1;
        private Cyotek.Windows.Forms.ColorWheel colorWheel1;
        private FlowLayoutPanel UI02;
        public event EventHandler ValueChanged;

        private Panel UI01;
        private LabelEx UI0108;
        private LabelEx UI0101;
        private TitleEx titleEx1;

        /// <summary>
        /// Swatch sizing: a selected swatch is _curr square with margin _padd; an unselected one is
        /// _size square with margin (_curr - _size) / 2 + _padd. With 80/60/10 that gives 80 + 2*10
        /// = 100 and 60 + 2*20 = 100, so selection never shifts the flow layout.
        /// </summary>
        private int _curr = 80;
        private int _size = 60;
        private int _padd = 10;
        /// <summary>
        /// Inner padding of the selected swatch, which leaves a blue ring around the coloured
        /// label.
        /// </summary>
        private int _cumg = 5;

        private System.ComponentModel.IContainer components = null;

        public FrmColor(Color color)
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the manager only exists after it runs.
            this.colorEditorManager1.Color = color;
            this.Load += FrmColor_Load;
        }

        private void FrmColor_Load(object sender, EventArgs e)
        {
            if (FrmBase.ini.GetValue(Global.Remember, "STYPE") == "EPD")
            {
                // Puts the swatch panel above the grid, wheel and editor, which share UI01 with
                // it.
                this.UI02.BringToFront();

                var colors = new List<Color> { Color.Black, Color.White, Color.Red, Color.Transparent };
                foreach (var color in colors)
                {
                    var back = new Panel { BackColor = Color.Gainsboro, Margin = new Padding((this._curr - this._size) / 2 + this._padd), Padding = new Padding(1, 1, 1, 1), Size = new Size(this._size, this._size) };
                    var lable = new Label { BackColor = color, Dock = DockStyle.Fill, ForeColor = Color.FromArgb(51, 51, 51), Text = color == Color.Transparent ? "透明" : color == Color.Red ? "红色" : color == Color.Black ? "黑色" : "白色", TextAlign = ContentAlignment.MiddleCenter };
                    back.Controls.Add(lable);
                    this.UI02.Controls.Add(back);
                    lable.Click += Label_Click;
                    // Preselects the swatch that matches the incoming colour. System.Drawing.Color
                    // equality also compares named-colour state, so an equal ARGB value built
                    // without a name does not match.
                    if (color == this.colorEditorManager1.Color) { Label_Click(lable, e); }
                }
            }
        }

        /// <summary>
        /// Marks one swatch as selected. The previous selection is found by its width equalling
        /// _curr and is reset to the unselected size, then the clicked swatch's panel is enlarged
        /// and turned blue.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender is Label label && label.Parent is Panel parent)
            {
                this.colorEditorManager1.Color = label.BackColor;

                var back = this.UI02.Controls.Find<Panel>(false).FirstOrDefault(t => t.Width == this._curr);
                if (back != null)
                {
                    back.BackColor = Color.Gainsboro;
                    back.Margin = new Padding((this._curr - this._size) / 2 + this._padd);
                    back.Padding = new Padding(1);
                    back.Size = new Size(this._size, this._size);
                }

                parent.BackColor = Color.FromArgb(101, 133, 243);
                parent.Margin = new Padding(this._padd);
                parent.Padding = new Padding(this._cumg);
                parent.Size = new Size(this._curr, this._curr);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            Color color = this.colorEditorManager1.Color;

            // The chosen Color is passed as the event sender, not this form.
            this.ValueChanged?.Invoke(color, e);

            this.Close();
        }

        /// <summary>
        /// Both keys are consumed (true), so they do not reach other controls; handlers get null
        /// arguments.
        /// </summary>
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
            this.colorEditorManager1 = new Cyotek.Windows.Forms.ColorEditorManager();
            this.colorEditor1 = new Cyotek.Windows.Forms.ColorEditor();
            this.colorGrid1 = new Cyotek.Windows.Forms.ColorGrid();
            this.colorWheel1 = new Cyotek.Windows.Forms.ColorWheel();
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0101 = new System.Windows.Forms.LabelEx();
            this.UI0108 = new System.Windows.Forms.LabelEx();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.UI01.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorEditorManager1
            // 
            this.colorEditorManager1.ColorEditor = this.colorEditor1;
            this.colorEditorManager1.ColorGrid = this.colorGrid1;
            this.colorEditorManager1.ColorWheel = this.colorWheel1;
            // 
            // colorEditor1
            // 
            this.colorEditor1.Location = new System.Drawing.Point(10, 199);
            this.colorEditor1.Margin = new System.Windows.Forms.Padding(0);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.colorEditor1.Padding = new System.Windows.Forms.Padding(1);
            this.colorEditor1.Size = new System.Drawing.Size(530, 176);
            this.colorEditor1.TabIndex = 0;
            // 
            // colorGrid1
            // 
            this.colorGrid1.Location = new System.Drawing.Point(10, 12);
            this.colorGrid1.Name = "colorGrid1";
            this.colorGrid1.ShowCustomColors = false;
            this.colorGrid1.Size = new System.Drawing.Size(247, 142);
            this.colorGrid1.TabIndex = 0;
            // 
            // colorWheel1
            // 
            this.colorWheel1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorWheel1.Location = new System.Drawing.Point(293, 12);
            this.colorWheel1.Name = "colorWheel1";
            this.colorWheel1.Size = new System.Drawing.Size(247, 142);
            this.colorWheel1.TabIndex = 0;
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.colorEditor1);
            this.UI01.Controls.Add(this.colorGrid1);
            this.UI01.Controls.Add(this.colorWheel1);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.UI0108);
            this.UI01.Controls.Add(this.UI02);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01.Location = new System.Drawing.Point(0, 40);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(550, 426);
            this.UI01.TabIndex = 3;
            // 
            // UI02
            // 
            this.UI02.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(550, 370);
            this.UI02.TabIndex = 0;
            // 
            // UI0101
            // 
            this.UI0101._BackColor = System.Drawing.Color.Transparent;
            this.UI0101._Border = 1;
            this.UI0101._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0101._Radius = 10;
            this.UI0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0101.BackColor = System.Drawing.Color.Transparent;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0101.Location = new System.Drawing.Point(330, 380);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(100, 34);
            this.UI0101.TabIndex = 8;
            this.UI0101.Text = "取消(Esc)";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0101.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UI0108
            // 
            this.UI0108._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0108._Border = 0;
            this.UI0108._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0108._Radius = 10;
            this.UI0108.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0108.BackColor = System.Drawing.Color.Transparent;
            this.UI0108.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0108.ForeColor = System.Drawing.Color.White;
            this.UI0108.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0108.Location = new System.Drawing.Point(440, 380);
            this.UI0108.Name = "UI0108";
            this.UI0108.Size = new System.Drawing.Size(100, 34);
            this.UI0108.TabIndex = 3;
            this.UI0108.Text = "确定(Enter)";
            this.UI0108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0108.Click += new System.EventHandler(this.BtnConfirm_Click);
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
            this.titleEx1.Size = new System.Drawing.Size(550, 40);
            this.titleEx1.TabIndex = 4;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(550, 466);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.titleEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmColor";
            this.Text = "选择颜色";
            this.UI01.ResumeLayout(false);
            this.UI01.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
