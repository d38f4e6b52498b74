/*
 * Holds the style-settings panel, whose child controls are public fields that code outside the
 * class can reach directly. The designer stacks them in one flow panel, with most selectors
 * starting with no items or value.
 */
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class UCStyle : UserControl
    {
        /// <summary>
        /// 样式设置
        /// </summary>
        public FlowLayoutPanel UI0502;
        public Label UI050201;
        public ComboBoxEx UI050202;
        public NumericBoxEx UI050203;
        public NumericBoxEx UI050204;
        public ComboBoxEx UI050205;    
        public ComboBoxEx UI050206;    
        public DropDownEx UI050207;    
        public FontStyleEx UI050208;
        public TextAlignEx UI050209;
        /// <summary>
        /// Foreground and background colour pickers; both start with the value Transparent.
        /// </summary>
        public ColorPanel UI050210;    
        public ColorPanel UI050211;    
        public ComboBoxEx UI050212;
        public ComboBoxEx UI050213;
        public ComboBoxEx UI050214;

        public ResourceEx UI050215;
        /// <summary>
        /// Check options that start unchecked with Tag "0".
        /// </summary>
        public RadioBoxEx UI050216;

        public ComboBoxEx UI050217;

        public RadioBoxEx UI050218;
        public ComboBoxEx UI050219;
        public ComboBoxEx UI050220;

        public UCStyle()
        {
            InitializeComponent();
        }
    }
}
