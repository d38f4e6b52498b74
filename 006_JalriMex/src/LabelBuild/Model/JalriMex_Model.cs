/*
 * Defines plain data classes for stored rows and service payloads. Table attributes map the
 * parameter, print-config, shop and user classes to table names, and two-argument Property
 * attributes sit on their id fields. The pay-order classes carry an order list for display, a
 * payment-state query and a QR-code payload. TableNlast groups names, a table reference and a long
 * counter.
 */
using System;
using System.Data.Common;

namespace JalriMex.LabelBuild.Model
{
    #region Ts_Parm
    [Serializable]
    [Table("ts_parm")]
    public class Ts_Parm
    {
        public string id { get; set; }
        public string version { get; set; }
        public string parmcode { get; set; }
        public string parmname { get; set; }
        public string parmvalue { get; set; }
    }
    #endregion
    #region Ts_Print_Config
    [Serializable]
    [Table("ts_print_config")]
    public class Ts_Print_Config
    {
        /// <summary>
        /// 本机print key + 模板key = 打印机设置key
        /// </summary>
        [Property(true, false)]
        public string id { get; set; }
        /// <summary>
        /// printername and id_template are stored against the combined id described above, so one
        /// machine can keep a different printer for each template.
        /// </summary>
        public string printername { get; set; }
        public string id_template { get; set; }
    }
    #endregion
    #region PayOrder
    public class PayOrderList
    {
        public string id_masteruser { get; set; }

        public string id_bill { get; set; }
        /// <summary>
        /// Name and Width label and size a grid column for this field. Only dh, mc, rq_create and
        /// je_pay_str carry them.
        /// </summary>
        [Property(Name = "订单号", Width = 200)]
        public string dh { get; set; }
        public int flag_pay_state { get; set; }
        public int business_type { get; set; }

        public string id_template_new { get; set; }
        public string id_shop_new { get; set; }
        public string id_template_buy { get; set; }
        [Property(Name = "模板名称", Width = 300)]
        public string mc { get; set; }
        public string pic_path { get; set; }
        public string size_template { get; set; }

        [Property(Name="购买时间", Width = 200)]
        public DateTime rq_create { get; set; }
        /// <summary>
        /// je_pay_str is the right-aligned text that is shown, while je_pay keeps the decimal
        /// amount. The two are set separately.
        /// </summary>
        [Property(Name = "实付金额", Width = 159, Alignment= System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string je_pay_str { get; set; }
        public decimal je_pay { get; set; }
    }
    public class PayOrderQuery
    {
        /// <summary> 生成 状态NEED_QUERY。云端返回 状态：成功数SUCCESS/失败数FAIL/冻结数FROZEN </summary>
        public string trade_state { get; set; } = "NEED_QUERY";
        /// <summary>
        /// msg is a free-text companion to trade_state.
        /// </summary>
        public string msg { get; set; }

        public int business_type { get; set; }
        public string id_template_buy { get; set; }
        public string id_template_new { get; set; }
    }
    public class PayOrderQrcode
    {
        public string id_bill { get; set; }
        public string code_url { get; set; }
        public int method { get; set; }
    }
    #endregion

    public class TableNlast
    {
        public string name { get; set; }
        public string table { get; set; }
        /// <summary>
        /// nlast is a long, so counters beyond the int range still fit.
        /// </summary>
        public long nlast { get; set; }
        public string table_mc { get; set; }
        public string table_name { get; set; }
        public string im_from { get; set; }
        public string im_filter { get; set; }
    }

    #region Tb_Shop
    [Serializable]
    [Table("tb_shop")]
    public class Tb_Shop
    {
        [Property(true, false)]
        public string id { get; set; }
        public string mc { get; set; }
        public string bm { get; set; }
        public int flag_type { get; set; }
        public int flag_delete { get; set; }
        public int flag_state { get; set; }
        public string address { get; set; }
        public string tel { get; set; }
    }
    #endregion
    #region Tb_User
    [Serializable]
    [Table("tb_user")]
    public class Tb_User
    {
        [Property(true, false)]
        public string id { get; set; }
        public string id_shop { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string name { get; set; }
        public int flag_industry { get; set; }
    }
    #endregion
}
