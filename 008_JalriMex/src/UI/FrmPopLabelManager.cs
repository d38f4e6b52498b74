/*
 * Shows label templates as a grid of tiles, each carrying a rendered preview, and lets the user
 * narrow them with filter button rows, a keyword and a tab, page through them, and create, edit,
 * delete or copy a template. Build sizes the grid to the tile panel, creates the tiles and, on
 * first call, the filter buttons. LoadData fetches the templates, applies the filters, fills one
 * page of tiles and renders each preview off the UI thread. Handlers store a fresh token in _GUID
 * before calling LoadData, and a running load stops after its current render once its token no
 * longer matches, so only the newest request fills the tiles. The selected template is kept in
 * _label and its ID in the ini store under LABELSELECT. Selection is marked by color: a tile by
 * its border color, a filter button by its text color.
 */
#region

using Autofac;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;

#endregion

namespace JalriMex.UI
{
    /// <summary>
    /// Lives inside a parent form: several handlers cast ParentForm to FrmMain and do nothing when
    /// it is another form, and the grid is rebuilt from the parent's window state, not this
    /// control's.
    /// </summary>
    public class FrmPopLabelManager : FrmBase
    {   
        #region 属性
        /// <summary>
        /// Template service used for listing, categories, deletion, new IDs and single fetches.
        /// These services are assigned from outside; the template and shop services must be set
        /// before Load, since Build, LoadData and SelectStores call them directly.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        /// <summary>
        /// Supplies the goods drawn into each preview; LoadData asks for as many goods as the
        /// template has child-template slots.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        
        #endregion

        /// <summary>
        /// 窗口状态
        /// </summary>
        private FormWindowState? _FormWindowState;

        /// <summary>
        /// 标签对象实体
        /// </summary>
        public Ts_LabelFormat _label = null;

        /// <summary>
        /// Full template list from the last fetch, before tab and filter conditions; child
        /// templates and linked labels are looked up here by ID, so it holds every template, not
        /// just the visible page.
        /// </summary>
        List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();        

        /// <summary>
        /// 商品
        /// </summary>
        List<Tb_Shopsp> _items = null;

        /// <summary>
        /// 当前页
        /// </summary>
        int _pageindex = 0;

        /// <summary>
        /// 总页数
        /// </summary>
        int _pagecount = 0;

        /// <summary>
        /// 总数
        /// </summary>
        int _pagetotal = 0;

        /// <summary>
        /// 分页大小
        /// </summary>
        int _pagesize = 10;

        /// <summary>
        /// 标签类型
        /// </summary>
        int _tab = 1;

        /// <summary>
        /// Width in pixels of every filter button; with its 5-pixel right margin it also sets how
        /// many buttons fit in the node row, e.g. 1150 / 58 = 19.
        /// </summary>
        int _btn_width = 53;

        /// <summary>
        /// Item-count filter: empty for all, "1" to "5" for an exact number of child-template
        /// slots, "6" for the rest, as LoadData applies it.
        /// </summary>
        string _search1 = string.Empty;

        /// <summary>
        /// Category filter: the id of the chosen category; LoadData keeps only templates whose root
        /// category id equals it, and empty applies no filter.
        /// </summary>
        string _search3 = string.Empty;

        /// <summary>
        /// Size filter, matched as a substring of AppSize or Size, so "A4" keeps any template whose
        /// size text contains A4.
        /// </summary>
        string _search2 = string.Empty;

        /// <summary>
        /// Direction filter: empty for all, otherwise "0" or "1" compared for equality with
        /// Direction.
        /// </summary>
        string _search4 = string.Empty;

        /// <summary>
        /// Category node filter, set from a node button or the node picker dialog and reset to
        /// empty whenever a category is chosen.
        /// </summary>
        string _search5 = string.Empty;

        /// <summary>
        /// Load token. Each handler stores a fresh upper-case GUID here before calling LoadData,
        /// which compares the token it was given after each preview render and stops filling tiles
        /// once they differ.
        /// </summary>
        public string _GUID = string.Empty;

        /// <summary>
        /// The tile panel is brought in front of the empty-data label that shares its container;
        /// LoadData later brings that label forward and decides whether it shows.
        /// </summary>
        public FrmPopLabelManager()
        {
            InitializeComponent();
            UI0301.BringToFront();
            // When Global.LeftMenu is set, the header strip with the back button is hidden.
            if (Global.LeftMenu)
            {
                UI01.Visible = false;
            }
        }

        /// <summary>
        /// 窗口缩放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPopLabelManager_Resize(object sender, EventArgs e)
        {
            // Handler for the parent form's Resize, hooked in Load. _FormWindowState holds the
            // parent's last window state; a resize that follows a minimize only records the new
            // state, so restoring from minimized does not rebuild the grid.
            if (_FormWindowState == FormWindowState.Minimized)
            {
                _FormWindowState = ParentForm?.WindowState;
            }
            else
            {
                // Maximizing, or resizing a normal window, rebuilds the tiles for the new size and
                // reruns the search, which issues a new token and reloads the page; entering the
                // minimized state falls through and is only recorded.
                if (ParentForm != null && (ParentForm.WindowState == FormWindowState.Maximized || ParentForm.WindowState == FormWindowState.Normal))
                {
                    Build();
                    UI0407.PerformClick();
                }
                _FormWindowState = ParentForm?.WindowState;
            }
        }

        private void FrmPopLabelManager_Load(object sender, EventArgs e)
        {
            // The setup below runs only at run time, never in the form designer.
            if (!DesignMode)
            {
                BackColor = Color.FromArgb(242, 242, 242);
                if (ParentForm != null)
                {
                    // FrmPopLabelManager_Resize depends on this subscription to rebuild the grid
                    // when the parent changes size.
                    ParentForm.Resize += FrmPopLabelManager_Resize;
                }
                // SelectStores is async void and not awaited, so Build and the first load start
                // while the shop count is still being read.
                SelectStores();
                // Build must run before LoadData: LoadData fills the tiles Build creates and pages
                // by the _pagesize Build computes.
                Build();

                this._GUID = Guid.NewGuid().ToString().ToUpper();
                // Only this first load passes init true, which shows a loading mask and passes
                // true to the template service's GetList.
                LoadData(true, this._GUID);
            }
        }

        /// <summary>
        /// 加码机-选择门店
        /// </summary>
        public async void SelectStores()
        {
            // Returns at once when the remembered NOTSHOW value is "1" or the program type is not
            // SHPOP.
            if (ini.GetValue(Global.Remember, "NOTSHOW") == "1")
                return;
            if (PUtil.TYPE != PTYPE.SHPOP)
            {
                return;
            }

            // The shop count is read off the UI thread; with more than one shop the task waits 100
            // ms and returns true, otherwise false and no dialog opens.
            var res = await Task.Run(() =>
            {
                if (Tb_ShopBLL.GetList().Count > 1)
                {
                    System.Threading.Thread.Sleep(100);
                    return true;
                }
                else
                {
                    return false;
                }
            });

            if (!res)
            {
                return;
            }

            // The store dialog gets the parent form as Tag and owner and is disposed once closed.
            using (var m = AutoFac.Resolve<FrmStores>())
            {
                m.Tag = ParentForm;
                m.ShowDialog(ParentForm);
            }
        }

