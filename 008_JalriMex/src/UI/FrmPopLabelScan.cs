/*
 * Renders up to 10 label pages as bitmaps, joins them into one image, and shows a QR code with a
 * URL where a phone can download it. Images of 1 MB or more are served by a local HTTP listener,
 * which is started when the form is shown and stopped when it closes. Smaller images are uploaded
 * again only when their MD5 differs from the one remembered in the ini file. Otherwise the
 * remembered URL is reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmPopLabelScan : FrmBase
    {
        [AutoWired]
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        [AutoWired]
        public IHttpListenerBLL HttpListenerBLL { get; set; }
        /// <summary>
        /// Rendered page bitmaps, which are appended to during Load.
        /// </summary>
        public List<Bitmap> _Bitmaps = null;
        public Ts_LabelFormat label = null;
        public List<Ts_LabelFormat> labels = null;
        public List<Tb_Shopsp> items = null;
        public FrmPopLabelScan()
        {
            InitializeComponent();
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void FrmPopLabelScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the listener that `FrmPopLabelScan_Shown` started.
            HttpListenerBLL.Stop();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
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
            // The listener is started on the thread pool so the form stays responsive.
            System.Threading.Tasks.Task.Run(() =>
            {
                HttpListenerBLL.Start();
            });
        }

        private async void FrmPopLabelScan_Load(object sender, EventArgs e)
        {
            // Starts at 1 and is updated through the ref argument of `BuildMaxTemplate`, so the
            // loop runs for as many pages as the renderer reports, up to 10.
            int pagecount = 1;
            string scanUrl = ini.GetValue(Global.Remember, "SCANURL");
            MaskPanel mask = new MaskPanel(this, 30, true, "正在加载".ToLang());
            // Default failure result, returned by every early exit that does not set its own
            // message.
            BaseResult br = new BaseResult
            {
                Message = new List<string>() { "二维码生成失败" }
            };
            br = await Task.Run(() =>
            {
                if (items == null || !items.Any())
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add("商品数据有误");
                    return br;
                }
                int itemStart = 1;
                int itemEnd = 1;
                List<Tb_Component> coms = SettingBLL.GetList();
                for (int i = 0; i < pagecount; i++)
                {
                    if (i >= 10)
                    {
                        break;
                    }
                    // Passing null graphics makes the renderer return the page as a bitmap instead
                    // of drawing to a printer.
                    Bitmap bitmap = BuildLabelControls.BuildMaxTemplate(items, label, labels, i, ref itemStart, ref itemEnd, ref pagecount, null, 0, coms, true, 1, false);
                    if (_Bitmaps == null)
                    {
                        _Bitmaps = new List<Bitmap>();
                    }
                    _Bitmaps.Add(bitmap);
                }
                if (_Bitmaps == null || !_Bitmaps.Any())
                {
                    return br;
                }
                var list_bitmaps = _Bitmaps.Skip(0).Take(10).ToList();
                Bitmap combinedImage = BitmapUtil.CombineBitmaps(list_bitmaps);
                if (combinedImage == null)
                {
                    return br;
                }
                // The combined image is written to a temporary path first, and its size and hash
                // are measured from that file.
                var _imageName = DirUtil.CombinedImageTmp;
                combinedImage.Save(_imageName);
                var _fileInfo = new System.IO.FileInfo(_imageName);
                var _fileSize = _fileInfo.Length;
                // The division is integer, so 900,000 bytes gives 0
                // and 1,500,000 gives 1. Images of 1 MB or more are served by the local listener
                // on port 18086; smaller ones are uploaded.
                var fileSizeMB = _fileSize / 1024 / 1024;
                if (fileSizeMB > 0)
                {
                    var _ip = ini.GetValue(Global.Remember, "IP");
                    // The URL points at the local listener on this machine's remembered IP. The
                    // "?id" it contains later makes the same-network note visible.
                    scanUrl = "http://" + _ip + ":18086/?id=" + Guid.NewGuid().ToString().ToUpper();
                    br.Success = true;
                    return br;
                }
                else
                {
                    //单独判断文件md5，如有变化，重新上传到网站服务器
                    var _md5 = ini.GetValue(Global.Remember, "PICMD5");
                    //计算文件hash
                    var _imageMD5 = BitmapUtil.CalculateMD5(_imageName);
                    // A changed hash clears the remembered URL, copies the image to its upload
                    // path and uploads it. The URL and the new hash are remembered only after a
                    // successful upload that returned data.
                    if (_md5 != _imageMD5)
                    {
                        scanUrl = "";
                        ini.SetValue(Global.Remember, "SCANURL", scanUrl);
                        string _imagePath = DirUtil.CombinedImage;
                        System.IO.File.Copy(_imageName, _imagePath, true);
                        if (!System.IO.File.Exists(_imagePath))
                        {
                            return br;
                        }
                        var _hash = new System.Collections.Hashtable()
                        {
                            { "fileName", _imagePath},
                            {"id",Guid.NewGuid().ToString().ToUpper()}
                        };
                        //上传到服务器
                        br = Ts_LabelFormatBLL.UploadPop(_hash);
                        if (br.Success && br.Data != null)
                        {
                            scanUrl = br.Data.ToString();
                            ini.SetValue(Global.Remember, "PICMD5", _imageMD5);
                        }
                    }
                    else
                    {
                        // An unchanged image reuses the remembered URL and counts as success only
                        // if that URL is not empty.
                        br.Success = !string.IsNullOrEmpty(scanUrl);
                    }
                    return br;
                }
            });
            mask.Dispose();
            // The QR code is drawn only for a URL containing "http", sized to the panel's height
            // on both sides.
            if (!string.IsNullOrEmpty(scanUrl) && scanUrl.Contains("http"))
            {
                lblRemark.Visible = scanUrl.Contains("?id");
                ini.SetValue(Global.Remember, "SCANURL", scanUrl);
                lblLabel.BackgroundImage = BarcodeUtil.Builder(BTYPE.QR_CODE, scanUrl, lblLabel.Height, lblLabel.Height, 0, 1, 3);
            }
            // A failure with a message shows that message and closes the form.
            if (!br.Success && !string.IsNullOrEmpty(br.Message.FirstOrDefault()))
            {
                using (Messages m = new Messages(br.Message.FirstOrDefault(), true, false))
                {
                    m.ShowDialog(this);
                }
                Close();
                return;
            }
        }
    }
}
