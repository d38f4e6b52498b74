/*
 * A user control whose single panel fills it and stacks template settings: name, width, height,
 * background colour, per-row and per-column counts, spacings, margins and a toggle. The fields are
 * public so other code can read and set them.
 */
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 模板页面生成对象
    /// </summary>
    public partial class UCSize : UserControl
    {        
        /// <summary>
        ///  页面环境
        /// </summary>
        public FlowLayoutPanel UI0503;
        /// <summary>
        /// Starts hidden, as set in InitializeComponent.
        /// </summary>
        public RadioGroup UI050301;
        public TextBoxEx UI050302;
        public DecimalBoxEx UI050303;
        public Label UI050304;
        public DecimalBoxEx UI050305;
        public ColorPanel UI050306 ;
        /// <summary>
        /// Ranges from -1000 to 1000 and starts at 1.
        /// </summary>
        public NumericUpDownEx UI050307;
        public NumericUpDownEx UI050308;
        public NumericBoxEx UI050309;
        public NumericBoxEx UI050310;
        public NumericBoxEx UI050311;
        public NumericBoxEx UI050312;
        public NumericBoxEx UI050313;
        public NumericBoxEx UI050314;
        public RadioBoxEx UI050315;
        /// <summary>
        /// 生成页面
        /// </summary>
        public UCSize()
        {
            // Every public field stays null until this call creates it.
            InitializeComponent();
        }        
        
    }
}
