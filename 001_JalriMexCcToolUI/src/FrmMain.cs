using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// The tool's window: its title bar over FrmGoodsManager, the working view.
    /// </summary>
    public class FrmMain : FrmBase
    {
        private readonly Panel Main = new Panel { Dock = DockStyle.Fill };

        public FrmMain()
        {
            Text = "传秤工具";
            ClientSize = new Size(1366, 756);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(Main);
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            Shown += (_o, _e) =>
            {
                var frm = AutoFac.Resolve<FrmGoodsManager>();
                frm.TopLevel = false;
                frm.Dock = DockStyle.Fill;
                Main.Controls.Add(frm);
                frm.Show();
            };
            LoadIcon();
        }

        /// <summary>
        /// The window's icon in the task bar, shown again after the connection is configured.
        /// </summary>
        public void LoadIcon()
        {
            Icon = Properties.Resources.icon;
            ShowIcon = true;
        }
    }
}
