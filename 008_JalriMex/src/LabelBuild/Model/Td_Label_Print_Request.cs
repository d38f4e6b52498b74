namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签打印要求
    /// </summary>
    [System.Serializable]
    public class Td_Label_Print_Request
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; } = string.Empty;

        /// <summary>
        /// 商户
        /// </summary>
        public string id_masteruser { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public System.DateTime rq { get; set; } = new System.DateTime(1900, 1, 1);

        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; } = string.Empty;

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; } = string.Empty;

        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; } = string.Empty;

        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; } = string.Empty;

        /// <summary>
        /// 有效期(天数)
        /// </summary>
        public int yxq { get; set; } = 0;

        /// <summary>
        /// 产地
        /// </summary>
        public string cd { get; set; } = string.Empty;

        /// <summary>
        /// Explicit backing field starting at 0. An unset price reads as 0, not null, so 0 cannot
        /// tell "no price" apart from "free".
        /// </summary>
        private decimal _dj_ls = 0;

        /// <summary>
        /// 零售单价
        /// </summary>
        public decimal dj_ls
        {
            // Plain pass-through with no rounding or range check. Negative or oversized scale
            // values are stored as given.
            get => _dj_ls;
            set => _dj_ls = value;
        }

        /// <summary>
        /// Defaults to 0 like dj_ls. A request with no promotion price carries 0 here.
        /// </summary>
        private decimal _dj_hy = 0;

        /// <summary>
        /// 活动单价
        /// </summary>
        public decimal dj_hy
        {
            // No link to dj_ls is enforced. The promotion price may be higher than the retail
            // price.
            get => _dj_hy;
            set => _dj_hy = value;
        }

        /// <summary>
        /// Decimal rather than int, so fractional quantities (e.g. 1.5 of a weighed item) can be
        /// held.
        /// </summary>
        private decimal _sl = 0;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl
        {
            // Setter stores the value unchecked. A zero or negative quantity passes through
            // unchanged.
            get => _sl;
            set => _sl = value;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; } = string.Empty;

        /// <summary>
        /// 打印标记(未打印=0,打印中=1,已打印=2,用户取消打印=8,打印失败=9)
        /// </summary>
        public byte flag_print { get; set; } = 0;

        /// <summary>
        /// 生成人
        /// </summary>
        public string id_create { get; set; } = string.Empty;

        /// <summary>
        /// 生成日期
        /// </summary>
        public System.DateTime rq_create { get; set; } = new System.DateTime(1900, 1, 1);

        /// <summary>
        /// 打印日期
        /// </summary>
        public System.DateTime rq_print { get; set; } = new System.DateTime(1900, 1, 1);

        /// <summary>
        /// 商品所属供应商
        /// </summary>
        public string id_shopsp { get; set; } = string.Empty;

        /// <summary>
        /// 商品分类
        /// </summary>
        public string id_spfl { get; set; } = string.Empty;
    }
}
