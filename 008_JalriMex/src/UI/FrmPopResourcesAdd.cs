/*
 * Dialog for adding a new image resource or editing an existing one. The path of the chosen file
 * or of a pre-loaded file is kept in UI0203.Tag, and the resource name is kept in UI0205. Confirm
 * checks both, then calls Tb_ResourceBLL.Add on a worker thread, or Tb_ResourceBLL.Edit when
 * resource has been assigned. Assigning resource switches the dialog to edit mode and fills the
 * fields from the stored file.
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
    public partial class FrmPopResourcesAdd : FrmBase
    {
        private Resource _resource = null;

        /// <summary>
        /// The setter sets the title to the edit text and shows the file name taken from
        /// resource_path. If the stored file for value.id exists, it is copied into the temp
        /// resource folder, overwriting any copy with the same name, and that copy becomes the
        /// upload source. The name field is filled only in that case.
        /// </summary>
        public Resource resource
        {
            get => _resource;
            set {
                _resource = value;
                this.Text = "编辑资源".ToLang();

                string filename = Path.GetFileName(value.resource_path);
                UI0203.Text = filename;

                var path = FileUtil.GetFile(value.id);
                if (File.Exists(path))
                {
                    string tempPath = DirUtil.ResourceTmpDir + filename;
                    File.Copy(path, tempPath, true);
                    UI0203.Tag = tempPath;
                    UI0205.Value = value.mc;
                }
            }
        }

        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }

        public FrmPopResourcesAdd()
        {
            InitializeComponent();
  
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            // Tag holds the chosen file path. An unset Tag becomes an empty string, so the first
            // check below catches it.
            var fileName = UI0203.Tag?.ToString() ?? "";

            string resourceName = UI0205.Value;

            if (string.IsNullOrEmpty(fileName))
            {
                // The label's current text, which is the no-file placeholder while nothing is
                // chosen, is used as the message.
                using var m = new Messages(UI0203.Text.ToLang());
                m.ShowDialog(this);
                return;
            }
            if(!File.Exists(fileName))
            {
                using var m = new Messages("资源文件不存在".ToLang());
                m.ShowDialog(this);
                return;
            }
            if (string.IsNullOrEmpty(resourceName))
            {
                using var m = new Messages(UI0205.Prompt.ToLang());
                m.ShowDialog(this);
                return;
            }

            // The mask is disposed before any result message is shown, so the overlay is gone when
            // the message appears.
            MaskPanel mask = new(this, msg: "正在上传资源...");
            Hashtable ht = new Hashtable();
            var br = new BaseResult();
            br = await Task.Run(() =>
            {
                ht.Add("fileName", fileName);
                ht.Add("name", resourceName);
                // A non-null resource means edit mode, so the id is added and Edit is called
                // instead of Add.
                if (resource != null)
                {
                    ht.Add("id", _resource?.id);
                    return Tb_ResourceBLL.Edit(ht);
                }
               
                return Tb_ResourceBLL.Add(ht);
            });
            mask.Dispose();
            if (!br.Success)
            {
                using var m = new Messages(br.Message.FirstOrDefault());
                m.ShowDialog(this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enter and Escape act as the confirm and cancel buttons, and returning true stops the key
        /// from going any further.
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
            openFileDialog1.Filter = "图片格式(*.jpg;*.png)|*.jpg;*.png";
            openFileDialog1.ValidateNames = true;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.CheckFileExists = true;

            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;

            string filepath = openFileDialog1.FileName;

            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            {
                return;
            }

            FileInfo fileInfo = new FileInfo(filepath);

            // The limit is 2 * 1048576 = 2,097,152 bytes, so a file of 2,097,153 bytes is rejected
            // and the previous choice stays.
            if (fileInfo.Length > (2 * 1048576))
            {
                using var m = new Messages("图片不能超过2MB", true, true);
                m.ShowDialog(this);
                return;
            }
            UI0203.Text = Path.GetFileName(filepath);
            UI0203.Tag = filepath;

            // In add mode the name defaults to the file name without its extension, so red.png
            // gives red. In edit mode the existing name is kept.
            if(this._resource==null)
            {
                UI0205.Value = Path.GetFileName(filepath).Replace(Path.GetExtension(filepath), "");

            }
            

        }

  
    }
}
