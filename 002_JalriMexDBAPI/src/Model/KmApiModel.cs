using System.Collections.Generic;

namespace JalriMex.DBAPI.Model
{
    /// <summary>
    /// 科脉API商品返回参数模型
    /// </summary>
    public class KmApiResultModel
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        public string ReturnCode { set; get; }
        /// <summary>
        /// 返回说明
        /// </summary>
        public string ReturnMessage { set; get; }
        /// <summary>
        /// 断点信息
        /// </summary>
        public string BreakPoint { set; get; }
        /// <summary>
        /// 签名字符串
        /// </summary>
        public string Sign { set; get; }
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<KmApiItems> DataList { set; get; }
    }
    /// <summary>
    /// One item row from the 科脉 reply; every value, prices and quantities included, is read as a
    /// string, so callers have to parse numbers themselves and handle empty text.
    /// </summary>
    public class KmApiItems
    {
        /// <summary>
        /// 连锁店号
        /// </summary>
        public string BranchNo { set; get; }
        /// <summary>
        /// 连锁店名称
        /// </summary>
        public string BranchName { set; get; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ItemId { set; get; }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string Barcode { set; get; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name { set; get; }
        /// <summary>
        /// 商品拼音
        /// </summary>
        public string PyStr { set; get; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status { set; get; }
        /// <summary>
        /// 门店分类编号
        /// </summary>
        public string Dptno { set; get; }
        /// <summary>
        /// 门店分类名称
        /// </summary>
        public string Dptname { set; get; }
        /// <summary>
        /// 品牌编号
        /// </summary>
        public string BrandNo { set; get; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { set; get; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { set; get; }
        /// <summary>
        /// 销售方式
        /// </summary>
        public string SaleType { set; get; }
        /// <summary>
        /// 产地
        /// </summary>
        public string Productarea { set; get; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string ItemSize { set; get; }
        /// <summary>
        /// 转换系数
        /// </summary>
        public string UnitFactor { set; get; }
        /// <summary>
        /// 商品分类编号
        /// </summary>
        public string ClsNo { set; get; }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string ClsName { set; get; }
        /// <summary>
        /// 货架编号
        /// </summary>
        public string ShelfNo { set; get; }
        /// <summary>
        /// 货架名称
        /// </summary>
        public string ShelfName { set; get; }
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string SupcustNo { set; get; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupcustName { set; get; }
        /// <summary>
        /// 有效天数
        /// </summary>
        public string ValidDays { set; get; }
        /// <summary>
        /// 会员积分
        /// </summary>
        public string MemberPoints { set; get; }
        /// <summary>
        /// 组合方式
        /// </summary>
        public string Component { set; get; }
        /// <summary>
        /// 最新库存
        /// </summary>
        public string Stockqty { set; get; }
        /// <summary>
        /// 安全库存
        /// </summary>
        public string Stockmin { set; get; }
        /// <summary>
        /// 日均销量
        /// </summary>
        public string Days_saleqty { set; get; }
        /// <summary>
        /// 当日销售
        /// </summary>
        public string Today_saleqty { set; get; }
        /// <summary>
        /// 30日销售
        /// </summary>
        public string Sum_saleqty { set; get; }
        /// <summary>
        /// 在途库存
        /// </summary>
        public string Orderway_qty { set; get; }
        /// <summary>
        /// 销售价
        /// </summary>
        public string Sale_price { set; get; }
        /// <summary>
        /// 促销价
        /// </summary>
        public string Spec_price { set; get; }
        /// <summary>
        /// 等级价
        /// </summary>
        public string Vip_price { set; get; }
        /// <summary>
        /// 等级价1
        /// </summary>
        public string Vip_price1 { set; get; }
        /// <summary>
        /// 等级价2
        /// </summary>
        public string Vip_price2 { set; get; }
        /// <summary>
        /// 促销等级价
        /// </summary>
        public string Vip_spec_price { set; get; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public string spec_start_date { set; get; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string spec_end_date { set; get; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string spec_start_time { set; get; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string spec_end_time { set; get; }
        /// <summary>
        /// 等级开始日期
        /// </summary>
        public string vipspec_start_date { set; get; }
        /// <summary>
        /// 等级结束日期
        /// </summary>
        public string vipspec_end_date { set; get; }
        /// <summary>
        /// 等级开始时间
        /// </summary>
        public string vipspec_start_time { set; get; }
        /// <summary>
        /// 等级结束时间
        /// </summary>
        public string vipspec_end_time { set; get; }
        /// <summary>
        /// 促销方式
        /// </summary>
        public string PriceType { set; get; }
        /// <summary>
        /// 等级促销方式
        /// </summary>
        public string VippriceType { set; get; }
    }
}
