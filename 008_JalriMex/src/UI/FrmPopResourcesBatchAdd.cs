/*
 * Dialog for importing many resources from one zip archive. Picking a file runs a size check, then
 * stores the file's path in UI0203.Tag. Confirm checks that the path still exists and passes it to
 * Tb_ResourceBLL.BatchAdd on a worker thread while a mask panel covers the form. The first message
 * of the result is always shown, and the dialog closes with OK only on success.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;

namespace JalriMex.UI
{
    public partial class FrmPopResourcesBatchAdd : FrmBase
    {
        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }

        public FrmPopResourcesBatchAdd()
        {
            InitializeComponent();
            // Fixed help text, shown in the large label, describing the archive limits and the
            // naming rules.
            UI0204.Text = "文件和命名规则\n\n1、只支持上传压缩RAR,ZIP类型文件，文件类型只支持jpg、png，最大不能超出500MB" +
                "\n\n2、资源名称将自动读取文件名，如图片命名为“红色背景”，则资源名称为\"红色背景\"\n\n3、资源文件名称不可重复，如重复上传相同文件名的资源，则会自动跳过";
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            var fileName = UI0203.Tag?.ToString() ?? "";
            if (string.IsNullOrEmpty(fileName))
            {
                using var m = new Messages(UI0203.Text.ToLang());
                m.ShowDialog(this);
                return;
            }
            if (!File.Exists(fileName))
            {
                using var m = new Messages("文件不存在".ToLang());
                m.ShowDialog(this);
                return;
            }
            MaskPanel mask = new(this, msg: "正在上传资源...");
            Hashtable ht = new Hashtable();
            // Only the archive path is sent, under the fileName key.
            var br = await Task.Run(() =>
            {
                ht.Add("fileName", fileName);
                return Tb_ResourceBLL.BatchAdd(ht);
            });
            mask.Dispose();
            // The message is shown on success too, so the user sees what came back before the
            // dialog closes.
            using var m2 = new Messages(br.Message.FirstOrDefault());
            m2.ShowDialog(this);
            if (br.Success)
            {
                DialogResult = DialogResult.OK;
                Close();
            }

        }

        /// <summary>
        /// Enter confirms and Escape cancels, and both keys are consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData); ;
        }

        private void UI0202_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "图片格式(*.zip;)|*.zip;";
            openFileDialog1.ValidateNames = true;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.CheckFileExists = true;

            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;

            string filepath = openFileDialog1.FileName;

            if (string.IsNullOrEmpty( filepath) || !File.Exists(filepath))
            {
                return;
            }

            FileInfo fileInfo = new FileInfo(filepath);

            // The limit is 500 * 1048576 = 524,288,000 bytes, the largest archive accepted.
            if (fileInfo.Length > (500 * 1048576))
            {
                using var m = new Messages("最大不能超过500MB", true, true);
                m.ShowDialog(this);
                return;
            }
            // Unlike the single-resource dialog, the label shows the full path, not only the file
            // name.
            UI0203.Text = filepath;
            UI0203.Tag = filepath;
        }
    }
}
