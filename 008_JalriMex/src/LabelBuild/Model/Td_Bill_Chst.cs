/*
 * Holds one row of a material transfer bill list, on top of the fields inherited from
 * Td_Bill_Head_Base, including a check flag for selection. Each decorated property pairs its value
 * with a caption and a width, and some also set centred alignment. The last two properties carry
 * no such attribute.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 物料转储单
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Td_Bill_Chst : Td_Bill_Head_Base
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
        [Property(Name = "开单日期", Width = 140)]
        public string rq_bill { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        [Property(Name = "仓库", Width = 110)]
        public string name_store { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [Property(Name = "单号", Width = 200)]
        public string BillNo { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        [Property(Name = "制单人", Width = 140)]
        public string name_create { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Property(Name = "备注", Width = 189)]
        public string remarks { get; set; }

        /// <summary>
        /// Unlike the fields above, state has no Property attribute, so it has no caption or width
        /// of its own.
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// dh is a bill-number field separate from BillNo, and nothing here keeps the two equal.
        /// </summary>
        public string dh { get; set; }

    }
}
