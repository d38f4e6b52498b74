/*
 * Turns rendered label images into a short video. On load it fills the music and narration
 * pickers, clears the temp folder and renders up to ten preview frames into a flow panel. The
 * radio rows, each frame's remove button and the two duration boxes all lead to TimeTotal, which
 * recomputes the displayed length from frameNumber, the shared count of visible frames. On confirm
 * it writes each visible frame as a numbered JPEG, packs paths and settings into a Hashtable, runs
 * MakeVideoBLL.Build on a worker thread and opens the output folder on success.
 */
using Autofac;
using JalriMex.DBAPI.Model;
using BaseResult = JalriMex.LabelBuild.Model.BaseResult;
using JalriMex.DBAPI.Utility;
using JalriMex.IBLL;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmMakeVideo : FrmBase
    {
        /// <summary>
        /// Must be set before confirm is clicked, because BtnConfirm_Click calls Build on it.
        /// </summary>
        public IMakeVideoBLL MakeVideoBLL { get; set; }
        public List<Bitmap> _Bitmaps = null;
        /// <summary>
        /// label, labels and items are passed unchanged into BuildMaxTemplate on load; if items is
        /// null or empty, no frames are rendered.
        /// </summary>
        public Ts_LabelFormat label = null;
        public List<Ts_LabelFormat> labels = null;
        public List<Tb_Shopsp> items = null;
        /// <summary>
        /// Number of preview frames still shown. Load caps it at 10, LblRemove_Click keeps it at
        /// least 1, and TimeTotal multiplies it by the switch duration.
        /// </summary>
        int frameNumber = 1;

        public FrmMakeVideo()
        {
            InitializeComponent();

            // Both radio rows share one handler, which treats each row's parent container as its
            // own exclusive group.
            foreach (RadioEx ui in this.UI020315.Controls)
            {
                ui.CheckedChanged += new EventHandler(Item_CheckedChanged);
            }

            foreach (RadioEx ui in this.UI020316.Controls)
            {
                ui.CheckedChanged += new EventHandler(Item_CheckedChanged);
            }
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            RadioEx radio = sender as RadioEx;
            if (radio != null)
            {
                // Re-checking the sender keeps one option in the row selected, even when the
                // change was an uncheck.
                radio.Checked = true;
                foreach (RadioEx ui in radio.Parent.Controls)
                {
                    if (!ui.Equals(radio))
                    {
                        if (radio.Checked)
                        {
                            ui.Checked = false;
                        }
                    }
                    // The custom duration box is enabled only while the last option in the second
                    // row is checked.
                    if (ui.Equals(this.UI020313))
                    {
                        this.UI020314.Enabled = ui.Checked;
                    }
                }
                TimeTotal();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void FrmMakeVideo_Load(object sender, EventArgs e)
        {
            this.UI020202.Items = new System.Collections.Generic.Dictionary<string, object>() {
                { "不设置" , "" },
                { "温暖的自由与幸福" , "温暖的自由与幸福" },
                { "逆战" , "逆战" },
                { "逆战2" , "逆战2" },
                { "清欢" , "清欢" },
                { "涅槃" , "涅槃" },
                { "晨曦之爱" , "晨曦之爱" },
                { "卡点-活力" , "卡点-活力" },
                { "卡点-动感" , "卡点-动感" },
                { "金蛇狂舞" , "金蛇狂舞" },
                { "快乐治愈" , "快乐治愈" },
                { "跳动的心" , "跳动的心" },
                { "快乐" , "快乐" },
                { "春天" , "春天" },
                { "阳光" , "阳光" },
                { "纠结" , "纠结" },
                { "迷茫" , "迷茫" }
            };
            // The first entry maps to an empty value, which BtnConfirm_Click reads as no
            // background music.
            this.UI020202.Value = "";

            this.UI020209.Items = new System.Collections.Generic.Dictionary<string, object>() {
                { "不设置" , "" },
                { "紫菱-女" , "紫菱-女" },
                { "诸葛-男" , "诸葛-男" },
                { "昭昭-女" , "昭昭-女" },
                { "张叔-男" , "张叔-男" },
                { "小柔-女" , "小柔-女" },
                { "小陆-男" , "小陆-男" },
                { "小叮当-女" , "小叮当-女" },
                { "霞红-女" , "霞红-女" },
                { "悟空-男" , "悟空-男" },
                { "婉儿-女" , "婉儿-女" },
                { "佟掌柜-女" , "佟掌柜-女" },
                { "胖橘-男" , "胖橘-男" },
                { "曼儿-女" , "曼儿-女" },
                { "黄大爷-男" , "黄大爷-男" },
                { "老王-男" , "老王-男" },
                { "青青-女" , "青青-女" }
            };
            this.UI020209.Value = "";



            // Removes the temp folder and everything in it, so frames from an earlier run do not
            // remain.
            Directory.Delete(DirUtil.TempDir, true);

            // pagecount is passed by ref and re-read by the loop condition on each pass, so
            // BuildMaxTemplate can raise the number of iterations after the first call.
            int pagesize = 1;
            int pagetotal = 1;
            var pagecount = 1;
            if (items != null && items.Any())
            {
                List<Tb_Component> _coms = SettingBLL.GetList();
                for (int i = 0; i < pagecount; i++)
                {
                    // Keeps the preview at no more than ten frames.
                    if (i >= 10) break;

                    Panel lblBack = new Panel();
                    lblBack.BackColor = Color.FromArgb(232, 232, 232);
                    lblBack.Size = new Size(98, 120);
                    lblBack.BackgroundImageLayout = ImageLayout.Zoom;
                    lblBack.Margin = new Padding(3, 5, 2, 0);
                    this.UI020102.Controls.Add(lblBack);

                    Label lblRemove = new Label();
                    lblRemove.BackColor = Color.Transparent;
                    lblRemove.Size = new Size(20, 20);
                    lblRemove.Image = Properties.Resources.btnRemove;
                    lblBack.Controls.Add(lblRemove);
                    // 98 − 20 = 78 puts the 20-pixel remove button in the top-right corner of the
                    // 98-pixel-wide frame.
                    lblRemove.Location = new Point(78, 0);
                    lblRemove.Click += new EventHandler(LblRemove_Click);

                    // Each render is awaited before the loop advances, so the captured i is still
                    // the current index when BuildMaxTemplate runs.
                    Bitmap bitmap = await Task.Run(() =>
                    {
                        return BuildLabelControls.BuildMaxTemplate(items, label, labels, i, ref pagesize, ref pagetotal, ref pagecount, null, 0, _coms, true, 1, false);
                    });
                    lblBack.BackgroundImage = bitmap;
                }
                // For example, pagecount 14 gives frameNumber 10 and the text "10/10".
                frameNumber = pagecount > 10 ? 10 : pagecount;
                this.UI020103.Text = string.Format("{0}/10", frameNumber);
            }

            TimeTotal();
        }

        /// <summary>
        /// Hides the frame rather than removing it; BtnConfirm_Click skips hidden panels. With
        /// frameNumber at 1, the count drops to 0 and is reset to 1, and a message is shown while
        /// the frame stays visible.
        /// </summary>
        private void LblRemove_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl != null && lbl.Parent is Panel)
            {
                frameNumber--;
                if (frameNumber < 1)
                {
                    frameNumber = 1;
                    using (Messages msg = new Messages("至少保留一张图", true, true))
                    {
                        msg.ShowDialog();
                    }
                }
                else
                {
                    ((Panel)lbl.Parent).Visible = false;
                    this.UI020103.Text = string.Format("{0}/10", frameNumber);
                    TimeTotal();
                }
            }
        }

        private void UI020308_ValueChanged(object sender, EventArgs e)
        {
            TimeTotal();
        }

        /// <summary>
        /// Picks the duration from the checked mode. "By image count" gives frames × switch
        /// seconds, truncated by the int cast: 3 × 1.5 = 4.5 gives 4. The music and narration modes
        /// give 0, and the custom mode takes UI020314.
        /// </summary>
        private void TimeTotal()
        {
            int total = 1;
            if (this.UI020310.Checked)
            {
                total = (int)((decimal)frameNumber * this.UI020308.Value);
            }
            else if (this.UI020311.Checked)
            {
                total = 0;
            }
            else if (this.UI020312.Checked)
            {
                total = 0;
            }
            else if (this.UI020313.Checked)
            {
                total = (int)this.UI020314.Value;
            }

            // The result is capped at 300 seconds, with a message to the user.
            if (total > 300)
            {
                total = 300;
                using (Messages msg = new Messages("总时长最大5分钟", true, true))
                {
                    msg.ShowDialog(this);
                }
            }
            // This label text is later sent to Build as "length", so it is the source of the
            // requested duration.
            this.UI02031702.Text = string.Format("{0}", total);
            this.UI0301.Text = string.Format("视频共{0}秒，生成后自动下载到本地桌面文件；视频生成大约需1-5分钟，请耐心等待。", total);
        }

        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            Hashtable ht = new Hashtable();

            Directory.Delete(DirUtil.TempDir, true);
            string image = DirUtil.TempDir;
            int j = 0;
            // j counts only visible frames, so the files are numbered 1.jpg, 2.jpg and so on
            // without gaps, even after frames are removed. Each name is TempDir followed directly
            // by the number.
            foreach (Panel ui in UI020102.Controls)
            {
                Image image1 = ui.BackgroundImage;
                Bitmap bitmap1 = image1 as Bitmap;
                if (bitmap1 != null && ui.Visible)
                {
                    j++;
                    var fileName = string.Format("{0}{1}.jpg", image, j);
                    // Through a file stream: TempDir is written with Windows separators.
                    using (var file = File.Create(fileName)) bitmap1.Save(file, ImageFormat.Jpeg);
                }
            }
            string audio = "";
            // A null selection is treated as empty, which leaves audio as an empty string.
            var mp3 = this.UI020202.Value?.ToString() ?? "";
            if (!string.IsNullOrEmpty(mp3))
            {
                audio = DirUtil.AudioDir + mp3 + ".mp3";
            }
            string video = DirUtil.VideoDir;
            string text = this.UI020206.Value;
            string length = this.UI02031702.Text;
            decimal switch_rate = this.UI020308.Value;
            // Output size and frame rate are fixed here. The ratio radio buttons are not read in
            // this method.
            int width = 1280;
            int height = 720;
            int rate = 30;
            ht.Add("image", image);
            ht.Add("video", video);
            ht.Add("audio", audio);
            ht.Add("text", text);
            ht.Add("width", width);
            ht.Add("height", height);
            ht.Add("rate", rate);
            ht.Add("switch_rate", switch_rate);
            ht.Add("length", length);

            // The mask covers the settings area while Build runs off the UI thread.
            MaskPanel mask = new MaskPanel(UI04, 30, true, "视频制作中...");
            BaseResult br = await Task.Run(()
                =>
            {
                return this.MakeVideoBLL.Build(ht);
            });
            mask.Dispose();

            // Shows only the first message returned. The success flag is passed to the dialog
            // together with it.
            using (Messages msg = new Messages(br.Message.FirstOrDefault(), true, br.Success))
            {
                msg.ShowDialog(this);
            }
            if (br.Success)
            {
                // Opens the video output folder through the shell.
                Process.Start(video);
            }
        }
    }
}
