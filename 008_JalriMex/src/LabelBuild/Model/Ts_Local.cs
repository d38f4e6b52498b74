using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 本地数据集
    /// </summary>
    [Serializable]
    [Table("ts_local")]
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class Ts_Local
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Property(IsPrimaryKey = true)]
        public string bm { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string value { get; set; }
    }
}
