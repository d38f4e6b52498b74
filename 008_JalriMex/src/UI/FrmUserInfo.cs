/*
 * Shows a borderless popup menu of clickable labels; each label opens a modal dialog or starts a
 * logout, and the popup's height fits only the visible entries. On Load, labels are built from a
 * table whose Visible flags depend on PUtil.TYPE, and all of them share one Click handler that
 * dispatches on the label Name. The init flag is shared state: Deactivate closes the popup when
 * focus leaves it, unless a click has already begun. In that case the handler hides the popup,
 * shows the chosen dialog over Owner, then closes the popup itself.
 */
using JalriMex.LabelBuild.Model.Enums;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild;

namespace JalriMex.UI
{
    public partial class FrmUserInfo :FrmBase
    {
        /// <summary>
        /// Read only in the logout branch when PUtil.TYPE is CHST, so it has to be assigned before
        /// that branch runs.
        /// </summary>
        public IBLL.IMQTTBLL MQTTBLL { get; set; }

        /// <summary>
        /// Set once a menu item is clicked, so the Deactivate raised by hiding the popup and
        /// opening a modal dialog does not close the form while the handler is still running.
        /// </summary>
        private bool init = false;

        public FrmUserInfo()
        {
            InitializeComponent();
            Deactivate += FrmUserInfo_Deactivate;
        }

        private void FrmUserInfo_Deactivate(object sender, EventArgs e)
        {
            if (!init)
            {
                Close();
            }
        }

        private void FrmUserInfo_Load(object sender, EventArgs e)
        {
            // The Name values here are the keys Btn_Click compares against, so renaming one needs
            // the same change there.
            var menus = new[]
            {
                new { Text = "查看日志", Name = "btnLogs", Bitmap = Properties.Resources.btnLogs, Visible = true },
                new { Text = "购买记录", Name = "btnOrder", Bitmap = Properties.Resources.btnOrder, Visible = PUtil.TYPE == JalriMex.LabelBuild.Model.Enums.PTYPE.ESL },
                new { Text = "切换门店", Name = "btnStores", Bitmap = Properties.Resources.btnStores, Visible = PUtil.TYPE == JalriMex.LabelBuild.Model.Enums.PTYPE.CYVIBEX || PUtil.TYPE == JalriMex.LabelBuild.Model.Enums.PTYPE.SHPOP },
                new { Text = "检查更新", Name = "btnUpdate", Bitmap = Properties.Resources.btnUpdate, Visible = true },
                new { Text = "退出账号", Name = "btnLogout", Bitmap = Properties.Resources.btnLogout, Visible = true }
            };
            foreach (var menu in menus)
            {
                // Labels act as buttons: each is 38 px tall and as wide as MAIN, and the leading
                // spaces in Text leave room for the left-aligned Image.
                Label btn = new Label()
                {
                    AutoEllipsis = true,
                    BackColor = Color.White,
                    Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = menu.Bitmap,
                    ImageAlign=ContentAlignment.MiddleLeft,
                    Name = menu.Name,
                    Padding=new Padding(10,0,0,0), 
                    Margin=new Padding(0,0,0,0),
                    Size = new Size(MAIN.Width, 38),
                    Text = $"      {menu.Text.ToLang()}",
                    TextAlign = ContentAlignment.MiddleLeft,
                    Visible=menu.Visible
                };
                btn.MouseEnter += (_o, _e) =>
                {
                    btn.BackColor = Color.FromArgb(242, 242, 242);
                };
                btn.MouseLeave += (_o, _e) =>
                {
                    btn.BackColor = Color.White;
                };
                btn.Click += Btn_Click;
                MAIN.Controls.Add(btn);
            }
            // Counts only visible items, plus 2 for the form's 1 px padding at top and bottom; for
            // ESL, the logs, order, update and logout entries are visible, so 4 * 38 + 2 = 154.
            Height = menus.Count(t => t.Visible) * 38 + 2;
        }

        private async void Btn_Click(object sender, EventArgs e)
        {
            Label btn = sender as Label;
            if (btn == null)
                return;
            // Must come before Visible = false, because hiding the form raises Deactivate.
            init = true;
            Visible = false;
            if (btn.Name.Equals("btnStores"))
            {
                using (FrmStores m = AutoFac.Resolve<FrmStores>())
                {
                    m.Tag = Owner;
                    m.ShowDialog(Owner);
                }
            }
            else if (btn.Name.Equals("btnUpdate"))
            {
                using (FrmUpdate m = AutoFac.Resolve<FrmUpdate>())
                {
                    m.Message = true;
                    m.ShowDialog(Owner);
                }
            }
            else if (btn.Name.Equals("btnLogs"))
            {
                using (FrmLogs m = AutoFac.Resolve<FrmLogs>())
                {
                    m.ShowDialog(Owner);
                }
            }
            else if (btn.Name.Equals("btnOrder"))
            {
                using (FrmBuyOrder m = AutoFac.Resolve<FrmBuyOrder>())
                {
                    m.ShowDialog(Owner);
                }
            }
            else if (btn.Name.Equals("btnLogout"))
            {
                using (Messages m = new Messages("确定要退出账号吗？", false))
                {
                    // If the user does not confirm, the handler returns here, before the Close at
                    // the end.
                    if (m.ShowDialog(Owner) != DialogResult.OK)
                        return;
                }
                if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CHST)
                {
                    Log.Info("正在退出MQTT");
                    await MQTTBLL.AsyncUpdateState(0);
                }
                //退出账号
                Process p = new Process();
                // Starts a new process of the same executable from its startup directory, passing
                // the logout argument.
                p.StartInfo.FileName = Application.ExecutablePath;
                p.StartInfo.WorkingDirectory = Application.StartupPath;
                p.StartInfo.Arguments = "logout";
                p.Start();
            }
            // Reached after the modal dialog returns, for every branch except a cancelled logout.
            Close();
        }
    }
}
