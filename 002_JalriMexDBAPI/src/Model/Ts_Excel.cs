/*
 * Two row types: Ts_ExcelColumn holds 序号, 列名, 字段 and 导入字段, and 导入字段 alone is marked ReadOnly =
 * false yet also Visible = false. Ts_ExcelDropList pairs 导入字段 with 导入列名.
 */
using JalriMex.DBAPI.Utility;
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.DBAPI.Model
{
    public class Ts_ExcelColumn
    {
        [Property(Name = "序号", Width = 50, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int 序号 { get; set; }
        [Property(Name = "列名", Width = 100, ReadOnly = true)]
        public string 列名 { get; set; }
        public string 字段 { get; set; }
        [Property(Name = "导入列名", Width = 119, ReadOnly = false, Visible = false)]
        public string 导入字段 { get; set; }
    }

    public class Ts_ExcelDropList
    {
        public string 导入字段 { get; set; }
        public string 导入列名 { get; set; }
    }
}
