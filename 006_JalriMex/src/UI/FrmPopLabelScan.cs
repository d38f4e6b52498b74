/*
 * Renders up to ten label pages for the given goods, combines them into one PNG, and shows a QR
 * code that links to that image. Images under 1 MB are uploaded through
 * Ts_LabelFormatBLL.UploadPop, unless their MD5 matches the one stored after the last successful
 * upload, in which case the remembered SCANURL is reused. Larger images get a URL on this machine,
 * served by HttpListenerBLL. The listener starts when the form is shown and stops when it closes.
 * Any failure shows the result's first message and closes the form.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.Model;
using JalriMex.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPopLabelScan : FrmBase
    {
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public JalriMex.IBLL.IHttpListenerBLL HttpListenerBLL { get; set; }
        public List<Bitmap> _Bitmaps = null;
        public JalriMex.LabelBuild.Model.Ts_LabelFormat label = null;
        public List<LabelBuild.Model.Ts_LabelFormat> labels = null;
        public List<LabelBuild.Model.Tb_Shopsp> items = null;
        public FrmPopLabelScan()
        {
            InitializeComponent();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Pairs with the Start call made when the form is shown.
        /// </summary>
        private void FrmPopLabelScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            HttpListenerBLL.Stop();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmPopLabelScan_Shown(object sender, EventArgs e)
        {
            // Started on a background task so showing the form is not blocked.
            Task.Run(() =>
            {
                HttpListenerBLL.Start();
            });
        }

        private async void FrmPopLabelScan_Load(object sender, EventArgs e)
        {
            int pagesize = 1;
            int pagetotal = 1;
            int pagecount = 1;
            string scanUrl = ini.GetValue(Global.Remember, "SCANURL");
            MaskPanel mask = new MaskPanel(this, 30, true, "正在加载".ToLang());
            // Starts with a generic failure message. Any path that returns br without changing it
            // reports this text.
            LabelBuild.Model.BaseResult br = new LabelBuild.Model.BaseResult()
            {
                Message = new List<string> { "二维码生成失败" }
            };
            LabelBuild.Model.BaseResult a = await Task.Run<LabelBuild.Model.BaseResult>(async () =>
            {
                if (items == null || !items.Any())
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add("商品数据有误");
                    return br;
                }
                List<JalriMex.LabelBuild.Model.Tb_Component> _coms = SettingBLL.GetList();
                // pagecount starts at 1 so the first pass runs. BuildMaxTemplate then sets the
                // real page count by ref, and the loop stops at ten pages.
                for (int i = 0; i < pagecount; i++)
                {
                    if (i >= 10) break;
                    Bitmap bitmap = BuildLabelControls.BuildMaxTemplate(items, label, labels,
                          i, ref pagesize, ref pagetotal, ref pagecount, null, 0, _coms, true, 1, false);
                    // _Bitmaps is public and only appended to. Take(10) below keeps the first ten
                    // entries.
                    if (_Bitmaps == null) _Bitmaps = new List<Bitmap>();
                    _Bitmaps.Add(bitmap);
                }
                if (_Bitmaps == null || !_Bitmaps.Any())
                {
                    return br;
                }
                List<Bitmap> Bitmaps = _Bitmaps.Skip(0).Take(10).ToList();
                Bitmap combinedBitmap = Bitmaps.CombineBitmaps();
                if (combinedBitmap == null)
                {
                    return br;
                }
                string fileTemp = DirUtil.CombinedImageTmp;
                // Through a file stream: the cache paths are written with Windows separators,
                // which .NET maps here and libgdiplus (Bitmap.Save to a name) does not.
                using (var file = File.Create(fileTemp)) combinedBitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                var length = new System.IO.FileInfo(fileTemp).Length;
                // The division is on integers: a 900,000-byte file gives 0 and 1,500,000 gives 1.
                // Files of 1 MB or more are served from this machine on port 18086 and skip the
                // upload below.
                double size_tmp = length / 1024 / 1024;
                if (size_tmp > 0)
                {
                    var ip = ini.GetValue(Global.Remember, "IP");
                    scanUrl = $"http://{ip}:18086/?id={Guid.NewGuid().ToString().ToUpper()}";
                    br.Success = true;
                    return br;
                }
                var md5_1 = ini.GetValue(Global.Remember, "PICMD5");
                var md5_2 = fileTemp.CalculateMD5();
                if (md5_1 != md5_2)
                {
                    // The remembered URL is cleared before the upload, so a failed upload leaves
                    // no stale link.
                    scanUrl = "";
                    ini.SetValue(Global.Remember, "SCANURL", scanUrl);
                    string fileName = DirUtil.CombinedImage;
                    File.Copy(fileTemp, fileName, true);
                    if (!File.Exists(fileName)) { return br; }
                    Hashtable ht = new Hashtable
                    {
                        {"fileName", fileName},
                        {"id", Guid.NewGuid().ToString().ToUpper()}
                    };
                    br = await Ts_LabelFormatBLL.UploadPop(ht);
                    // The MD5 is stored only after a successful upload. An unchanged image next
                    // time reuses SCANURL and skips the upload.
                    if (br.Success && br.Data != null)
                    {
                        scanUrl = br.Data.ToString();
                        ini.SetValue(Global.Remember, "PICMD5", md5_2);
                    }
                }
                else
                {
                    // The image is unchanged, so this succeeds only if a URL from an earlier
                    // upload is still remembered.
                    br.Success = !string.IsNullOrEmpty(scanUrl);
                }
                return br;
            });
            br = a;
            mask.Dispose();
            //二维码
            if (!string.IsNullOrEmpty(scanUrl) && scanUrl.Contains("http"))
            {
                // The remark appears only for local URLs, the ones containing "?id". The QR code
                // fills the panel's height in both directions.
                lblRemark.Visible = scanUrl.Contains("?id");
                ini.SetValue(Global.Remember, "SCANURL", scanUrl);
                lblLabel.BackgroundImage = BarcodeUtil.Builder(BTYPE.QR_CODE, scanUrl, lblLabel.Height, lblLabel.Height); ;
            }
            // A failure with no message leaves the form open without a QR code.
            if (!br.Success && !string.IsNullOrEmpty(br.Message.FirstOrDefault()))
            {
                using (Messages m = new Messages(br.Message.FirstOrDefault(), true, false))
                {
                    m.ShowDialog(this);
                }
                this.Close();
                return;
            }
        }
    }
}
