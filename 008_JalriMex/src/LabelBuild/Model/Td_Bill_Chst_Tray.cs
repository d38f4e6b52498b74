/*
 * Holds one row of a turnover-box transfer list, adding box code, box type, state text and
 * creation date to the fields of Td_Bill_Head_Base. Td_Bill_Chst_Detail derives from it and
 * redeclares xh as decimal, which hides this int xh.
 */
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 周转箱转储单
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class Td_Bill_Chst_Tray : Td_Bill_Head_Base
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
        /// 编码
        /// </summary>
        [Property(Name = "编码", Width = 200)]
        public string code { get; set; }
        /// <summary>
        /// 周转箱类型
        /// </summary>
        [Property(Name = "周转箱类型", Width = 140)]
        public string name_ContainerType { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [Property(Name = "状态", Width = 110)]
        public string mc_state { get; set; }
        /// <summary>
        /// 建立日期
        /// </summary>
        [Property(Name = "建立日期", Width = 140)]
        public string rq_create { get; set; }

        /// <summary>
        /// A numeric state kept beside the captioned text mc_state; nothing here keeps the two in
        /// step.
        /// </summary>
        public int flag_state { get; set; }

        /// <summary>
        /// Like flag_state and dh, state carries no Property attribute, so it has no caption or
        /// width.
        /// </summary>
        public string state { get; set; }

        public string dh { get; set; }
    }
}
