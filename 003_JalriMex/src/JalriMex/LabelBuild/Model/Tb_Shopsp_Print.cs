using System;
using System.Windows.Forms;
using JalriMex.LabelBuild.Utility;
using static JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 门店商品信息
    /// </summary>
    [Serializable]
    public class Tb_Shopsp_Print : Tb_Shopsp
    {
        /// <summary>
        /// 打印数
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, PTYPE.ALL, LTYPE.Field, Name = "打印数", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = false)]
        public int count { get; set; } = 1;

        /// <summary>
        /// 序号
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, PTYPE.ALL, LTYPE.Field, Name = "序号", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public int xh { get; set; }

        /// <summary>
        /// 全选
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, PTYPE.ALL, LTYPE.Field, Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public bool check { get; set; }

        /// <summary>
        /// 已打印数量
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, PTYPE.ALL, LTYPE.Field, Name = "已打印数量", Visible = false, Width = 0, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public int printed { get; set; }
    }
}
