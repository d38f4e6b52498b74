using JalriMex.CcTool.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 升级服务: asks the local label service to update itself (REMEMBER UPDATE=1 in its
    /// Setting.ini); it writes its new Version there when done, which FrmAsync waits for.
    /// </summary>
    public class FrmSvcUpdate : FrmBase
    {
        private readonly IniUtil svcini = new IniUtil(DirUtil.SvcCacheDir + "Setting.ini");

        private readonly Label lblVersion = new Label { Location = new Point(30, 70), Size = new Size(380, 30) };

        public FrmSvcUpdate()
        {
            Text = "升级服务";
            ClientSize = new Size(440, 170);
            Controls.Add(lblVersion);
            AddButton("升级", 230, 120, BtnUpdate_Click);
            AddButton("取消", 330, 120, (_o, _e) => Close());
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            Load += (_o, _e) => lblVersion.Text = $"当前版本：{svcini.GetValue("Remember", "Version")}";
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            svcini.SetValue("Remember", "Update", "1");
            DialogResult = DialogResult.Yes;
        }
    }
}
