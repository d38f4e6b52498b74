/*
 * Row model whose first eight properties carry Property attributes giving a Name and a Width, with
 * xh and check also given a centred DataGridViewContentAlignment; the last seven properties carry
 * no attribute. The widths add up to 889 (50+60+80+200+110+190+100+99), the same total as
 * Td_Bill_Query.
 */
using System.Windows.Forms;
using JalriMex.SQLiteHelper;

namespace JalriMex.Model
{
    public class Td_Bill_Head
    {
        [Property(false, Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }

        [Property(false, Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, Name = "状态", Width = 80)]
        public string state { get; set; }

        [Property(false, Name = "开单日期", Width = 200)]
        public string rq { get; set; }

        [Property(false, Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }

        [Property(false, Name = "单号", Width = 190)]
        public string dh { get; set; }

        [Property(false, Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }

        [Property(false, Name = "备注", Width = 99)]
        public string bz { get; set; }

        public string id_shop { get; set; }
        public int flag_print { get; set; }
        public string id_create { get; set; }
        public string id_jbr { get; set; }
        public string mc_kh { get; set; }
        public string name_create { get; set; }
        public int flag_cancel { get; set; }
    }
}
