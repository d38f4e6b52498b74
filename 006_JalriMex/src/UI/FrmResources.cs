/*
 * Shows the account's resources as a grid of picture cells and hands the clicked one back to the
 * caller. Load fills the panel through BindData. Shown may start an upload at once, and an upload
 * rebuilds the grid after every chosen file has been sent. The _id field is both the input that
 * marks the current cell and the output after a click.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 资源选择
    /// The picture resources of the account (Tb_ResourceBLL.GetList), each with its picture and
    /// name; _id marks the one in use. A click on one raises ValueChanged with that Resource and
    /// closes the dialog. 添加资源 uploads pictures chosen from the disk (Tb_ResourceBLL.Add) and
    /// lists them; with _add the dialog opens on that choice.
    /// </summary>
    public class FrmResources : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private TitleEx UI01;
        private FlowLayoutPanel UI02;
        private LabelEx UI03;

        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }

        /// <summary>
        /// 当前资源ID
        /// </summary>
        public string _id = "";

        /// <summary>
        /// 打开即添加
        /// </summary>
        public bool _add = false;

        /// <summary>
        /// 选中资源
        /// </summary>
        public event EventHandler ValueChanged;

        public FrmResources()
        {
            InitializeComponent();
            UI01.Image = new Bitmap(1, 1);
        }

        private void FrmResources_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void FrmResources_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so the grid is already filled and the form is on screen to
            // own the file dialog.
            if (_add) UI03_Click(null, null);
        }

        private void BindData()
        {
            // Every call rebuilds the grid from scratch, so it can run again after an upload.
            UI02.Controls.Clear();
            foreach (var item in Tb_ResourceBLL.GetList())
            {
                // A picture kept on disk under the resource id comes first, then one fetched from
                // resource_path; when both give null the cell shows only its name.
                var image = ConvertUtil.FileToBitmap(FileUtil.GetFile(item.id)) ?? ConvertUtil.UrlToBitmap(item.resource_path);
                // Pictures are stretched to 100×100 whatever their shape; the cell whose id equals
                // _id gets a 2-pixel border in the button colour, the others a 1-pixel grey one.
                var cell = new LabelEx
                {
                    Tag = item,
                    Text = item.mc,
                    Image = image == null ? null : new Bitmap(image, 100, 100),
                    ImageAlign = ContentAlignment.TopCenter,
                    TextAlign = ContentAlignment.BottomCenter,
                    Size = new Size(120, 136),
                    Margin = new Padding(8),
                    _BackColor = Color.White,
                    _Border = item.id == _id ? 2 : 1,
                    _BorderColor = item.id == _id ? UIConfig.GetColor.BtnBackColor : Color.FromArgb(228, 228, 228),
                    _Radius = 5,
                    Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Cursor = Cursors.Hand,
                };
                cell.Click += Resource_Click;
                UI02.Controls.Add(cell);
            }
        }

        private void Resource_Click(object sender, EventArgs e)
        {
            if ((sender as Control)?.Tag is Resource resource)
            {
                _id = resource.id;
                // Handlers get the Resource itself as sender, not this form, and _id is already
                // updated when they run.
                ValueChanged?.Invoke(resource, e);
                DialogResult = DialogResult.OK;
            }
        }

        private async void UI03_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true, Filter = "图片|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var mask = new MaskPanel(this, 30, true, "正在上传".ToLang());
                string message = null;
                foreach (var file in dialog.FileNames)
                {
                    var ht = new Hashtable { { "fileName", file }, { "name", Path.GetFileNameWithoutExtension(file) } };
                    // Files go up one at a time on a worker thread, and awaiting each keeps the
                    // window responsive behind the mask.
                    var br = await Task.Run(() => Tb_ResourceBLL.Add(ht));
                    // Only the last failure's message survives: if the first and third of three
                    // files fail, the third's message is shown. An empty message list falls back
                    // to 上传失败.
                    if (!br.Success) message = br.Message.FirstOrDefault() ?? "上传失败";
                }
                mask.Dispose();
                // The grid is rebuilt even after failures, so files that did go up appear before
                // the error box.
                BindData();
                if (message != null)
                {
                    using (var m = new Messages(message.ToLang(), true))
                    {
                        m.ShowDialog(this);
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without choosing, so ValueChanged is not raised.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI03 = new System.Windows.Forms.LabelEx();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(720, 40);
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.AutoScroll = true;
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(10);
            this.UI02.Size = new System.Drawing.Size(720, 400);
            // 
            // UI03
            // 
            this.UI03._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI03._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI03._Radius = 10;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.ForeColor = System.Drawing.Color.White;
            this.UI03.Location = new System.Drawing.Point(580, 452);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(120, 36);
            this.UI03.Text = "添加资源";
            this.UI03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI03.Click += new System.EventHandler(this.UI03_Click);
            // 
            // FrmResources
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 500);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResources";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "资源管理";
            this.Load += new System.EventHandler(this.FrmResources_Load);
            this.Shown += new System.EventHandler(this.FrmResources_Shown);
            this.ResumeLayout(false);
        }
    }
}
