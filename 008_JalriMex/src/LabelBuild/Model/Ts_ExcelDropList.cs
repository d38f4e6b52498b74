using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 下拉框
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Ts_ExcelDropList
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string 导入字段 { get; set; }

        /// <summary>
        /// 键值
        /// </summary>
        public string 导入列名 { get; set; }
    }
}
