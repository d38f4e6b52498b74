/*
 * Shows price-label templates as a paged grid of rendered thumbnail cards and runs the actions on
 * the selected one. Build sizes and creates the empty cards and filter buttons; Load fetches
 * scenes, screen colours and sizes, then calls LoadData and Fill. LoadData fetches every template,
 * narrows the list by tab, language, item count, keyword, scene, size, colour and industry, and
 * renders the current page into the cards. Each filter handler stores its value in a field,
 * usually resets the page index, takes a fresh _GUID and reloads, and a load stops drawing once
 * _GUID has moved on. The selected template lives in _label, and the edit, copy, delete, print,
 * default and clone handlers all act on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.IBLL;
using System.Collections;
using System.Drawing.Printing;
using JalriMex.UI.Properties;
using JalriMex.LabelBuild;
using System.IO;

namespace JalriMex.UI
{

    public class FrmPriceLabelManager : FrmBase
    {
        /// <summary>
        /// Template and item services. Load, LoadData and every action call them, so both must be
        /// set before the form loads.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// The selected template, or null when none is selected; every action handler checks it
        /// first. LoadData sets it again from the remembered LABELSELECT id, or from the first card
        /// of the page.
        /// </summary>
        public Ts_LabelFormat _label = null;
        /// <summary>
        /// Full template list from the last GetList call. Child-label lookups by ItemLabelId or
        /// XtId search this list, not the filtered page.
        /// </summary>
        private List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        /// <summary>
        /// One PrintDocument is reused for every test print; its page settings are overwritten on
        /// each print.
        /// </summary>
        private PrintDocument _doc = new PrintDocument();
        /// <summary>
        /// 加载商品数据
        /// </summary>
        private List<Tb_Shopsp> _items = null;
        /// <summary>
        /// Current tab value. 1 shows templates with no owner or owned by the current user; any
        /// other value shows templates owned by another user, and 4 also adds the paid/free and
        /// referenced badges to each card.
        /// </summary>
        private int _tab = 1;
        /// <summary>
        /// 商品数量
        /// </summary>
        private string _itemCount = "1";
        /// <summary>
        /// 模板尺寸
        /// </summary>
        private string _EslSize = "";
        /// <summary>
        /// 模板颜色
        /// </summary>
        private int _EslColor = 0;
        /// <summary>
        /// 使用场景
        /// </summary>
        private string _id_usefl_root = string.Empty;
        /// <summary>
        /// 使用场景
        /// </summary>
        private string _id_usefl = string.Empty;
        /// <summary>
        /// Scene categories with empty ids removed. Fill shows one UI0221 button per entry, up to
        /// the number of buttons Build created.
        /// </summary>
        private List<Ts_LabelCategory> _categorys = null;
        /// <summary>
        /// Colour entries; Fill copies each color into the Tag of a UI0226 button.
        /// </summary>
        private List<Tb_Esl_Type_Epd> _EslColorList = null;
        /// <summary>
        /// Size entries; Fill copies each size into a UI0224 Tag, and LoadData looks up the display
        /// name of a card's size here.
        /// </summary>
        private List<Tb_Esl_Type_Epd> _EslSizeList = null;
        /// <summary>
        /// 场景按钮
        /// </summary>
        private LabelEx _btnSelect = null;
        /// <summary>
        /// Width of the scene buttons that Build creates.
        /// </summary>
        private int _btn_width = 63;
        /// <summary>
        /// Child-scene popup. It is reused until it is disposed, then resolved again.
        /// </summary>
        FrmHolidays frm = null;
        /// <summary>
        /// Token of the newest load. Every trigger replaces it before calling LoadData, and a
        /// running load that no longer matches it stops drawing cards.
        /// </summary>
        public string _GUID = string.Empty;
        /// <summary>
        /// 行业
        /// </summary>
        private FrmIndustry frmIndustry = null;
        /// <summary>
        /// 指定行业
        /// </summary>
        private string _industry;

        /// <summary>
        /// Wires the item-count buttons and the paginator. Build, data loading and parent-resize
        /// hooks are left to Load, because they need the parent form and the services.
        /// </summary>
        public FrmPriceLabelManager()
        {
            InitializeComponent();

            // Keeps the card grid above the no-data label until LoadData decides which of the two
            // to show.
            UI0301.BringToFront();

            _btn_width = 63;

            // Only EPD shows the default button. Other types never show the colour row (Fill shows
            // it only for EPD), so the filter area is made 30 pixels shorter.
            if (EditionConfig.STYPE == ESLTYPE.EPD)
            {
                UI0227.Visible = true;
            }
            else
            {
                UI02.Height -= 30;
            }

            // Every control in UI0209 gets the same handler. The lambda captures the loop's own
            // item, so each button reads its own Tag.
            foreach (Control item in UI0209.Controls)
            {
                item.Click += (_o, _e) =>
                {
                    // Controls that are not LabelEx are ignored, so only styled buttons act as
                    // item-count choices.
                    if (!(item is LabelEx btnSelect)) return;

                    _GUID = Guid.NewGuid().ToString().ToUpper();

                    // Selection is stored only in colours: the selected button is the one whose
                    // ForeColor equals BtnFontColor. That button is returned to the plain white
                    // style before the clicked one is highlighted.
                    var labelEx = UI0209.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
                    if (labelEx != null)
                    {
                        labelEx._Border = 1;
                        labelEx._BackColor = Color.White;
                        labelEx._BorderColor = Color.FromArgb(228, 228, 228);
                        labelEx.ForeColor = Color.FromArgb(51, 51, 51);
                    }

                    btnSelect._Border = 0;
                    btnSelect._BorderColor = UIConfig.GetColor.BtnBackColor;
                    btnSelect._BackColor = UIConfig.GetColor.BtnBackColor;
                    btnSelect.ForeColor = UIConfig.GetColor.BtnFontColor;

                    // The designer Tags are "" for the all button, "1" to "5", and "6" for the
                    // last one. LoadData reads "6" as six or more child labels, or none.
                    _itemCount = btnSelect.Tag.ToString();
                    // Going back to page 0 keeps the page index from pointing past the end of the
                    // smaller filtered list.
                    Paginator._pageindex = 0;
                    LoadData(false, _GUID);
                };
            }

            // Page changes reload through Paginator_PaginatorChanged, which also clears the
            // selection.
            Paginator.PaginatorChanged += Paginator_PaginatorChanged;
        }

        /// <summary>
        /// ESL型号大小选择
        /// </summary>
        private void UI0224_Click(object sender, EventArgs e)
        {
            // Size filter: the same colour-based highlight swap as the item-count buttons, then a
            // reload from page 0.
            if (!(sender is LabelEx btnSelect)) return;

            _GUID = Guid.NewGuid().ToString().ToUpper();

            // The previous size choice is found by its highlight colour, as in the other filter
            // rows.
            var labelEx = UI0224.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
            if (labelEx != null)
            {
                labelEx._Border = 1;
                labelEx._BackColor = Color.White;
                labelEx._BorderColor = Color.FromArgb(228, 228, 228);
                labelEx.ForeColor = Color.FromArgb(51, 51, 51);
            }

            btnSelect._Border = 0;
            btnSelect._BorderColor = UIConfig.GetColor.BtnBackColor;
            btnSelect._BackColor = UIConfig.GetColor.BtnBackColor;
            btnSelect.ForeColor = UIConfig.GetColor.BtnFontColor;


            // The raw Tag is stored here (全部 has none). LoadData normalises numeric sizes before comparing.
            _EslSize = btnSelect.Tag?.ToString() ?? "";
            // Page 0, because the filtered total changes.
            Paginator._pageindex = 0;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 屏颜色选择
        /// </summary>
        private void UI0226_Click(object sender, EventArgs e)
        {
            // Screen-colour filter, built the same way as the size filter but storing an int.
            if (!(sender is LabelEx btnSelect)) return;

            _GUID = Guid.NewGuid().ToString().ToUpper();

            var labelEx = UI0226.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
            if (labelEx != null)
            {
                labelEx._Border = 1;
                labelEx._BackColor = Color.White;
                labelEx._BorderColor = Color.FromArgb(228, 228, 228);
                labelEx.ForeColor = Color.FromArgb(51, 51, 51);
            }

            btnSelect._Border = 0;
            btnSelect._BorderColor = UIConfig.GetColor.BtnBackColor;
            btnSelect._BackColor = UIConfig.GetColor.BtnBackColor;
            btnSelect.ForeColor = UIConfig.GetColor.BtnFontColor;

            // TryParse writes into the field directly; a missing or non-numeric Tag leaves 0,
            // which LoadData treats as no colour filter.
            int.TryParse(btnSelect.Tag?.ToString() ?? "", out _EslColor);
            Paginator._pageindex = 0;
            LoadData(false, _GUID);
        }

        //窗体状态
        private FormWindowState? _FormWindowState;
        /// <summary>
        /// Handles resizes of the parent form. When the last recorded state was Minimized, the
        /// restore only records the new state, since the size is unchanged. Otherwise, a maximized
        /// or normal parent gets a new card grid from Build and a fresh search from page 0 through
        /// UI0205.
        /// </summary>
        private void FrmPriceLabelManager_Resize(object sender, EventArgs e)
        {
            if (_FormWindowState == FormWindowState.Minimized)
            {
                _FormWindowState = ParentForm?.WindowState;
            }
            else
            {
                if (ParentForm != null && (ParentForm.WindowState == FormWindowState.Maximized || ParentForm.WindowState == FormWindowState.Normal))
                {
                    Build();
                    UI0205.PerformClick();
                }
                _FormWindowState = ParentForm?.WindowState;
            }
        }

        /// <summary>
        /// async void load handler. It runs only at run time, because the designer has no services.
        /// </summary>
        private async void FrmPriceLabelManager_Load(object sender, EventArgs e)
        {

            if (!DesignMode)
            {
                // The header is hidden unless the form is hosted inside FrmMain.
                if (!(ParentForm is FrmMain frmMain))
                {
                    UI01.Visible = false;
                }

                // A RegEslType of "1" or "2" hides the screen-type switch; UI0101_Click refuses
                // the same two values.
                var reg_esl_type = ini.GetValue(Global.Remember, "RegEslType");

                if (reg_esl_type == "1" || reg_esl_type == "2")
                {
                    UI0101.Visible = false;
                }
                else
                {
                    UI0101.Visible = true;
                }

                UI0228.Visible = btnEN.Visible = false;

                // Only the master user ("0") gets a language dropdown. Its "-1" entry means all
                // languages, and each MultiLang description maps to that language's web code,
                // which LoadData compares with the template's Language.
                if (LoginInfo.id_masteruser == "0")
                {
                    var dics = new Dictionary<string, object>
                    {
                        {"全部模板", "-1" }
                    };

                    foreach (var kv in ReflectUtil.GetEnumDescription<MultiLang>())
                    {
                        MultiLang lang = (MultiLang)Enum.Parse(typeof(MultiLang), kv.Value.ToString());
                        var weblang = lang.ToWebLang();
                        dics[kv.Key] = weblang;
                    }

                    btnEN.Items = dics;

                    // The dropdown starts on all languages.
                    btnEN.Value = "-1";
                    btnEN.Visible = true;
                    // The multi-language clone button is shown only when the UI language is not
                    // Simplified Chinese.
                    if (LangUtil.Lang != MultiLang.zh_cn)
                    {
                        UI0228.Visible = true;
                    }
                    // Changing the language runs the same search as the search button, from page
                    // 0.
                    btnEN.TextValueChanged += UI0205_Click;
                }


                string STYPE = EditionConfig.STYPE.ToString();

                // Button and header texts name the other screen type and the current one, based on
                // EditionConfig.STYPE.
                UI0101.Text = ("切换" + (STYPE == "EPD" ? "LCD屏" : "墨水屏") + "模板").ToLang();
                UI01.Text = (STYPE == "EPD" ? "墨水屏" : "LCD屏").ToLang() + "价签模板管理".ToLang();
                BackColor = Color.FromArgb(242, 242, 242);
                // UI0212 has Tag "1", so highlighting it matches the initial _itemCount of "1".
                UI0212._Border = 0;
                UI0212._BorderColor = UIConfig.GetColor.BtnBackColor;
                UI0212._BackColor = UIConfig.GetColor.BtnBackColor;
                UI0212.ForeColor = UIConfig.GetColor.BtnFontColor;
                // Resize is hooked on the parent form, because the card grid has to follow the
                // parent's size.
                if (ParentForm != null)
                {
                    ParentForm.Resize += FrmPriceLabelManager_Resize;
                }
                // The cards must exist before LoadData fills them, and Build also sets
                // Paginator._pagesize, which LoadData uses for paging.
                Build();
                flowLayoutPanel1.Visible = true;
                _categorys = await Ts_LabelFormatBLL.GetCategory();
                // Categories with an empty id are dropped before Fill creates their buttons.
                _categorys = _categorys.Where(t => t.id != "").ToList();
                // First load token.
                _GUID = Guid.NewGuid().ToString().ToUpper();
                _EslColorList = await Ts_LabelFormatBLL.GetEslColor();
                _EslSizeList = await Ts_LabelFormatBLL.GetEslSize();
                // init=true shows the loading mask and is passed to GetList. LoadData is async
                // void and is not awaited, so Fill runs while the load is still waiting on its
                // data.
                LoadData(true, _GUID);
                // Fill sets up the filter buttons and selects the first scene, which starts a
                // second load.
                Fill();

                // Awaited only for its effect; the result is not used here.
                await Ts_LabelFormatBLL.GetShopParam();
            }
        }

        /// <summary>
        /// Lays out one page of cards to fit UI0301. Each card needs 212 pixels (210 plus a 2-pixel
        /// gap). For a 1366×464 area with 10-pixel padding: width 1346 and height 444 give rows 6
        /// and columns 2, so page size is 12. endWidth is 1346-24=1322 and endHeight is 444-8=436.
        /// Cards are 220×218; the last column gains 1322%6+4=6 pixels and the last row gains
        /// 436%2+4=4 pixels.
        /// </summary>
        private void Build()
        {
            //间隔大小
            int spWidth = 2;
            //标签默认宽度
            int sizeWidth = 210;
            //显示区域宽
            int width = UI0301.Width - UI0301.Padding.Left * 2;
            //显示区域高
            int height = UI0301.Height - UI0301.Padding.Top * 2;

            //计算显示总行数
            int rows = width / (spWidth + sizeWidth);
            // At least one card per line, even when the area is narrower than one card.
            rows = rows <= 0 ? 1 : rows;
            //计算显示总列数
            int columns = height / (spWidth + sizeWidth);
            // At least two lines of cards, even when the height fits only one.
            columns = columns <= 1 ? 2 : columns;
            // The paginator's page size is the number of cards created below, so each card shows
            // one template.
            Paginator._pagesize = rows * columns;

            //计算添加间距后剩余区域
            int endWidth = width - (rows * spWidth) * 2;
            int endHeight = height - (columns * spWidth) * 2;

            int sizeWidthFix = endWidth / rows;
            // Integer division leaves a remainder; it goes to the last card of each line, together
            // with the margin that card does not have.
            int sizeWidthEnd = endWidth % rows + spWidth * 2;

            int sizeHeightFix = endHeight / columns;
            int sizeHeightEnd = endHeight % columns + spWidth * 2;

            // labelPanel fills the card inside its padding, so EPD cards keep a 30-pixel strip at
            // the top clear of the thumbnail.
            int margin = 2;
            if (EditionConfig.STYPE == ESLTYPE.EPD)
            {
                margin = 30;
            }

            // The old cards are disposed before new ones are made. The fonts created for each
            // card's name and size labels are collected first and disposed after their owner.
            foreach (Control old in UI0301.Controls.Cast<Control>().ToList())
            {
                var fonts = new[] { "labelName", "labelSize" }.SelectMany(n => old.Controls.Find(n, true)).Select(c => c.Font).ToList();
                old.Dispose();
                fonts.ForEach(f => f.Dispose());
            }
            UI0301.Controls.Clear();
            // Cards start hidden; LoadData shows only those that receive a rendered template.
            for (int i = 1; i <= Paginator._pagesize; i++)
            {
                PanelEx label = new PanelEx
                {
                    Name = "labelBack",
                    Width = sizeWidthFix,
                    Height = sizeHeightFix,
                    BackColor = Color.Transparent,
                    _Border = 2,
                    _BorderColor = Color.Gainsboro,
                    _Radius = 20,
                    Margin = new Padding(0, 0, spWidth * 2, spWidth * 2),
                    Padding = new Padding(2, margin, 2, 0),
                    Visible = false
                };

                //最后一列处理
                if (i % rows == 0)
                {
                    label.Width += sizeWidthEnd;
                    label.Margin = new Padding(0, 0, 0, spWidth * 2);
                }

                //超出最后一行处理
                if (i > Paginator._pagesize - rows)
                {
                    label.Height += sizeHeightEnd;
                    label.Margin = new Padding(0, 0, spWidth * 2, 0);
                    if (Paginator._pagesize == i)
                    {
                        label.Margin = new Padding(0, 0, 0, 0);
                    }
                }

                UI0301.Controls.Add(label);

                // Holds the rendered template bitmap as its BackgroundImage. A click selects the
                // card and a double-click opens the editor.
                var labelPanel = new System.Windows.Forms.Panel
                {
                    Name = "labelPanel",
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    BackgroundImageLayout = ImageLayout.Center
                };

                label.Controls.Add(labelPanel);

                // Paid/free badge, shown only on tab 4.
                var labelMark = new MarkEx
                {
                    Name = "labelMark",
                    AutoSize = false,
                    Height = 25,
                    Width = 50,
                    Location = new Point(1, 1),
                    _Radius = 15,
                    _Border = 0,
                    _BorderColor = UIConfig.GetColor.BtnBackColor,
                    _BackColor = UIConfig.GetColor.BtnBackColor,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    ForeColor = Color.White,
                    Visible = false
                };

                label.Controls.Add(labelMark);
                labelMark.BringToFront();

                // Referenced badge, shown only on tab 4. LoadData moves it beside the paid badge
                // on EPD.
                var labelCopy = new MarkEx
                {
                    Name = "labelCopy",
                    AutoSize = false,
                    Height = 25,
                    Width = 50,
                    Location = new Point(1, 30),
                    _Radius = 15,
                    _Border = 0,
                    _BorderColor = Color.FromArgb(228, 228, 228),
                    _BackColor = Color.FromArgb(228, 228, 228),
                    ImageAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Visible = false
                };

                label.Controls.Add(labelCopy);

                labelCopy.BringToFront();

                // Default-template badge. LoadData shows it when Flag_Default is 1 and moves it
                // right on tab 4.
                var labelDefault = new MarkEx
                {
                    Name = "labelDefault",
                    AutoSize = false,
                    Height = 25,
                    Width = 50,
                    Location = new Point(1, 1),
                    _Radius = 15,
                    _Border = 0,
                    _BorderColor = UIConfig.GetColor.BtnBackColor,
                    _BackColor = UIConfig.GetColor.BtnBackColor,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    ForeColor = Color.White,
                    Visible = false
                };

                label.Controls.Add(labelDefault);
                labelDefault.BringToFront();

                // Preview button, shown only on the selected card. EPD puts it on the card itself;
                // other types put it inside the thumbnail panel.
                var labelPreview = new Label
                {
                    Name = "labelPreview",
                    AutoSize = false,
                    Height = 25,
                    Width = 50,
                    Location = new Point(labelPanel.Width - 40, 0),
                    Image = Resources.btnPreview,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    Visible = false
                };

                if (EditionConfig.STYPE == ESLTYPE.EPD)
                {
                    label.Controls.Add(labelPreview);
                }
                else
                {
                    labelPanel.Controls.Add(labelPreview);
                }

                // LoadData stores the card's template in this label's Tag. LabelPanel_Click reads
                // that Tag and uses ForeColor to mark the selected card.
                var labelName = new Label
                {
                    Name = "labelName",
                    ForeColor = Color.FromArgb(51, 51, 51),
                    AutoSize = false,
                    AutoEllipsis = true,
                    Height = 26,
                    Dock = DockStyle.Bottom,
                    Font = new Font(Global.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.BottomLeft,
                    Padding = new Padding(0, 5, 0, 0)
                };

                var labelSize = new Label
                {
                    Name = "labelSize",
                    ForeColor = Color.FromArgb(91, 91, 91),
                    AutoSize = false,
                    AutoEllipsis = true,
                    Height = 20,
                    Dock = DockStyle.Bottom,
                    Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.TopLeft,
                    Padding = new Padding(0, 0, 0, 5)
                };

                // One-pixel divider drawn at the top of the name label.
                var labelName_label = new System.Windows.Forms.Panel
                {
                    BackColor = Color.FromArgb(242, 242, 242),
                    Width = label.Width - 14,
                    Left = 6,
                    Height = 1,
                    Top = 5
                };
                labelName.Controls.Add(labelName_label);

                label.Controls.Add(labelName);
                label.Controls.Add(labelSize);

                // Clicking the name or the thumbnail selects the card; double-clicking the
                // thumbnail runs the edit handler.
                labelName.Click += LabelPanel_Click;
                labelPanel.Click += LabelPanel_Click;
                labelPanel.DoubleClick += UI0201_Click;
                // The preview dialog gets the selected template and the full list, so it can
                // resolve child labels; it is disposed once closed.
                labelPreview.Click += (_o, _e) =>
                {
                    using (var frm = AutoFac.Resolve<FrmPriceLabelPreview>())
                    {
                        frm._label = _label;
                        frm._labels = _labels;
                        frm.ShowDialog(this);
                    }
                };
            }

            // Scene buttons are created once, on the first Build. Fill shows as many as there are
            // categories, up to 10. Removing the handler before adding it keeps one subscription
            // per button.
            if (UI0221.Controls.Count <= 0)
            {
                for (var i = 0; i < 10; i++)
                {
                    var labelEx = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(_btn_width, 25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    UI0221.Controls.Add(labelEx);
                    labelEx.Click -= UI0221_Click;
                    labelEx.Click += UI0221_Click;
                }
            }

            // Twelve size buttons, created once. Fill gives each a size Tag and hides the ones
            // without data.
            if (UI0224.Controls.Count <= 0)
            {
                for (var i = 0; i < 12; i++)
                {
                    var labelEx = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(63, 25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    UI0224.Controls.Add(labelEx);
                    labelEx.Click += UI0224_Click;
                }

                // The first size button starts highlighted, because the colour-based selection
                // needs exactly one highlighted button per row.
                var labelEx_all = UI0224.Controls.Find<LabelEx>(false).FirstOrDefault();
                labelEx_all._Border = 0;
                labelEx_all._BorderColor = UIConfig.GetColor.BtnBackColor;
                labelEx_all._BackColor = UIConfig.GetColor.BtnBackColor;
                labelEx_all.ForeColor = UIConfig.GetColor.BtnFontColor;
            }

            // Ten colour buttons, created once, the same way as the size row.
            if (UI0226.Controls.Count <= 0)
            {
                for (var i = 0; i < 10; i++)
                {
                    var labelEx = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(63, 25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    UI0226.Controls.Add(labelEx);
                    labelEx.Click += UI0226_Click;
                }

                // The first colour button starts highlighted, as in the size row.
                var labelEx_all = UI0226.Controls.Find<LabelEx>(false).FirstOrDefault();
                labelEx_all._Border = 0;
                labelEx_all._BorderColor = UIConfig.GetColor.BtnBackColor;
                labelEx_all._BackColor = UIConfig.GetColor.BtnBackColor;
                labelEx_all.ForeColor = UIConfig.GetColor.BtnFontColor;
            }
        }

        /// <summary>
        /// Moves the selection highlight to the clicked card. The previous card is found by its
        /// name label's highlight colour, given back its grey border and has its preview hidden.
        /// The clicked card's template then becomes _label.
        /// </summary>
        private void LabelPanel_Click(object sender, EventArgs e)
        {
            var labelName = UI0301.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnBackColor);
            if (labelName != null)
            {
                labelName.ForeColor = Color.FromArgb(51, 51, 51);
                if (labelName.Parent is PanelEx back)
                {
                    back._BorderColor = Color.Gainsboro;
                    back.Controls.Find("labelPreview", true).FirstOrDefault().Visible = false;
                }
            }

            Label label = null;
            // A click on the thumbnail panel goes to the card, then to that card's name label,
            // because only the name label carries the template in its Tag.
            if (sender is System.Windows.Forms.Panel panel)
            {
                if (panel.Parent.Controls.Find("labelName", true).FirstOrDefault() is Label name)
                {
                    label = name;
                }
            }
            else if (sender is Label lable)
            {
                label = lable;
            }
            // A name label with no template Tag (a card not filled yet) changes nothing except
            // clearing the old highlight.
            if (label != null && label.Tag is Ts_LabelFormat model)
            {
                if (label.Parent is PanelEx back)
                {
                    back._BorderColor = UIConfig.GetColor.BtnBackColor;
                    back.Controls.Find("labelPreview", true).FirstOrDefault().Visible = true;
                }
                label.ForeColor = UIConfig.GetColor.BtnBackColor;

                _label = model;

                // The id is saved in the ini so that later loads select this template again when
                // it passes the filters.
                ini.SetValue(Global.Remember, "LABELSELECT", model.ID);
                // The button text follows the selected template's current default flag.
                UI0227.Text = (_label.Flag_Default == 1 ? "取消默认(F)" : "设为默认(F)").ToLang();
            }
        }

        /// <summary>
        /// Fills the scene, size and colour rows from the fetched lists and places the rows.
        /// Buttons beyond the list length are hidden.
        /// </summary>
        private void Fill()
        {
            if (_categorys != null && _categorys.Any())
            {
                UI0220.Visible = true;
                for (var i = 0; i < UI0221.Controls.Count; i++)
                {
                    var ctl = UI0221.Controls[i];
                    if (_categorys.Count <= i)
                    {
                        ctl.Visible = false;
                        continue;
                    }
                    ctl.Visible = true;
                    var item = _categorys[i];
                    ctl.Tag = item;
                    ctl.Text = item.mc.ToLang();
                    if (i == 0)
                    {
                        // Selecting the first scene goes through the click handler, so the initial
                        // load is filtered by that scene.
                        UI0221_Click(ctl, null);
                    }
                }
            }

            // Without the colour row, the scene row moves up to where the colour row would be; EPD
            // places it below the colour row instead.
            UI0220.Top = 104;
            UI0230.Top = UI0231.Top = UI0221.Top = 100;
            UI0221.Visible = true;

            if (EditionConfig.STYPE == ESLTYPE.EPD)
            {
                UI0220.Top = 131;
                UI0230.Top = UI0231.Top = UI0221.Top = 127;
                UI0223.Visible = UI0226.Visible = true;
            }

            UI0225.Visible = UI0224.Visible = true;
            // Each size button's Tag gets the entry's size string, which UI0224_Click copies into
            // _EslSize.
            if (_EslSizeList != null && _EslSizeList.Any())
            {
                for (var i = 0; i < UI0224.Controls.Count; i++)
                {
                    var ctl = UI0224.Controls[i];
                    if (_EslSizeList.Count <= i)
                    {
                        ctl.Visible = false;
                        continue;
                    }
                    ctl.Visible = true;
                    var item = _EslSizeList[i];
                    ctl.Tag = item.size;
                    ctl.Text = item.mc.ToLang();
                }
            }

            // Each colour button's Tag gets the entry's color value, which UI0226_Click parses
            // into _EslColor.
            if (_EslColorList != null && _EslColorList.Any())
            {
                for (var i = 0; i < UI0226.Controls.Count; i++)
                {
                    var ctl = UI0226.Controls[i];
                    if (_EslColorList.Count <= i)
                    {
                        ctl.Visible = false;
                        continue;
                    }
                    ctl.Visible = true;
                    var item = _EslColorList[i];
                    ctl.Tag = item.color;
                    ctl.Text = item.mc.ToLang();
                }
            }
        }

        /// <summary>
        /// 使用场景选择
        /// </summary>
        private void UI0221_Click(object sender, EventArgs e)
        {
            // Handles both real scene clicks and the call from Fill. The previous highlighted
            // scene is reset, and the sender becomes the selected one.
            var btnSelected = UI0221.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
            if (btnSelected != null)
            {
                btnSelected._Border = 1;
                btnSelected._BackColor = Color.White;
                btnSelected._BorderColor = Color.FromArgb(228, 228, 228);
                btnSelected.ForeColor = Color.FromArgb(51, 51, 51);
            }

            _btnSelect = (LabelEx)sender;
            _btnSelect._Border = 0;
            _btnSelect._BorderColor = UIConfig.GetColor.BtnBackColor;
            _btnSelect._BackColor = UIConfig.GetColor.BtnBackColor;
            _btnSelect.ForeColor = UIConfig.GetColor.BtnFontColor;

            // A scene with child nodes loads only when no child has been chosen yet, then opens
            // the child popup; the page index is kept. A scene without children clears the child
            // id and reloads from page 0.
            if (_btnSelect.Tag is Ts_LabelCategory categorys)
            {
                _id_usefl_root = categorys.id;
                // Fill passes no event: its load keeps the GUID of the first load, which syncs.
                if (e != null) _GUID = Guid.NewGuid().ToString().ToUpper();
                var childCount = categorys.node?.Count ?? 0;
                if (childCount > 0)
                {
                    if (string.IsNullOrEmpty(_id_usefl))
                    {
                        LoadData(false, _GUID);
                    }
                    ShowHolidays();
                }
                else
                {
                    _id_usefl = "";
                    Paginator._pageindex = 0;
                    LoadData(false, _GUID);
                }
            }
        }

        /// <summary>
        /// Task.Yield lets the current click handling finish before the popup is shown.
        /// </summary>
        private async void ShowHolidays()
        {
            await Task.Yield();
            // The popup is created again only after it has been disposed; otherwise the same
            // instance is moved and shown again.
            if (frm == null || frm.IsDisposed)
            {
                frm = AutoFac.Resolve<FrmHolidays>();
            }
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // The popup is placed from the parent form's position: centred over the filter area
            // and just below the scene row.
            frm.Left = this.ParentForm.Left + (UI02.Right - frm.Width) / 2;
            frm.Top = this.ParentForm.Top + 46 + UI0221.Bottom + UI01.Height + 5;
            frm.Owner = this;
            frm._id_usefl = _id_usefl;
            // Choosing a child scene stores its id and reloads from page 0 with a new token.
            frm.ReutrnModel += categorys =>
            {
                _id_usefl = categorys.id;
                _GUID = Guid.NewGuid().ToString().ToUpper();
                Paginator._pageindex = 0;
                LoadData(false, _GUID);
            };
            frm.Show();
        }

        /// <summary>
        /// Loads all templates, filters them, then renders the current page into the cards. The
        /// filters are applied in this order: bitmap type, language, tab, child-label count,
        /// keyword, root scene, child scene, size, colour, industry. The guid argument is compared
        /// with _GUID after each render; when they differ, a newer load has started and this one
        /// stops drawing. An empty guid skips that check.
        /// </summary>
        public async void LoadData(bool init, string guid)
        {
            try
            {
                // Every card is hidden first, so cards left from an earlier, longer page do not
                // stay visible.
                foreach (Control item in UI0301.Controls)
                {
                    item.Visible = false;
                }
                UI0303.BringToFront();

                MaskPanel mask = null;
                if (init)
                {
                    mask = new MaskPanel(this, 30, true, "正在加载".ToLang());
                }
                // The fetch runs on the thread pool. The mask exists only when init is true.
                _labels = await Task.Run(() => Ts_LabelFormatBLL.GetList(init));
                mask?.Dispose();

                var keyword = UI0204.Value.Trim();

                var _listWhere = _labels.Where(t => t.Type == Ts_LabelFormat.TYPE.BITMAP);

                // Users other than the master see only templates in the current UI language; the
                // master filters by the dropdown value unless it is "-1".
                if (LoginInfo.id_masteruser != "0")
                    _listWhere = _listWhere.Where(t => t.Language.ToLower() == LangUtil.Lang.ToWebLang().ToLower());
                else
                {
                    string enus = btnEN.Value?.ToString() ?? "";
                    if (enus != "-1")
                    {
                        _listWhere = _listWhere.Where(t => t.Language.ToLower() == enus.ToLower());
                    }
                }


                if (_tab == 1)
                    _listWhere = _listWhere.Where(t => string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo.id_masteruser);
                else
                    _listWhere = _listWhere.Where(t => !string.IsNullOrEmpty(t.IdMasterUser) && t.IdMasterUser != LoginInfo.id_masteruser);

                // Counts design entries that have a child label. For example, "2" keeps templates
                // with exactly 2; "6" keeps templates with 6 or more, or with none. A value that
                // does not parse becomes 0 and keeps only templates with no child labels.
                if (!string.IsNullOrEmpty(_itemCount))
                {
                    int.TryParse(_itemCount, out int itemCount);
                    if (itemCount > 5)
                    {
                        _listWhere = _listWhere.Where(t => t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) >= itemCount || t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) == 0);
                    }
                    else
                    {
                        _listWhere = _listWhere.Where(t => t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) == itemCount);
                    }
                }

                // A keyword containing the paid marker shows only templates with a price. Any
                // other keyword matches code or name ignoring case, or the exact width or height,
                // for example "250".
                if (!string.IsNullOrEmpty(keyword))
                {
                    if (keyword.Contains("付费"))
                        _listWhere = _listWhere.Where(t => t.Je_Buy > 0);
                    else
                    {
                        _listWhere = _listWhere.Where(t => t.Bm.Contains(keyword, StringComparison.OrdinalIgnoreCase) || t.Name.Contains(keyword, StringComparison.OrdinalIgnoreCase) || t.Width.ToString() == keyword || t.Height.ToString() == keyword);
                    }
                }

                if (!string.IsNullOrEmpty(_id_usefl_root))
                {
                    _listWhere = _listWhere.Where(t => t.Id_Usefl_Root == _id_usefl_root);
                }

                if (!string.IsNullOrEmpty(_id_usefl))
                {
                    _listWhere = _listWhere.Where(t => t.Id_Usefl == _id_usefl);
                }

                if (!string.IsNullOrEmpty(_EslSize))
                {
                    if (VerifyUtil.IsNumeric(_EslSize))
                    {
                        _EslSize = Convert.ToDecimal(_EslSize).ToString("0.##");
                    }
                    _listWhere = _listWhere.Where(t => t.EslSize == _EslSize);
                }

                if (_EslColor != 0)
                {
                    _listWhere = _listWhere.Where(t => t.EslColor == _EslColor);
                }

                if (!string.IsNullOrEmpty(_industry) && _industry != "0")
                {
                    _listWhere = _listWhere.Where(t => t.Flag_Industry.Contains("," + _industry + ","));
                }

                // Page slice: with page index 1 and page size 12, templates 12 to 23 of the
                // filtered list are shown. The total comes from the whole filtered list.
                var listLimit = _listWhere.Skip(Paginator._pageindex * Paginator._pagesize).Take(Paginator._pagesize).ToList();
                Paginator._pagetotal = _listWhere.Count();
                Paginator.LoadData();

                // The no-data label is shown only when the filter leaves nothing.
                UI0303.Visible = Paginator._pagetotal <= 0;

                var LabelSelect = ini.GetValue(Global.Remember, "LABELSELECT");
                // The remembered selection is looked up in the whole filtered list. If it was
                // filtered out, _label becomes null and the first card on the page is selected
                // below.
                if (!string.IsNullOrEmpty(LabelSelect))
                {
                    _label = _listWhere.FirstOrDefault(t => t.ID == LabelSelect);
                }

                for (var i = 0; i < UI0301.Controls.Count; i++)
                {
                    var ctl = UI0301.Controls[i];
                    // Cards beyond the page's templates stay hidden.
                    if (listLimit.Count <= i) continue;
                    var item = listLimit[i];

                    var labelName = ctl.Controls.Find("labelName", true).FirstOrDefault();
                    var labelPreview = ctl.Controls.Find("labelPreview", true).FirstOrDefault();
                    var labelMark = ctl.Controls.Find<LabelEx>(true).FirstOrDefault(t => t.Name == "labelMark");
                    var labelPanel = ctl.Controls.Find("labelPanel", true).FirstOrDefault();
                    var labelDefault = ctl.Controls.Find<LabelEx>(true).FirstOrDefault(t => t.Name == "labelDefault");
                    var labelSize = ctl.Controls.Find("labelSize", true).FirstOrDefault();
                    var labelCopy = ctl.Controls.Find<LabelEx>(true).FirstOrDefault(t => t.Name == "labelCopy");
                    // The card title is "code_name", or just the name when there is no code.
                    labelName.Text = string.IsNullOrEmpty(item.Bm) ? item.Name : item.Bm + "_" + item.Name;
                    labelMark.Visible = false;
                    labelCopy.Visible = false;
                    if (labelDefault != null)
                    {
                        labelDefault.Visible = false;
                    }
                    labelName.Tag = item;

                    // On tab 4, the paid badge is pink when Je_Buy is above 0, otherwise in the
                    // button colour. "Referenced" means some template with an IdMasterUser other
                    // than "0" has Id_Copy equal to this template's ID.
                    if (_tab == 4)
                    {
                        labelMark.Top = 1;
                        labelMark.Visible = true;
                        labelMark.Text = item.Je_Buy > 0 ? "付费".ToLang() : "免费".ToLang();
                        labelMark._BackColor = item.Je_Buy > 0 ? Color.FromArgb(239, 77, 125) : UIConfig.GetColor.BtnBackColor;
                        labelMark._BorderColor = item.Je_Buy > 0 ? Color.FromArgb(239, 77, 125) : UIConfig.GetColor.BtnBackColor;
                        var flagCopy = _labels.FirstOrDefault(t => t.IdMasterUser != "0" && t.Id_Copy == item.ID) != null;

                        if (EditionConfig.STYPE == ESLTYPE.EPD)
                        {
                            labelCopy.Top = 1;
                            labelCopy.Left = 57;
                        }

                        labelCopy.Visible = true;
                        labelCopy.Text = flagCopy ? "已引用".ToLang() : "未引用".ToLang();
                    }

                    if (labelDefault != null)
                    {
                        labelDefault.Visible = item.Flag_Default == 1;
                        labelDefault.Top = 1;
                        labelDefault.Left = 1;
                        labelDefault.Text = "默认".ToLang();
                        labelDefault._BackColor = Color.FromArgb(32, 170, 57);
                        labelDefault._BorderColor = Color.FromArgb(32, 170, 57);
                        labelDefault.ForeColor = Color.White;

                        // On tab 4 the default badge moves to the right of the other badges.
                        if (_tab == 4)
                        {
                            labelDefault.Left = 113;
                        }
                    }

                    // Size text is the size entry's display name followed by the template's
                    // width*height; the name is empty when no entry matches.
                    if (labelSize != null)
                    {
                        labelSize.Visible = true;
                        if (!string.IsNullOrEmpty(item.EslSize))
                        {
                            var sizeModel = _EslSizeList.FirstOrDefault(t => t.size == item.EslSize);
                            labelSize.Text = $"{sizeModel?.mc}({item.Width}*{item.Height})";
                        }
                    }
                    ((PanelEx)ctl)._BorderColor = Color.Gainsboro;
                    ctl.Controls.Find("labelPreview", true).FirstOrDefault().Visible = false;
                    labelName.ForeColor = Color.FromArgb(51, 51, 51);

                    // This card becomes the selection when it matches _label. When there is no
                    // _label, the first card of the page is chosen. That assignment makes every
                    // later card compare against it, so only one card is highlighted.
                    if (item.ID == _label?.ID || (_label == null && item == listLimit.First()))
                    {
                        ((PanelEx)ctl)._BorderColor = UIConfig.GetColor.BtnBackColor;
                        labelName.ForeColor = UIConfig.GetColor.BtnBackColor;
                        labelPreview.Visible = true;
                        ctl.Controls.Find("labelPreview", true).FirstOrDefault().Visible = true;
                        _label = item;
                        UI0227.Text = (_label.Flag_Default == 1 ? "取消默认(F)" : "设为默认(F)").ToLang();
                    }

                    // The render list is the template followed by its child labels. For the
                    // promotion scene (Global.CxUseflId), each child is replaced by its promotion
                    // variant, if one exists, and the design entry's ItemLabelId is rewritten to
                    // that variant's ID.
                    if (item.DesignFile != null)
                    {
                        var labels = new List<Ts_LabelFormat> { item };
                        var childLabels = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                        foreach (var items in childLabels)
                        {
                            var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                            if (model != null)
                            {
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

                        // As many sample items are fetched as there are child labels, in the
                        // template's language, and then rendered off the UI thread.
                        int itemCount = childLabels.Count();
                        _items = Tb_ShopspBLL.GetList(itemCount, item.Language);
                        var bitmap = await Task.Run(() => BuildLabelControls.Build(_items, labels));
                        // Drawing stops when a newer load has replaced _GUID during the render, so
                        // the newer load alone fills the cards.
                        if (!string.IsNullOrEmpty(guid) && guid != this._GUID)
                        {
                            break;
                        }
                        labelPanel.BackgroundImage = bitmap;
                        labelPanel.BackgroundImageLayout = ImageLayout.Zoom;
                        ctl.Visible = true;
                    }
                    else
                    {
                        // A template without a DesignFile ends the loop, so it and the cards after
                        // it stay hidden.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and cards filled before the error stay as they are.
                Log.Info("FrmPriceLabelManager=>LoadData=>" + ex.Message);
            }
        }

        /// <summary>
        /// New template: a null _LabelModel opens the designer empty. Inside FrmMain it opens in
        /// the main container; otherwise it opens as a modal dialog.
        /// </summary>
        private void UI0200_Click(object sender, EventArgs e)
        {
            var frm = nav.FrmPriceLabelDesign;
            frm._LabelModel = null;
            if (ParentForm is FrmMain main)
            {
                main.ShowForm(main.container, frm);
            }
            else
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void UI0201_Click(object sender, EventArgs e)
        {
            // Edit is refused for templates owned by another user; templates with an empty owner
            // can be edited.
            if (_label == null)
            {
                using (var frm = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo.id_masteruser)
                {
                    using (var frmMsg = new Messages("系统默认模板不可编辑".ToLang(), true))
                    {
                        frmMsg.ShowDialog(this);
                    }
                    return;
                }

                var frm = nav.FrmPriceLabelDesign;
                frm._LabelModel = _label;
                if (ParentForm is FrmMain main)
                {
                    main.ShowForm(main.container, frm);
                }
                else
                {
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Deletes the selected template after an ownership check and a confirmation. On failure it
        /// shows the first server message. On success it drops the template locally, clears the
        /// selection and starts a reload, then shows the success message without waiting for the
        /// reload.
        /// </summary>
        private async void UI0202_Click(object sender, EventArgs e)
        {
            if (_label == null)
            {
                using (var frm = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo.id_masteruser)
                {
                    using (var frm = new Messages("系统默认模板不可删除".ToLang(), true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }

                using (var frm = new Messages(("确定删除此标签吗？".ToLang() + "\r\n【" + _label.Name + "】").ToLang()))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                }

                var mask = new MaskPanel(this, 30);
                var br = await Ts_LabelFormatBLL.Delete(_label);
                mask.Dispose();

                if (!br.Success)
                {
                    var frm = new Messages("删除失败".ToLang() + "\r\n" + br.Message.FirstOrDefault(), true, br.Success);
                    frm.ShowDialog(this);
                    return;
                }
                _labels.Remove(_label);
                _label = null;
                _GUID = Guid.NewGuid().ToString().ToUpper();
                LoadData(false, _GUID);
                using (var frm = new Messages("删除成功".ToLang(), true, br.Success))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Fetches a new template id from the service, with a mask over the form while it waits.
        /// </summary>
        private async Task<string> GetNewId()
        {
            var mask = new MaskPanel(this, 30);
            string id = await Ts_LabelFormatBLL.GetId();
            mask.Dispose();
            return id;
        }

        /// <summary>
        /// Copies a market template into the user's own library and opens the copy in the designer.
        /// Paid templates go through FrmPay instead, which swaps _label for the purchased template
        /// and refreshes _labels; the designer opens only when the payment dialog returns Yes.
        /// </summary>
        private async void UI0207_Click(object sender, EventArgs e)
        {
            if (_label == null)
            {
                using (var frm = new Messages("请选择标签后再操作".ToLang(), true, true))
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                var frm = nav.FrmPriceLabelDesign;
                if (_label.Je_Buy > 0)
                {
                    var frmPay = AutoFac.Resolve<FrmPay>();
                    frmPay._label = _label;
                    frmPay.ValueChanged += async (id_template_new, _e) =>
                    {
                        _label = await Ts_LabelFormatBLL.Get(id_template_new.ToString(), true);
                        _labels = Ts_LabelFormatBLL.GetList();
                    };
                    if (frmPay.ShowDialog(this) != DialogResult.Yes) return;
                    frm._LabelModel = _label;
                    if (ParentForm is FrmMain main)
                    {
                        main.ShowForm(main.container, frm);
                    }
                    else
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    // A free template that has already been copied (some template with an
                    // IdMasterUser other than "0" has Id_Copy equal to its ID) is not copied
                    // again.
                    var flagCopy = _labels.FirstOrDefault(t => t.IdMasterUser != "0" && t.Id_Copy == _label.ID) != null;
                    if (flagCopy)
                    {
                        using (var frmPay = new Messages("该模板已被引用到企业模板库，可前往企业模板列表查看使用。".ToLang(), true))
                        {
                            frmPay.ShowDialog(this);
                        }
                        return;
                    }

                    // The copy gets a new ID and points back to its source through Id_Copy. Names
                    // are renumbered on the part after the first '-': "Shelf-2" becomes "Shelf-3",
                    // "Shelf" becomes "Shelf-1", and "A-B" becomes "A-1" because "B" does not
                    // parse.
                    var model = _label.CloneModel();
                    model.ID = await GetNewId();
                    model.Id_Copy = _label.ID;
                    var name = model.Name.Split('-');
                    if (name.Length > 1)
                    {
                        int.TryParse(name[1], out int xh);
                        model.Name = name[0] + "-" + (xh + 1);
                    }
                    else
                    {
                        model.Name = _label.Name + "-" + 1;
                    }

                    if (_labels != null && _labels.Any())
                    {
                        // While a template in _labels has the proposed name, the duplicate's
                        // number plus one is taken: with "Shelf-1" and "Shelf-2" present,
                        // "Shelf-1" becomes "Shelf-2", then "Shelf-3". The loop stops when the
                        // duplicate's name has no '-'.
                        while (true)
                        {
                            //重名检查
                            var duplicateName = _labels.FirstOrDefault(t => t != null && t.Name == model.Name);
                            if (duplicateName == null) break;

                            var name2 = duplicateName.Name.Split('-');
                            if (name2.Length <= 1) break;

                            int.TryParse(name2[1], out int xh);
                            model.Name = name2[0] + "-" + (xh + 1);
                        }
                    }

                    // The copy is owned by the current user.
                    if (model.IdMasterUser != LoginInfo.id_masteruser)
                    {
                        model.IdMasterUser = LoginInfo.id_masteruser;
                    }

                    // Collects clones of every child label the copy uses. A promotion child is
                    // replaced by the Standard template sharing its XtId, and every non-standard
                    // template whose XtId equals that child's ID is cloned with it.
                    List<Ts_LabelFormat> childList = new List<Ts_LabelFormat>();
                    foreach (var item in model.DesignFile)
                    {
                        if (!string.IsNullOrEmpty(item.ItemLabelId))
                        {
                            var childModel = _labels.FirstOrDefault(t => t.ID == item.ItemLabelId);
                            if (childModel == null)
                            {
                                continue;
                            }

                            if (childModel.Mode == (int)GoodsLabelSelfMode.Promotion)
                            {
                                childModel = _labels.FirstOrDefault(t => t.XtId == childModel.XtId && t.Mode == (int)GoodsLabelSelfMode.Standard);
                                if (childModel == null)
                                {
                                    continue;
                                }
                            }

                            var cloneChildModel = childModel.CloneModel();
                            childList.Add(cloneChildModel);

                            var otherList = _labels.Where(t => t.XtId == cloneChildModel.ID && t.Mode != (int)GoodsLabelSelfMode.Standard);
                            if (otherList != null && otherList.Any())
                            {
                                foreach (var other in otherList)
                                {
                                    var cloneOtherModel = other.CloneModel();
                                    childList.Add(cloneOtherModel);
                                }
                            }
                        }
                    }

                    // Children reached through more than one entry are kept once, by ID. Each is
                    // set to the current user, and ordering by Mode decides which Standard item
                    // sets xtid before the variants that follow it read it.
                    childList = childList.GroupBy(t => t.ID).Select(t =>
                    {
                        var first = t.First();
                        first.IdMasterUser = LoginInfo.id_masteruser;
                        return first;
                    }).OrderBy(t => t.Mode).ToList();
                    string xtid = "";
                    foreach (var item in childList)
                    {
                        // The design entries that point at the old child ID are captured before
                        // the ID changes, then pointed at the new ID. The user's existing template
                        // with the same name keeps its ID; otherwise a new ID is fetched.
                        List<Ts_LabelAttribute> oldChildList = model.DesignFile.Where(t => t != null && t.ItemLabelId == item.ID).ToList();
                        var dbModel = _labels.FirstOrDefault(t => t.Name == item.Name && t.IdMasterUser == LoginInfo.id_masteruser);
                        if (dbModel != null)
                        {
                            item.ID = dbModel.ID;
                        }
                        else
                        {
                            item.ID = await GetNewId();
                        }
                        if (item.Mode == (int)GoodsLabelSelfMode.Standard)
                        {
                            // Variants take the XtId of the most recent Standard item in this
                            // order.
                            xtid = item.ID;
                        }
                        item.XtId = xtid;
                        if (oldChildList != null && oldChildList.Any())
                        {
                            foreach (var oldModel in oldChildList)
                            {
                                oldModel.ItemLabelId = item.ID;
                            }
                        }
                    }
                    // The designer receives the cloned children together with the copied template.
                    frm._labelList = childList;
                    frm._LabelModel = model;
                    if (ParentForm is FrmMain main)
                    {
                        main.ShowForm(main.container, frm);
                    }
                    else
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void UI0203_Click(object sender, EventArgs e)
        {
            // Prints one test copy of the selected template. PaperSize and Margins take hundredths
            // of an inch, here straight from the template's width, height and margins.
            // OriginAtMargins puts the drawing origin at the top-left margin, and
            // StandardPrintController prints without the WinForms progress dialog.
            if (_label == null)
            {
                using (var frm = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                int width = _label.Width;
                int height = _label.Height;
                int leftwidth = _label.LeftMargin;
                int rightwidth = _label.RightMargin;
                int topheight = _label.TopMargin;
                int bottomheight = _label.BottomMargin;
                string PrinterName = _doc.PrinterSettings.PrinterName;
                _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", width, height);
                _doc.PrinterSettings.PrinterName = PrinterName;
                _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
                _doc.PrintController = new StandardPrintController();

                _doc.OriginAtMargins = true;
                _doc.DefaultPageSettings.Margins = new Margins(leftwidth, rightwidth, topheight, bottomheight);
                // Removing the handler before adding it keeps exactly one PrintPage subscription
                // across repeated prints.
                _doc.PrintPage -= PrintDocument_PrintPage;
                _doc.PrintPage += PrintDocument_PrintPage;

                var childLabels = _label.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));

                // At least one sample item is fetched, even for a template without child labels.
                int itemCount = childLabels.Count() <= 0 ? 1 : childLabels.Count();

                _items = Tb_ShopspBLL.GetList(itemCount, _label.Language);



                // Print raises PrintPage, which draws from _label, _labels and the _items just
                // fetched.
                _doc.Print();
            }
        }

        /// <summary>
        /// Draws the selected template and its child labels straight onto the printer Graphics, as
        /// a single page. Children are used as found in _labels, without the promotion substitution
        /// LoadData applies. Errors are logged.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                var labels = new List<Ts_LabelFormat> { _label };
                var childLabels = _label.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                foreach (var items in childLabels)
                {
                    var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                    if (model != null)
                    {
                        labels.Add(model);
                    }
                }
                BuildLabelControls.Build(_items, labels, null, g);

                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// The selection is cleared, so the new page selects its first card, unless the remembered
        /// LABELSELECT template is in the filtered list.
        /// </summary>
        private void Paginator_PaginatorChanged(object sender, EventArgs e)
        {
            _GUID = Guid.NewGuid().ToString().ToUpper();
            _label = null;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// Selecting the keyword text lets the next typing replace it. The search restarts from
        /// page 0.
        /// </summary>
        private void UI0205_Click(object sender, EventArgs e)
        {
            UI0204.SelectAll();
            Paginator._pageindex = 0;
            _GUID = Guid.NewGuid().ToString().ToUpper();
            LoadData(false, _GUID);
        }

        /// <summary>
        /// The tab control passes its value as the sender. Tab 1 shows new, edit and delete and
        /// hides copy and the industry filter; any other tab shows copy and the industry filter and
        /// hides the rest, including the default button.
        /// </summary>
        private void TabButtonEx_TabChanged(object sender, EventArgs e)
        {
            _GUID = Guid.NewGuid().ToString().ToUpper();
            _tab = Convert.ToInt32(sender);
            if (_tab.Equals(1))
            {
                if (EditionConfig.STYPE == ESLTYPE.EPD)
                {
                    UI0227.Visible = true;
                }
                UI0207.Visible = false;
                UI0200.Visible = UI0201.Visible = UI0202.Visible = true;
                UI0231.Visible = UI0230.Visible = UI0232.Visible = false;
            }
            else
            {
                UI0207.Visible = true;

                UI0200.Visible = UI0201.Visible = UI0202.Visible = UI0227.Visible = false;
                UI0231.Visible = UI0230.Visible = UI0232.Visible = true;
            }
            Paginator._pageindex = 0;
            _label = null;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 标签管理
        /// </summary>
        private void UI0218_Click(object sender, EventArgs e)
        {
            // Opens the item label manager as a modal dialog.
            FrmLabelManager frm = AutoFac.Resolve<FrmLabelManager>();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Keyboard shortcuts call the button handlers with null arguments, whether or not the
        /// buttons are visible; returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.N | Keys.Control)) { UI0200_Click(null, null); return true; }
            if (keyData == (Keys.E | Keys.Control)) { UI0201_Click(null, null); return true; }
            if (keyData == (Keys.Y | Keys.Control)) { UI0207_Click(null, null); return true; }
            if (keyData == (Keys.D | Keys.Control)) { UI0202_Click(null, null); return true; }
            if (keyData == (Keys.P | Keys.Control)) { UI0203_Click(null, null); return true; }
            if (keyData == (Keys.M | Keys.Control)) { UI0218_Click(null, null); return true; }
            if (keyData == (Keys.S | Keys.Control)) { UI0205_Click(null, null); return true; }
            if (keyData == (Keys.F | Keys.Control)) { UI0227_Click(null, null); return true; }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Switches between EPD and LCD templates. Unregistered types are refused, the user must
        /// confirm, the opposite type is written to the ini, the local templates are cleared
        /// through the service and the application restarts.
        /// </summary>
        public void UI0101_Click(object sender, EventArgs e)
        {
            var reg_esl_type = ini.GetValue(Global.Remember, "RegEslType");
            if (reg_esl_type == "1" || reg_esl_type == "2")
            {
                using (var frm = new Messages("未注册此类型不允许切换".ToLang(), true))
                {
                    frm.ShowDialog(this);
                }
                return;
            }

            var STYPE = EditionConfig.STYPE.ToString();

            string typeMc = STYPE == "EPD" ? "LCD屏" : "墨水屏";
            string stype = STYPE == "EPD" ? "LCD" : "EPD";

            using (var frm = new Messages(("确定切换" + typeMc + "模板吗？").ToLang()))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            ini.SetValue(Global.Remember, "STYPE", stype);

            Log.Info($"正在切换到：[{(STYPE == "EPD" ? "墨水屏" : "LCD屏")}]");
            Ts_LabelFormatBLL.ClearTemplate();
            SystemUtil.Restart("sso");
        }


        /// <summary>
        /// 设为默认模版
        /// </summary>
        private async void UI0227_Click(object sender, EventArgs e)
        {
            if (_label == null)
            {
                using (var frm = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo.id_masteruser)
                {
                    using (var frm = new Messages("系统默认模板不可设置".ToLang(), true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }

                var mask = new MaskPanel(this, 30);

                if (_label.Flag_Default != 1)
                {
                    _label.Flag_Default = 1;
                }
                else
                {
                    _label.Flag_Default = 0;
                }

                var br = await Ts_LabelFormatBLL.GetDefault(_label.ID);
                if (br.Level == ErrorLevel.Warning)
                {
                    using (var frm = new Messages("是否要切换默认模板？".ToLang()))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            mask.Dispose();
                            return;
                        }
                    }
                }

                if (_label.Flag_Default != 1)
                {
                    _label.Flag_Default = 1;
                }
                else
                {
                    _label.Flag_Default = 0;
                }
                br = await Ts_LabelFormatBLL.SetDefault(_label.ID);
                mask.Dispose();
                if (br.Success)
                {
                    _GUID = Guid.NewGuid().ToString().ToUpper();
                    LoadData(false, _GUID);
                }
                using (var frm = new Messages(br.Message.FirstOrDefault(), true, br.Success))
                {
                    frm.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// The language dialog raises EventHandler with the chosen language as the sender; the
        /// clone runs under a mask.
        /// </summary>
        private void UI0228_Click(object sender, EventArgs e)
        {

            using (FrmLangSelect frm = AutoFac.Resolve<FrmLangSelect>())
            {
                frm.EventHandler += async (_o, _e) =>
                {
                    string lang = _o.ToString();
                    var mask = new MaskPanel(this, 30, true, "正在转换");
                    await CloneTemplate(lang);
                    mask.Dispose();
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Builds a copy of the selected template in another language and opens it in the designer.
        /// The steps match the copy handler, with three differences: the copy keeps its owner,
        /// existing child templates are matched by name, owner and language, and every name is
        /// converted with ToEnglish on a background thread. Nothing happens without a language or a
        /// selection.
        /// </summary>
        private async Task CloneTemplate(string lang)
        {
            if (string.IsNullOrEmpty(lang) || _label == null) return;
            var frm = nav.FrmPriceLabelDesign;

            var model = _label.CloneModel();
            model.ID = await GetNewId();
            model.Language = lang;
            var name = model.Name.Split('-');
            if (name.Length > 1)
            {
                int.TryParse(name[1], out int xh);
                model.Name = name[0] + "-" + (xh + 1);
            }
            else
            {
                model.Name = _label.Name + "-" + 1;
            }

            // The same rename loop as the copy handler, so the cloned name does not clash with
            // names already in _labels.
            if (_labels != null && _labels.Any())
            {
                while (true)
                {
                    //重名检查
                    var duplicateName = _labels.FirstOrDefault(t => t != null && t.Name == model.Name);
                    if (duplicateName == null) break;

                    var name2 = duplicateName.Name.Split('-');
                    if (name2.Length <= 1) break;

                    int.TryParse(name2[1], out int xh);
                    model.Name = name2[0] + "-" + (xh + 1);
                }
            }

            List<Ts_LabelFormat> childList = new List<Ts_LabelFormat>();
            foreach (var item in model.DesignFile)
            {
                if (!string.IsNullOrEmpty(item.ItemLabelId))
                {
                    var childModel = _labels.FirstOrDefault(t => t.ID == item.ItemLabelId);
                    if (childModel == null)
                    {
                        continue;
                    }

                    if (childModel.Mode == (int)GoodsLabelSelfMode.Promotion)
                    {
                        childModel = _labels.FirstOrDefault(t => t.XtId == childModel.XtId && t.Mode == (int)GoodsLabelSelfMode.Standard);
                        if (childModel == null)
                        {
                            continue;
                        }
                    }

                    var cloneChildModel = childModel.CloneModel();
                    childList.Add(cloneChildModel);

                    var otherList = _labels.Where(t => t.XtId == cloneChildModel.ID && t.Mode != (int)GoodsLabelSelfMode.Standard);
                    if (otherList != null && otherList.Any())
                    {
                        foreach (var other in otherList)
                        {
                            var cloneOtherModel = other.CloneModel();
                            childList.Add(cloneOtherModel);
                        }
                    }
                }
            }

            // Deduplication and ID assignment follow the copy handler; xtid is taken from the most
            // recent Standard item in Mode order.
            childList = childList.GroupBy(t => t.ID).Select(t =>
            {
                var first = t.First();
                first.IdMasterUser = LoginInfo.id_masteruser;
                return first;
            }).OrderBy(t => t.Mode).ToList();
            string xtid = "";
            foreach (var item in childList)
            {
                List<Ts_LabelAttribute> oldChildList = model.DesignFile.Where(t => t != null && t.ItemLabelId == item.ID).ToList();
                var dbModel = _labels.FirstOrDefault(t => t.Name == item.Name && t.IdMasterUser == LoginInfo.id_masteruser && t.Language == model.Language);
                if (dbModel != null)
                {
                    item.ID = dbModel.ID;
                }
                else
                {
                    item.ID = await GetNewId();
                }
                if (item.Mode == (int)GoodsLabelSelfMode.Standard)
                {
                    xtid = item.ID;
                }
                item.XtId = xtid;
                if (oldChildList != null && oldChildList.Any())
                {
                    foreach (var oldModel in oldChildList)
                    {
                        oldModel.ItemLabelId = item.ID;
                    }
                }
            }

            // The names of the template, its design entries and every child clone are converted
            // off the UI thread before the designer opens.
            await Task.Run(() =>
            {
                model.Name = model.Name.ToEnglish(lang);
                foreach (var item in model.DesignFile)
                {
                    item.LabelName = item.LabelName.ToEnglish(lang);
                }

                foreach (var item in childList)
                {
                    item.Name = item.Name.ToEnglish(lang);
                    foreach (var childItem in item.DesignFile)
                    {
                        childItem.LabelName = childItem.LabelName.ToEnglish(lang);
                    }
                }
            });

            frm._labelList = childList;
            frm._LabelModel = model;
            if (ParentForm is FrmMain main)
            {
                main.ShowForm(main.container, frm);
            }
            else
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Renders each of the user's bitmap templates through BuildBLL and saves it as a PNG in
        /// TempDir, named after the template. The parameters carry the template and its children as
        /// JSON, sample items, resources from the resource file when that file exists, and fixed
        /// unit and image settings.
        /// </summary>
        private void CreateDemo()
        {
            foreach (var item in _labels.Where(t => t.IdMasterUser == LoginInfo.id_masteruser))
            {
                Hashtable para = new Hashtable();
                JalriMex.LabelBuild.BuildBLL module = new JalriMex.LabelBuild.BuildBLL();
                if (item.Type == Ts_LabelFormat.TYPE.BITMAP)
                {
                    List<Ts_LabelFormat> labelFormat = new List<Ts_LabelFormat>
                    {
                        item
                    };

                    IEnumerable<Ts_LabelAttribute> childLabels = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                    foreach (var items in childLabels)
                    {
                        var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                        if (model != null)
                        {
                            labelFormat.Add(model);
                            var childs = _labels.Where(t => t.XtId == model.ID && t.Mode != (int)GoodsLabelSelfMode.Standard);
                            if (childs != null)
                            {
                                labelFormat.AddRange(childs);
                            }
                        }
                    }

                    para.Add("templateJson", JsonConvert.SerializeObject(labelFormat, "", false, false));

                    para.Add("itemsJson", JsonConvert.SerializeObject(Tb_ShopspBLL.GetList(childLabels.Count(), item.Language), "", false, false));

                    if (File.Exists(DirUtil.LabelResource))
                    {
                        string FileContent = TextUtil.ReadToFile(DirUtil.LabelResource, null);
                        List<JalriMex.LabelBuild.Model.Resource> res = JsonConvert.DeserializeObject<List<JalriMex.LabelBuild.Model.Resource>>(FileContent);
                        para.Add("resourceJson", JsonConvert.SerializeObject(res, "", false, false));
                    }

                    para.Add("priceTagId", "1");
                    para.Add("paramJson", JsonConvert.SerializeObject(new Tb_Dw { spdisplayunit = 2, spunit = 2 }, "", false, false));
                    para.Add("imageType", "image");
                    para.Add("anti_aliasing", "0");

                    // Only a successful build that returns a Bitmap produces a file.
                    BaseResult result = module.Build(para);
                    if (result.Success && result.Data is Bitmap bitmap && bitmap != null)
                    {

                        string resultImg = DirUtil.TempDir + item.Name + ".png";
                        string resultBmp = resultImg.Replace(".png", ".bin");

                        BitmapUtil.CompressWithQuantization(bitmap, resultImg, 100);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the industry popup.
        /// </summary>
        private void UI0232_Click(object sender, EventArgs e)
        {
            ShowIndustry();
        }
        /// <summary>
        /// Shows the reused industry popup below the industry row. Its callback stores the chosen
        /// id, shows its name on the button and reloads from page 0. The button width follows the
        /// measured text: 80.4 pixels gives 90, and anything up to 63 stays at 63.
        /// </summary>
        private async void ShowIndustry()
        {
            await Task.Yield();
            if (frmIndustry == null || frmIndustry.IsDisposed)
            {
                frmIndustry = AutoFac.Resolve<FrmIndustry>();
            }
            frmIndustry.TopMost = true;
            frmIndustry.StartPosition = FormStartPosition.Manual;
            frmIndustry.Left = this.ParentForm.Left + (UI02.Right - frmIndustry.Width) / 2;
            frmIndustry.Top = this.ParentForm.Top + 46 + UI0231.Bottom + UI01.Height + 5;
            frmIndustry.Owner = this;
            frmIndustry._industry = _industry;
            frmIndustry.ReutrnModel += model =>
            {
                _industry = model.listdata.ToString() ?? "";
                UI0232.Text = model.listdisplay.ToLang();
                using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
                {
                    SizeF size = g.MeasureString(UI0232.Text, UI0232.Font, int.MaxValue);
                    UI0232.Width = size.Width > 63 ? ((int)size.Width) + 10 : 63;
                }
                _GUID = Guid.NewGuid().ToString().ToUpper();
                Paginator._pageindex = 0;
                LoadData(false, _GUID);
            };

            frmIndustry.Show();
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the designer controls. It builds the header with the type switch,
        /// the filter area with tabs, action buttons flowing right to left, the keyword box and the
        /// filter rows, and the content area with the card grid, the no-data label and the
        /// paginator. Click handlers of the fixed buttons are wired here; the item-count buttons
        /// are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI01 = new Label();
            this.UI0102 = new Label();
            this.UI0101 = new LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0221 = new FlowLayoutPanel();
            this.UI0231 = new FlowLayoutPanel();
            this.UI0232 = new LabelEx();
            this.UI0230 = new Label();
            this.UI0206 = new TabControlEx();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnEN = new ComboBoxEx();
            this.UI0218 = new LabelEx();
            this.UI0203 = new LabelEx();
            this.UI0202 = new LabelEx();
            this.UI0228 = new LabelEx();
            this.UI0227 = new LabelEx();
            this.UI0201 = new LabelEx();
            this.UI0207 = new LabelEx();
            this.UI0200 = new LabelEx();
            this.UI0226 = new FlowLayoutPanel();
            this.UI0224 = new FlowLayoutPanel();
            this.UI0204 = new TextBoxEx();
            this.UI0209 = new FlowLayoutPanel();
            this.UI0210 = new LabelEx();
            this.UI0212 = new LabelEx();
            this.UI0213 = new LabelEx();
            this.UI0214 = new LabelEx();
            this.UI0215 = new LabelEx();
            this.UI0216 = new LabelEx();
            this.UI0217 = new LabelEx();
            this.UI0205 = new LabelEx();
            this.UI0220 = new Label();
            this.UI0208 = new Label();
            this.UI0225 = new Label();
            this.UI0223 = new Label();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0303 = new Label();
            this.UI0301 = new FlowLayoutPanel();
            this.UI0302 = new System.Windows.Forms.Panel();
            this.Paginator = new Paginator();
            this.UI01.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI0231.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.UI0209.SuspendLayout();
            this.UI03.SuspendLayout();
            this.UI0302.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = Color.White;
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Dock = DockStyle.Top;
            this.UI01.FlatStyle = FlatStyle.Flat;
            this.UI01.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI01.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI01.Location = new Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Padding = new Padding(10, 0, 0, 0);
            this.UI01.Size = new Size(1366, 47);
            this.UI01.TabIndex = 0;
            this.UI01.Text = "LCD价签模板管理";
            this.UI01.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0102
            // 
            this.UI0102.BackColor = Color.FromArgb(228, 228, 228);
            this.UI0102.Dock = DockStyle.Bottom;
            this.UI0102.Location = new Point(0, 46);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new Size(1366, 1);
            this.UI0102.TabIndex = 0;
            // 
            // UI0101
            // 
            this.UI0101._BackColor = Color.White;
            this.UI0101._Border = 2;
            this.UI0101._BorderColor = Color.FromArgb(101, 133, 242);
            this.UI0101._Radius = 10;
            this.UI0101.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0101.BackColor = Color.Transparent;
            this.UI0101.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0101.ForeColor = Color.FromArgb(101, 133, 243);
            this.UI0101.Image = Resources.btnSwitch;
            this.UI0101.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0101.Location = new Point(1216, 5);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new Size(140, 36);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "切换墨水屏模板";
            this.UI0101.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0101.Visible = false;
            this.UI0101.Click += new EventHandler(this.UI0101_Click);
            // 
            // UI02
            // 
            this.UI02.BackColor = Color.FromArgb(242, 242, 242);
            this.UI02.Controls.Add(this.UI0221);
            this.UI02.Controls.Add(this.UI0231);
            this.UI02.Controls.Add(this.UI0230);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Controls.Add(this.flowLayoutPanel1);
            this.UI02.Controls.Add(this.UI0226);
            this.UI02.Controls.Add(this.UI0224);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0209);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0220);
            this.UI02.Controls.Add(this.UI0208);
            this.UI02.Controls.Add(this.UI0225);
            this.UI02.Controls.Add(this.UI0223);
            this.UI02.Dock = DockStyle.Top;
            this.UI02.Location = new Point(0, 47);
            this.UI02.Name = "UI02";
            this.UI02.Size = new Size(1366, 157);
            this.UI02.TabIndex = 0;
            // 
            // UI0221
            // 
            this.UI0221.Location = new Point(85, 127);
            this.UI0221.Name = "UI0221";
            this.UI0221.Size = new Size(204, 25);
            this.UI0221.TabIndex = 0;
            this.UI0221.Visible = false;
            // 
            // UI0231
            // 
            this.UI0231.Controls.Add(this.UI0232);
            this.UI0231.Location = new Point(357, 127);
            this.UI0231.Name = "UI0231";
            this.UI0231.Size = new Size(999, 25);
            this.UI0231.TabIndex = 10;
            this.UI0231.Visible = false;
            // 
            // UI0232
            // 
            this.UI0232._BackColor = Color.White;
            this.UI0232._Border = 1;
            this.UI0232._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0232._Radius = 10;
            this.UI0232.BackColor = Color.Transparent;
            this.UI0232.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0232.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0232.Location = new Point(0, 0);
            this.UI0232.Margin = new Padding(0, 0, 5, 0);
            this.UI0232.Name = "UI0232";
            this.UI0232.Size = new Size(63, 25);
            this.UI0232.TabIndex = 1;
            this.UI0232.Tag = "6";
            this.UI0232.Text = "全部";
            this.UI0232.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0232.Click += new EventHandler(this.UI0232_Click);
            // 
            // UI0230
            // 
            this.UI0230.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0230.Location = new Point(291, 127);
            this.UI0230.Name = "UI0230";
            this.UI0230.Size = new Size(63, 25);
            this.UI0230.TabIndex = 11;
            this.UI0230.Text = "行业：";
            this.UI0230.TextAlign = ContentAlignment.MiddleRight;
            this.UI0230.Visible = false;
            // 
            // UI0206
            // 
            this.UI0206.BackColor = Color.Transparent;
            this.UI0206.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0206.Location = new Point(10, 6);
            this.UI0206.Margin = new Padding(3, 5, 3, 5);
            this.UI0206.Name = "UI0206";
            this.UI0206.Radius = 10;
            this.UI0206.Size = new Size(212, 34);
            this.UI0206.Tab1 = "企业模板";
            this.UI0206.Tab2 = "";
            this.UI0206.Tab3 = "";
            this.UI0206.Tab4 = "模板市场";
            this.UI0206.TabIndex = 0;
            this.UI0206.Value = 1;
            this.UI0206.ValueChanged += new EventHandler(this.TabButtonEx_TabChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.Controls.Add(this.btnEN);
            this.flowLayoutPanel1.Controls.Add(this.UI0218);
            this.flowLayoutPanel1.Controls.Add(this.UI0203);
            this.flowLayoutPanel1.Controls.Add(this.UI0202);
            this.flowLayoutPanel1.Controls.Add(this.UI0228);
            this.flowLayoutPanel1.Controls.Add(this.UI0227);
            this.flowLayoutPanel1.Controls.Add(this.UI0201);
            this.flowLayoutPanel1.Controls.Add(this.UI0207);
            this.flowLayoutPanel1.Controls.Add(this.UI0200);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(188, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(912, 34);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Visible = false;
            // 
            // btnEN
            // 
            this.btnEN.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEN.BackColor = Color.Transparent;
            this.btnEN.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnEN.ForeColor = Color.FromArgb(51, 51, 51);
            this.btnEN.Items = null;
            this.btnEN.Line = false;
            this.btnEN.Location = new Point(797, 0);
            this.btnEN.Margin = new Padding(0);
            this.btnEN.Name = "btnEN";
            this.btnEN.Size = new Size(115, 34);
            this.btnEN.TabIndex = 0;
            this.btnEN.Tag = "6";
            this.btnEN.Title = "";
            this.btnEN.TitleWidth = 0;
            this.btnEN.Value = null;
            this.btnEN.Visible = false;
            // 
            // UI0218
            // 
            this.UI0218._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0218._Border = 0;
            this.UI0218._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0218._Radius = 10;
            this.UI0218.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0218.BackColor = Color.Transparent;
            this.UI0218.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0218.ForeColor = Color.White;
            this.UI0218.Image = Resources.btnMgr;
            this.UI0218.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0218.Location = new Point(687, 0);
            this.UI0218.Margin = new Padding(10, 0, 10, 0);
            this.UI0218.Name = "UI0218";
            this.UI0218.Size = new Size(100, 34);
            this.UI0218.TabIndex = 0;
            this.UI0218.Text = "商品模板(M)";
            this.UI0218.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0218.Click += new EventHandler(this.UI0218_Click);
            // 
            // UI0203
            // 
            this.UI0203._BackColor = Color.FromArgb(30, 113, 172);
            this.UI0203._Border = 0;
            this.UI0203._BorderColor = Color.FromArgb(30, 113, 172);
            this.UI0203._Radius = 10;
            this.UI0203.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0203.BackColor = Color.Transparent;
            this.UI0203.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0203.ForeColor = Color.White;
            this.UI0203.Image = Resources.btnPrint2;
            this.UI0203.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0203.Location = new Point(577, 0);
            this.UI0203.Margin = new Padding(10, 0, 0, 0);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new Size(100, 34);
            this.UI0203.TabIndex = 0;
            this.UI0203.Text = "打印测试(P)";
            this.UI0203.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0203.Click += new EventHandler(this.UI0203_Click);
            // 
            // UI0202
            // 
            this.UI0202._BackColor = Color.FromArgb(239, 77, 125);
            this.UI0202._Border = 0;
            this.UI0202._BorderColor = Color.FromArgb(239, 77, 125);
            this.UI0202._Radius = 10;
            this.UI0202.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0202.BackColor = Color.Transparent;
            this.UI0202.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0202.ForeColor = Color.White;
            this.UI0202.Image = Resources.btnDel;
            this.UI0202.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0202.Location = new Point(467, 0);
            this.UI0202.Margin = new Padding(10, 0, 0, 0);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new Size(100, 34);
            this.UI0202.TabIndex = 0;
            this.UI0202.Text = "删除价签(D)";
            this.UI0202.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0202.Click += new EventHandler(this.UI0202_Click);
            // 
            // UI0228
            // 
            this.UI0228._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0228._Border = 0;
            this.UI0228._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0228._Radius = 10;
            this.UI0228.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0228.BackColor = Color.Transparent;
            this.UI0228.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0228.ForeColor = Color.White;
            this.UI0228.Image = Resources.btnClone;
            this.UI0228.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0228.Location = new Point(357, 0);
            this.UI0228.Margin = new Padding(10, 0, 0, 0);
            this.UI0228.Name = "UI0228";
            this.UI0228.Size = new Size(100, 34);
            this.UI0228.TabIndex = 11;
            this.UI0228.Text = "多语言克隆(L)";
            this.UI0228.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0228.Visible = false;
            this.UI0228.Click += new EventHandler(this.UI0228_Click);
            // 
            // UI0227
            // 
            this.UI0227._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0227._Border = 0;
            this.UI0227._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0227._Radius = 10;
            this.UI0227.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0227.BackColor = Color.Transparent;
            this.UI0227.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0227.ForeColor = Color.White;
            this.UI0227.Image = Resources.btnFavorites;
            this.UI0227.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0227.Location = new Point(247, 0);
            this.UI0227.Margin = new Padding(10, 0, 0, 0);
            this.UI0227.Name = "UI0227";
            this.UI0227.Size = new Size(100, 34);
            this.UI0227.TabIndex = 10;
            this.UI0227.Text = "设为默认(F)";
            this.UI0227.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0227.Visible = false;
            this.UI0227.Click += new EventHandler(this.UI0227_Click);
            // 
            // UI0201
            // 
            this.UI0201._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0201._Border = 0;
            this.UI0201._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0201._Radius = 10;
            this.UI0201.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0201.BackColor = Color.Transparent;
            this.UI0201.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0201.ForeColor = Color.White;
            this.UI0201.Image = Resources.btnEdit2;
            this.UI0201.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0201.Location = new Point(137, 0);
            this.UI0201.Margin = new Padding(10, 0, 0, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new Size(100, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Text = "编辑价签(E)";
            this.UI0201.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0201.Click += new EventHandler(this.UI0201_Click);
            // 
            // UI0207
            // 
            this.UI0207._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0207._Border = 0;
            this.UI0207._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0207._Radius = 10;
            this.UI0207.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0207.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0207.ForeColor = Color.White;
            this.UI0207.Image = Resources.btnEdit2;
            this.UI0207.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0207.Location = new Point(27, 0);
            this.UI0207.Margin = new Padding(10, 0, 0, 0);
            this.UI0207.Name = "UI0207";
            this.UI0207.Size = new Size(100, 34);
            this.UI0207.TabIndex = 0;
            this.UI0207.Text = "引用编辑(Y)";
            this.UI0207.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0207.Visible = false;
            this.UI0207.Click += new EventHandler(this.UI0207_Click);
            // 
            // UI0200
            // 
            this.UI0200._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0200._Border = 0;
            this.UI0200._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0200._Radius = 10;
            this.UI0200.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0200.BackColor = Color.Transparent;
            this.UI0200.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0200.ForeColor = Color.White;
            this.UI0200.Image = Resources.btnAdd;
            this.UI0200.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0200.Location = new Point(812, 34);
            this.UI0200.Margin = new Padding(10, 0, 0, 0);
            this.UI0200.Name = "UI0200";
            this.UI0200.Size = new Size(100, 34);
            this.UI0200.TabIndex = 0;
            this.UI0200.Text = "新增价签(N)";
            this.UI0200.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0200.Click += new EventHandler(this.UI0200_Click);
            // 
            // UI0226
            // 
            this.UI0226.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0226.Location = new Point(85, 100);
            this.UI0226.Name = "UI0226";
            this.UI0226.Size = new Size(1271, 25);
            this.UI0226.TabIndex = 8;
            this.UI0226.Visible = false;
            // 
            // UI0224
            // 
            this.UI0224.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0224.Location = new Point(85, 73);
            this.UI0224.Name = "UI0224";
            this.UI0224.Size = new Size(1271, 25);
            this.UI0224.TabIndex = 6;
            this.UI0224.Visible = false;
            // 
            // UI0204
            // 
            this.UI0204.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0204.BackColor = Color.White;
            this.UI0204.Button = false;
            this.UI0204.Empty = false;
            this.UI0204.Keyboard = false;
            this.UI0204.Location = new Point(1100, 6);
            this.UI0204.Name = "UI0204";
            this.UI0204.PasswordChar = '\0';
            this.UI0204.Prompt = "请输入价签名称";
            this.UI0204.ReadOnly = false;
            this.UI0204.Required = false;
            this.UI0204.Size = new Size(190, 34);
            this.UI0204.TabIndex = 0;
            this.UI0204.Title = "";
            this.UI0204.TitleAlign = ContentAlignment.MiddleLeft;
            this.UI0204.TitleWidth = 0;
            this.UI0204.Value = "";
            // 
            // UI0209
            // 
            this.UI0209.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0209.Controls.Add(this.UI0210);
            this.UI0209.Controls.Add(this.UI0212);
            this.UI0209.Controls.Add(this.UI0213);
            this.UI0209.Controls.Add(this.UI0214);
            this.UI0209.Controls.Add(this.UI0215);
            this.UI0209.Controls.Add(this.UI0216);
            this.UI0209.Controls.Add(this.UI0217);
            this.UI0209.Location = new Point(85, 46);
            this.UI0209.Name = "UI0209";
            this.UI0209.Size = new Size(1271, 25);
            this.UI0209.TabIndex = 0;
            // 
            // UI0210
            // 
            this.UI0210._BackColor = Color.White;
            this.UI0210._Border = 1;
            this.UI0210._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0210._Radius = 10;
            this.UI0210.BackColor = Color.Transparent;
            this.UI0210.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0210.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0210.Location = new Point(0, 0);
            this.UI0210.Margin = new Padding(0, 0, 5, 0);
            this.UI0210.Name = "UI0210";
            this.UI0210.Size = new Size(63, 25);
            this.UI0210.TabIndex = 0;
            this.UI0210.Tag = "";
            this.UI0210.Text = "全部";
            this.UI0210.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0212
            // 
            this.UI0212._BackColor = Color.White;
            this.UI0212._Border = 1;
            this.UI0212._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0212._Radius = 10;
            this.UI0212.BackColor = Color.Transparent;
            this.UI0212.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0212.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0212.Location = new Point(68, 0);
            this.UI0212.Margin = new Padding(0, 0, 5, 0);
            this.UI0212.Name = "UI0212";
            this.UI0212.Size = new Size(63, 25);
            this.UI0212.TabIndex = 0;
            this.UI0212.Tag = "1";
            this.UI0212.Text = "1";
            this.UI0212.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0213
            // 
            this.UI0213._BackColor = Color.White;
            this.UI0213._Border = 1;
            this.UI0213._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0213._Radius = 10;
            this.UI0213.BackColor = Color.Transparent;
            this.UI0213.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0213.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0213.Location = new Point(136, 0);
            this.UI0213.Margin = new Padding(0, 0, 5, 0);
            this.UI0213.Name = "UI0213";
            this.UI0213.Size = new Size(63, 25);
            this.UI0213.TabIndex = 0;
            this.UI0213.Tag = "2";
            this.UI0213.Text = "2";
            this.UI0213.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0214
            // 
            this.UI0214._BackColor = Color.White;
            this.UI0214._Border = 1;
            this.UI0214._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0214._Radius = 10;
            this.UI0214.BackColor = Color.Transparent;
            this.UI0214.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0214.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0214.Location = new Point(204, 0);
            this.UI0214.Margin = new Padding(0, 0, 5, 0);
            this.UI0214.Name = "UI0214";
            this.UI0214.Size = new Size(63, 25);
            this.UI0214.TabIndex = 0;
            this.UI0214.Tag = "3";
            this.UI0214.Text = "3";
            this.UI0214.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0215
            // 
            this.UI0215._BackColor = Color.White;
            this.UI0215._Border = 1;
            this.UI0215._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0215._Radius = 10;
            this.UI0215.BackColor = Color.Transparent;
            this.UI0215.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0215.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0215.Location = new Point(272, 0);
            this.UI0215.Margin = new Padding(0, 0, 5, 0);
            this.UI0215.Name = "UI0215";
            this.UI0215.Size = new Size(63, 25);
            this.UI0215.TabIndex = 0;
            this.UI0215.Tag = "4";
            this.UI0215.Text = "4";
            this.UI0215.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0216
            // 
            this.UI0216._BackColor = Color.White;
            this.UI0216._Border = 1;
            this.UI0216._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0216._Radius = 10;
            this.UI0216.BackColor = Color.Transparent;
            this.UI0216.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0216.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0216.Location = new Point(340, 0);
            this.UI0216.Margin = new Padding(0, 0, 5, 0);
            this.UI0216.Name = "UI0216";
            this.UI0216.Size = new Size(63, 25);
            this.UI0216.TabIndex = 0;
            this.UI0216.Tag = "5";
            this.UI0216.Text = "5";
            this.UI0216.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0217
            // 
            this.UI0217._BackColor = Color.White;
            this.UI0217._Border = 1;
            this.UI0217._BorderColor = Color.FromArgb(228, 228, 228);
            this.UI0217._Radius = 10;
            this.UI0217.BackColor = Color.Transparent;
            this.UI0217.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0217.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0217.Location = new Point(408, 0);
            this.UI0217.Margin = new Padding(0, 0, 5, 0);
            this.UI0217.Name = "UI0217";
            this.UI0217.Size = new Size(63, 25);
            this.UI0217.TabIndex = 0;
            this.UI0217.Tag = "6";
            this.UI0217.Text = "更多";
            this.UI0217.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0205
            // 
            this.UI0205._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0205._Border = 0;
            this.UI0205._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0205._Radius = 10;
            this.UI0205.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0205.BackColor = Color.Transparent;
            this.UI0205.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0205.ForeColor = Color.White;
            this.UI0205.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0205.Location = new Point(1286, 6);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new Size(70, 34);
            this.UI0205.TabIndex = 0;
            this.UI0205.Text = "查询(S)";
            this.UI0205.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0205.Click += new EventHandler(this.UI0205_Click);
            // 
            // UI0220
            // 
            this.UI0220.AutoSize = true;
            this.UI0220.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0220.Location = new Point(15, 131);
            this.UI0220.Name = "UI0220";
            this.UI0220.Size = new Size(68, 17);
            this.UI0220.TabIndex = 0;
            this.UI0220.Text = "使用场景：";
            this.UI0220.Visible = false;
            // 
            // UI0208
            // 
            this.UI0208.AutoSize = true;
            this.UI0208.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0208.Location = new Point(15, 50);
            this.UI0208.Name = "UI0208";
            this.UI0208.Size = new Size(68, 17);
            this.UI0208.TabIndex = 0;
            this.UI0208.Text = "商品数量：";
            // 
            // UI0225
            // 
            this.UI0225.AutoSize = true;
            this.UI0225.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0225.Location = new Point(15, 77);
            this.UI0225.Name = "UI0225";
            this.UI0225.Size = new Size(68, 17);
            this.UI0225.TabIndex = 9;
            this.UI0225.Text = "模板尺寸：";
            this.UI0225.Visible = false;
            // 
            // UI0223
            // 
            this.UI0223.AutoSize = true;
            this.UI0223.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0223.Location = new Point(15, 104);
            this.UI0223.Name = "UI0223";
            this.UI0223.Size = new Size(68, 17);
            this.UI0223.TabIndex = 7;
            this.UI0223.Text = "模板颜色：";
            this.UI0223.Visible = false;
            // 
            // UI03
            // 
            this.UI03.BackColor = Color.FromArgb(242, 242, 242);
            this.UI03.Controls.Add(this.UI0303);
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Dock = DockStyle.Fill;
            this.UI03.Location = new Point(0, 204);
            this.UI03.Name = "UI03";
            this.UI03.Size = new Size(1366, 510);
            this.UI03.TabIndex = 0;
            // 
            // UI0303
            // 
            this.UI0303.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0303.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0303.ForeColor = Color.FromArgb(102, 102, 102);
            this.UI0303.Image = Resources.loadNotData;
            this.UI0303.Location = new Point(623, 150);
            this.UI0303.Name = "UI0303";
            this.UI0303.Size = new Size(120, 120);
            this.UI0303.TabIndex = 0;
            this.UI0303.Text = "暂无数据~";
            this.UI0303.TextAlign = ContentAlignment.BottomCenter;
            // 
            // UI0301
            // 
            this.UI0301.BackColor = Color.FromArgb(242, 242, 242);
            this.UI0301.Dock = DockStyle.Fill;
            this.UI0301.Location = new Point(0, 0);
            this.UI0301.Name = "UI0301";
            this.UI0301.Padding = new Padding(10, 10, 0, 0);
            this.UI0301.Size = new Size(1366, 464);
            this.UI0301.TabIndex = 0;
            // 
            // UI0302
            // 
            this.UI0302.BackColor = Color.FromArgb(242, 242, 242);
            this.UI0302.Controls.Add(this.Paginator);
            this.UI0302.Dock = DockStyle.Bottom;
            this.UI0302.Location = new Point(0, 464);
            this.UI0302.Name = "UI0302";
            this.UI0302.Size = new Size(1366, 46);
            this.UI0302.TabIndex = 0;
            // 
            // Paginator
            // 
            this.Paginator.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Paginator.BackColor = Color.Transparent;
            this.Paginator.BackgroundImageLayout = ImageLayout.Center;
            this.Paginator.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Paginator.ForeColor = Color.FromArgb(94, 94, 94);
            this.Paginator.Location = new Point(816, 0);
            this.Paginator.Name = "Paginator";
            this.Paginator.Size = new Size(550, 36);
            this.Paginator.TabIndex = 0;
            this.Paginator.TabStop = false;
            // 
            // FrmPriceLabelManager
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.ClientSize = new Size(1366, 714);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.Name = "FrmPriceLabelManager";
            this.Text = "价签模板管理";
            this.Load += new EventHandler(this.FrmPriceLabelManager_Load);
            this.UI01.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI02.PerformLayout();
            this.UI0231.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.UI0209.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.UI0302.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Label UI01;
        public System.Windows.Forms.Panel UI02;
        public System.Windows.Forms.Panel UI03;
        /// <summary>
        /// Card grid; Build refills it and LoadData paints it.
        /// </summary>
        public FlowLayoutPanel UI0301;
        public System.Windows.Forms.Panel UI0302;
        /// <summary>
        /// No-data label, shown when the filtered total is zero.
        /// </summary>
        public Label UI0303;
        /// <summary>
        /// Holds the page index, page size and total that LoadData uses for slicing.
        /// </summary>
        public Paginator Paginator;
        public LabelEx UI0200;
        public LabelEx UI0203;
        public LabelEx UI0202;
        public LabelEx UI0201;
        public Label UI0102;
        public LabelEx UI0205;
        /// <summary>
        /// Tab control; its value becomes _tab in TabButtonEx_TabChanged.
        /// </summary>
        public TabControlEx UI0206;
        public LabelEx UI0207;
        /// <summary>
        /// Item-count buttons with Tags "", "1" to "5" and "6".
        /// </summary>
        public FlowLayoutPanel UI0209;
        public Label UI0208;
        public LabelEx UI0210;
        public LabelEx UI0212;
        public LabelEx UI0213;
        public LabelEx UI0214;
        public LabelEx UI0215;
        public LabelEx UI0216;
        public LabelEx UI0217;
        public LabelEx UI0218;
        public Label UI0220;
        /// <summary>
        /// Scene buttons, created in Build and filled in Fill.
        /// </summary>
        public FlowLayoutPanel UI0221;
        /// <summary>
        /// Keyword box read by LoadData.
        /// </summary>
        public TextBoxEx UI0204;
        private LabelEx UI0101;
        public Label UI0223;
        /// <summary>
        /// Size buttons.
        /// </summary>
        public FlowLayoutPanel UI0224;
        public Label UI0225;
        /// <summary>
        /// Colour buttons, shown only for EPD.
        /// </summary>
        public FlowLayoutPanel UI0226;
        public LabelEx UI0227;
        public FlowLayoutPanel flowLayoutPanel1;
        public LabelEx UI0228;
        /// <summary>
        /// Language dropdown, shown only to the master user.
        /// </summary>
        public ComboBoxEx btnEN;
        public FlowLayoutPanel UI0231;
        public Label UI0230;
        /// <summary>
        /// Industry button; its text and width change after each choice in the popup.
        /// </summary>
        public LabelEx UI0232;
    }
}
