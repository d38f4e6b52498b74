using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// One scale of the scale list (DirUtil.IPConfig). The brand (bm_dzc, a ScaleModel name), the
    /// TLDNew model (bm_type) and the group (bm_zh) are edited through combo box columns.
    /// </summary>
    public class Ts_IpAddress
    {
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public int xh { get; set; }
        [Property(Name = "选择", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public bool check { get; set; }
        [Property(Name = "名称", Width = 120, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string name { get; set; }
        [Property(Name = "IP地址", Width = 140, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string ip { get; set; }
        [Property(Name = "端口", Width = 70, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string port { get; set; }
        public string bm_dzc { get; set; }
        public string mc_dzc { get; set; }
        public string bm_type { get; set; }
        public string mc_type { get; set; }
        public string bm_zh { get; set; }
        public string mc_zh { get; set; }
        /// <summary>Whether the goods' hot keys are sent to this scale too.</summary>
        [Property(Name = "下传热键", Width = 80, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool xcrj { get; set; }
        [Property(Name = "下传信息", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string info { get; set; }
    }
}
