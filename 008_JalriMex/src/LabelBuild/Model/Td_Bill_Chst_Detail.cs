using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 物料转储单
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Td_Bill_Chst_Detail : Td_Bill_Chst_Tray
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 商户
        /// </summary>
        public string id_merchant { get; set; }
        /// <summary>
        /// 单据
        /// </summary>
        public string id_bill { get; set; }
        /// <summary>
        /// 出库通知明细排序
        /// </summary>
        public int Sortid { get; set; }
        /// <summary>
        /// 商品
        /// </summary>
        public string id_Goods { get; set; }
        /// <summary>
        /// 商品厂家
        /// </summary>
        public string id_GoodsSize { get; set; }
        /// <summary>
        /// 商品单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string PackSize { get; set; }
        /// <summary>
        /// 商品换算率
        /// </summary>
        public decimal PackNumber { get; set; }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 库区
        /// </summary>
        public string id_area { get; set; }
        /// <summary>
        /// 库位
        /// </summary>
        public string id_GoodsPlace { get; set; }
        /// <summary>
        /// 库位编码
        /// </summary>
        public string GoodsPlaceCode { get; set; }
        /// <summary>
        /// 原始单位数量
        /// </summary>
        public decimal OriginQty { get; set; }
        /// <summary>
        /// 实发单位数量
        /// </summary>
        public decimal PickQty { get; set; }
        /// <summary>
        /// 体积
        /// </summary>
        public decimal GoodsVolume { get; set; }
        /// <summary>
        /// 出库通知单出库明细主键
        /// </summary>
        public string id_BillOutboundNoticeDetail { get; set; }
        /// <summary>
        /// 拣货日期
        /// </summary>
        public string rq_Pick { get; set; }
        /// <summary>
        /// 拣货人
        /// </summary>
        public string id_Pick { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remarks { get; set; }

        /// <summary>
        /// These fields carry no XML comment and no Property attribute, so they give no grid column
        /// name or width. MasterBarcdoe is spelled as it stands; renaming it changes the member
        /// name.
        /// </summary>
        public string GoodsCode { get; set; }
        public string MasterBarcdoe { get; set; }
        public string size { get; set; }
        public string GoodsName { get; set; }
        public string name_GoodsClass { get; set; }
        public int ShelfLife { get; set; }        
        public string name_pick { get; set; }
        public string name_area { get; set; }
        public string name_customer { get; set; }
        /// <summary>
        /// Hides the int xh inherited from Td_Bill_Chst_Tray, and the compiler warns about it. Code
        /// that reaches this object through a Td_Bill_Chst_Tray reference sees the int version with
        /// its grid attribute. Code using the Detail type sees this decimal version.
        /// </summary>
        public decimal xh { get; set; }
        public decimal totalqty { get; set; }
        public decimal goodssortid { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// Is a string, while xh above is a decimal. The two are not interchangeable without
        /// conversion.
        /// </summary>
        public string totalxh { get; set; }
        public string goodsxh { get; set; }
    }
}
