/*
 * Shows a paged preview of label templates that share the current template's root, category and
 * owner, four thumbnails at a time, with the large panel M showing the selected one. LoadData
 * filters and orders the templates, finds the page, renders each visible template to a bitmap on a
 * worker thread and puts it into slots M1 to M4, storing the template in the slot's Tag. Clicking
 * a thumbnail's mask selects it: that mask's alpha drops to 0 and its image is copied into M. The
 * mouse wheel changes pages, and a shared GUID stamp lets a newer page load stop an older one
 * partway through.
 */
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelPreview : FrmBase
    {
        public JalriMex.IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        #region   变量
        /// <summary>
        /// The selected template; it decides the filter in LoadData and which thumbnail is shown as
        /// selected.
        /// </summary>
        public Ts_LabelFormat _label = new Ts_LabelFormat();
        /// <summary>
        /// Serves both as the pool of templates to page through and as the lookup for child
        /// templates by ID.
        /// </summary>
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        /// <summary>
        /// Alpha for unselected masks; a mask with alpha 0 marks the selected thumbnail.
        /// </summary>
        private int _alpha = 125;
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        /// <summary>
        /// Four per page to match the four slot panels; LoadData also stops after the fourth item.
        /// </summary>
        private int _pagesize = 4;
        private bool _isWheelProcessing = false;
        /// <summary>
        /// Static, so it is shared by every instance of the form; each wheel-triggered load stamps
        /// a new value here.
        /// </summary>
        private static string _GUID = string.Empty;
        #endregion

        #region   构造函数
        public FrmPriceLabelPreview()
        {
            InitializeComponent();

            this.Background = Properties.Resources.lblPreview;
            this.MouseWheel += FrmPriceLabelPreview_MouseWheel;

            // Polls every 10 ms and closes the form once the left button is held down outside its
            // bounds; the timer is disposed on close either way.
            System.Windows.Forms.Timer T = new System.Windows.Forms.Timer();
            T.Interval = 10;
            T.Tick += (_o, _e) =>
            {
                if (!this.Bounds.Contains(Control.MousePosition) && Control.MouseButtons == MouseButtons.Left)
                {
                    T.Dispose();
                    this.Close();
                }
            };
            T.Enabled = true;
            this.FormClosed += (_o, _e) => T.Dispose();

            // 设置Layout，防止拉伸变形
            if (JalriMex.LabelBuild.Utility.Product.Type == JalriMex.LabelBuild.Model.Enums.PCLASS.POP)
            {
                this.M.BackgroundImageLayout = this.M1.BackgroundImageLayout = this.M2.BackgroundImageLayout = this.M3.BackgroundImageLayout = this.M4.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                this.M.BackgroundImageLayout = this.M1.BackgroundImageLayout = this.M2.BackgroundImageLayout = this.M3.BackgroundImageLayout = this.M4.BackgroundImageLayout = ImageLayout.Zoom;
            }

            // MaskPanel_Click finds the slot through the mask's Parent, so each mask is tied to
            // one slot panel.
            var M11 = new MaskPanel(this.M1, _alpha);
            M11.Click += MaskPanel_Click;
            var M22 = new MaskPanel(this.M2, _alpha);
            M22.Click += MaskPanel_Click;
            var M33 = new MaskPanel(this.M3, _alpha);
            M33.Click += MaskPanel_Click;
            var M44 = new MaskPanel(this.M4, _alpha);
            M44.Click += MaskPanel_Click;
        }

        private async void FrmPriceLabelPreview_MouseWheel(object sender, MouseEventArgs e)
        {
            // Ignores further wheel events while a load is awaited, so one scroll moves at most
            // one page at a time.
            if (_isWheelProcessing) return;

            _isWheelProcessing = true;
            try
            {
                if (e.Delta < 0)
                {
                    // With 9 templates there are 3 pages, so scrolling down from index 2 does
                    // nothing; 0 pages means no matching templates.
                    if (_pageindex == _pagecount - 1 || _pagecount == 0)
                    {
                        return;
                    }
                    else
                    {
                        _pageindex++;
                    }
                }
                else
                {
                    if (_pageindex < 1)
                    {
                        return;
                    }
                    else
                    {
                        _pageindex--;
                    }
                }

                _GUID = Guid.NewGuid().ToString().ToUpper();

                // Passing false keeps the page just chosen instead of jumping back to the selected
                // template's page.
                await LoadData(false, _GUID);
            }
            finally
            {
                _isWheelProcessing = false;
            }
        }

        private async void FrmPriceLabelPreview_Load(object sender, EventArgs e)
        {
            // The first load uses the defaults, so it opens on the page that holds _label.
            await LoadData();
        }
        #endregion


        private async System.Threading.Tasks.Task LoadData(bool flag = true, string guid = "")
        {
            var flList = _labels.Where(t => t.Type == 1 && t.Id_Usefl_Root == _label.Id_Usefl_Root && t.Id_Usefl == _label.Id_Usefl && t.IdMasterUser == _label.IdMasterUser);
            // Templates with child design items come first, fewest children first, and the rest
            // follow; for A with 2 children, B with none and C with 1, the order is C, A, B.
            var flList1 = flList.Where(x => x.DesignFile.Any(s => !string.IsNullOrEmpty(s.ItemLabelId))).OrderBy(t => t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId))).ToList();
            var flList2 = flList.Except(flList1).ToList();
            var flList3 = flList1.Union(flList2).ToList();

            // 找到该模板所在分页
            if (flag)
            {
                // If _label is not in the list, IndexOf gives -1, and -1 / 4 truncates to 0, so
                // the first page is shown.
                var index = flList3.IndexOf(flList3.FirstOrDefault(t => t.ID == _label.ID));
                _pageindex = index / _pagesize;
            }

            var listLimit = flList3.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = flList3.Count();
            // Rounds up, so 9 templates at 4 per page give 3 pages.
            _pagecount = (int)Math.Ceiling((double)_pagetotal / (double)_pagesize);
            this.M1.Visible = this.M2.Visible = this.M3.Visible = this.M4.Visible = false;

            // 选中状态
            var select = this.Controls.Find<MaskPanel>(true).FirstOrDefault(t => t.Alpha == 0);
            if (select != null) select.Alpha = _alpha;

            // 初始化组件数据
            var i = 0;
            var coms = SettingBLL.GetList();
            foreach (Ts_LabelFormat item in listLimit)
            {
                // Stops once a newer wheel load has replaced _GUID; the initial load passes an
                // empty guid and is never cut short.
                if (!string.IsNullOrEmpty(guid) && guid != _GUID) break;

                i++;
                if (i > 4) break;

                // Renders the template followed by the templates its design items reference,
                // skipping IDs not found in _labels.
                var labels = new List<Ts_LabelFormat> { item };
                var childItems = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                foreach (var child in childItems)
                {
                    var model = _labels.FirstOrDefault(t => t.ID == child.ItemLabelId);
                    if (model != null) labels.Add(model);
                }

                // Rendering runs off the UI thread and asks for one shop record per child design
                // item.
                Bitmap bitmap = await System.Threading.Tasks.Task.Run(() =>
                {
                    var n = childItems.Count();
                    var shopList = Tb_ShopspBLL.GetList(n);
                    return JalriMex.LabelBuild.Utility.BuildLabelControls.Build(shopList, labels, null, null, coms: coms);
                });

                if (i == 1)
                {
                    this.M1.BackgroundImage = bitmap;
                    this.M1.Visible = true;
                    this.M1.Tag = item;
                }
                else if (i == 2)
                {
                    this.M2.BackgroundImage = bitmap;
                    this.M2.Visible = true;
                    this.M2.Tag = item;
                }
                else if (i == 3)
                {
                    this.M3.BackgroundImage = bitmap;
                    this.M3.Visible = true;
                    this.M3.Tag = item;
                }
                else if (i == 4)
                {
                    this.M4.BackgroundImage = bitmap;
                    this.M4.Visible = true;
                    this.M4.Tag = item;
                }

                // 正在预览的图片是否需要加选中效果
                if (_label != null && item.ID == _label.ID)
                {
                    // Finds the slot now tagged with this item and selects its mask, which also
                    // shows the image in M.
                    var mask = this.Controls.Find<Panel>(true).FirstOrDefault(t => t.Tag != null && t.Tag.Equals(item)).Controls.Find<MaskPanel>(false).FirstOrDefault();
                    MaskPanel_Click(mask, null);
                }

                this.Background = Properties.Resources.lblPreview;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MaskPanel_Click(object sender, EventArgs e)
        {
            // Does nothing for a slot that has not been filled yet, because its Tag is still null.
            var p = (sender as MaskPanel)?.Parent as Panel;
            var item = p?.Tag as Ts_LabelFormat;
            if (p != null && item != null)
            {
                _label = item;
                var select = this.Controls.Find<MaskPanel>(true).FirstOrDefault(t => t.Alpha == 0);
                if (select != null) select.Alpha = _alpha;
                (sender as MaskPanel).Alpha = 0;
                this.M.BackgroundImage = p.BackgroundImage;
            }
        }
    }
}
