/*
 * Asks for a server address, checks that it answers an HTTP GET, and saves it under the ini
 * Remember section with a PNAME value. On load, a saved URL fills the box; if there is none but
 * the app config has ApiUrl, that value is saved, PNAME is set to LHY and the form closes before
 * it is seen. Confirming, by click or Enter, normalizes the address, verifies it, stores it, and,
 * for CYVIBEX and SHPOP, asks the server which PNAME to record before closing.
 */
using Dapper;
using JalriMex.LabelBuild.Utility;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI {
    using Model = JalriMex.LabelBuild.Model;

    public partial class FrmHost : FrmBase {

        public FrmHost() {
            InitializeComponent();
            UI01.Image =new System.Drawing.Bitmap(1, 1);
        }

        /// <summary>
        /// ProcessCmdKey also calls this with null sender and args; neither is read.
        /// </summary>
        private async void BtnConfirm_Click(object sender, System.EventArgs e) {
            SettingBLL.SetUrl();
            string Url = txtUrl.Value.Trim();
            if (string.IsNullOrEmpty(Url)) {
                using (Messages m = new Messages("服务器地址不可为空".ToLang())) {
                    m.ShowDialog(this);
                }
                return;
            }
            if (!Url.Contains("http")) {
                Url = "http://" + Url;
                txtUrl.Value = Url;
            }

            if (!await CheckUri(Url)) {
                using (Messages m = new Messages("服务器地址不合法".ToLang())) {
                    m.ShowDialog(this);
                }
                return;
            }
            // Saved only after the address passes CheckUri, and before the platform query, so it
            // stays saved whatever that query returns.
            ini.SetValue(Global.Remember, "URL", Url);


            MaskPanel mask = new MaskPanel(this);
            var br= await Task.Run(async () => {
                if (PUtil.TYPE==Model.Enums.PTYPE.CYVIBEX || PUtil.TYPE== Model.Enums.PTYPE.SHPOP) {
                   return await SettingBLL.GetPlatform();
                }
                return new Model.BaseResult();
            });

            mask.Dispose();

            EditionConfig.NAME = Model.Enums.PNAME.TXT;
            // PNAME becomes LHY only for a successful result whose Data reads "1"; a null result
            // or any other value clears it. Editions other than CYVIBEX and SHPOP never query the
            // server.
            if (br != null && br.Success && (br.Data?.ToString()??"") == "1") {
                ini.SetValue(Global.Remember, "PNAME", Model.Enums.PNAME.LHY.ToString());
            }
            else {
                ini.SetValue(Global.Remember, "PNAME", null);
            }
            Close();
        }


        private void FrmHost_Load(object sender, System.EventArgs e) {
            string Url = ini.GetValue(Global.Remember, "URL");
            if (string.IsNullOrEmpty(Url)) {
                Url = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"];
                // This path skips CheckUri and always records LHY.
                if (!string.IsNullOrEmpty(Url)) {
                    SettingBLL.SetUrl();
                    ini.SetValue(Global.Remember, "URL", Url);
                    EditionConfig.NAME = Model.Enums.PNAME.TXT;
                    ini.SetValue(Global.Remember, "PNAME",Model.Enums.PNAME.LHY.ToString());
                    Close();
                    return;
                }
            }
            // A null from both sources shows as an empty box.
            txtUrl.Value = Url??"";
        }

        private void FrmHost_Shown(object sender, System.EventArgs e) {
            txtUrl.Focus();
        }

        private void FrmHost_Activated(object sender, System.EventArgs e) {
            txtUrl.Focus();
            txtUrl.BringToFront();
        }

        /// <summary>
        /// Returns true only for a 2xx reply within 5 seconds; a non-2xx status makes
        /// EnsureSuccessStatusCode throw, so it ends in the catch, is logged with the URL and gives
        /// false, as do timeouts and bad URIs.
        /// </summary>
        private async Task<bool> CheckUri(string strUri) {
            MaskPanel mask = new MaskPanel(this, 30, true, "正在验证".ToLang());
            try {
                using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient()) {
                    client.Timeout = System.TimeSpan.FromSeconds(5);
                    var response = await client.GetAsync(strUri);
                    response.EnsureSuccessStatusCode();
                    if (response.IsSuccessStatusCode) {
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception ex) {
                Log.Info(strUri + "=>" + ex.Message);
                return false;
            }
            finally {
                mask.Dispose();
            }
        }

        /// <summary>
        /// Enter confirms and Escape closes from whichever control has focus; returning true stops
        /// the key going further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Return) {
                BtnConfirm_Click(null, null);
                return true;
            }
            
            if (keyData == Keys.Escape) {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
