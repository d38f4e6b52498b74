using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 支付订单列表
    /// </summary>
    [Serializable]
    public class PayOrderList
    {
        /// <summary>
        /// 商户
        /// </summary>
        public string id_masteruser { get; set; }

        /// <summary>
        /// 订单主键
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Property(Name = "订单号", Width = 200)]
        public string dh { get; set; }

        /// <summary>
        /// 支付状态(0 = 未支付 1 = 已支付 2 = 支付中 3 = 已取消 4 = 已过期)
        /// </summary>
        public int flag_pay_state { get; set; }

        /// <summary>
        /// 业务类型(1 = 购买 2 = 升级 3 = 续费)
        /// </summary>
        public int business_type { get; set; }

        /// <summary>
        /// 购买标签ID
        /// </summary>
        public string id_template_new { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string id_shop_new { get; set; }

        /// <summary>
        /// 原标签ID
        /// </summary>
        public string id_template_buy { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [Property(Name = "模板名称", Width = 300)]
        public string mc { get; set; }

        /// <summary>
        /// 标签示例图片路径
        /// </summary>        
        public string pic_path { get; set; }

        /// <summary>
        /// 标签尺寸
        /// </summary>        
        public string size_template { get; set; }

        /// <summary>
        /// 购买时间
        /// </summary>
        [Property(Name = "购买时间", Width = 200)]
        public DateTime rq_create { get; set; }

        /// <summary>
        /// 实支付金额
        /// </summary>
        [Property(Name = "实付金额", Width = 159, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public string je_pay_str { get; set; }

        /// <summary>
        /// 实支付金额
        /// </summary>
        public decimal je_pay { get; set; }
    }
}
