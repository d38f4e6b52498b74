using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 打印配置
    /// </summary>
    [Serializable]
    [Table("ts_print_config")]
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class Ts_Print_Config
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Property(IsPrimaryKey = true)]
        public string id { get; set; }
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string printername { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        public string id_template { get; set; }
    }
}
