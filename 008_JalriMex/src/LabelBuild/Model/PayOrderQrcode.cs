using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 支付二维码
    /// </summary>
    [Serializable]
    public class PayOrderQrcode
    {
        /// <summary>
        /// 支付订单编码
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// 二维码链接
        /// </summary>
        public string code_url { get; set; }

        /// <summary>
        /// 支付方式ID
        /// </summary>
        public int method { get; set; }
    }
}