        #region
        /// <summary>
        /// Lays out the tile grid for the current size of the tile panel, replacing the previous
        /// tiles. Each slot takes 212 pixels (210 plus a 2-pixel border) each way. At the designer
        /// size 1240 x 450 with padding 10: 1220 / 212 = 5 columns and 430 / 212 = 2 rows, so
        /// _pagesize is 10.
        /// </summary>
        private void Build()
        {
            //模板界限
            var borders = 2;
            //模板高度
            var labelHeight = 210;
            // The left and top padding are each subtracted twice, reserving the same space on the
            // opposite side.
            var ctlWidth = UI0301.Width - UI0301.Padding.Left * 2;
            var ctlHeight = UI0301.Height - UI0301.Padding.Top * 2;
            //内容宽度
            var widthFlow = ctlWidth / (borders + labelHeight);
            //内容高度
            var heightFlow = ctlHeight / (borders + labelHeight);
            // At least two rows are always laid out, even when the panel is shorter than two
            // slots.
            if (heightFlow <= 1)
            {
                heightFlow = 2;
            }
            //每页显示数量
            _pagesize = widthFlow * heightFlow;
            // Each column and row gives up a 4-pixel margin and the rest is shared evenly; 1220 -
            // 5*4 = 1200 gives 240-pixel tiles with remainder 0, so premainder is 0 + 4 = 4,
            // returned to the last column because it has no right margin.
            var pnlwidth = ctlWidth - widthFlow * borders * 2;
            var pnlheight = ctlHeight - heightFlow * borders * 2;
            var itemwidth = pnlwidth / widthFlow;
            var premainder = pnlwidth % widthFlow + borders * 2;
            var itemheight = pnlheight / heightFlow;
            var hemainder = pnlheight % heightFlow + borders * 2;
            // Each tile owns three Font objects made below, so they are gathered by child name
            // before the tile is disposed and released after it.
            var oldTiles = UI0301.Controls.Cast<Control>().ToList();
            UI0301.Controls.Clear();
            foreach (var old in oldTiles)
            {
                var fonts = new[] { "labelName", "labelID", "labelSize" }.SelectMany(n => old.Controls.Find(n, true)).Select(c => c.Font).ToList();
                old.Dispose();
                fonts.ForEach(f => f.Dispose());
            }
            // Tiles are numbered from 1 so that i % widthFlow == 0 marks a row end and i >
            // _pagesize - widthFlow the last row; with 5 columns and 10 tiles, tiles 5 and 10 end
            // rows and tiles 6 to 10 form the last row.
            for (var i = 1; i <= _pagesize; i++)
            {
                #region labelBack
                // Tiles start hidden and LoadData shows each one only after its preview is drawn.
                // The border color doubles as the selection marker: theme button color when
                // selected, Gainsboro otherwise.
                var labelBack = new PanelEx
                {
                    Name = "labelBack",
                    Width = itemwidth,
                    Height = itemheight,
                    BackColor = Color.Transparent,
                    _Border = 2,
                    _BorderColor = Color.Gainsboro,
                    _Radius = 20,
                    Margin = new Padding(0, 0, borders * 2, borders * 2),
                    Padding = new Padding(2, 2, 2, 0),
                    Visible = false,
                };
                if (i % widthFlow == 0)
                {
                    labelBack.Width = labelBack.Width + premainder;
                    labelBack.Margin = new Padding(0, 0, 0, borders * 2);
                }
                // The last row takes the leftover height and drops its bottom margin; this
                // replaces the margin set for the last column, so only the final tile ends up with
                // no margin.
                if (i > _pagesize - widthFlow)
                {
                    labelBack.Height = labelBack.Height + hemainder;
                    labelBack.Margin = new Padding(0, 0, borders * 2, 0);
                    if (_pagesize == i)
                    {
                        labelBack.Margin = new Padding(0, 0, 0, 0);
                    }
                }

                // Fills the tile and carries the rendered preview as its background image; its
                // double-click runs the edit command.
                var labelPanel = new Panel
                {
                    Name = "labelPanel",
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    BackgroundImageLayout = ImageLayout.Center
                };

                // Paid/free badge in the top-left corner; LoadData shows it only on tab 4.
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
                #region 预览按钮

                // Preview button at the top right of the picture area, shown only on the selected
                // tile.
                var labelPreview = new Label
                {
                    Name = "labelPreview",
                    AutoSize = false,
                    Height = 25,
                    Width = 50,
                    Location = new Point(itemwidth - 50, 0),
                    Image = Properties.Resources.btnPreview,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    Visible = false
                };
                #endregion

                #region 模板名称
                //模板名称
                var labelName = new Label
                {
                    BackColor = Color.Transparent,
                    Width = labelBack.Width,
                    Name = "labelName",
                    ForeColor = ColorTranslator.FromHtml("#363636"),
                    AutoSize = false,
                    AutoEllipsis = true,
                    Height = 48,
                    Dock = DockStyle.Bottom,
                    Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.TopLeft,
                    Padding = new Padding(0, 5, 0, 0)
                }; 
                #endregion
                #region 分割线
                // Thin divider at the top of the name strip, indented 6 pixels (borders*2*3/2) and
                // 14 pixels shorter than the tile.
                var labelLine = new Label
                {
                    BackColor = Color.FromArgb(242, 242, 242),
                    Width = labelBack.Width - 14,
                    Left = borders * 2 * 3 / 2,
                    Height = 1,
                    Top = 3
                };
                #endregion

                // ID and size captions sit side by side in the name strip at 65% and 35% of its
                // width; a 240-pixel tile gives 156 and 84 pixels.
                var labelID = new Label
                {
                    BackColor = Color.Transparent,
                    Name = "labelID",
                    ForeColor = ColorTranslator.FromHtml("#949494"),
                    Text = "",
                    AutoSize = false,
                    Location = new Point(0, 25),
                    AutoEllipsis = true,
                    Size = new Size((int)(labelName.Width * 0.65), 18),
                    Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleLeft
                };

                var labelSize = new Label
                {
                    BackColor = Color.Transparent,
                    Name = "labelSize",
                    ForeColor = ColorTranslator.FromHtml("#949494"),
                    Text = "",
                    AutoSize = false,
                    Location = new Point(labelID.Right, 25),
                    AutoEllipsis = true,
                    Size = new Size((int)(labelName.Width * 0.35), 18),
                    Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleRight
                };

                UI0301.Controls.Add(labelBack);
                #region 控件加载
                labelBack.Controls.Add(labelPanel);
                labelBack.Controls.Add(labelMark);
                // Brought in front of labelPanel, which fills the tile and would otherwise cover
                // the badge.
                labelMark.BringToFront();
                labelPanel.Controls.Add(labelPreview);
                #endregion
                #region 信息区域样式
                // ID, size and divider are children of the name strip, so their clicks reach the
                // tile through Parent.Parent in LabelSize_Click.
                labelName.Controls.Add(labelID);
                labelName.Controls.Add(labelSize);
                labelName.Controls.Add(labelLine);
                #endregion
                labelBack.Controls.Add(labelName);

                // Every click on a tile part ends in LabelBack_Click, which selects the tile; a
                // double-click on the picture runs the edit command.
                labelPanel.DoubleClick += UI0402_Click;
                labelName.Click += LabelName_Click;
                labelID.Click += LabelSize_Click;
                labelLine.Click += LabelSize_Click;
                labelSize.Click += LabelSize_Click;
                labelPanel.Click += LabelPanel_Click;
                // The preview dialog reads _label and _labels at click time, so it shows whichever
                // template is selected then.
                labelPreview.Click += ((_o, _e) =>
                {
                    using (var m = AutoFac.Resolve<FrmPriceLabelPreview>())
                    {
                        m._label = _label;
                        m._labels = _labels;
                        m.ShowDialog(this);
                    }
                });
                #endregion
                #region 分类区
            }
            //模板分类
            if (UI0201.Controls.Count <= 0)
            {
                // Filter rows are filled only while empty, so a rebuild after a resize keeps the
                // existing buttons and their selection. "1" to "5" ask for exactly that many child
                // slots and "6" for the rest; the all button has an empty value and starts
                // selected.
                var items = new[]
                {
                    new { mc = "全部", val = "" },
                    new { mc = "1", val = "1" },
                    new { mc = "2", val = "2" },
                    new { mc = "3", val = "3" },
                    new { mc = "4", val = "4" },
                    new { mc = "5", val = "5" },
                    new { mc = "其他", val = "6" }
                };
                foreach (var item in items)
                {
                    var btn = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(_btn_width,25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = true,
                        Text = item.mc,
                        Tag = item.val
                    };
                    UI0201.Controls.Add(btn);
                    btn.Click += BtnSearch1_Click;
                    //默认
                    if (item.val == "")
                    {
                        SelectSearch(btn);
                    }
                }
            }
            //尺寸
            if (UI0202.Controls.Count <= 0)
            {
                // Size values are matched as substrings of the template size text; the all button
                // starts selected.
                var items = new[]
                {
                    new { mc = "全部", val = "" },
                    new { mc = "A2", val = "A2" },
                    new { mc = "A3", val = "A3" },
                    new { mc = "A4", val = "A4" },
                    new { mc = "A5", val = "A5" },
                    new { mc = "A6", val = "A6" },
                    new { mc = "A7", val = "A7" }
                };
                foreach (var item in items)
                {
                    var btn = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(_btn_width, 25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = true,
                        Text = item.mc,
                        Tag = item.val
                    };
                    UI0202.Controls.Add(btn);
                    btn.Click += BtnSearch2_Click;
                    //默认
                    if (item.val == "")
                    {
                        SelectSearch(btn);
                    }
                }
            }
            //节假日
            if (UI0203.Controls.Count <= 0)
            {

                // Category buttons carry the category object as Tag and the first one starts
                // selected, but _search3 is not set here, so the first load is not narrowed by
                // category.
                var categorys = Ts_LabelFormatBLL.GetCategory();
                var labelIndex = -1;
                foreach (var item in categorys)
                {
                    labelIndex++;
                    var btn = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(_btn_width, 25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = true,
                        Text = item.mc,
                        Tag = item
                    };
                    UI0203.Controls.Add(btn);
                    btn.Click += BtnSearch3_Click;

                    if (labelIndex == 0)
                    {
                        SelectSearch(btn);
                    }
                }
            }
            //节假日节点
            if (UI0204.Controls.Count <= 0)
            {
                // The node row starts hidden, with one blank hidden button for each node of the
                // category that has the most nodes; BtnSearch3_Click fills and shows them.
                UI0204.Visible = false;

                var labelIndex2 = -1;

                var categorys = Ts_LabelFormatBLL.GetCategory();

                // Max over nullable counts gives null when no category has nodes, and the loop
                // then makes no buttons.
                var count2 = categorys.Max(x => x.node?.Count);

                for (var i = 0; i < count2; i++)
                {
                    labelIndex2++;
                    var btn = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _Radius = 10,
                        BackColor = Color.Transparent,
                        Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Margin = new Padding(0, 0, 5, 0),
                        Size = new Size(_btn_width, 25),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    UI0204.Controls.Add(btn);
                    btn.Click += BtnSearch5_Click;

                    if (labelIndex2 == 0)
                    {
                        SelectSearch(btn);
                    }
                    // When the nodes outnumber the buttons that fit, the last fitting button
                    // becomes a "more" button with a null Tag and no more are created; at width
                    // 1150 that is the 19th.
                    var width = UI0204.Width;
                    var c = width / (_btn_width + 5);
                    if (count2 > c && labelIndex2 == (c - 1))
                    {
                        btn.Text = "更多...".ToLang();
                        btn.Tag = null;
                        break;
                    }
                }
            }
            //是否横向
            if (UI0205.Controls.Count <= 0)
            {
                if (UI0205.Controls.Count <= 0)
                {
                    // Direction buttons: all, "0" and "1"; the first starts selected.
                    var items = new[]
                    {
                    new { mc = "全部", val = "" },
                    new { mc = "纵向", val = "0" },
                    new { mc = "横向", val = "1" }
                };
                    var index2 = -1;
                    foreach (var item in items)
                    {
                        index2++;
                        var btn = new LabelEx
                        {
                            _BackColor = Color.White,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(228, 228, 228),
                            _Radius = 10,
                            BackColor = Color.Transparent,
                            Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Margin = new Padding(0, 0, 5, 0),
                            Size = new Size(_btn_width, 25),
                            TextAlign = ContentAlignment.MiddleCenter,
                            Visible = true,
                            Text = item.mc,
                            Tag = item.val
                        };
                        UI0205.Controls.Add(btn);
                        btn.Click += BtnSearch4_Click;
                        //默认
                        if (index2 == 0)
                        {
                            SelectSearch(btn);
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 选中
        /// </summary>
        /// <param name="btn"></param>
        void SelectSearch(LabelEx btn)
        {
            // Marks a filter button as selected; the theme font color set here is what
            // NotSelectSearch searches for.
            btn._Border = 0;
            btn._BorderColor = UIConfig.GetColor.BtnBackColor;
            btn._BackColor = UIConfig.GetColor.BtnBackColor;
            btn.ForeColor = UIConfig.GetColor.BtnFontColor;
        }

        /// <summary>
        /// 未选中
        /// </summary>
        /// <param name="btn"></param>
        void NotSelectSearch(LabelEx btn)
        {
            // Finds the first button in the same row whose text has the selected color and
            // restores the unselected look; handlers call this before SelectSearch so one button
            // per row stays marked.
            var btns = btn.Parent.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
            if (btns != null)
            {
                btns._Border = 1;
                btns._BackColor = Color.White;
                btns._BorderColor = Color.FromArgb(228, 228, 228);
                btns.ForeColor = Color.FromArgb(51, 51, 51);
            }
        }
        #region Search
        /// <summary>
        /// 类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch1_Click(object sender, EventArgs e)
        {
            var btn = sender as LabelEx;
            if (btn == null) return;

            // The new token stops any load still rendering, and paging restarts at the first page.
            this._GUID = Guid.NewGuid().ToString().ToUpper();
            NotSelectSearch(btn);
            SelectSearch(btn);

            // The Tag string becomes the item-count filter.
            _search1 = btn.Tag.ToString();
            _pageindex = 0;
            LoadData(false, this._GUID);
        }

        /// <summary>
        /// 尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch2_Click(object sender, EventArgs e)
        {
            var btn = sender as LabelEx;
            if (btn == null) return;

            this._GUID = Guid.NewGuid().ToString().ToUpper();
            NotSelectSearch(btn);
            SelectSearch(btn);

            // The Tag string becomes the size filter.
            _search2 = btn.Tag.ToString();
            _pageindex = 0;
            LoadData(false, this._GUID);
        }

        /// <summary>
        /// 节假日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnSearch3_Click(object sender, EventArgs e)
        {
            var btn = sender as LabelEx;
            if (btn == null) return;

            this._GUID = Guid.NewGuid().ToString().ToUpper();
            NotSelectSearch(btn);
            SelectSearch(btn);

            // Only a category object in Tag changes the filters; other tags just reload with the
            // current ones.
            var tag = btn.Tag;
            var model = tag as Ts_LabelCategory;
            if (model != null)
            {
                _search3 = model.id;
                // Choosing a category always clears the node filter.
                _search5 = "";
                // The first node button is marked only when the node row has buttons, that is,
                // when some category has nodes.
                var btn2 = UI0204.Controls.Count > 0 ? UI0204.Controls[0] as LabelEx : null;
                if (btn2 != null)
                {
                    NotSelectSearch(btn2);
                    SelectSearch(btn2);
                }

                var nodes = new List<Ts_LabelCategory>();
                // With nodes, the row is shown and each button takes one node: Tag holds the node,
                // Text its name and AccessibleName its id, which BtnSearch5_Click uses to find the
                // button for a node picked in the dialog. Buttons past the node count are hidden.
                if (model.node != null && model.node.Count > 0)
                {
                    UI0204.Visible = true;
                    nodes = model.node;

                    var index = -1;
                    var width = UI0204.Width;
                    foreach (Control item in UI0204.Controls)
                    {
                        index++;
                        if (index >= nodes.Count || nodes.Count <= 0)
                        {
                            item.Visible = false;
                            continue;
                        }

                        item.Visible = true;
                        var node = nodes[index];
                        item.Tag = node;
                        item.Text = node.mc;
                        item.AccessibleName = node.id;

                        // Same fit rule as in Build: with 25 nodes and 19 fitting buttons, the
                        // 19th becomes "more" with no Tag and an empty id.
                        var c = width / (_btn_width + 5);
                        if (nodes.Count > c && index == (c - 1))
                        {
                            item.Text = "更多...".ToLang();
                            item.Tag = null;
                            item.AccessibleName = "";
                        }
                        // Awaiting lets queued UI messages run between buttons while the row is
                        // filled.
                        await Task.Run(() =>
                        {
                        });
                    }
                }
                else
                {
                    UI0204.Visible = false;
                }
            }
            _pageindex = 0;
            LoadData(false, this._GUID);
        }

        /// <summary>
        /// 节假日节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch5_Click(object sender, EventArgs e)
        {
            var btn = sender as LabelEx;
            if (btn == null) return;

            this._GUID = Guid.NewGuid().ToString().ToUpper();
            NotSelectSearch(btn);
            SelectSearch(btn);

            // A null Tag marks the "more" button, which opens the node picker; a call with null
            // event args, made from the picker callback below, returns instead of opening it
            // again.
            if (btn.Tag == null)
            {
                if (e == null)
                {
                    return;
                }
                using (var m = AutoFac.Resolve<FrmSolarterms>())
                {
                    // The picker is given the current node filter.
                    m._id_usefl = _search5;
                    m.ReutrnModel += categorys =>
                    {

                        // If a node button carries the returned id in AccessibleName, it is
                        // clicked through a direct call with null args; otherwise the "more"
                        // button stays selected and the returned id becomes the node filter.
                        var btn2 = UI0204.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.AccessibleName == categorys.id);
                        if (btn2 != null)
                        {
                            BtnSearch5_Click(btn2, null);
                        }
                        else
                        {
                            NotSelectSearch(btn);
                            SelectSearch(btn);

                            _search5 = categorys.id;
                            _pageindex = 0;
                            LoadData(false, this._GUID);
                        }
                    };
                    m.ShowDialog(this);
                }
            }
            else
            {
                // A node button sets the node filter to its node id; a Tag of another type leaves
                // the filter as it was.
                var tag = btn.Tag as Ts_LabelCategory;
                if (tag != null)
                {
                    _search5 = tag.id;
                }
                _pageindex = 0;
                LoadData(false, this._GUID);
            }
        }

        /// <summary>
        /// 方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch4_Click(object sender, EventArgs e)
        {
            var btn = sender as LabelEx;
            if (btn == null) return;

            this._GUID = Guid.NewGuid().ToString().ToUpper();
            NotSelectSearch(btn);
            SelectSearch(btn);

            // The Tag string becomes the direction filter.
            _search4 = btn.Tag.ToString();
            _pageindex = 0;
            LoadData(false, this._GUID);
        }
        #endregion
        #region labelBack
        private void LabelName_Click(object sender, EventArgs e)
        {
            var label = sender as Label;
            // The name strip is a direct child of the tile, so its parent is the tile.
            var panel = label?.Parent as PanelEx;
            if (panel != null)
            {
                LabelBack_Click(panel, e);
            }
        }

        private void LabelSize_Click(object sender, EventArgs e)
        {
            var label = sender as Label;
            // ID, size and divider sit inside the name strip, two levels below the tile.
            var panel = label?.Parent.Parent as PanelEx;
            if (panel != null)
            {
                LabelBack_Click(panel, e);
            }
        }

        private void LabelPanel_Click(object sender, EventArgs e)
        {
            var label = sender as Panel;
            // The picture panel is a direct child of the tile.
            var panel = label?.Parent as PanelEx;
            if (panel != null)
            {
                LabelBack_Click(panel, e);
            }
        }

        private void LabelBack_Click(object sender, EventArgs e)
        {
            // Clears the tile that has the theme border color and hides its preview button, then
            // marks the clicked tile if it holds a template. Never-filled tiles have no Tag, so
            // clicking one only clears the on-screen mark while _label keeps its value.
            var panelSelect = UI0301.Controls.Find<PanelEx>(true).FirstOrDefault(t => t._BorderColor == UIConfig.GetColor.BtnBackColor);
            if (panelSelect != null)
            {
                panelSelect._BorderColor = Color.Gainsboro;
                panelSelect.Controls.Find("labelPreview", true).FirstOrDefault().Visible = false;
            }

            var panel = sender as PanelEx;
            if (panel == null) return;

            var label = panel.Tag as Ts_LabelFormat;
            if (label != null)
            {
                panel._BorderColor = UIConfig.GetColor.BtnBackColor;
                panel.Controls.Find("labelPreview", true).FirstOrDefault().Visible = true;
                _label = label;
                // The chosen ID is saved in the ini store; LoadData reads it back to select this
                // template again after later loads.
                ini.SetValue(Global.Remember, "LABELSELECT", label.ID);
            }
        }
        #endregion
        #region 数据
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="init"></param>
        public async void LoadData(bool init, string guid)
        {
            // Fetches templates, filters and pages them, then fills tiles in order, rendering each
            // preview off the UI thread. It is async void, so callers go on at once and runs can
            // overlap; guid is the caller's token, checked against _GUID after each render. Any
            // exception ends the run and is only logged.
            try
            {
                foreach (var item in UI0301.Controls)//隐藏标签模板，防止数据初始化过慢
                {
                    ((Control)item).Visible = false;
                }
                // Awaiting lets the hidden tiles repaint before the slower fetch.
                await Task.Run(() =>
                {
                });
                //加载中
                UI0303.BringToFront();

                // Component list passed to the renderer; filled in the fetch task together with
                // the template list.
                List<Tb_Component> coms = new List<Tb_Component>();

                MaskPanel mask = null;
                // Only the first load covers the form with a loading mask.
                if (init)
                {
                    mask = new MaskPanel(this, 30, true, "正在加载".ToLang());
                }
                //加载数据
                _labels = await Task.Run(() =>
                {
                    coms = SettingBLL.GetList();
                    return Ts_LabelFormatBLL.GetList(init);
                });

                mask?.Dispose();

                // Only Type 1 templates are listed. Tab 1 keeps templates with no owner or owned
                // by the logged-in user; every other tab keeps templates owned by someone else.
                var keyword = UI0406.Value.Trim();
                var _listWhere = _labels.Where(t => t.Type == 1);
                if (_tab == 1)
                    _listWhere = _listWhere.Where(t => string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo_POP.id_masteruser);
                else
                    _listWhere = _listWhere.Where(t => !string.IsNullOrEmpty(t.IdMasterUser) && t.IdMasterUser != LoginInfo_POP.id_masteruser);

                //条件查询
                //类型
                int.TryParse(_search1, out int type);
                // Example: "3" keeps templates with exactly three child slots, while "6" keeps
                // those with six or more, with none, or with no design file. An empty value fails
                // to parse, giving 0 and no filter.
                if (type > 0)
                {
                    int.TryParse(_search1, out int itemCount);
                    if (itemCount > 5)// 其他
                        _listWhere = _listWhere.Where(t => t.DesignFile == null || t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) >= itemCount || t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) == 0);
                    else
                        _listWhere = _listWhere.Where(t => t.DesignFile != null && t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) == itemCount);
                }
                //尺寸
                if (!string.IsNullOrEmpty(_search2))
                {
                    // && binds tighter than ||, so a template passes when its AppSize contains the
                    // value or its Size contains it.
                    _listWhere = _listWhere.Where(t => t.AppSize != null && t.AppSize.Contains(_search2) || (t.Size != null && t.Size.Contains(_search2)));
                }
                //节假日
                if (!string.IsNullOrEmpty(_search3))
                {
                    _listWhere = _listWhere.Where(t => t.Id_Usefl_Root != null && t.Id_Usefl_Root == _search3);
                }
                //节假日节点
                if (!string.IsNullOrEmpty(_search5))
                {
                    _listWhere = _listWhere.Where(t => t.Id_Usefl != null && t.Id_Usefl == _search5);
                }
                //方向
                if (!string.IsNullOrEmpty(_search4))
                {
                    _listWhere = _listWhere.Where(t => t.Direction != null && t.Direction == _search4);
                }
                //关键词
                if (!string.IsNullOrEmpty(keyword))
                {
                    // A keyword containing 付费 lists only paid templates; otherwise it matches part
                    // of the ID or name, or is compared with Width and Height through Equals.
                    if (keyword.Contains("付费"))
                        _listWhere = _listWhere.Where(t => t.Je_Buy > 0);
                    else
                        _listWhere = _listWhere.Where(t => t.ID.Contains(keyword) || t.Name.Contains(keyword) || t.Width.Equals(keyword) || t.Height.Equals(keyword));
                }
                // The page is cut before counting, and the count covers every filtered template.
                // Example: 23 matches with page size 10 give _pagecount 3, and page index 2 shows
                // items 20 to 22.
                var listLimit = _listWhere.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                //分页
                _pagetotal = _listWhere.Count();
                _pagecount = (int)Math.Ceiling(_pagetotal * 1.0 / _pagesize);

                // Shows the total and the 1-based page, such as 23 and 1/3; with no matches the
                // total is 0, _pagecount is 0 and the empty-data label shows.
                UI030203.Text = "总数：".ToLang() + $"{_pagetotal}   {_pageindex + 1}/{_pagecount}";
                UI0303.Visible = _pagetotal <= 0;
                //上次选择模板
                var LabelSelect = ini.GetValue(Global.Remember, "LABELSELECT");
                // The remembered ID is looked up across the whole filtered list, not only this
                // page; if it is not found _label becomes null and the first tile of the page is
                // selected below.
                if (!string.IsNullOrEmpty(LabelSelect))
                {
                    _label = _listWhere.FirstOrDefault(t => t.ID == LabelSelect);
                }
                var index = 0;
                // Fills tiles in order up to the page length; tiles past the last item stay
                // hidden.
                while (index < UI0301.Controls.Count)
                {
                    var ctl = UI0301.Controls[index] as PanelEx;
                    if (listLimit.Count <= index)
                    {
                        break;
                    }
                    var item = listLimit[index];

                    var labelName = ctl.Controls.Find("labelName", true).FirstOrDefault();
                    var labelPreview = ctl.Controls.Find("labelPreview", true).FirstOrDefault();
                    var labelMark = ctl.Controls.Find<LabelEx>(true).FirstOrDefault(t => t.Name == "labelMark");
                    var labelPanel = ctl.Controls.Find("labelPanel", true).FirstOrDefault();
                    var labelID = ctl.Controls.Find("labelID", true).FirstOrDefault();
                    var labelSize = ctl.Controls.Find("labelSize", true).FirstOrDefault();

                    labelID.Text = "ID:" + item.ID;
                    // Width and height are divided by four for the millimetre caption; 400 and 600
                    // would give 100*150mm.
                    labelSize.Text = $"{item.Width / 4}*{item.Height / 4}mm";
                    labelName.Text = item.Name;
                    ctl.Tag = item;

                    // The badge shows only on tab 4, in a separate color for paid templates.
                    labelMark.Visible = _tab == 4;
                    labelMark.Text = item.Je_Buy > 0 ? "付费".ToLang() : "免费".ToLang();
                    labelMark._BackColor = item.Je_Buy > 0 ? Color.FromArgb(239, 77, 125) : UIConfig.GetColor.BtnBackColor;
                    labelMark._BorderColor = item.Je_Buy > 0 ? Color.FromArgb(239, 77, 125) : UIConfig.GetColor.BtnBackColor;

                    // Each tile is reset to unselected first, since tiles are reused across pages
                    // and filters.
                    ctl._BorderColor = Color.Gainsboro;
                    labelPreview.Visible = false;

                    // The tile matching _label is selected; with no _label, the page's first item
                    // becomes both the selected tile and _label.
                    if (item.ID == _label?.ID || (_label == null && item == listLimit.First()))
                    {
                        ctl._BorderColor = UIConfig.GetColor.BtnBackColor;
                        labelPreview.Visible = true;
                        _label = item;
                    }

                    // A template without a design file ends the loop here, before its tile is
                    // shown, so that tile and the rest of the page stay hidden.
                    if (item.DesignFile == null)
                    {
                        break;
                    }

                    // The preview is drawn from the template plus each child template its design
                    // slots name that is found in _labels; the goods count covers every slot,
                    // including slots whose template is not found.
                    var labels = new List<Ts_LabelFormat>
                    {
                        item
                    };

                    var childLabels = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));//子模板
                    foreach (var items in childLabels)
                    {
                        var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                        if (model != null)
                        {
                            labels.Add(model);
                        }
                    }

                    var itemCount = childLabels.Count();

                    _items = Tb_ShopspBLL.GetList(itemCount);
                    // Rendering runs off the UI thread; during this await the user can start
                    // another load.
                    var bitmap = await Task.Run(() =>
                    {
                        //UI界面加载-数据
                        return BuildLabelControls.Build(_items, labels, null, null, 0, 0, null, null, false, true, false, coms);
                    });
                    // A changed token means a newer load owns the tiles, so this run stops without
                    // touching them.
                    if (!string.IsNullOrEmpty(guid))
                    {
                        if (guid != this._GUID)
                        {
                            break;
                        }
                    }

                    labelPanel.BackgroundImage = bitmap;
                    // Images taller than the panel are scaled down to fit; smaller ones are
                    // centered at full size.
                    labelPanel.BackgroundImageLayout = bitmap.Height > labelPanel.Height ? ImageLayout.Zoom : ImageLayout.Center;

                    ctl.Visible = true;
                    index++;
                }
            }
            catch (Exception ex)
            {
                Log.Info("FrmPopLabelManager=>LoadData=>" + ex.Message);
            }
        }

