/*
 * Shapes for a paged report request and its product reply. SxApiModel wraps an SxApiDataModel with
 * a Timestamp and an AccountEncryption string, and SxApiDataModel holds the page index, page size,
 * report name and a list of SxApiQueryParamsModel filters. A new SxApiDataModel defaults to page
 * size 10, report "ItemAfterDate" and an empty filter list. A new filter defaults to name
 * "modifydate", with StrData set to the local time at construction in yyyy-MM-dd HH:mm:ss form.
 * SxApiResultModel carries a Code, a Message and the SxApiItems rows returned.
 */
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;

namespace JalriMex.DBAPI.Model
{
    /// <summary>
    /// 商鑫API模型
    /// </summary>
    public class SxApiModel
    {
        /// <summary>
        /// 数据
        /// </summary>
        public SxApiDataModel Data { set; get; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string Timestamp { set; get; }
        /// <summary>
        /// 账户加密
        /// </summary>
        public string AccountEncryption { set; get; }
    }
    /// <summary>
    /// 商鑫API数据交换模型
    /// </summary>
    public class SxApiDataModel
    {
        /// <summary>
        /// 查询页码
        /// </summary>
        public int PageIndex { set; get; }
        /// <summary>
        /// 一页显示行数
        /// </summary>
        public int PageSize { set; get; } = 10;
        /// <summary>
        /// 报表名称
        /// </summary>
        public string ReportName { set; get; } = "ItemAfterDate";
        /// <summary>
        /// 参数
        /// </summary>
        public List<SxApiQueryParamsModel> QueryParams { set; get; } = new List<SxApiQueryParamsModel>();
    }
    /// <summary>
    /// 商鑫API查询参数模型
    /// </summary>
    public class SxApiQueryParamsModel
    {
        /// <summary>
        /// 参数名称
        /// </summary>
        public string Name { set; get; } = "modifydate";
        /// <summary>
        /// 数据类型
        /// </summary>
        public int DataType { set; get; }
        /// <summary>
        /// 浮点型数据
        /// </summary>
        public int DecData { set; get; }
        /// <summary>
        /// 整形数据
        /// </summary>
        public int IntData { set; get; }
        /// <summary>
        /// 字符串数据
        /// </summary>
        public string StrData { set; get; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
    /// <summary>
    /// 商鑫商品信息返回模型
    /// </summary>
    public class SxApiResultModel
    {
        /// <summary>
        /// Code and Message are plain fields; nothing here interprets a Code value.
        /// </summary>
        public int Code { set; get; }
        public string Message { set; get; }
        /// <summary>
        /// Stays null, not empty, when the reply has no Data member, since no default list is set.
        /// </summary>
        public List<SxApiItems> Data { set; get; }
    }

    public class SxApiItems
    {
        /// <summary>
        /// Field names keep their snake_case spelling; Newtonsoft maps JSON members to properties
        /// by name, ignoring case.
        /// </summary>
        public string item_no { set; get; }
        public string item_name { set; get; }
        public string item_subno { set; get; }
        public string item_size { set; get; }
        public string unit_no { set; get; }
        public string item_clsno { set; get; }
        public string item_clsname { set; get; }
        public string main_supcust { set; get; }
        /// <summary>
        /// The decimal fields, price among them, need numeric JSON values or numeric strings; a
        /// JSON null for one of them makes Newtonsoft throw, since decimal is not nullable.
        /// </summary>
        public decimal price { set; get; }
        public decimal sale_price { set; get; }
        public decimal vip_price { set; get; }
        public decimal stock_qty { set; get; }
        public decimal item_pricetype { set; get; }
        public decimal sale_min_price { set; get; }
        public decimal base_price { set; get; }
        public decimal trans_price { set; get; }
        public string enable_discount { set; get; }
        public string change_price { set; get; }
        public string purchase_spec { set; get; }
        public string product_area { set; get; }
        public decimal spec_price { set; get; }
        public string item_stock { set; get; }
        public string item_barcode { set; get; }
        public string color_code { set; get; }
        public string size_code { set; get; }
        public string combine_sta { set; get; }
        public string memo { set; get; }
        /// <summary>
        /// Dates and times stay strings and are not parsed here.
        /// </summary>
        public string start_date { set; get; }
        public string end_date { set; get; }
        public string begin_time { set; get; }
        public string end_time { set; get; }
        public string spec_type { set; get; }
        public string spzh { set; get; }
    }
}
