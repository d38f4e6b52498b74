using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签类型明细
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Ts_LabelTypeColumn
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string NAME { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public string CODE { get; set; }
        /// <summary>
        /// 字段类型
        /// </summary>
        public Enums.LTYPE TYPE { get; set; }
    }
}
