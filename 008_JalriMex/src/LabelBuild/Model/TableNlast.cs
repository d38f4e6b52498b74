using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 表时间戳
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class TableNlast
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 表名称
        /// </summary>
        public string table_mc { get; set; }
        /// <summary>
        /// 表英文名
        /// </summary>
        public string table_name { get; set; }
        /// <summary>
        /// 表前缀
        /// </summary>
        public string im_from { get; set; }
        /// <summary>
        /// 过滤条件
        /// </summary>
        public string im_filter { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public Int64 nlast { get; set; }
    }
}
