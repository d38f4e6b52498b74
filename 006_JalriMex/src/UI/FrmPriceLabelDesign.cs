/*
 * Shows a Windows Forms designer for price-label templates, with a preview pane of existing
 * templates. Assigning _LabelModel runs RefreshLabelModel, which registers the model in
 * _labelList, resets paging, picks the price mode and then calls LoadData, AddNew and Canvas_Click
 * in that order. LoadData rebuilds the canvas inside UI04, fills the resource, category, ESL size,
 * colour and industry selectors from the BLL services, hands the model to SetLabel and ends with
 * BindItemLabelTemplate. BindItemLabelTemplate renders one page of template previews into UI03.
 * The three BLL properties must be assigned before the model is set, because LoadData reads all of
 * them.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using Enums = JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.PinYin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Extension;
using System.Windows.Forms.Extension.Extensions;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelDesign : FrmBase
    {
        #region 实体对象
        /// <summary>
        /// Every assignment runs RefreshLabelModel, including a repeat of the same model or null.
        /// </summary>
        public Ts_LabelFormat _LabelModel
        {
            get { return _lm; }
            set { _lm = value; RefreshLabelModel(); }
        }
        private string _labelID = null;
        private string _Id_Copy = null;
        private Ts_LabelFormat _lm = null;
        private LabelControl _Canvas = null;

        /// <summary>
        /// Calls GetList(false) again on every read, so each use fetches a fresh list.
        /// </summary>
        private List<Ts_LabelFormat> _all_label => Ts_LabelFormatBLL.GetList(false);

        string _label_bm = null;

        #endregion
        #region DAL
        public JalriMex.IBLL.ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public JalriMex.IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public JalriMex.IBLL.ITb_ResourceBLL Tb_ResourceBLL { get; set; }

        #endregion

        MoveLabelControl _Mlc = new MoveLabelControl();
        LabelControl _lc = null;
        /// <summary>
        /// Static, so these flags are shared by every instance of the form.
        /// </summary>
        private static bool CtlChanged = false, ValChanged = false;
        string _SerialNoText = "2C0547C36747";

        int _pageindex = 0;
        /// <summary>
        /// Paging is zero-based, with ten templates per page; BindItemLabelTemplate recomputes
        /// _pagetotal and _pagecount.
        /// </summary>
        int _pagecount = 0, _pagetotal = 0, _pagesize = 10;
        public List<Ts_LabelFormat> _labelList { get; set; } = new List<Ts_LabelFormat>();
        List<Resource> resources = null;

        /// <summary>
        /// LoadData lowers this to 70 for ESL products.
        /// </summary>
        private int _size = 200;
        private int _copyIndex = 0;

        #region 构造函数
        public FrmPriceLabelDesign()
        {
            InitializeComponent();

            UI01.Text = "价签模板设计".ToLang();
            UI0200.Text = "组件".ToLang();
            UI0300.Text = "商品模板".ToLang();

            // Keeps only installed families that are also in Global.FontList, one entry per name,
            // with the name as both key and value.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            foreach (FontFamily ff in new InstalledFontCollection().Families)
            {
                var name = ff.Name;
                if (!dic.ContainsKey(name) && Global.FontList.Contains(name)){
                    dic.Add(name, name);
                }
            }

            //字体排序 过滤不常用字体
            dic = dic.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
            this.lblFamilyName.Items = dic;

            // Maps localized captions to PMODE integers; RefreshLabelModel later sets
            // labelMode.Value to one of these integers.
            var dic_mode = new Dictionary<string, object>()
            {
                { "正常".ToLang() , (int)Enums.PMODE.List },
                { "促销价".ToLang(), (int)Enums.PMODE.Preferential },
                { "会员价".ToLang(), (int)Enums.PMODE.Member },
            };
            this.labelMode.Items = dic_mode;

            UI050102.Click += Location_ValueChanged;
            this.lblX.ValueChanged += Location_NumericValueChanged;
            this.lblY.ValueChanged += Location_NumericValueChanged;

            this.labelWidth.ValueChanged += LblContainer_NumericValueChanged;
            this.labelHeight.ValueChanged += LblContainer_NumericValueChanged;

            this.lblFontSize.ValueChanged += LblFontSize_NumericValueChanged;
            this.lblWidth.ValueChanged += LabelSize_NumericValueChanged;
            this.lblHeight.ValueChanged += LabelSize_NumericValueChanged;
            this.lblFamilyName.TextValueChanged += LblFamilyName_TextValueChanged;
            this.lblAlignment.Click += LblAlignment_Click;
            this.lblBold.Click += LblBold_Click;

            this.lblResource.TextBoxChanged += LblResource_TextBoxChanged;
            this.lblResource.SelectClick += LblResource_SelectClick;
            this.lblForeColor.ValueChanged += LblForeColor_ColorChanged;
            this.lblBackColor.ValueChanged += LblBackColor_ColorChanged;
            this.labelBackColor.ValueChanged += LblCanvas_ColorChanged;
            UI0402.ClickChanged += UI0402_ClickChanged;
            //规格变量
            this.labelEslColor.TextValueChanged += LabelEslColor_TextValueChanged;
            this.labelEslSize.TextValueChanged += LabelEslSize_TextValueChanged;

            // UI0503 is 450 high in the EPD edition, the same edition in which LoadData shows the
            // colour selector, and 405 otherwise.
            UI0501.Height = 355;
            UI0503.Height = EditionConfig.STYPE == Enums.ESLTYPE.EPD ? 450 : 405;
            //文件类型
            string Canvas = LTYPE.Canvas.ToString();
            string Barcode = LTYPE.Barcode.ToString();
            string DateTime = LTYPE.DateTime.ToString();
            string Decimal = LTYPE.Decimal.ToString();
            string Expiration = LTYPE.Expiration.ToString();
            string Field = LTYPE.Field.ToString();
            string QRcode = LTYPE.QRcode.ToString();
            string Text = LTYPE.Text.ToString();
            string Picture = LTYPE.Picture.ToString();
            string Image = LTYPE.Image.ToString();
            string Label = LTYPE.Label.ToString();

            //标签规格属性设置
            lblForeColor.Tag = lblBackColor.Tag = lblBold.Tag = lblAlignment.Tag = lblFamilyName.Tag = lblFontSize.Tag = Text;
            lblResource.Tag = Image;
            lblName.Tag = Label;

            // Outside FrmMain in DLL mode, the form shows its own title bar docked at the top and
            // takes a fixed height of 768.
            if (!(this.ParentForm is FrmMain) && Global.IsDll)
            {
                lblTitle.Visible = true;
                lblTitle.Dock = DockStyle.Top;
                Body.Dock = DockStyle.Fill;
                this.Height = 768;
            }
        }
        #endregion //构造函数
        #region 加载数据
        /// <summary>新增标签格式</summary>
        async void AddNew()
        {
            // Awaiting an empty Task.Run makes the dialog check run as a continuation, so the
            // caller's remaining synchronous code can run first.
            await Task.Run(() =>
            {
            });

            if (_LabelModel == null)
            {
                // The using block disposes the resolved dialog once ShowDialog returns.
                using (FrmPriceLabelAdd frm = AutoFac.Resolve<FrmPriceLabelAdd>())
                {
                    // The chosen model goes to SetLabel; any result other than OK calls Exit, so
                    // the designer is not left open without a model.
                    frm.ReutrnModel += (Ts_LabelFormat model) =>
                    {
                        SetLabel(model);
                    };
                    if (frm.ShowDialog(this) != DialogResult.OK) Exit();
                }
            }
        }

        private void FrmDesign_Shown(object sender, EventArgs e)
        {
            this.Focus();
        }

        async void RefreshLabelModel()
        {
            // The mask lives only across the one-millisecond delay and is disposed before any
            // model work starts; finally still removes it if the delay throws.
            var mask = new MaskPanel(this);
            try
            {
                await Task.Delay(1);
            }
            finally
            {
                mask.Dispose();
            }
            if (_lm != null)
            {
                // Adds the model only when no non-null entry has the same ID, so repeated
                // assignments don't duplicate it.
                if (_labelList != null && _labelList.FirstOrDefault(t => t != null && t.ID == _lm.ID) == null)
                {
                    _labelList.Add(_lm);
                }
            }
            _pageindex = 0;
            // Only Preferential or List is chosen here, never Member. With a null model, null is
            // compared against Global.CxUseflId.
            this.labelMode.Value = _lm?.Id_Usefl_Root == Global.CxUseflId ? (int)Enums.PMODE.Preferential : (int)Enums.PMODE.List;

            // LoadData and AddNew are async void and not awaited, so LoadData runs only up to its
            // first await before AddNew and Canvas_Click run.
            LoadData();
            AddNew();

            // Called directly with null sender and event args.
            Canvas_Click(null, null);
        }

        private async void FrmDesign_Load(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {

            });
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        async void LoadData()
        {
            #region 价签尺寸设置
            var _multiple = 1F;
            // TryParse stores 0 on failure, so a missing or unreadable value becomes 0 and then 1.
            // For example, "1.5" gives 1.5, while "abc" or "-2" give 1.
            float.TryParse($"{ini.GetValue(Global.Remember, "PRICEMULTIPLE")}", out _multiple);
            if (_multiple <= 0) _multiple = 1;
            UI04._multiple = _multiple;
            this.UI0401.Value = (decimal)_multiple;
            // Keeps UI0402 400 pixels left of the form's right edge.
            this.UI0402.Left = this.Width - 400;
            var initwidth = 400;
            // Clears the previous canvas before it is replaced; UI04.Controls.Clear below then
            // detaches it from the pane.
            if (_Canvas != null)
            {
                _Canvas.Controls.Clear();
                _Canvas = null;
            }
            // Square canvas of 400 times UI04._mmtopixels. For example, a factor of 2 gives 800 by
            // 800 pixels.
            _Canvas = new LabelControl()
            {
                Name = "canvas",
                Width = Convert.ToInt32(initwidth * UI04._mmtopixels),
                Height = Convert.ToInt32(initwidth * UI04._mmtopixels),
                Location = new Point(21, 21),
                BackColor = Color.White
            };
            UI04.Controls.Clear();
            UI04.Controls.Add(_Canvas);
            // Removing before adding leaves exactly one Canvas_Click handler, however often
            // LoadData runs.
            UI04.Click -= Canvas_Click;
            UI04.Click += Canvas_Click;
            _Canvas.Click -= Canvas_Click;
            _Canvas.Click += Canvas_Click;
            #endregion

            var lblResources = new Dictionary<string, object>();
            resources = Tb_ResourceBLL.GetList();
            foreach (var item in resources)
            {
                // Resources are keyed by name, so the first id wins when names repeat.
                if (lblResources.ContainsKey(item.mc)) continue;
                lblResources.Add(item.mc, item.id);
            }
            lblResource.Items = lblResources;

            var categorys = await Ts_LabelFormatBLL.GetCategory();
            labelTag.Tag = categorys;
            // The category selector is filled only when there are at least three categories, and
            // the first entry is then selected. ToDictionary needs the localized names to be
            // distinct.
            if (categorys.Count >= 3)
            {
                var jrDic = categorys.ToDictionary(p => p.mc.ToLang(), p => p.id as object);

                labelTag.Items = jrDic;
                labelTag.Value = jrDic.FirstOrDefault().Value;
            }

            if (Product.Type == Enums.PCLASS.ESL)
            {
                // ESL products use the smaller size and get the size and industry selectors.
                _size = 70;
                #region 规格
                var esl_size_dics = new Dictionary<string, object>();
                var esl_size_list = await Ts_LabelFormatBLL.GetEslSize();
                foreach (var item in esl_size_list)
                {
                    // Entries are keyed by name; a repeated name and the "全部" entry (no size)
                    // are skipped.
                    if (esl_size_dics.ContainsKey(item.mc) || string.IsNullOrEmpty(item.size)) continue;
                    esl_size_dics.Add(item.mc, item.size);
                }
                labelEslSize.Visible = true;
                labelEslSize.Items = esl_size_dics;

                #endregion
                #region 颜色
                // The colour selector exists only in the EPD edition; entries with an empty or
                // repeated name are skipped.
                if (EditionConfig.STYPE == Enums.ESLTYPE.EPD)
                {
                    var esl_color_dics = new Dictionary<string, object>();
                    var esl_color_list = await Ts_LabelFormatBLL.GetEslColor();
                    foreach (var item in esl_color_list)
                    {
                        if (esl_color_dics.ContainsKey(item.mc) || string.IsNullOrEmpty(item.mc)) continue;
                        esl_color_dics.Add(item.mc, item.color);
                    }
                    labelEslColor.Visible = true;
                    labelEslColor.Items = esl_color_dics;
                }
                #endregion
            }
            #region 行业

            if (Product.Type == Enums.PCLASS.ESL)
            {
                // Visible only when id_masteruser is "0". Entries with a repeated or empty name,
                // or listdata 0, are left out.
                labelIndustry.Visible = LoginInfo.id_masteruser == "0"; //经销商无法切换行业
                var industry_dics = new Dictionary<string, object>();
                var industry_list = await Ts_LabelFormatBLL.GetFlagList();
                foreach (var item in industry_list)
                {
                    if (industry_dics.ContainsKey(item.listdisplay) ||
                        string.IsNullOrEmpty(item.listdisplay) || item.listdata == 0) continue;
                    industry_dics.Add(item.listdisplay, item.listdata);
                }
                labelIndustry.Items = industry_dics;
            }


            #endregion
            // Runs after the selectors are filled; the model may still be null here.
            SetLabel(_LabelModel);

            await BindItemLabelTemplate();
        }

        /// <summary>
        /// Looks up the selected category in the list that LoadData stored in labelTag.Tag and
        /// fills the child selector from its nodes.
        /// </summary>
        private void LabelTag_CheckedChanged(object sender, EventArgs e)
        {
            if (labelTag.Tag is List<Ts_LabelCategory> categorys)
            {
                var id = labelTag.Value.ToString();
                var item = categorys.FirstOrDefault(t => t.id == id);
                if (item != null)
                {
                    var jrDic = new Dictionary<string, object>();
                    foreach (var citem in item.node)
                    {
                        // Nodes without an id are skipped. Add has no duplicate check, so child
                        // names must be unique.
                        if (string.IsNullOrEmpty(citem.id)) continue;
                        jrDic.Add(citem.mc, citem.id);
                    }
                    // Visibility counts all nodes, including those skipped for an empty id.
                    this.labelTagChild.Visible = item.node.Count > 0;
                    labelTagChild.Items = jrDic;
                }
            }
        }

        async Task BindItemLabelTemplate()
        {
            try
            {
                // Keeps only templates whose Language matches the current UI language in web form.
                var all_label = _all_label;
                all_label = _all_label.Where(t => t.Language == StringExtensions.ToWebLang(LangUtil.Lang)).ToList();

                // The template pane is emptied before the new page is added.
                foreach (Control c in this.UI03.Controls.Cast<Control>().ToList())
                {
                    c.BackgroundImage = null;
                    c.Dispose();
                }
                this.UI03.Controls.Clear();
                // Keeps shared templates (no IdMasterUser) and those owned by the current master
                // user.
                List<Ts_LabelFormat> labelListLimit = all_label.Where(t => string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo.id_masteruser).ToList();
                int ctlMargin = 10;
                // Square tiles fit the pane after an 18-pixel allowance and both margins. For
                // example, a 300-wide pane gives 262.
                int ctlWidth = UI0300.Width - 18 - ctlMargin * 2;

                // Bitmap templates and promotional or member-price templates are not listed. They
                // can still appear below as child templates.
                var lblLimit = labelListLimit.Where(t => t.Type != Ts_LabelFormat.TYPE.BITMAP
                && t.Mode != (int)PMODE.Preferential 
                && t.Mode!= (int)PMODE.Member);
                // For example, 23 templates give _pagecount 3, and _pageindex 2 shows the last 3.
                var listLimit = lblLimit.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                _pagetotal = lblLimit.Count();
                _pagecount = (int)Math.Ceiling(_pagetotal * 1.0 / _pagesize);

                foreach (Ts_LabelFormat item in listLimit)
                {
                    var labelList = item.DesignFile;
                    //标签背板
                    Panel labelBack = new Panel()
                    {
                        Width = ctlWidth,
                        Height = ctlWidth,
                        BackColor = Color.FromArgb(248, 249, 250),
                        Margin = new Padding(ctlMargin, ctlMargin, 0, 0),
                        Padding = new Padding(ctlMargin, ctlMargin, ctlMargin, 0)
                    };
                    this.UI03.Controls.Add(labelBack);
                    //标签容器
                    Panel labelPanel = new Panel()
                    {
                        BackColor = Color.Transparent,
                        Dock = DockStyle.Fill,
                        BackgroundImageLayout = ImageLayout.Center,
                    };
                    labelBack.Controls.Add(labelPanel);
                    //标签名称
                    Label labelName = new Label()
                    {
                        Name = "title",
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Text = item.Name,
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = 40,
                        Dock = DockStyle.Bottom,
                        Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    Label btnLabelCopy = new Label()
                    {
                        Name = "copy",
                        ForeColor = Color.FromArgb(30, 113, 172),
                        Text = "复制".ToLang(),
                        AutoSize = false,
                        AutoEllipsis = true,
                        Dock = DockStyle.Right,

                        Width = 50,
                        Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleRight
                    };

                    // The copy link sits at the right end of the name strip and shares the
                    // UI0207_Click handler.
                    labelName.Controls.Add(btnLabelCopy);
                    btnLabelCopy.Click -= UI0207_Click;
                    btnLabelCopy.Click += UI0207_Click;

                    labelBack.Controls.Add(labelName);

                    // A template with no DesignFile keeps its tile but gets no preview.
                    if (labelList == null) continue;

                    // The preview combines the template with each child it references through
                    // ItemLabelId. Children are looked up in labelListLimit, so filtered-out modes
                    // are allowed, and unknown IDs are dropped.
                    var labels = new List<Ts_LabelFormat>() { item };//子模板

                    var childLabels = item.DesignFile.Where(t => string.IsNullOrEmpty(t.ItemLabelId) == false);

                    foreach (var child in childLabels)
                    {
                        var model = labelListLimit.FirstOrDefault(t => t.ID == child.ItemLabelId);
                        if (model != null) labels.Add(model);
                    }

                    // One sample product per child reference, counting unresolved ones, with a
                    // minimum of one.
                    int itemCount = childLabels.Count() <= 0 ? 1 : childLabels.Count();

                    // Sample products are requested in the template's own language.
                    var items = Tb_ShopspBLL.GetList(itemCount, item.Language);//商品预览数量
                    // Rendering runs off the UI thread; the awaited continuation updates the tile.
                    Bitmap bitmap = await Task.Run(() =>
                    {
                        return BuildLabelControls.Build(items, labels, null, null, 0, 0, null, null, false, true, false, null, false, false, false, false, true);
                    });
                    // The tile is named by template ID and the inner panel by template name; the
                    // Tag keeps the preview bitmap.
                    labelBack.Name = item.ID;
                    labelPanel.BackgroundImage = bitmap;
                    labelPanel.BackgroundImageLayout = ImageLayout.Zoom;
                    labelPanel.Tag = bitmap;
                    labelPanel.Name = item.Name;

                    // Drag handlers are removed and re-added so that each is attached once.
                    labelPanel.MouseDown -= MaskPanel_MouseDown;
                    labelPanel.MouseDown += MaskPanel_MouseDown;
                    labelPanel.MouseMove -= MaskPanel_MouseMove;
                    labelPanel.MouseMove += MaskPanel_MouseMove;
                    labelPanel.MouseUp -= MaskPanel_MouseUp;
                    labelPanel.MouseUp += MaskPanel_MouseUp;
                }

                // Pager buttons appear only when there is more than one page.
                this.UI0301.Visible = this.UI0302.Visible = _pagecount > 1;
                RecycleUtil.ClearMemory();
            }
            catch (Exception ex)
            {
                // Only the message is logged; tiles added before the failure stay in the pane.
                Log.Info("BindItemLabelTemplate=>" + ex.Message);
            }
        }
        #endregion
    }
}
