/*
 * Edits the three connection settings of the PRODUCT section in a modal dialog. Load fills the
 * boxes from the settings, and save refuses to go on until every box has a value. It then writes
 * the fixed CODE and DBTYPE with the entered values and closes with OK, which the caller can
 * check.
 */
using JalriMex.CcTool.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 连接配置 (CYVIBEX edition): the one data source of that edition, the merchant service read
    /// through DBAPI's SHYJAPI reader, with its server, account and password.
    /// </summary>
    public class FrmConfig : FrmBase
    {
        /// <summary>Set on the first start, when no connection is configured yet.</summary>
        public bool _init;

        private readonly TextBoxEx txtServer = new TextBoxEx { Title = "服务地址：", Prompt = "请输入服务地址" };
        private readonly TextBoxEx txtUserName = new TextBoxEx { Title = "登录账号：", Prompt = "请输入登录账号" };
        private readonly TextBoxEx txtPassword = new TextBoxEx { Title = "登录密码：", Prompt = "请输入登录密码", PasswordChar = '●' };

        public FrmConfig()
        {
            Text = "连接配置";
            ClientSize = new Size(500, 270);
            // Boxes are stacked 50 pixels apart, at y 60, 110 and 160, leaving room for the save
            // button at 215.
            var y = 60;
            foreach (var txt in new[] { txtServer, txtUserName, txtPassword })
            {
                txt.Location = new Point(30, y);
                txt.Size = new Size(440, 34);
                txt.TitleWidth = 100;
                Controls.Add(txt);
                y += 50;
            }
            AddButton("保存", 380, 215, BtnSave_Click);
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            Load += (_o, _e) =>
            {
                // _init must be set before the form is shown, since it is read only here when the
                // form loads.
                if (_init) Text = "首次使用，请先配置连接";
                txtServer.Value = ini.GetValue("PRODUCT", "SERVER");
                txtUserName.Value = ini.GetValue("PRODUCT", "USERNAME");
                // The password is stored in the form made by MD5Encrypt on save and read back
                // through MD5Decrypt.
                txtPassword.Value = EncryptUtil.MD5Decrypt(ini.GetValue("PRODUCT", "PASSWORD"));
            };
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            foreach (var txt in new[] { txtServer, txtUserName, txtPassword })
            {
                // The boxes are checked in order; the first empty one shows its prompt and nothing
                // is saved.
                if (string.IsNullOrEmpty(txt.Value))
                {
                    using Messages msg = new(txt.Prompt, true);
                    msg.ShowDialog(this);
                    return;
                }
            }
            ini.SetValue("PRODUCT", "CODE", "CYSHYJ");
            ini.SetValue("PRODUCT", "DBTYPE", "SHYJAPI");
            ini.SetValue("PRODUCT", "SERVER", txtServer.Value);
            ini.SetValue("PRODUCT", "USERNAME", txtUserName.Value);
            ini.SetValue("PRODUCT", "PASSWORD", txtPassword.Value.MD5Encrypt());
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
