using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 查询订单明细结果
    /// </summary>
    [Serializable]
    public class QueryBillDetail
    {
        /// <summary>
        /// 订单明细ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 库存商品ID
        /// </summary>
        public string id_kcsp { get; set; }

        /// <summary>
        /// 门店商品ID
        /// </summary>
        public string id_shopsp { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        /// <summary>
        /// 更改人
        /// </summary>
        public string id_masteruser { get; set; }

        /// <summary>
        /// 更改时间
        /// </summary>
        public string rq_create { get; set; }

        /// <summary>
        /// 明细排序
        /// </summary>
        public int sort_id { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public string id_bill { get; set; }
    }
}
