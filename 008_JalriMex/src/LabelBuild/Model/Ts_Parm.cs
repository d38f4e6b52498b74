using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 参数表
    /// </summary>
    [Serializable]
    [Table("ts_parm")]
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class Ts_Parm
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 参数组编码
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 参数编码
        /// </summary>
        public string parmcode { get; set; }
        /// <summary>
        /// 参数名称
        /// </summary>
        public string parmname { get; set; }
        /// <summary>
        /// 参数数值
        /// </summary>
        public string parmvalue { get; set; }
    }
}
