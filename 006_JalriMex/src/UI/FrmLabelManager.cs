/*
 * Lists label or goods templates as a page of preview tiles and lets the user add, edit, copy,
 * delete or pick one. The tiles can be filtered by tab, width, type and keyword, and for EPD price
 * tags by size and colour. Load runs Create to build the filter button rows, then Build to lay out
 * empty tiles sized to UI0301, then LoadData(true) to fetch templates into _labels and fill the
 * visible tiles. Filter clicks, paging and search call LoadData without refetching, while tab
 * changes, deletes and the refresh after the design dialog refetch. In each filter row the
 * selected button is the one with white text, and a selected tile is marked by its labelName
 * colour, so each handler finds the previous selection by colour. The chosen template is _label,
 * which ReutrnModel receives when the form is used as a picker.
 */
using Cyotek.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelManager : FrmBase
    {
        /// <summary>
        /// Assigned from outside. Create, LoadData, the delete handler and GetNewId all call it, so
        /// it must be set before Load runs.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        /// <summary>
        /// Used by Create under CHST to fetch bill titles and by LoadData to fetch the rows
        /// rendered into each preview, so it must also be set before Load runs.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// 主打印窗体使用此值为默认设置
        /// </summary>
        public Ts_LabelFormat _PriceLabel;
        /// <summary>
        /// 选中的模板对象
        /// </summary>
        public Ts_LabelFormat _label = null;
        /// <summary>
        /// 保存所有的模板
        /// </summary>
        private List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        /// <summary>
        /// Rows from the most recent preview render; LoadData overwrites it for each tile it draws.
        /// </summary>
        private List<Tb_Shopsp> _items = null;
        /// <summary>
        /// Current tab value from UI0206; it starts at 1 to match the designer's Value = 1.
        /// LoadData treats 1 as the own or local set, and 4 (outside POP) as the shared set.
        /// </summary>
        private int _tab = 1;
        /// <summary>
        /// Width filter taken from the selected width button's TabIndex. 0 shows all, 999999 shows
        /// widths that match no button, and any other value is scaled by LoadData's unit factor
        /// before comparing.
        /// </summary>
        private int _size = 0;
        /// <summary>
        /// AccessibleName of the selected type button; empty means no type filter. Under CHST it is
        /// compared to BillCode. Otherwise "4" selects LabelType 4, and any other value selects
        /// everything else.
        /// </summary>
        private string _labeltype = "";
        /// <summary>
        /// Width buttons from Create's non-EPD branch, read by LoadData for the Other filter. In
        /// the EPD branch it stays null, but _size also stays 0 there because the UI0210 buttons
        /// are wired to UI0210_Click.
        /// </summary>
        private List<Tb_Label_Paper> dics = null;
        /// <summary>
        /// Size tag of the chosen EPD size button; empty means no size filter.
        /// </summary>
        private string _EslSize = "";
        /// <summary>
        /// Colour tag of the chosen EPD colour button. 0 means no colour filter, and 0 is also the
        /// result when the tag does not parse.
        /// </summary>
        private int _EslColor = 0;

        public FrmLabelManager()
        {
            InitializeComponent();
            try
            {
                // With the left menu, the title bar is hidden and UI0101 is kept at zero height,
                // so the filter panel starts at the top.
                if (Global.LeftMenu)
                {
                    UI01.Visible = false;
                    UI0101.Height = 0;
                }
                // POP builds only rename the first tab; its value is still 1, so the tab 1 logic
                // applies unchanged.
                if (Product.Type == PCLASS.POP)
                    UI0206.Tab1 = "企业模板".ToLang();
                // The use button exists only for LBL, and the window title and search prompt
                // follow the same test.
                UI030204.Visible = Product.Type == PCLASS.LBL;
                Text = UI030204.Visible ? "标签模板".ToLang() : "商品模板".ToLang();
                // At 44 px, UI02 cuts off both filter rows (at y 46 and 76). For POP this leaves
                // only the tab switch, action buttons and search box.
                if (Product.Type == PCLASS.POP)
                    UI02.Height = 44;
                UI0204.Prompt = UI030204.Visible ? "请输入标签名称".ToLang() : "请输入商品模板名称".ToLang();
                // w holds the width the grid was last built for. Only a change in width with both
                // values positive rebuilds the tiles and refetches; height-only changes and a zero
                // width do nothing.
                var w = Width;
                SizeChanged += (_e, _o) =>
                {
                    if (w > 0 && Width > 0)
                    {
                        if (Width != w)
                        {
                            w = Width;
                            Build();
                            LoadData(true);
                        }
                    }
                };
                // LCD hides the first filter row and moves the second up by 20 px: UI0209 from 80
                // to 60 and UI0210 from 76 to 56.
                if (EditionConfig.STYPE == ESLTYPE.LCD)
                {
                    UI0211.Visible = false;
                    UI0212.Visible = false;
                    UI0209.Top = UI0211.Top + 10;
                    UI0210.Top = UI0212.Top + 10;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Order matters. Create must finish first because its simulated clicks set _labeltype and
        /// the width filter. Build then makes tiles for the current size, and LoadData(true)
        /// fetches the templates and fills the tiles. Any load that Create triggers through
        /// Btn2_Click runs before tiles exist and with an empty _labels, so it shows nothing.
        /// </summary>
        private async void FrmLabelManager_Load(object sender, EventArgs e)
        {
            try
            {
                await Create();
                Build();
                LoadData(true);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        //创建按钮
        private async Task Create()
        {
            try
            {
                // EPD price tags get fixed pools of 12 size buttons and 10 colour buttons, filled
                // from server lists. Every other build gets width and type buttons from local
                // lists.
                if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
                {
                    // The pools are built only once, so running Create again only refreshes their
                    // texts, tags and visibility.
                    if (UI0212.Controls.Count <= 0)
                    {
                        for (var i = 0; i < 12; i++)
                        {
                            var btnSearch = new LabelEx
                            {
                                _BackColor = Color.White,
                                _Border = 1,
                                _BorderColor = Color.FromArgb(228, 228, 228),
                                _Radius = 10,
                                BackColor = Color.Transparent,
                                Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Margin = new Padding(0, 0, 5, 0),
                                Size = new Size(53, 25),
                                TextAlign = ContentAlignment.MiddleCenter,
                                Visible = false
                            };
                            // Removing the handler before adding it leaves exactly one Click
                            // handler on each button.
                            UI0212.Controls.Add(btnSearch);
                            btnSearch.Click -= UI0212_Click;
                            btnSearch.Click += UI0212_Click;
                        }
                        // The first button is drawn as selected, but this does not set _EslSize,
                        // so the first load has no size filter until a size is clicked.
                        var btn = UI0212.Controls.Find<LabelEx>(false).FirstOrDefault();
                        btn._Border = 0;
                        btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                        btn._BackColor = UIConfig.GetColor.BtnBackColor;
                        btn.ForeColor = UIConfig.GetColor.BtnFontColor;
                    }
                    if (UI0210.Controls.Count <= 0)
                    {
                        for (var i = 0; i < 10; i++)
                        {
                            var btnSearch = new LabelEx
                            {
                                _BackColor = Color.White,
                                _Border = 1,
                                _BorderColor = Color.FromArgb(228, 228, 228),
                                _Radius = 10,
                                BackColor = Color.Transparent,
                                Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Margin = new Padding(0, 0, 5, 0),
                                Size = new Size(53, 25),
                                TextAlign = ContentAlignment.MiddleCenter,
                                Visible = false
                            };
                            UI0210.Controls.Add(btnSearch);
                            btnSearch.Click -= UI0210_Click;
                            btnSearch.Click += UI0210_Click;
                        }
                        var btn = UI0210.Controls.Find<LabelEx>(false).FirstOrDefault();
                        btn._Border = 0;
                        btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                        btn._BackColor = UIConfig.GetColor.BtnBackColor;
                        btn.ForeColor = UIConfig.GetColor.BtnFontColor;
                    }
                    var _EslSizeList = await Ts_LabelFormatBLL.GetEslSize();
                    var _EslColorList = await Ts_LabelFormatBLL.GetEslColor();
                    // When a list comes back null or empty, the row keeps its designer caption and
                    // all its pooled buttons stay hidden.
                    if (_EslSizeList != null && _EslSizeList.Any())
                    {
                        UI0211.Text = "模板尺寸".ToLang();
                        for (int i = 0; i < UI0212.Controls.Count; i++)
                        {
                            var ctl = UI0212.Controls[i];
                            // Buttons are shown only up to the list length. With 5 sizes, buttons
                            // 0 to 4 get a Tag and text and 5 to 11 stay hidden. Entries beyond 12
                            // sizes or 10 colours get no button.
                            if (_EslSizeList.Count <= i)
                            {
                                ctl.Visible = false;
                            }
                            else
                            {
                                ctl.Visible = true;
                                var model = _EslSizeList[i];
                                ctl.Tag = model.size;
                                ctl.Text = model.mc.ToLang();
                            }
                        }
                    }
                    if (_EslColorList != null && _EslColorList.Any())
                    {
                        UI0209.Text = "模板颜色".ToLang();
                        for (int i = 0; i < UI0210.Controls.Count; i++)
                        {
                            var ctl = UI0210.Controls[i];
                            if (_EslColorList.Count <= i)
                            {
                                ctl.Visible = false;
                            }
                            else
                            {
                                ctl.Visible = true;
                                var model = _EslColorList[i];
                                ctl.Tag = model.color;
                                ctl.Text = model.mc.ToLang();
                            }
                        }
                    }
                }
                else
                {
                    //标签尺寸集
                    var dd = Product.Type == PCLASS.ESL ? 4 : 1; //立象条码打印机=3.779528，标签打印机=1；电子价签 1mm/0.25mm，一像素为0.25毫米!!! 4*4<=>(1*1!)(16),16,20,24,25,32,35,40,48,50,64,96,100,128,384,400
                    dics = new List<Tb_Label_Paper>
                    {
                        new Tb_Label_Paper { Mc = "全部".ToLang(), Width = 0 }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 30*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 32*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 35*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 40*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 50*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 60*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 70*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 75*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 80*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 90*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 95*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 100*dd }
                        ,new Tb_Label_Paper { Mc = "mm", Width = 210*dd }
                        ,new Tb_Label_Paper { Mc = "其他".ToLang(),Width = 999999 }
                    };
                    foreach (var item in dics)
                    {
                        // Only entries whose text is "mm" change. With dd = 4 (ESL), width 30
                        // becomes 120 and reads "120px"; otherwise it reads "30mm". The All and
                        // Other entries keep their text.
                        item.Mc = item.Mc.Replace("mm", string.Format("{0}{1}", item.Width, dd == 4 ? "px" : "mm"));
                        // TabIndex carries the width value. Btn2_Click copies it into _size, and
                        // Btn_Click compares it to decide which widths to hide.
                        var btn = new LabelEx
                        {
                            _BackColor = Color.White,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(228, 228, 228),
                            _Radius = 10,
                            BackColor = Color.Transparent,
                            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Margin = new Padding(0, 0, 5, 0),
                            Size = new Size(53, 25),
                            Tag = dics,
                            TabIndex = (int)item.Width,
                            Text = item.Mc,
                            TextAlign = ContentAlignment.MiddleCenter
                        };
                        // The All button (width 0) starts selected, which matches the initial
                        // _size of 0.
                        if (item.Width.Equals(0))
                        {
                            btn._BackColor = UIConfig.GetColor.BtnBackColor;
                            btn._Border = 0;
                            btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                            btn.BackColor = Color.Transparent;
                            btn.ForeColor = Color.White;
                        }
                        UI0210.Controls.Add(btn);
                        btn.Click -= Btn2_Click;
                        btn.Click += Btn2_Click;
                    }

                    //打印单据类型集
                    var dicss = new List<Tb_Label_Paper> {
                    new Tb_Label_Paper { Mc = "全部".ToLang(), Id = ""},
                    new Tb_Label_Paper { Mc = "标价签".ToLang(), Id = "4"},
                    new Tb_Label_Paper { Mc = "条码签".ToLang(), Id = "0"}
                };
                    // ww is the type button width; under CHST the longer bill titles get 111 px.
                    var ww = 53;
                    if (PUtil.TYPE == PTYPE.CHST)
                    {
                        var br = await Tb_ShopspBLL.GetBillTitle();
                        if (br.Success && br.Data != null)
                        {
                            ww = 111;
                            // Under CHST, a non-empty server list replaces the three default
                            // types. Each entry's bm becomes the button's AccessibleName, and so
                            // the BillCode that LoadData filters on.
                            var btList = JsonConvert.DeserializeObject<List<KeyValue>>(br.Data?.ToString() ?? "");
                            if (btList.Any())
                            {
                                dicss.Clear();
                                foreach (KeyValue item in btList)
                                {
                                    dicss.Add(new Tb_Label_Paper { Mc = item.mc.ToLang(), Id = item.bm });
                                }
                            }
                        }
                    }
                    foreach (var item in dicss)
                    {
                        var btn = new LabelEx
                        {
                            _BackColor = Color.White,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(228, 228, 228),
                            _Radius = 10,
                            BackColor = Color.Transparent,
                            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Margin = new Padding(0, 0, 5, 0),
                            Size = new Size(ww, 25),
                            Tag = dicss,
                            AccessibleName = item.Id,
                            Text = item.Mc,
                            TextAlign = ContentAlignment.MiddleCenter
                        };
                        // Under CHST, type buttons start hidden and Btn_Click makes the clicked
                        // one visible. So only a button that matches the remembered BILLTYPE
                        // appears.
                        if (PUtil.TYPE == PTYPE.CHST)
                        {
                            btn.Visible = false;
                        }
                        btn.Click += Btn_Click;
                        UI0212.Controls.Add(btn);
                        if (PUtil.TYPE == PTYPE.CHST)
                        {
                            // Sets which type starts selected. Under CHST it is the remembered
                            // BILLTYPE. For LBL it is price labels ("4") when LABELDISPLAY is "1",
                            // and barcode labels ("0") otherwise. For every other build it is the
                            // All entry with an empty Id.
                            if (item.Id == FrmBase.ini.GetValue(Global.Remember, "BILLTYPE"))
                            {
                                Btn_Click(btn, null);
                            }
                        }
                        else if (Product.Type == PCLASS.LBL)
                        {
                            if (FrmBase.ini.GetValue(Global.Remember, "LABELDISPLAY") == "1" && item.Id == "4")
                            {
                                Btn_Click(btn, null);
                            }
                            else if (FrmBase.ini.GetValue(Global.Remember, "LABELDISPLAY") != "1" && item.Id == "0")
                            {
                                Btn_Click(btn, null);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(item.Id))
                            {
                                Btn_Click(btn, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Moves the highlight in the width row, stores the width in _size and filters the cached
        /// _labels again. The page index is left as it is; Btn_Click resets it before calling here.
        /// </summary>
        private void Btn2_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as LabelEx;
                if (btn != null)
                {
                    var _oldBtn = UI0210.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    if (_oldBtn != null)
                    {
                        _oldBtn._BackColor = Color.White;
                        _oldBtn._Border = 1;
                        _oldBtn._BorderColor = Color.FromArgb(228, 228, 228);
                        _oldBtn.BackColor = Color.Transparent;
                        _oldBtn.ForeColor = Color.FromArgb(51, 51, 51);
                    }
                    btn._BackColor = UIConfig.GetColor.BtnBackColor;
                    btn._Border = 0;
                    btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                    btn.BackColor = Color.Transparent;
                    btn.ForeColor = Color.White;
                    _size = btn.TabIndex;
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as LabelEx;
                if (btn != null)
                {
                    var _oldBtn = UI0212.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    if (_oldBtn != null)
                    {
                        _oldBtn._BackColor = Color.White;
                        _oldBtn._Border = 1;
                        _oldBtn._BorderColor = Color.FromArgb(228, 228, 228);
                        _oldBtn.BackColor = Color.Transparent;
                        _oldBtn.ForeColor = Color.FromArgb(51, 51, 51);
                    }
                    // Visible is forced on for the buttons that CHST starts hidden.
                    btn.Visible = true;
                    btn._BackColor = UIConfig.GetColor.BtnBackColor;
                    btn._Border = 0;
                    btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                    btn.BackColor = Color.Transparent;
                    btn.ForeColor = Color.White;
                    _labeltype = btn.AccessibleName;
                    // Outside ESL, the type limits which width buttons show. Type "4" hides widths
                    // 30 to 40 (TabIndex 1 to 49), type "0" hides 50 to 210, and All and Other
                    // always stay. Then page 0 and the first width button (All) are applied, which
                    // triggers the reload. For ESL the type is stored but no reload runs here.
                    if (Product.Type != PCLASS.ESL)
                    {
                        foreach (var ctl in UI0210.Controls)
                        {
                            var btns = ctl as LabelEx;
                            if (btns != null)
                            {
                                if (_labeltype == "4" && btns.TabIndex < 50 && btns.TabIndex > 0)
                                    btns.Visible = false;
                                else if (_labeltype == "0" && btns.TabIndex >= 50 && btns.TabIndex < 999999)
                                    btns.Visible = false;
                                else
                                    btns.Visible = true;
                            }
                        }
                        var btnO = UI0210.Controls.Find<LabelEx>(false).FirstOrDefault();
                        if (btnO != null)
                        {
                            Paginator._pageindex = 0;
                            Btn2_Click(btnO, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        /// <summary>
        /// 电子价签颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0210_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as LabelEx;
                if (btn != null)
                {
                    var _oldBtn = UI0210.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    if (_oldBtn != null)
                    {
                        _oldBtn._BackColor = Color.White;
                        _oldBtn._Border = 1;
                        _oldBtn._BorderColor = Color.FromArgb(228, 228, 228);
                        _oldBtn.BackColor = Color.Transparent;
                        _oldBtn.ForeColor = Color.FromArgb(51, 51, 51);
                    }
                    btn._BackColor = UIConfig.GetColor.BtnBackColor;
                    btn._Border = 0;
                    btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                    btn.BackColor = Color.Transparent;
                    btn.ForeColor = Color.White;
                    // A missing or non-numeric Tag leaves _EslColor at 0, which LoadData treats as
                    // no colour filter.
                    int.TryParse(btn.Tag?.ToString() ?? "", out _EslColor);
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private void UI0212_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as LabelEx;
                if (btn != null)
                {
                    var _oldBtn = UI0212.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    if (_oldBtn != null)
                    {
                        _oldBtn._BackColor = Color.White;
                        _oldBtn._Border = 1;
                        _oldBtn._BorderColor = Color.FromArgb(228, 228, 228);
                        _oldBtn.BackColor = Color.Transparent;
                        _oldBtn.ForeColor = Color.FromArgb(51, 51, 51);
                    }
                    btn._BackColor = UIConfig.GetColor.BtnBackColor;
                    btn._Border = 0;
                    btn._BorderColor = UIConfig.GetColor.BtnBackColor;
                    btn.BackColor = Color.Transparent;
                    btn.ForeColor = Color.White;
                    // The size tag is kept as a string and compared directly with each template's
                    // EslSize.
                    _EslSize = btn.Tag.ToString();
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        //构造列表
        private void Build()
        {
            try
            {
                // Clearing drops the old tiles. LoadData fills UI0301's children by index, so the
                // tile count has to equal Paginator._pagesize.
                UI0301.Controls.Clear();
                // The grid is sized from the panel: each tile is nominally 230 px plus a 2 px gap,
                // with at least one column. Example: a 1240x515 panel with padding 10 gives
                // innerWidth = 1220 and innerHeight = 495, so 5 columns and 2 rows, a page size of
                // 10, and tiles of 240x243. The remainder (lastColumnExtra = 4, lastRowExtra = 5)
                // goes to the last column and last row, so the grid fills the panel exactly.
                int gap = 2, tileSize = 230;
                var innerWidth = UI0301.Width - UI0301.Padding.Left * 2;
                var innerHeight = UI0301.Height - UI0301.Padding.Top * 2;
                var cols = innerWidth / (gap + tileSize);
                if (!(cols > 0)) cols = 1;
                // If the panel is shorter than one tile, rows is 0. The page size is then 0 and no
                // tiles are built.
                var rows = innerHeight / (gap + tileSize);
                Paginator._pagesize = cols * rows;
                Paginator._pagesize = Paginator._pagesize <= 0 ? 0 : Paginator._pagesize;
                var tilesWidth = innerWidth - cols * gap * 2;
                var tilesHeight = innerHeight - rows * gap * 2;
                var tileWidth = tilesWidth / cols;
                var lastColumnExtra = tilesWidth % cols + gap * 2;
                var tileHeight = tilesHeight / rows;
                var lastRowExtra = tilesHeight % rows + gap * 2;
                for (int i = 1; i <= Paginator._pagesize; i++)
                {
                    var panel = new PanelEx
                    {
                        Name = "labelBack",
                        Width = tileWidth,
                        Height = tileHeight,
                        BackColor = Color.Transparent,
                        _Border = 2,
                        _BorderColor = Color.Gainsboro,
                        _Radius = 15,
                        Margin = new Padding(0, 0, gap * 2, gap * 2),
                        Padding = new Padding(7, 7, 7, 0),
                        Visible = false
                    };
                    // i counts from 1, so i % cols == 0 marks the last tile of each row. With 5
                    // columns that is tiles 5 and 10, which take lastColumnExtra and drop their
                    // right margin.
                    if (i % cols == 0)
                    {
                        panel.Width += lastColumnExtra;
                        panel.Margin = new Padding(0, 0, 0, gap * 2);
                    }
                    // Tiles after _pagesize - cols form the last row, tiles 6 to 10 on a 10-tile
                    // page. They take lastRowExtra and lose their bottom margin, and the final
                    // tile loses both margins.
                    if (i > Paginator._pagesize - cols)
                    {
                        panel.Height += lastRowExtra;
                        panel.Margin = new Padding(0, 0, gap * 2, 0);
                        if (Paginator._pagesize == i)
                        {
                            panel.Margin = new Padding(0, 0, 0, 0);
                        }
                    }
                    UI0301.Controls.Add(panel);
                    var maskd = new MaskPanel(panel, 0, false, null);
                    // The names labelPanel, labelName and labelSize are looked up by LoadData and
                    // MaskPanel_Click. Renaming them breaks preview filling and selection.
                    var labelPanel = new Panel
                    {
                        Name = "labelPanel",
                        BackColor = Color.Transparent,
                        Dock = DockStyle.Fill,
                        BackgroundImageLayout = ImageLayout.Center
                    };
                    panel.Controls.Add(labelPanel);
                    var labelName = new Label
                    {
                        Name = "labelName",
                        ForeColor = Color.FromArgb(51, 51, 51),
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = 30,
                        Dock = DockStyle.Bottom,
                        Font = new Font(Global.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.BottomLeft
                    };
                    var labelSize = new Label
                    {
                        Name = "labelSize",
                        ForeColor = Color.FromArgb(91, 91, 91),
                        AutoSize = false,
                        AutoEllipsis = false,
                        Height = 23,
                        Dock = DockStyle.Bottom,
                        Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.TopLeft,
                        Padding = new Padding(5, 0, 0, 5)
                    };
                    // A 1 px divider inset 3 px on each side of the tile, placed inside the name
                    // label.
                    var line = new Panel
                    {
                        BackColor = Color.FromArgb(242, 242, 242),
                        Width = panel.Width - 6,
                        Left = 3,
                        Height = 1
                    };
                    labelName.Controls.Add(line);
                    panel.Controls.Add(labelName);
                    panel.Controls.Add(labelSize);
                    // The click and double-click handlers are attached to the MaskPanel rather
                    // than to the tile itself.
                    maskd.Click += MaskPanel_Click;
                    //双击打开设计窗体
                    maskd.DoubleClick += UI0201_Click;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private void MaskPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Finds the previously selected tile by its name label's highlight colour and
                // resets it. That label's parent is the tile PanelEx built in Build.
                var _oldLabel = UI0301.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnBackColor);
                if (_oldLabel != null)
                {
                    _oldLabel.ForeColor = Color.FromArgb(51, 51, 51);
                    ((PanelEx)_oldLabel.Parent)._BorderColor = Color.Gainsboro;
                }
                var mask = sender as MaskPanel;
                // A tile is selectable only if LoadData stored a template in its labelName Tag.
                // The selection holds until the next LoadData, which may replace _label.
                if (mask != null && (mask.Parent.Controls.Find("labelName", true).FirstOrDefault() is Label label && label.Tag is Ts_LabelFormat model))
                {
                    label.ForeColor = UIConfig.GetColor.BtnBackColor;
                    ((PanelEx)label.Parent)._BorderColor = UIConfig.GetColor.BtnBackColor;
                    _label = model;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Refetches templates when reload is true and otherwise filters the cached _labels. It
        /// then fills the current page of tiles and renders a preview into each.
        /// </summary>
        private async void LoadData(bool reload = false)
        {
            try
            {
                //界面显示标签实例
                UI0303.BringToFront();
                // The mask is disposed in finally, so a failed fetch still removes it.
                var mask = new MaskPanel(this);
                try
                {
                    if (reload)
                    {
                        // The list is materialised on a worker thread. Tab changes, deletes,
                        // resizes and the refresh after the design dialog pass reload; filter
                        // clicks do not.
                        _labels = await Task.Run(() => Ts_LabelFormatBLL.GetList().ToList());
                    }
                }
                finally
                {
                    mask.Dispose();
                }
                var keyword = UI0204.Value.Trim();
                // The base filter drops PMC.Restore entries and templates in promotion or VIP
                // mode. When ALLTEMPLATE is "1", a filter that drops only Restore entries is used
                // instead.
                var _listWhere = _labels.Where(t => t.Type != (int)PMC.Restore && t.Mode != (int)GoodsLabelSelfMode.Promotion && t.Mode != (int)GoodsLabelSelfMode.VIP);
                if (FrmBase.ini.GetValue(Global.Remember, "ALLTEMPLATE") == "1") _listWhere = _labels.Where(t => t.Type != (int)PMC.Restore);
                if (Product.Type == PCLASS.ESL)
                {
                    // For ESL with a master user id other than "0", only templates whose Language
                    // equals the current UI language in web form remain.
                    if (LoginInfo.id_masteruser != "0")
                        _listWhere = _listWhere.Where(t => t.Language.ToLower() == LangUtil.Lang.ToWebLang());
                }
                if (Product.Type == PCLASS.POP)
                {
                    // POP tab 1 keeps templates with no owner or owned by the logged-in POP user.
                    // Any other tab keeps templates owned by someone else.
                    if (_tab == 1)
                        _listWhere = _listWhere.Where(t => (string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo_POP.id_masteruser));
                    else
                        _listWhere = _listWhere.Where(t => !string.IsNullOrEmpty(t.IdMasterUser) && t.IdMasterUser != LoginInfo_POP.id_masteruser);
                }
                else
                {
                    // Outside POP, tab 1 keeps templates whose owner id is empty or not "0", plus
                    // those owned by the login. Tab 4 keeps only owner "0", and is empty when the
                    // login's own id is "0". Other tab values add no owner filter.
                    if (_tab == 1)
                        _listWhere = _listWhere.Where(t => (string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser != "0") || t.IdMasterUser == LoginInfo.id_masteruser);
                    else if (_tab == 4)
                    {
                        if (LoginInfo.id_masteruser == "0")
                            _listWhere = _listWhere.Where(t => false);

                        _listWhere = _listWhere.Where(t => !string.IsNullOrEmpty(t.IdMasterUser) && t.IdMasterUser == "0");
                    }
                }
                // dd converts button values to stored widths. Outside ESL, widths are stored at 4
                // per mm, so a 40 mm button matches Width 160. ESL buttons already carry px
                // values: the 30 button holds 120 and matches 120.
                var dd = Product.Type == PCLASS.ESL ? 1 : 4;
                if (!string.IsNullOrEmpty(keyword))
                {
                    // The name match is case-sensitive. An empty or blank keyword applies no name
                    // filter. A width or height matches as the tile shows it (mm, or px for ESL).
                    _listWhere = _listWhere.Where(t => t.Name.Contains(keyword) || (t.Width / dd).ToString() == keyword || (t.Height / dd).ToString() == keyword);
                }
                if (_size == 999999)
                {
                    // Other keeps templates whose width matches no button. All (0) counts as a
                    // button, so a template with width 0 is excluded.
                    _listWhere = _listWhere.Where(t => dics.Any(z => z.Width * dd == t.Width) == false);
                }
                else if (_size > 0)
                {
                    _listWhere = _listWhere.Where(t => t.Width == _size * dd);
                }
                if (!string.IsNullOrEmpty(_labeltype))
                {
                    if (PUtil.TYPE == PTYPE.CHST)
                    {
                        _listWhere = _listWhere.Where(t => t.BillCode == _labeltype);
                    }
                    else
                    {
                        if (_labeltype == "4")
                            _listWhere = _listWhere.Where(t => t.LabelType == 4);
                        else
                            _listWhere = _listWhere.Where(t => t.LabelType != 4);
                    }
                }
                if (!string.IsNullOrEmpty(_EslSize))
                {
                    _listWhere = _listWhere.Where(t => t.EslSize == _EslSize);
                }
                if (_EslColor != 0)
                {
                    _listWhere = _listWhere.Where(t => t.EslColor == _EslColor);
                }

                // For LBL with a remembered LABELID, each load resets _label to that template if
                // it passes the filters, or to null if it does not. This replaces any tile clicked
                // since the last load.
                var LabelSelect = FrmBase.ini.GetValue(Global.Remember, "LABELID");
                if (!string.IsNullOrEmpty(LabelSelect) && Product.Type == PCLASS.LBL)
                {
                    _label = _listWhere.FirstOrDefault(t => t.ID == LabelSelect);
                }
                // On a refetch the view jumps to the page that holds the selection: position 23
                // with a page size of 10 gives page 2.
                if (_label != null && reload)
                {
                    var _index = _listWhere.ToList().IndexOf(_listWhere.FirstOrDefault(t => t.ID == _label.ID));
                    Paginator._pageindex = _index / Paginator._pagesize;
                }
                // Paging is applied after all filters. _pagetotal receives the filtered item
                // count, not a page count, and the empty-state image shows when it is 0.
                var listLimit = _listWhere.Skip(Paginator._pageindex * Paginator._pagesize).Take(Paginator._pagesize).ToList();
                Paginator._pagetotal = _listWhere.Count();
                Paginator.LoadData();
                UI0303.Visible = Paginator._pagetotal <= 0;
                //如果是POP或电子价签软件，选中第一个标签
                if (Product.Type == PCLASS.POP || Product.Type == PCLASS.ESL)
                {
                    // POP and ESL select the first filtered template on every load, even when it
                    // lies on another page.
                    _label = _listWhere.FirstOrDefault(z => true);
                }
                // Tiles are matched to page items by index, and spare tiles are hidden. Each shown
                // tile's border and name colour is reset before the selected one is marked again.
                for (int i = 0; i < UI0301.Controls.Count; i++)
                {
                    var ctl = UI0301.Controls[i];
                    if (listLimit.Count <= i)
                    {
                        ctl.Visible = false;
                    }
                    else
                    {
                        ctl.Visible = true;
                        var item = listLimit[i];
                        var labelName = ctl.Controls.Find("labelName", true).FirstOrDefault();
                        var labelSize = ctl.Controls.Find("labelSize", true).FirstOrDefault();
                        var labelPanel = ctl.Controls.Find("labelPanel", true).FirstOrDefault();

                        ((PanelEx)ctl)._BorderColor = Color.Gainsboro;
                        labelName.Text = item.Name;
                        // The template is stored in the name label's Tag, which MaskPanel_Click
                        // reads to select it.
                        labelName.Tag = item;
                        labelName.ForeColor = Color.FromArgb(51, 51, 51);
                        if (Product.Type == PCLASS.ESL)
                        {
                            labelSize.Text = string.Format("{0}*{1}px", item.Width, item.Height);
                        }
                        else
                        {
                            // Outside ESL, stored sizes are 4 units per mm, so 160*120 shows as
                            // 40*30mm.
                            labelSize.Text = string.Format("{0}*{1}mm", item.Width / 4, item.Height / 4);
                        }
                        // _label is re-pointed to the freshly loaded object with the same ID.
                        if (item.ID == _label?.ID)
                        {
                            ((PanelEx)ctl)._BorderColor = UIConfig.GetColor.BtnBackColor;
                            labelName.ForeColor = UIConfig.GetColor.BtnBackColor;
                            _label = item;
                        }
                        // Templates without a design file get no new preview rendered.
                        if (item.DesignFile == null)
                        {
                            continue;
                        }
                        var labels = new List<Ts_LabelFormat>() { item };
                        // Templates referenced by ItemLabelId in the design file are rendered
                        // together with this one. References not found in _labels are left out of
                        // the render but still count toward itemCount.
                        var childLabels = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                        foreach (var items in childLabels)
                        {
                            var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                            if (model != null)
                            {
                                labels.Add(model);
                            }
                        }
                        // itemCount is the number of references, with a minimum of 1. That many
                        // rows are requested from Tb_ShopspBLL for the template's language and
                        // passed to the renderer.
                        var itemCount = childLabels.Count() <= 0 ? 1 : childLabels.Count();
                        _items = Tb_ShopspBLL.GetList(itemCount, item.Language);
                        var bitmap = await Task.Run(() =>
                        {
                            return BuildLabelControls.Build(_items, labels, null, null, 0, 0, null, null, false, true, false, null, false, false, true, false, true, 0);
                        });
                        ((Panel)labelPanel).BackgroundImage = bitmap;
                        // Previews that fit inside the panel are centred at their own size; larger
                        // ones are zoomed to fit.
                        if (bitmap != null)
                        {
                            ((Panel)labelPanel).BackgroundImageLayout = bitmap.Height <= labelPanel.Height && bitmap.Width <= labelPanel.Width ? ImageLayout.Center : ImageLayout.Zoom;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        //新增模板
        private void UI0200_Click(object sender, EventArgs e)
        {
            try
            {
                // A null _LabelModel opens FrmLabelDesign for a new template, and _PriceLabel is
                // passed along as its default.
                var frm = nav.FrmLabelDesign;
                frm._PriceLabel = _PriceLabel;
                frm._LabelModel = null;
                frm.ShowDialog(this);
                // Runs after the modal dialog closes. NeedRefresh refetches and decides whether to
                // reload the tiles.
                NeedRefresh();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        //编辑模板
        private void UI0201_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler is also reached by double-clicking a tile and by Ctrl+E, which
                // passes null arguments.
                if (_label == null)
                {
                    using (var messageForm = new Messages("请选择标签后再操作".ToLang()))
                    {
                        messageForm.ShowDialog(this);
                    }
                    return;
                }
                // In POP and ESL, templates owned by another master user cannot be edited.
                // Ownership is checked against LoginInfo_POP in both products.
                if ((Product.Type == PCLASS.POP || Product.Type == PCLASS.ESL) && !string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)
                {
                    using (var messageForm = new Messages("系统默认模板不可编辑".ToLang()))
                    {
                        messageForm.ShowDialog(this);
                    }
                    return;
                }
                var frm = nav.FrmLabelDesign;
                frm._PriceLabel = _PriceLabel;
                frm._LabelModel = _label;
                frm.ShowDialog(this);
                NeedRefresh();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        //删除模板
        private async void UI0202_Click(object sender, EventArgs e)
        {
            try
            {
                if (_label == null)
                {
                    using (var messageForm = new Messages("请选择标签后再操作".ToLang()))
                    {
                        messageForm.ShowDialog(this);
                    }
                    return;
                }
                if ((Product.Type == PCLASS.POP || Product.Type == PCLASS.ESL) && !string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)
                {
                    using (var messageForm = new Messages("系统默认模板不可删除".ToLang()))
                    {
                        messageForm.ShowDialog(this);
                    }
                    return;
                }
                // The confirmation shows the template name on a new line; any result other than OK
                // cancels the delete.
                using (var messageForm = new Messages("确定删除此标签吗？".ToLang() + "\r\n【" + _label.Name + "】", false))
                {
                    if (messageForm.ShowDialog(this) != DialogResult.OK) return;
                }
                var mask = new MaskPanel(this);
                // The delete is awaited with the form masked. On failure only the first message is
                // shown and the list is left unchanged.
                var br = await Ts_LabelFormatBLL.Delete(_label);
                mask.Dispose();
                if (!br.Success)
                {
                    new Messages(br.Message.FirstOrDefault()).ShowDialog(this);
                    return;
                }
                // The selection is cleared before reloading, because the deleted template can no
                // longer be matched.
                _label = null;
                LoadData(true);
                new Messages("删除成功".ToLang(), true, true).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private async Task<string> GetNewId()
        {
            try
            {
                var mask = new MaskPanel(this);
                // Asks the server for an id. If that throws, the error is logged and a new GUID
                // string is returned, so an exception still yields an id.
                var id = await Ts_LabelFormatBLL.GetId();
                mask.Dispose();
                return id;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return Guid.NewGuid().ToString();
        }

        //复制模板
        private async void UI0207_Click(object sender, EventArgs e)
        {
            try
            {
                if (_label == null)
                {
                    using (var messageForm = new Messages("请选择标签后再操作".ToLang()))
                    {
                        messageForm.ShowDialog(this);
                    }
                    return;
                }
                var frm = nav.FrmLabelDesign;
                frm._PriceLabel = _PriceLabel;
                //复制Model
                var copyModel = _label.CloneModel<Ts_LabelFormat>();
                // Name suffix handling: "Price-3" becomes "Price-4" and "Price" becomes "Price-1".
                // A non-numeric part such as "Shelf-A" parses as 0 and becomes "Shelf-1", and
                // anything after a second dash is dropped.
                var name = copyModel.Name.Split('-');
                if (name.Length > 1)
                {
                    int.TryParse(name[1], out var n);
                    copyModel.Name = name[0] + "-" + (n + 1).ToString();
                }
                else
                {
                    copyModel.Name = copyModel.Name + "-" + 1.ToString();
                }
                //复制联动促销和会员
                var xtModelList = _labels.Where(t => t != null && t.XtId == copyModel.ID).Select(t => t.CloneModel<Ts_LabelFormat>()).ToList();
                // The linked list was collected against the source ID, before copyModel.ID is
                // replaced below.
                if (xtModelList != null && xtModelList.Any())
                {
                    copyModel.ID = await GetNewId();
                    foreach (var item in xtModelList)
                    {
                        // Non-standard linked copies (promotion, VIP) each get a new ID and point
                        // XtId at the new main copy. They take its name plus a mode suffix, and
                        // Standard-mode entries are passed on as cloned.
                        if (item.Mode != (int)GoodsLabelSelfMode.Standard)
                        {
                            item.ID = await GetNewId();
                            item.XtId = copyModel.ID;
                            //联动模式 单品标签 促销标签 会员标签比对标签名称
                            item.Name = copyModel.Name + (item.Mode == (int)GoodsLabelSelfMode.Promotion ? "_促销".ToLang() : item.Mode == (int)GoodsLabelSelfMode.VIP ? "_会员".ToLang() : "");
                        }
                    }
                    // The design form receives the linked list alongside the main copy.
                    frm._labelList = xtModelList;//联动集合
                }
                else
                {
                    copyModel.ID = await GetNewId();
                }
                // The copy is assigned to the current login, whatever the owner of the source
                // template.
                copyModel.IdMasterUser = LoginInfo.id_masteruser;
                frm._LabelModel = copyModel;//主单据Model
                frm.ShowDialog(this);
                NeedRefresh();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        //分页点击
        private void Paginator_PaginatorChanged(object sender, EventArgs e)
        {
            // Changing page clears the selection and filters the cached list again. LoadData reads
            // Paginator._pageindex to find the new page.
            _label = null;
            LoadData();
        }
        //查询
        private void UI0205_Click(object sender, EventArgs e)
        {
            try
            {
                // Search restarts at the first page without refetching. LoadData reads the keyword
                // from UI0204.
                Paginator._pageindex = 0;
                LoadData();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private void TabButtonEx_TabChanged(object sender, EventArgs e)
        {
            try
            {
                // The tab number is taken from sender itself.
                _tab = Convert.ToInt32(sender);
                // Only tab 1 shows the add, edit, delete and copy actions, plus the use button for
                // LBL. Every other tab hides all of them.
                if (_tab.Equals(1))
                {
                    UI0200.Visible = UI0201.Visible = UI0202.Visible = UI0207.Visible = UI030204.Visible = true;
                    UI030204.Visible = Product.Type == PCLASS.LBL;
                }
                else
                {
                    UI0200.Visible = UI0201.Visible = UI0202.Visible = UI0207.Visible = UI030204.Visible = false;
                }
                // Page and selection reset and the list is refetched, because the tab decides the
                // owner filter.
                Paginator._pageindex = 0;
                _label = null;
                LoadData(true);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private void BtnUse_Click(object sender, EventArgs e)
        {
            try
            {
                // A null e marks the Enter-key path from ProcessCmdKey. That path skips the
                // selection check and does not store LABELID or BILLTYPE, so it returns _label
                // even when it is null.
                if (_label == null && e != null)
                {
                    using (var messageForm = new Messages("请选择标签后再操作".ToLang()))
                    {
                        messageForm.ShowDialog(this);
                    }
                    return;
                }
                if (e != null)
                {
                    // The chosen id and current type filter are stored under Global.Remember. On
                    // the next open, Create and LoadData use them to preselect.
                    FrmBase.ini.SetValue(Global.Remember, "LABELID", _label?.ID);
                    FrmBase.ini.SetValue(Global.Remember, "BILLTYPE", _labeltype);
                }
                // Subscribers receive the selection before the form closes.
                ReutrnModel?.Invoke(_label);
                this.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Raised by BtnUse_Click with the selected template, which can be null on the Enter path.
        /// </summary>
        public event ValueHandle ReutrnModel;


        /// <summary>
        /// Signature for ReutrnModel: takes one template.
        /// </summary>
        public delegate void ValueHandle(Ts_LabelFormat model);

        private async void NeedRefresh()
        {
            try
            {
                var mask = new MaskPanel(this);
                // Fetches the full list again on a worker thread so it can be compared with the
                // cache.
                var _labels_new = await Task.Run(() =>
                {
                    return Ts_LabelFormatBLL.GetList();
                });
                mask.Dispose();
                //判断是否需要刷新
                if (!_labels_new.DifferenceJson(_labels))
                {
                    // LoadData(true) starts its own fetch and runs up to its first await; the next
                    // line then assigns _labels_new. When LoadData's fetch completes, it assigns
                    // _labels again with its own result.
                    LoadData(true);
                    _labels = _labels_new;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }
        /// <summary>
        /// 重写方法，实现Esc关闭
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc and Enter act only when the form is a top-level window (no Parent). When the
            // form is embedded, they go to base handling.
            if (keyData == Keys.Escape && this.Parent == null)
            {
                this.Close();
                return true;
            }
            if (keyData == Keys.Enter && this.Parent == null)
            {
                // Null arguments send BtnUse_Click down its unchecked path.
                BtnUse_Click(null, null);
                return true;
            }
            // The Ctrl shortcuts work whether or not the form is embedded and pass null arguments;
            // these handlers do not read them.
            if (keyData == (Keys.N | Keys.Control))
            {
                UI0200_Click(null, null);
                return true;
            }
            if (keyData == (Keys.E | Keys.Control))
            {
                UI0201_Click(null, null);
                return true;
            }
            if (keyData == (Keys.C | Keys.Control))
            {
                UI0207_Click(null, null);
                return true;
            }
            // Ctrl+Y runs the copy handler, the same one the designer attaches to UI0208.
            if (keyData == (Keys.Y | Keys.Control))
            {
                UI0207_Click(null, null);
                return true;
            }
            if (keyData == (Keys.D | Keys.Control))
            {
                UI0202_Click(null, null);
                return true;
            }
            if (keyData == (Keys.S | Keys.Control))
            {
                UI0205_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
