/*
 * A color picker dialog: the constructor seeds the shared ColorEditorManager with a starting
 * color, and on load the EPD edition overlays a panel of fixed swatches for the chosen ColorType
 * plus Transparent. Clicking a swatch writes its color into the manager and enlarges that tile as
 * the selection. Confirming, by button or Enter, raises ValueChanged with the chosen Color passed
 * as the sender and then closes. Cancel or Escape closes without raising it.
 */
using JalriMex.LabelBuild.Utility;
using Cyotek.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.UI
{
    /// <summary>
    /// 选择颜色
    /// </summary>
    public partial class FrmColor : FrmBase
    {
        #region 变量
        //当前项大小
        private int _curr = 80;
        //项目尺寸
        private int _size = 60;
        //左右填充
        private int _padd = 10;
        //位置补差
        private int _cumg = 5;
        //颜色模式
        private int _ColorType = 3;
        #endregion
        #region 事件
        /// <summary>
        /// 值改变事件
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="color">颜色值</param>
        /// <param name="ColorType">2 = 黑白 3 = 黑白红 4 = 黑白红黄 5 = 黑白红黄蓝</param>
        public FrmColor(Color color, int ColorType)
        {
            // The manager and the Cyotek controls are created here, so this must run before the
            // manager's color is set.
            InitializeComponent();
            _ColorType = ColorType;
            colorEditorManager1.Color = color;
            // Swatches are built at load time, after _ColorType has been stored.
            Load += FrmColor_Load;
        }

        private void FrmColor_Load(object sender, EventArgs e)
        {
            // 打印机不显示该功能
            if (EditionConfig.STYPE == ESLTYPE.EPD)
            {
                // UI02 overlaps the grid, wheel and editor, so bringing it to front puts the
                // swatch panel above those picker controls.
                UI02.BringToFront();
                List<Color> colors = new List<Color>();
                // A ColorType outside 2 to 5 matches no branch, leaving Transparent as the only
                // swatch.
                if (_ColorType == 2)
                {
                    colors.Add(Color.Black);
                    colors.Add(Color.White);
                }
                //3色屏（黑白红）
                else if (_ColorType == 3)
                {
                    colors.Add(Color.Black);
                    colors.Add(Color.White);
                    colors.Add(Color.Red);
                }
                //4色屏（黑白红黄）
                else if (_ColorType == 4)
                {
                    colors.Add(Color.Black);
                    colors.Add(Color.White);
                    colors.Add(Color.Red);
                    colors.Add(Color.Yellow);
                }
                //5色屏（黑红黄蓝白）
                else if (_ColorType == 5)
                {
                    colors.Add(Color.Black);
                    colors.Add(Color.White);
                    colors.Add(Color.Red);
                    colors.Add(Color.Yellow);
                    colors.Add(Color.Blue);
                }
                //固定透明色
                colors.Add(Color.Transparent);
                foreach (Color color in colors)
                {
                    // Any color not named earlier in the chain gets the white label, which here
                    // can only be White.
                    Label lab = new Label()
                    {
                        BackColor = color,
                        Dock = DockStyle.Fill,
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Text = (color == Color.Transparent ? "透明" : (color == Color.Red ? "红色" : (color == Color.Black ? "黑色" : (color == Color.Yellow ? "黄色" : (color == Color.Blue ? "蓝色" : "白色"))))),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    // The unselected margin is (80 - 60) / 2 + 10 = 20, so a 60px tile takes
                    // 100px, the same space as a selected 80px tile with margin 10, and the flow
                    // layout does not shift.
                    Panel panel = new Panel()
                    {
                        BackColor = Color.Gainsboro,
                        Margin = new Padding((_curr - _size) / 2 + _padd),
                        Padding = new Padding(1, 1, 1, 1),
                        Size = new Size(_size, _size),
                    };
                    lab.Text = lab.Text.ToLang();
                    panel.Controls.Add(lab);
                    UI02.Controls.Add(panel);
                    lab.Click += Label_Click;
                    // This preselects the swatch equal to the starting color by running the click
                    // handler with the label as sender.
                    if (color == colorEditorManager1.Color)
                    {
                        Label_Click(lab, e);
                    }
                }
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender is Label label && label.Parent is Panel pan)
            {
                colorEditorManager1.Color = label.BackColor;
                // The selected tile is the one whose width equals _curr; at most one tile has that
                // width.
                Panel panel = UI02.Controls.Find<Panel>(false).FirstOrDefault(t => t.Width == _curr);
                if (panel != null)
                {
                    // The old selection goes back to the unselected size, margin and padding so
                    // that only one tile stays enlarged.
                    panel.BackColor = Color.Gainsboro;
                    panel.Margin = new Padding((_curr - _size) / 2 + _padd);
                    panel.Padding = new Padding(1);
                    panel.Size = new Size(_size, _size);
                }
                // The 5px padding lets the blue panel show as a border around the label, and 80 +
                // 2 × 10 keeps the 100px footprint.
                pan.BackColor = Color.FromArgb(101, 133, 243);
                pan.Margin = new Padding(_padd);
                pan.Padding = new Padding(_cumg);
                pan.Size = new Size(_curr, _curr);
            }
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            //关闭
            Close();
        }
        /// <summary>
        /// 确定保存按钮事件
        /// </summary>
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            //获取值
            Color color = colorEditorManager1.Color;
            //委托事件
            ValueChanged?.Invoke(color, e);
            //关闭
            Close();
        }
        #endregion
        #region 快捷键
        /// <summary>
        /// 处理命令键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //回车键
            if (keyData == Keys.Return)
            {
                //调用保存按钮事件
                BtnConfirm_Click(null, null);
                // Returning true marks the key as handled, so Enter does not also reach the
                // focused control.
                return true;
            }
            //ESC
            else if (keyData == Keys.Escape)
            {
                //调用取消按钮事件
                BtnCancel_Click(null, null);
                // Escape is consumed the same way after the dialog closes.
                return true;
            }
            // Every other key goes through normal command-key processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
