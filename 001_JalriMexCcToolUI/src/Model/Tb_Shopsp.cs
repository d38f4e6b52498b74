using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// One good of the local list (table tb_shopsp), keyed by its barcode. dj_yj is the source's
    /// retail price, dj_tj the price it sells at now, and dj_ls_old the retail price before the
    /// last change.
    /// </summary>
    public class Tb_Shopsp
    {
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.None, ReadOnly = true)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.None, ReadOnly = true)]
        public bool check { get; set; }
        [Property(Name = "商品编码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm { get; set; }
        [Property(Name = "商品条码", Width = 120, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string barcode { get; set; }
        [Property(Name = "商品名称", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc { get; set; }
        [Property(Name = "助记码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string zjm { get; set; }
        [Property(Name = "零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_ls { get; set; }
        [Property(Name = "现售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_tj { get; set; }
        [Property(Name = "原价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_yj { get; set; }
        [Property(Name = "会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_hy { get; set; }
        [Property(Name = "原零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_ls_old { get; set; }
        public int flag_czfs { get; set; }
        [Property(Name = "称重方式", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, Ignore = DbIgnore.None, ReadOnly = true)]
        public string mc_czfs { get; set; }
        [Property(Name = "PLU", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string plu { get; set; }
        [Property(Name = "皮重", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal? tare { get; set; }
        /// <summary>The scale group (01-08) the good is sent to when scales are sent to by group.</summary>
        [Property(Name = "组号", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string spzh { get; set; }
        /// <summary>The scale's hot key for the good, sent to scales that take hot keys (xcrj).</summary>
        [Property(Name = "热键", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string rj { get; set; }
        public string id { get; set; }
    }
}
