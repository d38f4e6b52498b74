using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 导入字段
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Ts_ExcelColumn
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property(Name = "序号", Width = 52, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int 序号 { get; set; }

        /// <summary>
        /// 导入列名
        /// </summary>
        [Property(Name = "列名", Width = 100, ReadOnly = true)]
        public string 列名 { get; set; }

        /// <summary>
        /// 导入字段
        /// </summary>
        public string 字段 { get; set; }

        /// <summary>
        /// 导入字段
        /// </summary>
        [Property(Name = "导入列名", Width = 110, ReadOnly = false, Visible = false)]
        public string 导入字段 { get; set; }
    }
}
