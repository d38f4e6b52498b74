/*
 * Row type for the grid of goods that cannot go to the label cloud; each Property attribute gives
 * its column's title, width, alignment and read-only flag.
 */
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// A good as a shelf label shows it; msg holds why it cannot go to the label cloud.
    /// </summary>
    public class CyESLModel
    {
        [Property(Name = "商品条码", Width = 120, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 160, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc { get; set; }
        /// <summary>
        /// Prices are right-aligned, text columns left-aligned.
        /// </summary>
        [Property(Name = "零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_ls { get; set; }
        [Property(Name = "现售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_tj { get; set; }
        [Property(Name = "会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_hy { get; set; }
        /// <summary>
        /// msg is the only field here that Tb_Shopsp lacks, and it has the widest column.
        /// </summary>
        [Property(Name = "错误信息", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string msg { get; set; }
    }
}
