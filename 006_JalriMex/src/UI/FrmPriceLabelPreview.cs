/*
 * Shows bitmap label templates that share the selected template's usage and owner as a page of up
 * to four thumbnails, plus one large preview panel. Each load filters and sorts the templates,
 * renders each template of the current page on a worker thread, and fills M1 to M4 in order,
 * storing each template in its panel's Tag. The mouse wheel moves between pages, and every load
 * takes a new GUID so that an older load stops once the shared token changes. Clicking a
 * thumbnail's mask makes it the selected template and shows its bitmap in M.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 预览价签模板；
    /// </summary>
    public partial class FrmPriceLabelPreview : FrmBase
    {
        /// <summary>
        /// 商品数据接口
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// 选中的模板信息
        /// </summary>
        public Ts_LabelFormat _label = new Ts_LabelFormat();
        /// <summary>
        /// 所有标签信息
        /// </summary>
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        //遮罩面板不透明度，取值范围：0~255
        private int _alpha = 125;
        //模板当前页码
        private int _pageindex = 0;
        //模板总页数
        private int _pagecount = 0;
        //模板总数
        private int _pagetotal = 0;
        //当前页模板显示个数
        private int _pagesize = 4;
        //加载guid
        private static string _GUID = string.Empty;
        //限制鼠标滚轮切换事件频繁触发导致窗体卡死问题
        private bool _isWheelProcessing = false;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmPriceLabelPreview()
        {
            InitializeComponent();
            Background = Properties.Resources.lblPreview;
            // The form has no scrollbar, so wheel steps act as page changes.
            this.MouseWheel += FrmPriceLabelPreview_MouseWheel;

            // Every 10 ms the timer checks whether the left button is down while the pointer is
            // outside the form's screen bounds, and closes the form if so.
            System.Windows.Forms.Timer T = new System.Windows.Forms.Timer { Interval = 10 };
            //应该使用鼠标进入范围是否包括控件来判断，而不是以鼠标移开来判断
            T.Tick += (_o, _e) => { if (this.Bounds.Contains(Control.MousePosition) == false && Control.MouseButtons == MouseButtons.Left) { T.Dispose(); this.Close(); } };
            T.Enabled = true;
            // Disposing on close stops the timer ticking against a closed form when it closes by
            // other means.
            this.FormClosed += (_o, _e) => T.Dispose();

            // M1~M4为模板预览模块；
            if (Product.Type == PCLASS.POP)
            {
                // Zoom scales each rendered bitmap to fit its panel while keeping the aspect
                // ratio.
                M.BackgroundImageLayout = M1.BackgroundImageLayout
                = M2.BackgroundImageLayout
                = M3.BackgroundImageLayout
                = M4.BackgroundImageLayout
                = ImageLayout.Zoom;
            }
            else
            {
                M.BackgroundImageLayout = M1.BackgroundImageLayout
                = M2.BackgroundImageLayout
                = M3.BackgroundImageLayout
                = M4.BackgroundImageLayout
                = ImageLayout.Zoom;
            }
            // Each thumbnail gets a mask overlay at alpha 125, so all thumbnails start dimmed.
            // MaskPanel_Click expects the mask's Parent to be the thumbnail panel whose Tag holds
            // the template.
            MaskPanel mask1 = new MaskPanel(M1, _alpha);
            mask1.Click += MaskPanel_Click;
            MaskPanel mask2 = new MaskPanel(M2, _alpha);
            mask2.Click += MaskPanel_Click;
            MaskPanel mask3 = new MaskPanel(M3, _alpha);
            mask3.Click += MaskPanel_Click;
            MaskPanel mask4 = new MaskPanel(M4, _alpha);
            mask4.Click += MaskPanel_Click;
        }

        private async void FrmPriceLabelPreview_MouseWheel(object sender, MouseEventArgs e)
        {
            // The flag blocks further wheel events while a page load is awaited; the finally
            // clears it even on an early return.
            if (_isWheelProcessing) return;

            try
            {
                _isWheelProcessing = true;
                // A negative Delta means the wheel rolled down, so the page moves forward.
                if (e.Delta < 0)
                {
                    //_pageindex已经是最大页不需要切换
                    if (_pageindex == _pagecount - 1 || _pagecount == 0) return;

                    //向下选择加1
                    _pageindex++;
                }
                else
                {
                    //_pageindex已经是最小页不需要切换
                    if (_pageindex < 1) return;

                    //向上选择减1
                    _pageindex = _pageindex - 1;
                }
                // A fresh token makes any load still running stop at its next check.
                _GUID = Guid.NewGuid().ToString().ToUpper();
                await LoadData(false, _GUID);
            }
            finally
            {
                _isWheelProcessing = false;
            }
        }

        /// <summary>
        /// Passing true makes LoadData jump to the page that holds the current _label.
        /// </summary>
        private async void FrmPriceLabelPreview_Load(object sender, EventArgs e)
        {
            _GUID = Guid.NewGuid().ToString().ToUpper();
            await LoadData(true, _GUID);
        }

        private async Task LoadData(bool flag = true, string guid = "")
        {
            // Keeps only bitmap templates whose root usage, usage and master user equal those of
            // the selected template.
            IEnumerable<Ts_LabelFormat> flList = _labels.Where(t => t.Type == Ts_LabelFormat.TYPE.BITMAP && t.Id_Usefl_Root == _label.Id_Usefl_Root && t.Id_Usefl == _label.Id_Usefl && t.IdMasterUser == _label.IdMasterUser);
            if (LoginInfo.id_masteruser != "0")
            {
                //英文版设计只能使用英文版模板，中文版设计只能使用中文版模板
                if (LangUtil.Lang == MultiLang.en_us) flList = flList.Where(t => (t.Language.ToLower() == "english"));
                else flList = flList.Where(t => (t.Language.ToLower() != "english"));
            }
            //重新排序
            List<Ts_LabelFormat> flList1 = flList.Where(x => x.DesignFile.Any(s => !String.IsNullOrEmpty(s.ItemLabelId))).OrderBy(t => t.DesignFile.Count(z => !String.IsNullOrEmpty(z.ItemLabelId))).ToList();
            // Except gives the templates without child entries, and Union appends them after the
            // ones that have children. Both also drop duplicates, so the list holds templates with
            // children in ascending child count, then the rest.
            List<Ts_LabelFormat> flList2 = flList.Except(flList1).ToList();
            List<Ts_LabelFormat> flList3 = flList1.Union(flList2).ToList();
            
            if (flag)
            {
                // If _label is not in the list, IndexOf returns -1 and -1 / 4 truncates to page 0.
                // An index of 5 gives page 1, the second page.
                int index=flList3.IndexOf(flList3.FirstOrDefault(t => t.ID == _label.ID));
                _pageindex = index / _pagesize;
            }

            // Page 1 with a page size of 4 skips 4 templates and takes the next 4, which are list
            // items 4 to 7.
            List<Ts_LabelFormat> listLimit = flList3.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = flList3.Count();
            // For example, 9 templates give Ceiling(9 / 4.0) = 3 pages. An empty list gives 0
            // pages, which the wheel handler treats as nothing to page.
            _pagecount = (int)Math.Ceiling((double)_pagetotal / (double)_pagesize);

            // All thumbnails are hidden first, so on a short last page the unused panels stay
            // hidden.
            M1.Visible = M2.Visible = M3.Visible = M4.Visible = false;

            M.BackColor = ColorTranslator.FromHtml("#B6B6B6");
            // The selected thumbnail is marked by a mask at alpha 0. That mask is dimmed back to
            // 125 before the new page is drawn.
            MaskPanel maskflag = this.Controls.Find<MaskPanel>(true).FirstOrDefault(t => t.Alpha == 0);
            if (maskflag != null) { maskflag.Alpha = 125; }

            int i = 0;
            //获取子模板
            List<Tb_Component> coms = SettingBLL.GetList();
            foreach (var item in listLimit)
            {
                // Stop once a newer load has started. The first load passes its own guid too, so
                // a wheel step stops it as well.
                if ((!String.IsNullOrEmpty(guid)) && guid != _GUID) break;

                // i is the item's position on the page, from 1 to 4, and picks the panel M1 to M4.
                i++;
                if (i > 4) break;

                // The template goes first in the list passed to the builder, followed by each
                // child template that is found.
                List<Ts_LabelFormat> labels = new List<Ts_LabelFormat> { item };
                var childItems = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));

                foreach (var items in childItems)
                {
                    // Child entries whose ItemLabelId matches no loaded template are skipped.
                    Ts_LabelFormat model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                    if (model != null)
                    {
                        // For the usage root held in Global.CxUseflId, a promotion-mode template
                        // whose XtId is the child's ID replaces the child. The design entry is
                        // rewritten to point at that template, which changes the shared item.
                        if (item.Id_Usefl_Root == Global.CxUseflId)
                        {
                            var cxModel = _labels.FirstOrDefault(t => t.XtId == model.ID && t.Mode == (int)GoodsLabelSelfMode.Promotion);
                            if (cxModel != null)
                            {
                                labels.Add(cxModel);
                                items.ItemLabelId = cxModel.ID;
                                continue;
                            }
                        }
                        labels.Add(model);
                    }
                }
                // Product lookup and rendering run on a thread-pool thread. GetList receives the
                // child-entry count and the template's language.
                Bitmap bitmap = await Task.Run(() =>
                {
                    int count = childItems.Count();

                    List<Tb_Shopsp> ls = Tb_ShopspBLL.GetList(count, item.Language);

                    return BuildLabelControls.Build(ls, labels, null, null, 0, 0, null, null, false, true, false, coms);
                });

                // The token is checked again after the await, because a newer load may have
                // started during rendering. A stale bitmap is dropped before it reaches any panel.
                if ((!String.IsNullOrEmpty(guid)) && guid != _GUID) break;

                if (i == 1)
                {
                    M1.BackgroundImage = bitmap;
                    M1.Visible = true;
                    M1.Tag = item;
                }
                else if (i == 2)
                {
                    M2.BackgroundImage = bitmap;
                    M2.Visible = true;
                    M2.Tag = item;
                }
                else if (i == 3)
                {
                    M3.BackgroundImage = bitmap;
                    M3.Visible = true;
                    M3.Tag = item;
                }
                else if (i == 4)
                {
                    M4.BackgroundImage = bitmap;
                    M4.Visible = true;
                    M4.Tag = item;
                }

                // When this page holds the selected template, its panel is found by its Tag and
                // its mask click is replayed, which highlights it and fills M.
                if (_label != null && item.ID == _label.ID)
                {
                    MaskPanel mask = this.Controls.Find<Panel>(true).FirstOrDefault(t => t.Tag != null && t.Tag.Equals(item)).Controls.Find<MaskPanel>(false).FirstOrDefault();
                    MaskPanel_Click(mask, null);
                }
                Background = Properties.Resources.lblPreview;
            }
        }

        /// <summary>
        /// Bound to the form's own Click, so clicking an empty area of the form closes it.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MaskPanel_Click(object sender, EventArgs e)
        {
            // The pattern checks also reject a mask whose panel has no template in its Tag, for
            // example before any load has filled it.
            if (sender is MaskPanel control && control.Parent is Panel panel && panel.Tag is Ts_LabelFormat model)
            {
                _label = model;

                // The previously selected mask is found among all controls under the form and
                // dimmed again, so at most one thumbnail stays bright.
                MaskPanel maskflag = M1.Parent.Controls.Find<MaskPanel>(true).FirstOrDefault(t => t.Alpha == 0);
                if (maskflag != null) { maskflag.Alpha = 125; }
                control.Alpha = 0;

                // The preview panel shows the same Image object as the thumbnail.
                Image img = panel.BackgroundImage;
                M.BackgroundImage = img;
            }
        }
    }
}
