using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 支付订单查询结果
    /// </summary>
    [Serializable]
    public class PayOrderQuery
    {
        /// <summary>
        /// 微信支付状态[SUCCESS/REFUND/NOTPAY/CLOSED/PAYERROR/USERPAYING/REVOKED/ACCEPT/NEED_QUERY]
        /// 收单成功时，返回此字段由商户自行查询
        /// </summary>
        public string trade_state { get; set; } = "NEED_QUERY";

        /// <summary>
        /// 订单备注
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 业务类型(1 = 购买 2 = 升级 3 = 续费)
        /// </summary>
        public int business_type { get; set; }

        /// <summary>
        /// 原标签ID
        /// </summary>
        public string id_template_buy { get; set; }

        /// <summary>
        /// 购买标签ID
        /// </summary>
        public string id_template_new { get; set; }
    }
}
