using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 实时移交单主表
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Td_Bill_Head_Cyvibex : Td_Bill_Head_Base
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
        [Property(Name = "开单日期", Width = 150)]
        public string rq { get; set; }
        /// <summary>
        /// 公司机构
        /// </summary>
        [Property(Name = "公司机构", Width = 140)]
        public string mc_gsjg { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [Property(Name = "单号", Width = 170)]
        public string dh { get; set; }
        /// <summary>
        /// 单号类型
        /// </summary>
        [Property(Name = "单号类型", Width = 100)]
        public string mc_djlx { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        [Property(Name = "总数", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public string totallist { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Property(Name = "备注", Width = 139)]
        public string bz { get; set; }

        /// <summary>
        /// 业务状态
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 已打印
        /// </summary>
        [Property(Name = "已打印", Width = 50, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int? print_count { get; set; } = 0;
        /// <summary>
        /// 未打印
        /// </summary>
        [Property(Name = "未打印", Width = 50, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int? not_print_count { get; set; } = 0;
    }
}
