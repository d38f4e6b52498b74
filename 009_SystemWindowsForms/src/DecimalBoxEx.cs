using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// 小数框
    /// NumericBoxEx that shows decimals: two places unless the form sets DecimalPlaces.
    /// </summary>
    public class DecimalBoxEx : NumericBoxEx
    {
        public DecimalBoxEx()
        {
            this.DecimalPlaces = 2;
        }

        /// <summary>
        /// 小数位数
        /// The step follows the places: 0.01 for two places, 1 for none.
        /// </summary>
        [Browsable(true)]
        public int DecimalPlaces
        {
            set
            {
                this.txtValue.DecimalPlaces = value;
                this.txtValue.Increment = (decimal)Math.Pow(10, -value);
            }
            get { return this.txtValue.DecimalPlaces; }
        }
    }
}