        private void UI0401_Click(object sender, EventArgs e)
        {
            var frmMain = ParentForm as FrmMain;
            if (frmMain != null)
            {
                var frm = nav.FrmPopLabelDesign;
                #region create new label

                frm._LabelModel = null;
                #endregion
                frmMain.ShowForm(frmMain.container, frm, null, false);
            }
        }

        private void UI0402_Click(object sender, EventArgs e)
        {
            // Edits the selected template; also run by Ctrl+E and by double-clicking a tile
            // picture. A template owned by another user is refused, while one with no owner counts
            // as the user's own.
            if (_label == null)
            {
                using (var m = new Messages("请选择标签后再操作", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)
            {
                using (var m = new Messages("系统默认模板不可编辑", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            var frmMain = ParentForm as FrmMain;
            if (frmMain != null)
            {
                var frm = nav.FrmPopLabelDesign;
                #region edit label

                frm._LabelModel = _label;
                #endregion
                frmMain.ShowForm(frmMain.container, frm, null, false);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0403_Click(object sender, EventArgs e)
        {
            // Deletes the selected template after a confirmation; the same ownership rule as
            // editing applies, and the service call runs off the UI thread under a mask.
            if (_label == null)
            {
                using (var m = new Messages("请选择标签后再操作", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            else if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)
            {
                using (var m = new Messages("系统默认模板不可删除", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            using (var m = new Messages("确定删除此标签吗？".ToLang() + "\r\n【" + _label.Name + "】", false, false))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            var mask = new MaskPanel(this, 30, true);
            var br = await Task.Run(() =>
            {
                return Ts_LabelFormatBLL.Delete(_label);
            });
            mask.Dispose();
            // On failure the cached list and selection stay as they were.
            if (!br.Success)
            {
                new Messages("删除失败".ToLang() + "\r\n【" + _label.Name + "】", true, false).ShowDialog(this);
                return;
            }
            // The ini store still names the deleted ID, but LoadData no longer finds it and
            // selects the first tile. LoadData is not awaited, so the success message appears
            // while the page reloads.
            this._GUID = Guid.NewGuid().ToString().ToUpper();

            _labels.Remove(_label);
            _label = null;
            LoadData(false, this._GUID);
            new Messages("删除成功", true, true).ShowDialog(this);

        }
        /// <summary>
        /// 获取标签id
        /// </summary>
        /// <returns></returns>
        private async Task<string> GetNewId()
        {
            // Fetches a new template ID off the UI thread under a mask; UI0409 calls it once for
            // the copy, once for each child that is not reused and once for each linked label.
            var mask = new MaskPanel(this, 30, true);
            var id = await Task.Run(() =>
            {
                return Ts_LabelFormatBLL.GetId();
            });
            mask.Dispose();
            return id;
        }

        /// <summary>
        /// 引用编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0409_Click(object sender, EventArgs e)
        {
            // Copies the selected template, with its child templates and their linked labels, into
            // a new set owned by the current user and opens it in the designer without saving. A
            // paid template is not copied but goes through the payment dialog instead.
            if (_label == null)
            {
                using (var m = new Messages("请选择标签后再操作", true, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            var parent = this.ParentForm;
            var frmMain = parent as FrmMain;
            if (frmMain != null)
            {
                var frm = nav.FrmPopLabelDesign;
                // FrmPay_ValueChanged may replace _label and _labels while the payment dialog is
                // open; only a Yes result opens the designer, with the possibly replaced _label.
                if (_label.Je_Buy > 0)
                {
                    var frmPay = AutoFac.Resolve<FrmPay>();
                    frmPay._label = _label;
                    frmPay.ValueChanged += new EventHandler(FrmPay_ValueChanged);
                    if (frmPay.ShowDialog(this) != DialogResult.Yes)
                        return;
                    frm._LabelModel = _label;
                    frmMain.ShowForm(frmMain.container, frm, null, false);
                    return;
                }

                var model = _label.CloneModel();

                model.ID = await GetNewId();//不需要特殊识别，因为是新的模板对象

                // "Sale-2" becomes "Sale-3" and "Sale" becomes "Sale-1". Only the parts before and
                // after the first dash are used, so "A-B-2" gives "A-1", because "B" parses as 0.
                var names = model.Name.Split('-');//Name命名规则
                if (names.Length > 1)
                {
                    int.TryParse(names[1], out int xh);
                    model.Name = names[0] + "-" + (xh + 1);
                }
                else
                {
                    model.Name = _label.Name + "-" + 1;
                }

                if (_labels != null && _labels.Any())
                {
                    // Example: with Sale-1 and Sale-2 in the list, Sale-1 steps to Sale-2 and then
                    // Sale-3, which is free. Each step numbers from the clashing name, which
                    // equals the current candidate.
                    while (true)//取名是否存在，存在用商品名后-2、3、4
                    {
                        var duplicateName = _labels.FirstOrDefault(t => t != null && t.Name == model.Name);
                        if (duplicateName == null)
                        {
                            break;
                        }
                        var names2 = duplicateName.Name.Split('-');
                        if (names2.Length > 1)
                        {
                            int.TryParse(names2[1], out int xh);
                            model.Name = names2[0] + "-" + (xh + 1);
                        }
                        else
                        {
                            break;//模板没有添加序号说明是第一次创建副本，将要取名为Name-1
                        }
                    }
                }

                // The copy and each cloned child are assigned to the logged-in user.
                if (model.IdMasterUser != LoginInfo_POP.id_masteruser)
                {
                    model.IdMasterUser = LoginInfo_POP.id_masteruser;
                }

                var labels2 = new List<Ts_LabelFormat>();
                // Each slot that names a child found in _labels yields a clone; slots naming the
                // same child collapse to one clone when grouped by ID below, and clones are then
                // ordered by Mode.
                foreach (var item in model.DesignFile)//增加子模板
                {
                    if (!string.IsNullOrEmpty(item.ItemLabelId))
                    {
                        var label = _labels.FirstOrDefault(t => t.ID == item.ItemLabelId);
                        if (label == null)
                        {
                            continue;
                        }
                        var label2 = label.CloneModel();
                        if (label2.IdMasterUser != LoginInfo_POP.id_masteruser)
                        {
                            label2.IdMasterUser = LoginInfo_POP.id_masteruser;
                        }

                        labels2.Add(label2);
                    }
                }
                labels2 = labels2.GroupBy(t => t.ID).Select(t => t.First()).OrderBy(t => t.Mode).ToList();//分组多个子模板
                List<Ts_LabelFormat> labelChildVoucher = null;
                foreach (var item in labels2)
                {
                    // Linked labels are those whose XtId is a child's ID; their clones with Mode 0
                    // are dropped, and labelChildVoucher is created once any child exists.
                    var label2_1 = _labels.Where(t => t.XtId == item.ID);
                    if (label2_1 != null)
                    {
                        if (labelChildVoucher == null)
                        {
                            labelChildVoucher = new List<Ts_LabelFormat>();
                        }

                        foreach (var item2_1 in label2_1)
                        {
                            var label2_1_1 = item2_1.CloneModel();
                            if (label2_1_1.Mode != 0)
                            {
                                label2_1_1.IdMasterUser = LoginInfo_POP.id_masteruser;
                                labelChildVoucher.Add(label2_1_1);
                            }
                        }
                    }
                }
                foreach (var item in labels2)
                {
                    // Slots and linked labels are collected by the child's old ID before it is
                    // replaced below; collected afterwards they would no longer match.
                    var label1 = model.DesignFile.Where(t => t != null && t.ItemLabelId == item.ID).ToList();
                    var label3 = labelChildVoucher?.Where(t => t != null && t.XtId == item.ID).ToList();
                    var dbModel = _labels.FirstOrDefault(t => t.Name == item.Name && t.IdMasterUser == LoginInfo_POP.id_masteruser);//字模板重名标签处理
                    if (dbModel != null)//说明已经存在于模板列表，不在新增，使用现有id
                    {
                        item.ID = dbModel.ID;
                    }
                    else
                    {
                        item.ID = await GetNewId();//添加新的子模板实体  =-》避免重名，当多个模板使用一个子模板时，id只会加载第一个，出现子模板重名
                    }
                    item.IdMasterUser = LoginInfo_POP.id_masteruser;
                    foreach (var item1 in label1)
                    {
                        item1.ItemLabelId = item.ID;//为每个子模板添加编码，调用于模板的区分
                    }
                    if (label3 != null)
                    {
                        foreach (var item3 in label3)
                        {
                            item3.ID = await GetNewId();//添加促销信息标签实体
                            item3.XtId = item?.ID;//添加促销信息标签实体对应子标签
                            // The name is the child's name plus _促销 for Mode 1, _会员 for Mode 2 and
                            // nothing otherwise.
                            item3.Name = item?.Name + (item3.Mode == 1 ? "_促销" : (item3.Mode == 2 ? "_会员" : ""));
                        }
                    }
                }
                if (labelChildVoucher != null && labelChildVoucher.Any())
                {
                    labels2.AddRange(labelChildVoucher);
                }

                // The designer receives the children followed by the linked labels, and the copied
                // model as the template being edited.
                frm._labelList = labels2;
                frm._LabelModel = model;
                frmMain.ShowForm(frmMain.container, frm, null, false);
            }
        }

        /// <summary>
        /// 资源管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0405_Click(object sender, EventArgs e)
        {
            // Opens the resource menu in the main form; also run by Ctrl+R.
            var frmMain = ParentForm as FrmMain;
            if (frmMain != null)
            {
                frmMain.OpenMenu("FrmPopResources");
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI030201_Click(object sender, EventArgs e)
        {
            // Stays put on the first page.
            if (_pageindex < 1)
            {
                return;
            }
            this._GUID = Guid.NewGuid().ToString().ToUpper();
            // Clearing _label selects the new page's first tile, unless the ini store names a
            // template found in the filtered list, which stays selected even if it sits on another
            // page.
            _label = null;
            _pageindex--;
            LoadData(false, this._GUID);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI030202_Click(object sender, EventArgs e)
        {
            // _pageindex is 0-based, so with 3 pages the last index is 2; with no pages nothing
            // happens.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
            {
                return;
            }
            this._GUID = Guid.NewGuid().ToString().ToUpper();
            _label = null;
            _pageindex++;
            LoadData(false, this._GUID);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0407_Click(object sender, EventArgs e)
        {
            // Search: also run by Ctrl+S and after each rebuild on resize; it selects the keyword
            // text and reloads from the first page.
            this._GUID = Guid.NewGuid().ToString().ToUpper();
            UI0406.SelectAll();
            _pageindex = 0;
            LoadData(false, this._GUID);
        }

        /// <summary>
        /// 模板切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0408_TabChanged(object sender, EventArgs e)
        {
            this._GUID = Guid.NewGuid().ToString().ToUpper();
            // The sender is converted to an int and used as the tab number. Tab 1 shows new, edit
            // and delete; other tabs hide them, while the copy button stays.
            _tab = Convert.ToInt32(sender);
            if (_tab.Equals(1))
            {
                UI0403.Visible = UI0402.Visible = UI0401.Visible = true;

            }
            else
            {
                UI0401.Visible = UI0402.Visible = UI0403.Visible = false;
            }
            _pageindex = 0;
            _label = null;
            LoadData(false, this._GUID);
        }

        private void UI0404_Click(object sender, EventArgs e)
        {
            // Opens the goods-template menu in the main form; also run by Ctrl+M.
            var frmMain = ParentForm as FrmMain;
            if (frmMain != null)
            {
                frmMain.OpenMenu("FrmLabelManager");
            }
        }
        #endregion
        /// <summary>
        /// 处理自定义键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl shortcuts click toolbar buttons: N new, E edit, Y copy, D delete, R resources,
            // M goods templates, S search; a handled key returns true and goes no further.
            if (keyData == (Keys.Control | Keys.N))
            {
                UI0401.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.E))
            {
                UI0402.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Y))
            {
                UI0409.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.D))
            {
                UI0403.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.R))
            {
                UI0405.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.M))
            {
                UI0404.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.S))
            {
                UI0407.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void UI0101_Click(object sender, EventArgs e)
        {
            // Back button: shows FrmPopManager2 in the main form's container.
            var frmMain = ParentForm as FrmMain;
            if (frmMain != null)
            {
                var frm = nav.FrmPopManager2;
                frmMain.ShowForm(frmMain.container, frm, null, false);
            }
        }
        #region 设计器

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control fields: UI01 is the header with back button, UI04 the toolbar and filter rows,
        /// UI03 the tile area with the empty-data label and the UI0302 pager.
        /// </summary>
        public Label UI01;
        public Panel UI04;
        public Panel UI03;
        public FlowLayoutPanel UI0301;
        public Panel UI0302;
        public Label UI0303;
        public LabelEx UI030201;
        public LabelEx UI030202;
        public Label UI030203;
        public LabelEx UI0401;
        public LabelEx UI0405;
        public LabelEx UI0403;
        public LabelEx UI0402;
        public Label UI0102;
        public LabelEx UI0407;
        public TabControlEx UI0408;
        public LabelEx UI0409;
        public FlowLayoutPanel UI0201;
        public Label UI020101;
        public LabelEx UI0404;
        public FlowLayoutPanel UI0204;
        public Label UI020301;
        public FlowLayoutPanel UI0203;
        public TextBoxEx UI0406;
        public LabelEx UI0101;
        public FlowLayoutPanel UI0202;
        public Label UI020201;
        public Label UI020501;
        public FlowLayoutPanel UI0205;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing from code; the base class then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: header docked top, toolbar with filter rows docked below it,
        /// and the tile area filling the rest with the pager at its bottom. The docked panels are
        /// added in reverse order (UI03, UI04, UI01) so the fill panel gets the space the two top
        /// strips leave. The filter rows start empty; Build fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI01 = new Label();
            this.UI0102 = new Label();
            this.UI0101 = new LabelEx();
            this.UI04 = new Panel();
            this.UI020501 = new Label();
            this.UI0205 = new FlowLayoutPanel();
            this.UI0202 = new FlowLayoutPanel();
            this.UI020201 = new Label();
            this.UI0406 = new TextBoxEx();
            this.UI0203 = new FlowLayoutPanel();
            this.UI0204 = new FlowLayoutPanel();
            this.UI020301 = new Label();
            this.UI0404 = new LabelEx();
            this.UI0201 = new FlowLayoutPanel();
            this.UI020101 = new Label();
            this.UI0407 = new LabelEx();
            this.UI0405 = new LabelEx();
            this.UI0402 = new LabelEx();
            this.UI0401 = new LabelEx();
            this.UI0408 = new TabControlEx();
            this.UI0403 = new LabelEx();
            this.UI0409 = new LabelEx();
            this.UI03 = new Panel();
            this.UI0303 = new Label();
            this.UI0301 = new FlowLayoutPanel();
            this.UI0302 = new Panel();
            this.UI030203 = new Label();
            this.UI030201 = new LabelEx();
            this.UI030202 = new LabelEx();
            this.UI01.SuspendLayout();
            this.UI04.SuspendLayout();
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
            this.UI01.Size = new Size(1240, 47);
            this.UI01.TabIndex = 0;
            this.UI01.Text = "模板中心";
            this.UI01.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UI0102
            // 
            this.UI0102.BackColor = Color.FromArgb(228, 228, 228);
            this.UI0102.Dock = DockStyle.Bottom;
            this.UI0102.Location = new Point(0, 46);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new Size(1240, 1);
            this.UI0102.TabIndex = 0;
            // 
            // UI0101
            // 
            this.UI0101._BackColor = Color.Transparent;
            this.UI0101._Border = 1;
            this.UI0101._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0101._Radius = 10;
            this.UI0101.BackColor = Color.White;
            this.UI0101.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0101.ForeColor = Color.FromArgb(101, 133, 243);
            this.UI0101.Location = new Point(10, 7);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new Size(80, 32);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "返回(Esc)";
            this.UI0101.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0101.Click += new EventHandler(this.UI0101_Click);
            // 
            // UI04
            // 
            this.UI04.BackColor = Color.FromArgb(242, 242, 242);
            this.UI04.Controls.Add(this.UI020501);
            this.UI04.Controls.Add(this.UI0205);
            this.UI04.Controls.Add(this.UI0202);
            this.UI04.Controls.Add(this.UI020201);
            this.UI04.Controls.Add(this.UI0406);
            this.UI04.Controls.Add(this.UI0203);
            this.UI04.Controls.Add(this.UI0204);
            this.UI04.Controls.Add(this.UI020301);
            this.UI04.Controls.Add(this.UI0404);
            this.UI04.Controls.Add(this.UI0201);
            this.UI04.Controls.Add(this.UI020101);
            this.UI04.Controls.Add(this.UI0407);
            this.UI04.Controls.Add(this.UI0405);
            this.UI04.Controls.Add(this.UI0402);
            this.UI04.Controls.Add(this.UI0401);
            this.UI04.Controls.Add(this.UI0408);
            this.UI04.Controls.Add(this.UI0403);
            this.UI04.Controls.Add(this.UI0409);
            this.UI04.Dock = DockStyle.Top;
            this.UI04.Location = new Point(0, 47);
            this.UI04.Name = "UI04";
            this.UI04.Size = new Size(1240, 157);
            this.UI04.TabIndex = 0;
            // 
            // UI020501
            // 
            this.UI020501.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI020501.AutoSize = true;
            this.UI020501.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI020501.Location = new Point(975, 106);
            this.UI020501.Name = "UI020501";
            this.UI020501.Size = new Size(68, 17);
            this.UI020501.TabIndex = 5;
            this.UI020501.Text = "打印方向：";
            // 
            // UI0205
            // 
            this.UI0205.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0205.Location = new Point(1045, 102);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new Size(190, 25);
            this.UI0205.TabIndex = 4;
            // 
            // UI0202
            // 
            this.UI0202.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0202.Location = new Point(85, 74);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new Size(1150, 25);
            this.UI0202.TabIndex = 1;
            // 
            // UI020201
            // 
            this.UI020201.AutoSize = true;
            this.UI020201.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI020201.Location = new Point(15, 78);
            this.UI020201.Name = "UI020201";
            this.UI020201.Size = new Size(68, 17);
            this.UI020201.TabIndex = 2;
            this.UI020201.Text = "海报尺寸：";
            // 
            // UI0406
            // 
            this.UI0406.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0406.BackColor = Color.White;
            this.UI0406.Button = false;
            this.UI0406.Empty = false;
            this.UI0406.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0406.Keyboard = false;
            this.UI0406.Location = new Point(974, 6);
            this.UI0406.Name = "UI0406";
            this.UI0406.PasswordChar = '\0';
            this.UI0406.Prompt = "请输入模板名称/ID";
            this.UI0406.ReadOnly = false;
            this.UI0406.Required = false;
            this.UI0406.Size = new Size(190, 34);
            this.UI0406.TabIndex = 0;
            this.UI0406.Title = "";
            this.UI0406.TitleAlign = ContentAlignment.MiddleLeft;
            this.UI0406.TitleWidth = 0;
            this.UI0406.Value = "";
            // 
            // UI0203
            // 
            this.UI0203.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0203.Location = new Point(85, 102);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new Size(824, 25);
            this.UI0203.TabIndex = 0;
            // 
            // UI0204
            // 
            this.UI0204.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0204.Location = new Point(85, 130);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new Size(1150, 25);
            this.UI0204.TabIndex = 0;
            // 
            // UI020301
            // 
            this.UI020301.AutoSize = true;
            this.UI020301.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI020301.Location = new Point(15, 106);
            this.UI020301.Name = "UI020301";
            this.UI020301.Size = new Size(68, 17);
            this.UI020301.TabIndex = 0;
            this.UI020301.Text = "海报主题：";
            // 
            // UI0404
            // 
            this.UI0404._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0404._Border = 0;
            this.UI0404._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0404._Radius = 10;
            this.UI0404.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0404.BackColor = Color.Transparent;
            this.UI0404.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0404.ForeColor = Color.White;
            this.UI0404.Image = Properties.Resources.btnMgr;
            this.UI0404.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0404.Location = new Point(754, 6);
            this.UI0404.Name = "UI0404";
            this.UI0404.Size = new Size(100, 34);
            this.UI0404.TabIndex = 0;
            this.UI0404.Text = "商品模板(M)";
            this.UI0404.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0404.Click += new EventHandler(this.UI0404_Click);
            // 
            // UI0201
            // 
            this.UI0201.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0201.Location = new Point(85, 46);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new Size(1150, 25);
            this.UI0201.TabIndex = 0;
            // 
            // UI020101
            // 
            this.UI020101.AutoSize = true;
            this.UI020101.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI020101.Location = new Point(15, 50);
            this.UI020101.Name = "UI020101";
            this.UI020101.Size = new Size(68, 17);
            this.UI020101.TabIndex = 0;
            this.UI020101.Text = "商品数量：";
            // 
            // UI0407
            // 
            this.UI0407._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0407._Border = 0;
            this.UI0407._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0407._Radius = 10;
            this.UI0407.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0407.BackColor = Color.Transparent;
            this.UI0407.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0407.ForeColor = Color.White;
            this.UI0407.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0407.Location = new Point(1160, 6);
            this.UI0407.Name = "UI0407";
            this.UI0407.Size = new Size(70, 34);
            this.UI0407.TabIndex = 0;
            this.UI0407.Text = "查询(S)";
            this.UI0407.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0407.Click += new EventHandler(this.UI0407_Click);
            // 
            // UI0405
            // 
            this.UI0405._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0405._Border = 0;
            this.UI0405._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0405._Radius = 10;
            this.UI0405.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0405.BackColor = Color.Transparent;
            this.UI0405.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0405.ForeColor = Color.White;
            this.UI0405.Image = Properties.Resources.btnPaper;
            this.UI0405.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0405.Location = new Point(864, 6);
            this.UI0405.Name = "UI0405";
            this.UI0405.Size = new Size(100, 34);
            this.UI0405.TabIndex = 0;
            this.UI0405.Text = "资源管理(R)";
            this.UI0405.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0405.Click += new EventHandler(this.UI0405_Click);
            // 
            // UI0402
            // 
            this.UI0402._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0402._Border = 0;
            this.UI0402._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0402._Radius = 10;
            this.UI0402.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0402.BackColor = Color.Transparent;
            this.UI0402.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0402.ForeColor = Color.White;
            this.UI0402.Image = Properties.Resources.btnEdit2;
            this.UI0402.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0402.Location = new Point(534, 6);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new Size(100, 34);
            this.UI0402.TabIndex = 0;
            this.UI0402.Text = "编辑模板(E)";
            this.UI0402.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0402.Click += new EventHandler(this.UI0402_Click);
            // 
            // UI0401
            // 
            this.UI0401._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0401._Border = 0;
            this.UI0401._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0401._Radius = 10;
            this.UI0401.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0401.BackColor = Color.Transparent;
            this.UI0401.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0401.ForeColor = Color.White;
            this.UI0401.Image = Properties.Resources.btnAdd;
            this.UI0401.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0401.Location = new Point(424, 6);
            this.UI0401.Name = "UI0401";
            this.UI0401.Size = new Size(100, 34);
            this.UI0401.TabIndex = 0;
            this.UI0401.Text = "新增模板(N)";
            this.UI0401.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0401.Click += new EventHandler(this.UI0401_Click);
            // 
            // UI0408
            // 
            this.UI0408.BackColor = Color.Transparent;
            this.UI0408.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0408.Location = new Point(10, 6);
            this.UI0408.Margin = new Padding(3, 5, 3, 5);
            this.UI0408.Name = "UI0408";
            this.UI0408.Radius = 10;
            this.UI0408.Size = new Size(212, 34);
            this.UI0408.Tab1 = "企业模板";
            this.UI0408.Tab2 = "";
            this.UI0408.Tab3 = "";
            this.UI0408.Tab4 = "模板市场";
            this.UI0408.TabIndex = 0;
            this.UI0408.Value = 1;
            this.UI0408.ValueChanged += new EventHandler(this.UI0408_TabChanged);
            // 
            // UI0403
            // 
            this.UI0403._BackColor = Color.FromArgb(239, 77, 125);
            this.UI0403._Border = 0;
            this.UI0403._BorderColor = Color.FromArgb(239, 77, 125);
            this.UI0403._Radius = 10;
            this.UI0403.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0403.BackColor = Color.Transparent;
            this.UI0403.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0403.ForeColor = Color.White;
            this.UI0403.Image = Properties.Resources.btnDel;
            this.UI0403.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0403.Location = new Point(644, 6);
            this.UI0403.Name = "UI0403";
            this.UI0403.Size = new Size(100, 34);
            this.UI0403.TabIndex = 0;
            this.UI0403.Text = "删除模板(D)";
            this.UI0403.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0403.Click += new EventHandler(this.UI0403_Click);
            // 
            // UI0409
            // 
            this.UI0409._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0409._Border = 0;
            this.UI0409._BorderColor = Color.Transparent;
            this.UI0409._Radius = 10;
            this.UI0409.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UI0409.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0409.ForeColor = Color.White;
            this.UI0409.Image = Properties.Resources.btnEdit2;
            this.UI0409.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0409.Location = new Point(644, 6);
            this.UI0409.Name = "UI0409";
            this.UI0409.Size = new Size(100, 34);
            this.UI0409.TabIndex = 0;
            this.UI0409.Text = "引用编辑(Y)";
            this.UI0409.TextAlign = ContentAlignment.MiddleLeft;
            this.UI0409.Click += new EventHandler(this.UI0409_Click);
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
            this.UI03.Size = new Size(1240, 496);
            this.UI03.TabIndex = 0;
            // 
            // UI0303
            // 
            this.UI0303.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI0303.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0303.ForeColor = Color.FromArgb(102, 102, 102);
            this.UI0303.Image = Properties.Resources.loadNotData;
            this.UI0303.Location = new Point(560, 150);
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
            this.UI0301.Name = "UI010301";
            this.UI0301.Padding = new Padding(10, 10, 0, 0);
            this.UI0301.Size = new Size(1240, 450);
            this.UI0301.TabIndex = 0;
            // 
            // UI0302
            // 
            this.UI0302.BackColor = Color.FromArgb(242, 242, 242);
            this.UI0302.Controls.Add(this.UI030203);
            this.UI0302.Controls.Add(this.UI030201);
            this.UI0302.Controls.Add(this.UI030202);
            this.UI0302.Dock = DockStyle.Bottom;
            this.UI0302.Location = new Point(0, 450);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new Size(1240, 46);
            this.UI0302.TabIndex = 0;
            // 
            // UI030203
            // 
            this.UI030203.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI030203.ForeColor = Color.FromArgb(94, 94, 94);
            this.UI030203.Location = new Point(820, 0);
            this.UI030203.Name = "UI030203";
            this.UI030203.Size = new Size(208, 36);
            this.UI030203.TabIndex = 0;
            this.UI030203.TextAlign = ContentAlignment.MiddleRight;
            // 
            // UI030201
            // 
            this.UI030201._BackColor = Color.Gainsboro;
            this.UI030201._Border = 0;
            this.UI030201._BorderColor = Color.Gainsboro;
            this.UI030201._Radius = 10;
            this.UI030201.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI030201.BackColor = Color.Transparent;
            this.UI030201.BackgroundImageLayout = ImageLayout.Center;
            this.UI030201.FlatStyle = FlatStyle.Flat;
            this.UI030201.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI030201.ForeColor = Color.FromArgb(94, 94, 94);
            this.UI030201.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI030201.Location = new Point(1040, 0);
            this.UI030201.Name = "UI030201";
            this.UI030201.Size = new Size(90, 36);
            this.UI030201.TabIndex = 0;
            this.UI030201.Text = "上一页";
            this.UI030201.TextAlign = ContentAlignment.MiddleCenter;
            this.UI030201.Click += new EventHandler(this.UI030201_Click);
            // 
            // UI030202
            // 
            this.UI030202._BackColor = Color.Gainsboro;
            this.UI030202._Border = 0;
            this.UI030202._BorderColor = Color.Gainsboro;
            this.UI030202._Radius = 10;
            this.UI030202.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI030202.BackColor = Color.Transparent;
            this.UI030202.BackgroundImageLayout = ImageLayout.Center;
            this.UI030202.FlatStyle = FlatStyle.Flat;
            this.UI030202.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI030202.ForeColor = Color.FromArgb(94, 94, 94);
            this.UI030202.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI030202.Location = new Point(1140, 0);
            this.UI030202.Name = "UI030202";
            this.UI030202.Size = new Size(90, 36);
            this.UI030202.TabIndex = 0;
            this.UI030202.Text = "下一页";
            this.UI030202.TextAlign = ContentAlignment.MiddleCenter;
            this.UI030202.Click += new EventHandler(this.UI030202_Click);
            // 
            // FrmPopLabelManager
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.ClientSize = new Size(1240, 700);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.Name = "FrmPopLabelManager";
            this.Text = "模板中心";
            this.Load += new EventHandler(this.FrmPopLabelManager_Load);
            this.UI01.ResumeLayout(false);
            this.UI04.ResumeLayout(false);
            this.UI04.PerformLayout();
            this.UI03.ResumeLayout(false);
            this.UI0302.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void FrmPay_ValueChanged(object id_template_new, EventArgs _e)
        {
            // Raised by the payment dialog with a template ID as sender; the selection is
            // refetched by that ID and the cached list reloaded, so UI0409 opens the designer on
            // the refreshed template.
            _label = Ts_LabelFormatBLL.Get(id_template_new.ToString(),true);
            _labels = Ts_LabelFormatBLL.GetList(false);
        }
    }
}
