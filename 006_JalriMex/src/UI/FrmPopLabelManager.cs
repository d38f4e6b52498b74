/*
 * Shows label templates as a paged grid of preview tiles inside a parent form, with rows of filter
 * chips, a keyword box and buttons that open the designer, delete a template or copy one for the
 * current user. Load calls SelectStores, awaits Build to size the tile grid to UI0301 and create
 * the chip rows once, then calls LoadData, which fetches the list, filters and pages it, fills the
 * tiles and renders each preview on a pool thread. The filters, tab, page index and selected
 * template live in fields shared by every handler. Each trigger stores a new _GUID before calling
 * LoadData, and a run whose token no longer matches drops its bitmaps, so only the newest query
 * paints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using JalriMex.Utility;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmPopLabelManager : FrmBase
    {
        #region 变量

        /// <summary>
        /// Parent window state seen by the last resize; null until the first one. When it is
        /// Minimized, the next resize (the restore) only records the new state and skips the
        /// rebuild.
        /// </summary>
        private FormWindowState? _FormWindowState = null;

        /// <summary>
        /// 新增编辑标签对象
        /// </summary>
        public Ts_LabelFormat _label = null;

        /// <summary>
        /// Full list from the last fetch in LoadData, before filtering. It is also used to resolve
        /// child templates by ID, to check name clashes when copying, and is handed to the preview
        /// dialog.
        /// </summary>
        private List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        /// <summary>
        /// Sample product rows fetched for each tile in LoadData; every tile overwrites it, so it
        /// holds only the last tile's products.
        /// </summary>
        private List<Tb_Shopsp> _items = null;

        /// <summary>
        /// 当前页码索引
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// 总页数
        /// </summary>
        private int _pagecount = 0;
        /// <summary>
        /// 总条数
        /// </summary>
        private int _pagetotal = 0;
        /// <summary>
        /// 页大小
        /// </summary>
        private int _pagesize = 10;
        /// <summary>
        /// 当前选项卡索引
        /// </summary>
        private int _tab = 1;
        /// <summary>
        /// Pixel width of every filter chip created in Build.
        /// </summary>
        private int _btn_width = 53;
        /// <summary>
        /// 商品数量搜索
        /// </summary>
        private string _search1 = string.Empty;
        /// <summary>
        /// 主题搜索
        /// </summary>
        private string _search3 = string.Empty;
        /// <summary>
        /// 尺寸搜索
        /// </summary>
        private string _search2 = string.Empty;
        /// <summary>
        /// 打印方向搜索
        /// </summary>
        private string _search4 = string.Empty;
        /// <summary>
        /// 版本搜索
        /// </summary>
        private string _search5 = string.Empty;
        /// <summary>
        /// 全局唯一
        /// </summary>
        public string _GUID = string.Empty;

        /// <summary>
        /// Last chip clicked in the UI0221 row; only BtnSearch3_Click sets it.
        /// </summary>
        private LabelEx _btnSelect = null;

        #endregion

        /// <summary>
        /// Assigned from outside after construction; Load, Build and LoadData call it without a
        /// null check, so it must be set before the form loads.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmPopLabelManager()
        {
            // Creates the header, filter bar and tile area from the designer code; fields below
            // rely on these controls existing.
            InitializeComponent();

            // Moves the tile panel in front of UI0303 in z-order, so the empty-data picture stays
            // covered until LoadData brings it forward.
            UI0301.BringToFront();

            // With Global.LeftMenu set the header row UI01 is hidden and the Top-docked filter bar
            // UI04 moves up to the top edge.
            if(Global.LeftMenu)
            {
                UI01.Visible = false;
            }
        }

        /// <summary>
        /// 界面加载时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FrmPopLabelManager_Load(object sender ,EventArgs e)
        {
            // In the designer no data is loaded and no services are called.
            if(!DesignMode)
            {
                BackColor = Color.FromArgb(242, 242, 242);
                // The grid is rebuilt on the parent's Resize, not this form's; if the form has no
                // parent at load, resizing never rebuilds the tiles.
                if (ParentForm != null)
                {
                    ParentForm.Resize += FrmPopLabelManager_Resize;
                }

                // SelectStores is async void and not awaited: it returns at its first await, so
                // Build runs while the shop count is still being fetched, and the store dialog may
                // appear after the grid is filled.
                SelectStores();

                // Awaited because LoadData fills tiles by walking UI0301.Controls, so the tiles
                // from Build must exist first.
                await Build();

                _GUID = Guid.NewGuid().ToString().ToUpper();
                // init true shows the loading mask and is passed on to Ts_LabelFormatBLL.GetList.
                LoadData(true, _GUID);

            }
        }

        /// <summary>
        /// Opens the store picker modally, but only when the remembered setting allows it, the
        /// program type is SHPOP and there is more than one shop.
        /// </summary>
        public async void SelectStores()
        {
            // A stored "1" under NOTSHOW in the Global.Remember section turns the picker off.
            if (ini.GetValue(Global.Remember, "NOTSHOW") == "1") return;

            if (PUtil.TYPE != PTYPE.SHPOP)
            {
                return;
            }

            // The shop list is read on a pool thread; the result is true only for two or more
            // shops, and the 100 ms delay runs only in that case.
            var res = await Task.Run(async () =>
            {
                if (Tb_ShopBLL.GetList().Count <= 1)
                {
                    return false;
                }
                await Task.Delay(100);
                return true;
            });
            if (!res)
            {
                return;
            }

            // Resolved from the container and disposed when the dialog closes; it gets the parent
            // form as Tag and as owner.
            using (var o = AutoFac.Resolve<FrmStores>())
            {
                o.Tag = ParentForm;
                o.ShowDialog(ParentForm);
            }
        }

        /// <summary>
        /// 窗口大小变化时触发生成标签模板
        /// </summary>
        /// <returns></returns>
        async Task Build()
        {
            // Rebuilds the tile grid and creates the chip rows once. Cells start from a nominal
            // 210 px square plus a 2 px margin. Example with UI0301 at 1240x450 and padding 10:
            // width 1220, height 430, 5 columns and 2 rows, page size 10, each tile 240x211 with 4
            // px added to the last column and row.
            int margin = 2;

            int ctlWidth = 210;
            // Left and top padding are each counted twice, so the usable area leaves the same gap
            // on the far side as on the near side.
            int width = UI0301.Width - UI0301.Padding.Left * 2;
            int height = UI0301.Height - UI0301.Padding.Top * 2;

            // At least one column, even when the panel is narrower than one cell.
            int xcount = width / (margin + ctlWidth);
            if (xcount <= 0)
                xcount = 1;
            // At least two rows, so a page never holds fewer than two tiles.
            int ycount = height / (margin + ctlWidth);
            if (ycount <= 1)
                ycount = 2;

            // Page size follows the grid, so LoadData's Skip and Take change after a resize; the
            // resize path resets the page index through the search button.
            _pagesize = xcount * ycount;

            //页面长宽 减去间隔总和
            int sj_width = width - xcount * margin * 2;
            // Each tile carries a right and bottom margin of margin*2, so that much is taken off
            // per column and row before dividing.
            int sj_height = height - ycount * margin * 2;

            //实际大小
            int ctl_width = sj_width / xcount;
            // Leftover pixels from the integer division plus the margin the last column does not
            // use; in the example, 1200 % 5 + 4 = 4 px, added to each last-column tile so a row
            // fills the panel.
            int over_width = sj_width % xcount + margin * 2;

            int ctl_height = sj_height / ycount;
            int over_height = sj_height % ycount + margin * 2;

            // Old tiles are taken out first, then disposed; the fonts of their name, ID and size
            // labels are gathered before Dispose and freed afterwards.
            var oldTiles = UI0301.Controls.Cast<Control>().ToList();
            UI0301.Controls.Clear();
            foreach (var old in oldTiles)
            {
                var fonts = new[] { "labelName", "labelID", "labelSize" }.SelectMany(n => old.Controls.Find(n, true)).Select(c => c.Font).ToList();
                old.Dispose();
                fonts.ForEach(f => f.Dispose());
            }
            // Counts from 1 so that i % xcount == 0 marks the last column; with 5 columns and page
            // size 10, tiles 5 and 10 end rows and tiles 6 to 10 form the bottom row.
            for (int i = 1; i <= _pagesize; i++)
            {
                // Hidden until LoadData gives it a template; the border colour is also the
                // selection marker that LabelBack_Click searches for.
                PanelEx labelBack = new PanelEx
                {
                    Name = "labelBack",
                    Width = ctl_width,
                    Height = ctl_height,
                    BackColor = Color.Transparent,
                    _Border = 2,
                    _BorderColor = Color.Gainsboro,
                    _Radius = 20,
                    Margin = new Padding(0, 0, margin * 2, margin * 2),
                    Padding = new Padding(2, 2, 2, 0),
                    Visible = false
                };
                //最后布满格子
                if (i % xcount == 0)
                {
                    labelBack.Width += over_width;
                    // The last column drops its right margin, which over_width already added to
                    // its width.
                    labelBack.Margin = new Padding(0, 0, 0, margin * 2);
                }
                // The bottom row gets the extra height and drops its bottom margin; the
                // bottom-right tile drops both margins.
                if (i > _pagesize - xcount)
                {
                    labelBack.Height += over_height;
                    labelBack.Margin = new Padding(0, 0, margin * 2, 0);
                    if (_pagesize == i)
                    {
                        labelBack.Margin = new Padding(0, 0, 0, 0);
                    }
                }

                // Fills the tile and carries the rendered preview as its background image.
                Panel labelPanel = new Panel()
                {
                    Name = "labelPanel",
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    BackgroundImageLayout = ImageLayout.Center
                };

                // Paid or free badge in the top-left corner; LoadData shows it only on tab 4 and
                // sets its text and colour.
                MarkEx labelMark = new MarkEx()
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
                    Visible = false,
                };

                // Preview icon placed from ctl_width; LoadData and LabelBack_Click show it only on
                // the selected tile.
                Label labelPreview = new Label
                {
                    Name = "labelPreview",
                    AutoSize = false,
                    Height = 25,
                    Width = 50,
                    Location = new Point(ctl_width - 50, 0),
                    Image = Properties.Resources.btnPreview,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    Visible = false,
                };

                // Name strip docked to the tile bottom; it also hosts the ID and size labels at y
                // 25 and a separator line, so its text is top-aligned with 5 px padding to stay
                // above them.
                Label labelName = new Label
                {
                    BackColor = Color.Transparent,
                    Width = labelBack.Width,
                    Name = "labelName",
                    ForeColor = ColorTranslator.FromHtml("#363636"),
                    AutoSize = false,
                    AutoEllipsis = true,
                    Height = 48,
                    Dock = DockStyle.Bottom,
                    Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.TopLeft,
                    Padding = new Padding(0, 5, 0, 0)
                };

                // One-pixel separator at the top of the name strip, inset 6 px.
                Label labelNameLine = new Label
                {
                    BackColor = Color.FromArgb(242,242,242),
                    Width = labelBack.Width - 14,
                    Left = 6,
                    Height = 1,
                    Top = 3
                };

                // The ID takes 65% of the strip width and the size the remaining 35%, starting at
                // the ID's right edge; on a 240 px tile that is 156 px and 84 px.
                Label labelID = new Label
                {
                    BackColor = Color.Transparent,
                    Name = "labelID",
                    ForeColor = ColorTranslator.FromHtml("#949494"),
                    Text = "",
                    AutoSize = false,
                    Location = new Point(0, 25),
                    AutoEllipsis = true,
                    Size = new Size((int)(labelName.Width * 0.65), 18),
                    Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleLeft
                };

                Label labelSize = new Label
                {
                    BackColor = Color.Transparent,
                    Name = "labelSize",
                    ForeColor = ColorTranslator.FromHtml("#949494"),
                    Text = "",
                    AutoSize = false,
                    Location = new Point(labelID.Right, 25),
                    AutoEllipsis = true,
                    Size = new Size((int)(labelName.Width * 0.35), 18),
                    Font = new Font(Global.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleRight
                };

                // The nesting is relied on by the click handlers: labelName and labelPanel are
                // direct children of the tile, while labelID, labelSize and the line sit one level
                // deeper inside labelName.
                UI0301.Controls.Add(labelBack);
                labelBack.Controls.Add(labelPanel);
                labelBack.Controls.Add(labelMark);
                // Keeps the badge drawn above the Fill-docked preview panel.
                labelMark.BringToFront();
                labelPanel.Controls.Add(labelPreview);

                labelName.Controls.Add(labelID);
                labelName.Controls.Add(labelSize);
                labelName.Controls.Add(labelNameLine);
                labelBack.Controls.Add(labelName);
                // Double-click opens the editor through the edit button's handler; the Click that
                // comes before it has already selected this tile.
                labelPanel.DoubleClick += UI0402_Click;
                labelName.Click += LabelName_Click;
                labelID.Click += LabelSize_Click;
                labelNameLine.Click += LabelSize_Click;
                labelSize.Click += LabelSize_Click;
                labelPanel.Click += LabelPanel_Click;

                // Shows the current selection, not this tile's template; the two agree because the
                // icon is visible only on the selected tile.
                labelPreview.Click += (_o, _e) =>
                {
                    using (FrmPriceLabelPreview o = AutoFac.Resolve<FrmPriceLabelPreview>())
                    {
                        o._label = _label;
                        o._labels = _labels;
                        o.ShowDialog(this);
                    }
                };
            }
            // Chip rows are created only while empty, so a rebuild on resize keeps existing chips
            // and their selection. Tag holds the filter value; an empty value means no filter and
            // its chip starts selected.
            if (UI0201.Controls.Count <= 0)
            {
                // The last choice carries "6", which LoadData treats as more than five items.
                var list1 = new[] {
                        new { mc = "全部", val = "" },
                        new { mc = "1", val = "1" },
                        new { mc = "2", val = "2" },
                        new { mc = "3", val = "3" },
                        new { mc = "4", val = "4" },
                        new { mc = "5", val = "5" },
                        new { mc = "其他", val = "6" }
                    };
                foreach (var item in list1)
                {
                    LabelEx btnSearch = new LabelEx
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
                        Visible = true,
                        Text = item.mc,
                        Tag = item.val
                    };
                    UI0201.Controls.Add(btnSearch);
                    btnSearch.Click += BtnSearch1_Click;
                    if (item.val == "")
                    {
                        SelectSearch(btnSearch);
                    }
                }
            }

            // Size chips; LoadData matches the value as a substring of the template size fields.
            if (UI0202.Controls.Count <= 0)
            {
                var list2 = new[] {
                        new { mc = "全部", val = "" },
                        new { mc = "A2", val = "A2" },
                        new { mc = "A3", val = "A3" },
                        new { mc = "A4", val = "A4" },
                        new { mc = "A5", val = "A5" },
                        new { mc = "A6", val = "A6" },
                        new { mc = "A7", val = "A7" }
                    };

                foreach (var item in list2)
                {
                    LabelEx btnSearch = new LabelEx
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
                        Visible = true,
                        Text = item.mc,
                        Tag = item.val
                    };
                    UI0202.Controls.Add(btnSearch);
                    btnSearch.Click += BtnSearch2_Click;
                    if (item.val == "")
                    {
                        SelectSearch(btnSearch);
                    }
                }
            }

            // Category chips come from the service, with the category object as Tag. The first
            // chip is highlighted, but _search3 stays empty until a chip is clicked, so the first
            // load applies no category filter.
            if (UI0221.Controls.Count <= 0)
            {
                List<Ts_LabelCategory> nodes = await Ts_LabelFormatBLL.GetCategory();
                var index = -1;
                foreach (var item in nodes)
                {
                    index++;
                    LabelEx btnSearch = new LabelEx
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
                        Visible = true,
                        Text = item.mc,
                        Tag = item
                    };
                    UI0221.Controls.Add(btnSearch);
                    btnSearch.Click += BtnSearch3_Click;
                    if (index == 0)
                    {
                        SelectSearch(btnSearch);
                    }
                }
            }

            // Direction chips; "0" and "1" are compared with the template Direction as-is.
            if (UI0205.Controls.Count <= 0)
            {
                var index = -1;
                var list4 = new[] {
                        new { mc = "全部", val = "" },
                        new { mc = "纵向", val = "0" },
                        new { mc = "横向", val = "1" }
                    };
                foreach (var item in list4)
                {
                    index++;
                    LabelEx btnSearch = new LabelEx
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
                        Visible = true,
                        Text = item.mc,
                        Tag = item.val
                    };
                    UI0205.Controls.Add(btnSearch);
                    btnSearch.Click += BtnSearch4_Click;
                    if (index == 0)
                    {
                        SelectSearch(btnSearch);
                    }
                }
            }
        }

        /// <summary>
        /// 选中效果
        /// </summary>
        /// <param name="btn"></param>
        private void SelectSearch(LabelEx btn)
        {
            // Selection is shown by colours only, and the chip text colour is also how
            // NotSelectSearch and BtnSearch3_Click find the selected chip later.
            btn._Border = 0;
            btn._BorderColor = UIConfig.GetColor.BtnBackColor;
            btn._BackColor = UIConfig.GetColor.BtnBackColor;
            btn.ForeColor = UIConfig.GetColor.BtnFontColor;
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        /// <param name="btn"></param>
        private void NotSelectSearch(LabelEx btn)
        {
            // Looks only at direct siblings in the clicked chip's row and resets the first one
            // drawn with the selected text colour; a click on the already selected chip resets it
            // and SelectSearch marks it again.
            var btnSelect = btn.Parent.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
            if (btnSelect != null)
            {
                btnSelect._Border = 1;
                btnSelect._BackColor = Color.White;
                btnSelect._BorderColor = Color.FromArgb(228, 228, 228);
                btnSelect.ForeColor = Color.FromArgb(51, 51, 51);
            }
        }

        /// <summary>
        /// 商品数量搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch1_Click(object sender, EventArgs e)
        {
            // Each chip click takes a new token, stores the chip's Tag as the filter and returns
            // to the first page, since the result count changes.
            if (!(sender is LabelEx btn)) return;
            _GUID = Guid.NewGuid().ToString().ToUpper();

            NotSelectSearch(btn);
            SelectSearch(btn);

            _search1 = btn.Tag.ToString();
            _pageindex = 0;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 尺寸搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch2_Click(object sender, EventArgs e)
        {
            if (!(sender is LabelEx btn)) return;

            _GUID = Guid.NewGuid().ToString().ToUpper();

            NotSelectSearch(btn);
            SelectSearch(btn);

            _search2 = btn.Tag.ToString();
            _pageindex = 0;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 主题搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch3_Click(object sender, EventArgs e)
        {
            // Same reset as NotSelectSearch, done directly on the UI0221 row.
            var btnSelect = UI0221.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
            if (btnSelect != null)
            {
                btnSelect._Border = 1;
                btnSelect._BackColor = Color.White;
                btnSelect._BorderColor = Color.FromArgb(228, 228, 228);
                btnSelect.ForeColor = Color.FromArgb(51, 51, 51);
            }
            // Cast without a check; this handler is attached only to chips in UI0221.
            _btnSelect = (LabelEx)sender;
            _btnSelect._Border = 0;
            _btnSelect._BorderColor = UIConfig.GetColor.BtnBackColor;
            _btnSelect._BackColor = UIConfig.GetColor.BtnBackColor;
            _btnSelect.ForeColor = UIConfig.GetColor.BtnFontColor;
            // With a category Tag the category filter is stored. Categories with children open the
            // sub-category picker: the list reloads now only if no sub-filter is set, otherwise
            // the old sub-filter stays until the picker returns. Categories without children clear
            // the sub-filter and reload.
            var node = _btnSelect.Tag as Ts_LabelCategory;
            if (node != null)
            {
                _search3 = node.id;
                _GUID = Guid.NewGuid().ToString().ToUpper();
                int nodeCount = node.node?.Count ?? 0;
                if (nodeCount > 0)
                {
                    if (string.IsNullOrEmpty(_search5))
                    {
                        _pageindex = 0;
                        LoadData(false, _GUID);
                    }
                    ShowHolidays();
                }
                else
                {
                    _search5 = "";
                    _pageindex = 0;
                    LoadData(false, _GUID);
                }
            }
        }

        private FrmHolidays frm = null;
        /// <summary>
        /// Reuses one picker while it is not disposed, places it below the category row and
        /// preselects the current sub-filter.
        /// </summary>
        private void ShowHolidays()
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = AutoFac.Resolve<FrmHolidays>();
            }
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // Example with UI04.Right 1240 and a 400 px picker: (1240 - 400 + 100) / 2 = 470 px
            // right of the parent's left edge. With UI0221.Bottom 152 and a 47 px header the top
            // is 46 + 152 + 47 + 5 = 250 px below the parent's top.
            frm.Left = ParentForm.Left + (UI04.Right - frm.Width + 100) / 2;
            frm.Top = ParentForm.Top + 46 + UI0221.Bottom + UI01.Height + 5;
            frm.Owner = this;
            frm._id_usefl = _search5;
            // A chosen sub-category becomes _search5, and the list reloads from page one under a
            // new token.
            frm.ReutrnModel += (categorys) =>
            {
                _search5 = categorys.id;
                _GUID = Guid.NewGuid().ToString().ToUpper();
                _pageindex = 0;
                LoadData(false, _GUID);
            };
            frm.Show();
        }

        /// <summary>
        /// 方向搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch4_Click(object sender, EventArgs e)
        {
            // Same flow as the other chip rows: new token, highlight, store the direction value,
            // first page, reload.
            if (!(sender is LabelEx btn)) return;
            _GUID = Guid.NewGuid().ToString().ToUpper();

            NotSelectSearch(btn);
            SelectSearch(btn);


            _search4 = btn.Tag.ToString();
            _pageindex = 0;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 标签单击事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelName_Click(object sender, EventArgs e)
        {
            // The name strip is a direct child of the tile, so its parent is the tile to select.
            if (sender is Label label && label.Parent is PanelEx card)
            {
                LabelBack_Click(card, e);
            }
        }

        /// <summary>
        /// 标签单击事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelSize_Click(object sender, EventArgs e)
        {
            // ID, size and separator labels sit inside the name strip, so the tile is two levels
            // up.
            if (sender is Label label && label.Parent.Parent is PanelEx card)
            {
                LabelBack_Click(card, e);
            }
        }

        /// <summary>
        /// 标签单击事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelPanel_Click(object sender, EventArgs e)
        {
            if (sender is Panel panel && panel.Parent is PanelEx card)
            {
                LabelBack_Click(card, e);
            }
        }

        /// <summary>
        /// 标签单击事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelBack_Click(object sender, EventArgs e)
        {
            // Clears the old selection first: the tile whose border uses the highlight colour,
            // searched recursively, gets a grey border and a hidden preview icon.
            var preLabel = UI0301.Controls.Find<PanelEx>(true)
                .FirstOrDefault(t => t._BorderColor == UIConfig.GetColor.BtnBackColor);
            if (preLabel != null)
            {
                preLabel._BorderColor = Color.Gainsboro;
                preLabel.Controls.Find("labelPreview", true).FirstOrDefault().Visible = false;
            }
            // Tiles without a template in Tag only clear the old selection.
            if (!(sender is PanelEx card)) return;

            if (!(card.Tag is Ts_LabelFormat item)) return;

            card._BorderColor = UIConfig.GetColor.BtnBackColor;
            card.Controls.Find("labelPreview", true).FirstOrDefault().Visible = true;
            _label = item;
            // The ID is kept in the ini file so LoadData selects it again after a reload or a new
            // session.
            ini.SetValue(Global.Remember, "LABELSELECT", item.ID);

        }

        /// <summary>
        /// Fetches all templates, applies tab, chip and keyword filters, takes the current page and
        /// fills the tiles in order. Async void, so callers do not wait and several runs can
        /// overlap; guid is the caller's token and is compared with _GUID before each preview is
        /// shown.
        /// </summary>
        public async void LoadData(bool init, string guid)
        {
            try
            {
                //隐藏数据
                foreach (var item in UI0301.Controls)
                {
                    ((Control)item).Visible = false;
                }
                // Awaiting an empty task returns control to the caller here; the rest resumes in a
                // later continuation on the UI thread.
                await Task.Run(() =>
                {
                });
                //提示加载中
                UI0303.BringToFront();
                //查询数据
                List<Tb_Component> coms = new List<Tb_Component>();
                MaskPanel mask = null;
                // The loading mask appears only on the first load; the finally block removes it
                // even when the fetch throws.
                if (init) mask = new MaskPanel(this, 30, true, StringExtensions.ToLang("正在加载"));
                try
                {
                    // Component settings and templates are read on a pool thread; coms is filled
                    // as a side effect of the same task.
                    _labels = await Task.Run(() =>
                    {
                        coms = SettingBLL.GetList();
                        return Ts_LabelFormatBLL.GetList(init);
                    });
                }
                finally
                {
                    mask?.Dispose();
                }

                var keyword = UI0406.Value.Trim();
                // Only bitmap templates are listed.
                var _listWhere = _labels.Where(t => t.Type == Ts_LabelFormat.TYPE.BITMAP);
                //自定义模板
                if (_tab == 1)
                    _listWhere = _listWhere.Where(t => string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo_POP.id_masteruser);
                else
                    _listWhere = _listWhere.Where(t => !string.IsNullOrEmpty(t.IdMasterUser) && t.IdMasterUser != LoginInfo_POP.id_masteruser);



                //商品数量搜索
                if (int.TryParse(_search1, out var search1) && search1 > 0)
                {
                    // Only positive counts filter; the "all" chip's empty value fails to parse and
                    // skips this block.
                    int itemCount = 0;
                    _ = int.TryParse(_search1, out itemCount);
                    if (itemCount > 5)
                    {
                        // The "6" chip lands here: templates without a design file, with six or
                        // more item-bound elements, or with none at all.
                        _listWhere = _listWhere
                            .Where(t => t.DesignFile == null || t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) >= itemCount
                               || t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) == 0);
                    }
                    else
                    {
                        // Counts 1 to 5 require a design file with exactly that many elements
                        // bound to an item template; "3" keeps templates with three.
                        _listWhere = _listWhere
                             .Where(t => t.DesignFile != null && t.DesignFile.Count(z => !string.IsNullOrEmpty(z.ItemLabelId)) == itemCount);
                    }
                }
                //尺寸搜索
                if (!string.IsNullOrEmpty(_search2))
                {
                    // Substring match in either size field, so "A4" matches any value containing
                    // it.
                    _listWhere = _listWhere
                        .Where(t => (t.AppSize != null && t.AppSize.Contains(_search2)) || (t.Size != null && t.Size.Contains(_search2)));
                }
                //主题搜索
                if (!string.IsNullOrEmpty(_search3))
                {
                    // Category filter on the root category ID; the sub-category filter below uses
                    // Id_Usefl.
                    _listWhere = _listWhere.Where(t => t.Id_Usefl_Root != null && t.Id_Usefl_Root == _search3);
                }
                //版本搜索
                if (!string.IsNullOrEmpty(_search5))
                {
                    _listWhere = _listWhere.Where(t => t.Id_Usefl != null && t.Id_Usefl == _search5);
                }
                //方向搜索
                if (!string.IsNullOrEmpty(_search4))
                {
                    _listWhere = _listWhere.Where(t => t.Direction != null && t.Direction == _search4);
                }
                //关键词搜索
                if (!string.IsNullOrEmpty(keyword))
                {
                    // A keyword containing "付费" lists paid templates only. Any other keyword
                    // matches on a substring of the ID or name, or a width or height in mm as the card shows it.
                    if (keyword.Contains("付费")) _listWhere = _listWhere.Where(t => t.Je_Buy > 0);
                    else
                    {
                        _listWhere = _listWhere
                            .Where(t => t.ID.Contains(keyword) || t.Name.Contains(keyword) ||
                                        (t.Width / 4).ToString() == keyword || (t.Height / 4).ToString() == keyword);
                    }
                }
                // The query is deferred, so the filters run again for this page, for Count and for
                // the remembered-ID lookup.
                var listLimit = _listWhere.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

                _pagetotal = _listWhere.Count();
                // Example: 23 matches at page size 10 give 3 pages; no matches give 0 pages and
                // the footer reads "1/0".
                _pagecount = (int)Math.Ceiling((double)_pagetotal / _pagesize);

                UI030203.Text = "总数：".ToLang() + string.Format("{0}   {1}/{2}", _pagetotal, _pageindex + 1, _pagecount);

                //显示暂无数据
                UI0303.Visible = _pagetotal <= 0;
                // A remembered ID replaces _label with the matching filtered template, or null
                // when it is filtered out; the loop below then selects the first tile of the page.
                string LabelSelect = ini.GetValue(Global.Remember, "LABELSELECT");
                if (!string.IsNullOrEmpty(LabelSelect))
                {
                    _label = _listWhere.FirstOrDefault(t => t.ID == LabelSelect);
                }

                // Tile i shows item i of the page; the loop stops when items run out, and the
                // remaining tiles stay hidden from the start of the method.
                for (int i = 0; i < UI0301.Controls.Count; i++)
                {
                    if (!(UI0301.Controls[i] is PanelEx ctl))
                    {
                        continue;
                    }
                    if (listLimit.Count <= i)
                    {
                        break;
                    }

                    var item = listLimit[i];

                    Control labelName = ctl.Controls.Find("labelName", true).FirstOrDefault();
                    Control labelPreview = ctl.Controls.Find("labelPreview", true).FirstOrDefault();
                    LabelEx labelMark = ctl.Controls.Find<LabelEx>(true).FirstOrDefault(t => t.Name == "labelMark");
                    Control labelPanel = ctl.Controls.Find("labelPanel", true).FirstOrDefault();
                    Control labelID = ctl.Controls.Find("labelID", true).FirstOrDefault();
                    Control labelSize = ctl.Controls.Find("labelSize", true).FirstOrDefault();

                    labelID.Text = "ID:" + item.ID;
                    // Width and height are divided by 4 with integer division; 400 by 240 shows as
                    // "100*60mm".
                    labelSize.Text = string.Format("{0}*{1}mm", item.Width / 4, item.Height / 4);
                    labelName.Text = item.Name;
                    ctl.Tag = item;
                    // The badge shows only on tab 4; priced templates get red, the others the
                    // button colour.
                    labelMark.Visible = _tab == 4;
                    labelMark.Text = item.Je_Buy > 0 ? "付费".ToLang() : "免费".ToLang();
                    labelMark._BackColor = item.Je_Buy > 0 ? Color.FromArgb(239, 77, 125) : UIConfig.GetColor.BtnBackColor;
                    labelMark._BorderColor = item.Je_Buy > 0 ? Color.FromArgb(239, 77, 125) : UIConfig.GetColor.BtnBackColor;
                    ctl._BorderColor = Color.Gainsboro;
                    labelPreview.Visible = false;
                    // Selects the tile whose ID matches _label, or the first tile when nothing is
                    // selected; _label is swapped for the freshly fetched instance.
                    if (item.ID == _label?.ID || (_label == null && item == listLimit.First()))
                    {
                        ctl._BorderColor = UIConfig.GetColor.BtnBackColor;
                        labelPreview.Visible = true;
                        _label = item;
                    }

                    // Without a design file no preview is rendered and the tile is shown at once.
                    if (item.DesignFile == null)
                    {
                        labelPanel.BackgroundImage = null;
                        ctl.Visible = true;
                        continue;
                    }

                    // Render input: the template first, then every child template its design file
                    // references by ItemLabelId, looked up in the full list; IDs not found are
                    // skipped.
                    List<Ts_LabelFormat> labels = new List<Ts_LabelFormat>() { item };

                    var childLabels = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                    foreach (var items in childLabels)
                    {
                        var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                        if (model != null) labels.Add(model);
                    }

                    // Counts all item-bound elements, found or not, and fetches that many sample
                    // products in the template's language; this call runs on the UI thread.
                    int itemCount = childLabels.Count();

                    _items = Tb_ShopspBLL.GetList(itemCount, item.Language);

                    // Only the rendering runs on a pool thread.
                    var bitmap = await Task.Run(() =>
                    {
                        return BuildLabelControls.Build(_items, labels, null, null, 0, 0, null, null, false, true, false, coms, false, false, false, false, true, 0);
                    });

                    // A newer query has taken _GUID, so this bitmap is dropped and the tile stays
                    // hidden; the stale run keeps looping but shows nothing more.
                    if (!string.IsNullOrEmpty(guid) && guid != _GUID)
                    {
                        continue;
                    }

                    labelPanel.BackgroundImage = bitmap;
                    // Tall previews are scaled to fit; smaller ones are centred at their own size.
                    labelPanel.BackgroundImageLayout = bitmap.Height > labelPanel.Height ? ImageLayout.Zoom : ImageLayout.Center;
                    ctl.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged; tiles hidden at the start stay hidden.
                Log.Info("FrmPopLabelManager=>LoadData=>" + ex.Message);
            }
        }

        /// <summary>
        /// 新增模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0401_Click(object sender, EventArgs e)
        {
            // Only works when hosted in FrmMain; a null model opens the designer for a new
            // template.
            var form = ParentForm as FrmMain;
            if (form != null)
            {
                //实例
                var frm = nav.FrmPopLabelDesign;
                frm._LabelModel = null;
                form.ShowForm(form.container, frm, null, false);
            }
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0402_Click(object sender, EventArgs e)
        {
            // Shared by the edit button, Ctrl+E and tile double-click.
            if (_label == null)
            {
                using (Messages m = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            // A template with an owner other than the current master user opens nothing and shows
            // a message; empty-owner and own templates open in the designer.
            if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)
            {
                using (Messages m = new Messages("系统默认模板不可编辑".ToLang(), true))
                {
                    m.ShowDialog(this);
                }
            }
            else
            {
                var form = ParentForm as FrmMain;
                if (form != null)
                {
                    //实例
                    var frm = nav.FrmPopLabelDesign;
                    frm._LabelModel = _label;
                    form.ShowForm(form.container, frm, null, false);
                }
            }

        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0403_Click(object sender, EventArgs e)
        {
            // Needs a selection, refuses templates owned by another master user, and asks for
            // confirmation before deleting.
            if (_label == null)
            {
                using (Messages m = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo_POP.id_masteruser)
            {
                using (Messages m = new Messages("系统默认模板不可删除".ToLang(), true))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            using (Messages m = new Messages(("确定删除此标签吗？".ToLang() + "\r\n【" + _label.Name + "】").ToLang(), false, false))
            {
                if (m.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            MaskPanel mask = new MaskPanel(this);
            // Deletes through the service behind a mask; on failure a message appears and the list
            // is left as it was.
            var br = await Ts_LabelFormatBLL.Delete(_label);
            mask.Dispose();

            if (!br.Success)
            {
                new Messages(("删除失败".ToLang() + "\r\n【" + _label.Name + "】").ToLang(), true, false).ShowDialog(this);
                return;
            }
            _GUID = Guid.NewGuid().ToString().ToUpper();
            // On success the template leaves the local list and the selection is cleared before
            // the reload; LoadData fetches again anyway, and the success message opens while it
            // runs.
            _labels.Remove(_label);
            _label = null;
            LoadData(false, _GUID);
            new Messages("删除成功".ToLang(), true).ShowDialog(this);
        }

        /// <summary>
        /// Fetches a new template ID from the service behind a mask; UI0409_Click calls it once per
        /// ID it needs.
        /// </summary>
        private async Task<string> GetNewId()
        {
            MaskPanel mask = new MaskPanel(this);
            var id = await Ts_LabelFormatBLL.GetId();
            mask.Dispose();
            return id;
        }

        /// <summary>
        /// 引用编辑模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0409_Click(object sender, EventArgs e)
        {
            // Needs a selection. Priced templates go through the payment dialog; others are copied
            // for the current user, together with the child templates and their variants, and the
            // copy opens in the designer.
            if (_label == null)
            {
                using (Messages m = new Messages("请选择标签后再操作".ToLang(), true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            var form = ParentForm as FrmMain;
            if (form != null)
            {
                var frm = nav.FrmPopLabelDesign;
                // The payment dialog raises ValueChanged with the new template ID as sender; the
                // handler reloads that template and the full list and keeps the task, so a Yes
                // result waits for it before opening the designer. Without the event the current
                // selection is opened.
                if (_label.Je_Buy > 0)
                {
                    var frmPay = AutoFac.Resolve<FrmPay>();
                    frmPay._label = _label;
                    Task pending = null;
                    frmPay.ValueChanged += (id_template_new, _e) =>
                    {
                        pending = ((Func<Task>)(async () =>
                        {
                            _label = await Ts_LabelFormatBLL.Get(id_template_new.ToString(), true);
                            _labels = Ts_LabelFormatBLL.GetList(false);
                        }))();
                    };
                    if (frmPay.ShowDialog(this) != DialogResult.Yes) return;
                    if (pending != null) await pending;

                    frm._LabelModel = _label;
                    form.ShowForm(form.container, frm, null, false);
                    return;
                }

                var model = ConvertUtil.CloneModel<Ts_LabelFormat>(_label);
                // The copy gets a fresh ID and a numbered name: "Tag-2" becomes "Tag-3", "Tag"
                // becomes "Tag-1", and a second part that is not a number counts as 0, so "a-b-c"
                // becomes "a-1".
                model.ID = await GetNewId();
                var name = model.Name.Split('-');
                if (name.Length > 1)
                {
                    _ = int.TryParse(name[1], out var xh);
                    model.Name = name[0] + "-" + (xh + 1);
                }
                else
                {
                    model.Name = _label.Name + "-" + 1;
                }

                if (_labels != null && _labels.Any())
                {
                    // Bumps the number while the name is taken, taking it from the clashing name:
                    // with "Tag-1" and "Tag-2" present, "Tag-1" ends as "Tag-3". The loop stops
                    // when no name clashes.
                    while (true)
                    {
                        var duplicateName = _labels.FirstOrDefault(t => t != null && t.Name == model.Name);
                        if (duplicateName == null) break;
                        name = duplicateName.Name.Split('-');
                        if (name.Length <= 1) break;
                        _ = int.TryParse(name[1], out var xh);
                        model.Name = name[0] + "-" + (xh + 1);
                    }
                }

                // The copy always belongs to the current master user.
                if (model.IdMasterUser != LoginInfo_POP.id_masteruser)
                {
                    model.IdMasterUser = LoginInfo_POP.id_masteruser;
                }

                // Clones of each child template the design file references, owned by the current
                // user; IDs not in the list are skipped.
                List<Ts_LabelFormat> list2 = new List<Ts_LabelFormat>();
                foreach (var item in model.DesignFile)
                {
                    if (!string.IsNullOrEmpty(item.ItemLabelId))
                    {
                        var r = _labels.FirstOrDefault(t => t.ID == item.ItemLabelId);
                        if (r == null) continue;
                        var nr = ConvertUtil.CloneModel<Ts_LabelFormat>(r);
                        nr.IdMasterUser = LoginInfo_POP.id_masteruser;
                        list2.Add(nr);
                    }
                }
                // One clone per ID, ordered by Mode.
                list2 = list2.GroupBy(t => t.ID).Select(t => t.First()).OrderBy(t => t.Mode).ToList();//去掉重复打印类型相同
                List<Ts_LabelFormat> list3 = null;
                //添加促销和会员
                foreach (var item in list2)
                {
                    // Variants are templates whose XtId points at a child; all but Standard mode
                    // are cloned. Where never yields null, so list3 is created whenever list2 has
                    // entries.
                    var item_pm = _labels.Where(t => t.XtId == item.ID);
                    if (item_pm != null)
                    {
                        if (list3 == null) list3 = new List<Ts_LabelFormat>();
                        foreach (var m in item_pm)
                        {
                            var nr = ConvertUtil.CloneModel<Ts_LabelFormat>(m);
                            if (nr.Mode != (int)GoodsLabelSelfMode.Standard)
                            {
                                nr.IdMasterUser = LoginInfo_POP.id_masteruser;
                                list3.Add(nr);
                            }
                        }
                    }
                }

                foreach (var item in list2)
                {
                    // Both lists are taken by the child's old ID before it is replaced below;
                    // collected afterwards they would be empty.
                    var list2_1 = model.DesignFile.Where(t => t != null && t.ItemLabelId == item.ID).ToList();
                    var list2_2 = list3?.Where(t => t != null && t.XtId == item.ID).ToList();
                    // A template of the current user with the same name lends its ID; otherwise a
                    // new ID is fetched. The copy's design file elements are then repointed to
                    // that ID.
                    var dbModel = _labels.FirstOrDefault(t => t.Name == item.Name && t.IdMasterUser == LoginInfo_POP.id_masteruser);
                    if (dbModel != null)
                    {
                        item.ID = dbModel.ID;
                    }
                    else
                    {
                        item.ID = await GetNewId();
                    }
                    item.IdMasterUser = LoginInfo_POP.id_masteruser;
                    if (list2_1 != null)
                    {
                        foreach (var item2 in list2_1)
                        {
                            item2.ItemLabelId = item.ID;
                        }
                    }
                    if (list2_2 != null)
                    {
                        foreach (var item3 in list2_2)
                        {
                            // Each variant gets a new ID, points at the child's new ID and takes
                            // the child's name with a suffix chosen by its Mode.
                            item3.ID = await GetNewId();
                            item3.XtId = item?.ID;
                            item3.Name = item?.Name + (item3.Mode == (int)GoodsLabelSelfMode.Promotion ? "_促销" : item3.Mode == (int)GoodsLabelSelfMode.VIP ? "_会员" : "");
                        }
                    }
                }
                // The designer receives the children followed by their variants, with the copied
                // template as its model.
                if (list3 != null && list3.Any()) list2.AddRange(list3);
                frm._labelList = list2;
                frm._LabelModel = model;
                form.ShowForm(form.container, frm, null, false);
            }
        }

        /// <summary>
        /// 资源管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0405_Click(object sender, EventArgs e)
        {
            // Opens the resource page through the host form's menu; does nothing outside FrmMain.
            var form = ParentForm as FrmMain;
            if (form != null)
            {
                form.OpenMenu("FrmPopResources");
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI030201_Click(object sender, EventArgs e)
        {
            // Stops on the first page. Clearing _label selects the new page's first tile, unless a
            // remembered ID restores the selection in LoadData.
            if (_pageindex < 1) return;
            _GUID = Guid.NewGuid().ToString().ToUpper();
            _label = null;
            _pageindex--;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI030202_Click(object sender, EventArgs e)
        {
            // Stops on the last page and when there are no pages.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _GUID = Guid.NewGuid().ToString().ToUpper();
            _label = null;
            _pageindex++;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0407_Click(object sender, EventArgs e)
        {
            // Selects the keyword text and reloads from page one; the keyword is read inside
            // LoadData.
            _GUID = Guid.NewGuid().ToString().ToUpper();

            UI0406.SelectAll();
            _pageindex = 0;
            LoadData(false, _GUID);
        }

        /// <summary>
        /// 主体切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0408_TabChanged(object sender, EventArgs e)
        {
            _GUID = Guid.NewGuid().ToString().ToUpper();

            // The tab control raises ValueChanged with its value as sender.
            _tab = Convert.ToInt32(sender);
            // Add, edit and delete show only on tab 1. UI0403 and UI0409 share one position with
            // UI0403 in front, so the copy button is visible at that spot only on other tabs.
            if (_tab.Equals(1))
            {
                UI0401.Visible = UI0402.Visible = UI0403.Visible = true;
            }
            else
            {
                UI0401.Visible = UI0402.Visible = UI0403.Visible = false;
            }
            _pageindex = 0;
            _label = null;
            LoadData(false, _GUID);
        }

        private void UI0404_Click(object sender, EventArgs e)
        {
            var form = ParentForm as FrmMain;
            if (form != null)
            {
                form.OpenMenu("FrmLabelManager");
            }
        }

        /// <summary>
        /// Ctrl+N, E, Y, D, R, M and S call PerformClick on the matching button and mark the key
        /// handled; other keys go to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.N | Keys.Control))
            {
                UI0401.PerformClick();
                return true;
            }
            if (keyData == (Keys.E | Keys.Control))
            {
                UI0402.PerformClick();
                return true;
            }
            if (keyData == (Keys.Y | Keys.Control))
            {
                UI0409.PerformClick();
                return true;
            }
            if (keyData == (Keys.D | Keys.Control))
            {
                UI0403.PerformClick();
                return true;
            }
            if (keyData == (Keys.R | Keys.Control))
            {
                UI0405.PerformClick();
                return true;
            }
            if (keyData == (Keys.M | Keys.Control))
            {
                UI0404.PerformClick();
                return true;
            }
            if (keyData == (Keys.S | Keys.Control))
            {
                UI0407.PerformClick();
                return true;
            }

            //处理其他不是上面按键的事件
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds the grid and reruns the search from page one when the parent is Normal or
        /// Maximized. The resize that restores from minimized is skipped by the check below, and
        /// minimizing itself only records the state.
        /// </summary>
        private async void FrmPopLabelManager_Resize(object sender, EventArgs e)
        {
            if (_FormWindowState == FormWindowState.Minimized)
            {
                _FormWindowState = ParentForm?.WindowState;

                return;
            }

            //非最小化前后
            if (ParentForm != null &&
                //当前最大化或初始打开前
                (ParentForm.WindowState == FormWindowState.Maximized ||
                //或当前状态为正常大小
                 ParentForm.WindowState == FormWindowState.Normal))
            {
                //布置标签模板
                //刷新一次
                await Build();
                // Search resets the page to zero, since the page size may have changed with the
                // grid.
                UI0407.PerformClick();
            }

            _FormWindowState = ParentForm?.WindowState;
        }

        /// <summary>
        /// Back button: shows the form from nav.FrmPopManager2 in the host container; does nothing
        /// outside FrmMain.
        /// </summary>
        private void UI0101_Click(object sender, EventArgs e)
        {
            var frm = ParentForm as FrmMain;
            if (frm != null)
            {
                var form = nav.FrmPopManager2;
                frm.ShowForm(frm.container, form, null, false);
            }
        }
    }
}
