using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 打印报表
    /// </summary>
    [Serializable]
    [Table("tb_print_report")]
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class PrintReport
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property(Name = "序号", Width = 80, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate)]
        public string sort { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        [Property(Name = "模版名称", Width = 200, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate)]
        public string mc_template { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        [Property(Name = "打印时间", Width = 200, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string rq_create { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [Property(Name = "打印状态", Width = 150, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate)]
        public string state { get; set; }
        /// <summary>
        /// 操作
        /// </summary>
        [Property(Name = "操作", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate)]
        public string retry { get; set; } = "重打";
        /// <summary>
        /// 删除
        /// </summary>
        [Property(Name = "删除", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate)]
        public string delete { get; set; } = "删除";

        /// <summary>
        /// 主键
        /// </summary>
        [Property(IsPrimaryKey = true)]
        public string id { get; set; }
        /// <summary>
        /// 操作内容
        /// </summary>
        public string content_template { get; set; }
        /// <summary>
        /// 标签模板
        /// </summary>
        public string id_template { get; set; }
        /// <summary>
        /// 删除状态
        /// </summary>
        public int flag_state { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int flag_delete { get; set; }
    }
}
