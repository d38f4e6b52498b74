using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// A device of the scale list as FrmFishing shows it, with its probed state (在线/离线).
    /// </summary>
    public class Ts_IpAddress_Fishing
    {
        [Property(Name = "选择", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public bool check { get; set; }
        [Property(Name = "IP地址", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string ip { get; set; }
        [Property(Name = "状态", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string state { get; set; }
    }
}
