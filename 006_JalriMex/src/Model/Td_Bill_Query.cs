/*
 * Row model built the same way as Td_Bill_Head: eight properties carry Property attributes with a
 * Name and a Width, and xh and check also get a centred DataGridViewContentAlignment. Four more
 * properties carry no attribute. The widths sum to 889 (50+60+100+100+100+200+100+179), matching
 * Td_Bill_Head. totallist is a string, not a number.
 */
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;

namespace JalriMex.Model
{
    public class Td_Bill_Query
    {
        [Property(false, Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }

        [Property(false, Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, Name = "开单日期", Width = 100)]
        public string rq { get; set; }

        [Property(false, Name = "公司机构", Width = 100)]
        public string mc_gsjg { get; set; }

        [Property(false, Name = "单号类型", Width = 100)]
        public string mc_djlx { get; set; }

        [Property(false, Name = "单号", Width = 200)]
        public string dh { get; set; }

        [Property(false, Name = "总数", Width = 100)]
        public string totallist { get; set; }

        [Property(false, Name = "备注", Width = 179)]
        public string bz { get; set; }

        public int id_gsjg { get; set; }
        public string state { get; set; }
        public string mc_zdr { get; set; }
        public string mc_shop { get; set; }
    }
}
