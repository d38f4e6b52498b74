using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 周转箱领用单主表
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Td_Bill_Head_Zkm : Td_Bill_Head_Base
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        /// <summary>
        /// 全选
        /// </summary>
        [Property(Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        /// <summary>
        /// 开单日期
        /// </summary>
        [Property(Name = "开单日期", Width = 130)]
        public string rq { get; set; }
        /// <summary>
        /// 活动名称
        /// </summary>
        [Property(Name = "活动名称", Width = 110)]
        public string rule_name { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        [Property(Name = "门店名称", Width = 100)]
        public string mc_shop { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        [Property(Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [Property(Name = "单号", Width = 159)]
        public string dh { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        [Property(Name = "总数量", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int totallist { get; set; }
        /// <summary>
        /// 已打印
        /// </summary>
        [Property(Name = "已打印", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int print_count { get; set; }
        /// <summary>
        /// 未打印
        /// </summary>
        [Property(Name = "未打印", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int not_print_count { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string state { get; set; }

    }
}
