/*
 * A Windows Forms screen for poster output. The left pane lists bitmap label templates, 15 to a
 * page, filtered by keyword. They show either as rendered picture tiles or as name-only tiles.
 * Picking one renders the checked product rows into preview canvases in UI02, with a zoom mode and
 * paging of its own, and the toolbar exports, prints, opens a scan dialog or a video dialog from
 * the same data. Refresh runs LoadData, and BuilderTemplate creates the fixed pool of tiles once;
 * LoadTemplate and the click handlers then reuse those tiles by index. The static _GUID and _guid
 * tokens let a newer load or preview abandon an older one still in flight.
 */
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.Model;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalriMex.PinYin;
using System.Threading.Tasks;

namespace JalriMex.UI
{
    public partial class FrmPopManager : FrmBase
    {
        /// <summary>
        /// Token for the current preview build: each SwitchView call gets a fresh value, and a
        /// build that sees a different value stops adding canvases. Being static, it is shared by
        /// every instance of this form.
        /// </summary>
        private static string _guid = string.Empty;
        /// <summary>
        /// Token for the current template-list load, compared inside LoadTemplate loops so a newer
        /// keyword or tab change supersedes an older load.
        /// </summary>
        private static string _GUID = string.Empty;
        /// <summary>
        /// Supplies the template list that LoadTemplate filters; it is called off the UI thread.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        /// <summary>
        /// Supplies sample product rows that LoadTemplate renders into each picture tile.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// The selected template; it drives the preview and is remembered under "LABELID". It stays
        /// null until LoadTemplate restores or picks one, or a tile click sets it.
        /// </summary>
        public Ts_LabelFormat _lblModel = null;//模版
        /// <summary>
        /// Used only by the print flow, which replaces it with an empty list when clearing the
        /// saved product data.
        /// </summary>
        private List<Tb_Shopsp_Print> _list = null;//模版
        /// <summary>
        /// All templates from the last GetList call; besides the listing, it resolves child
        /// templates that a design references by ItemLabelId.
        /// </summary>
        private List<Ts_LabelFormat> _labels = null;//所有模版部件
        /// <summary>
        /// Settings list passed to the label builders; it is reassigned from SettingBLL inside
        /// background tasks before each build.
        /// </summary>
        private List<Tb_Component> _coms = new List<Tb_Component>();//所有的组件部件
        /// <summary>
        /// Zero-based page of the template list; it moves with UI010301/UI010302 and resets to 0 on
        /// each keyword change.
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// Number of template pages, for example 32 matching templates at 15 per page give 3.
        /// </summary>
        private int _pagecount = 0;
        private int _pagetotal = 1;
        /// <summary>
        /// Templates per list page; it also sets how many tiles BuilderTemplate creates, so
        /// LoadTemplate can index tiles 0 to 14.
        /// </summary>
        private int _pagesize = 15;

        /// <summary>
        /// Preview paging state, separate from the template-list paging above: zero-based screen
        /// index, screen count and total sheet count.
        /// </summary>
        private int _pageIndex = 0;
        private int _pageCount = 0;
        /// <summary>
        /// Starts at 1 so the first SwitchView loop renders at least sheet 0 before the real total
        /// is known.
        /// </summary>
        private int _pageTotal = 1;
        /// <summary>
        /// Recomputed by SwitchView as canvases per row times rows, so the 10 here is only an
        /// initial value.
        /// </summary>
        private int _pageSize = 10;//单页数量，与行列相乘得出
        public FrmPopManager()
        {
            // Both tile containers start hidden; LoadTemplate shows the one matching the tab
            // value.
            InitializeComponent();

            // The search box's keyboard button opens the on-screen keyboard on its inner text box.
            UI010201.KeyboardClick += (_o, _e) => { OpenKeyboard(UI010201.txtText); };
            UI010304.Visible = false;
            UI010303.Visible = false;
        }

        /// <summary>
        /// Mono repaints a control whose Enabled changes through Refresh (Windows invalidates it),
        /// as when a dialog disables this form and gives it back: that repaint reloads nothing, or
        /// the "请选择商品数据" dialog of an empty list would open itself again without end.
        /// </summary>
        private bool _enabledChanging;
        /// <summary>
        /// The try/finally makes sure the flag is cleared even if an Enabled handler throws, so
        /// later Refresh calls reload again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            _enabledChanging = true;
            try { base.OnEnabledChanged(e); }
            finally { _enabledChanging = false; }
        }

        /// <summary>
        /// Rebuilds the zoom choices, loads the template pane and restores the remembered preview
        /// layout. Exceptions are only logged, because this is an async void method and a rethrow
        /// would go unobserved.
        /// </summary>
        public override async void Refresh()
        {
            // A repaint caused by an Enabled change only repaints and skips everything below.
            if (_enabledChanging)
            {
                base.Refresh();
                return;
            }
            try
            {
                // Maps display text to stored values; the four percentages contain a dot and
                // become scale factors in SwitchView, while "zoom" and "stretch" name fit modes.
                Dictionary<string, object> dics = new Dictionary<string, object>();
                var layout = ini.GetValue(Global.Remember, "PreviewLayout");
                dics.Add("整页显示", "zoom");
                dics.Add("适应页宽", "stretch");
                dics.Add("25%", "0.25");
                dics.Add("50%", "0.50");
                dics.Add("75%", "0.75");
                dics.Add("100%", "1.00");
                UI050105.Items = dics;

                // A missing or unknown remembered value, such as one edited by hand in the ini
                // file, falls back to "zoom".
                if (string.IsNullOrEmpty(layout) || !dics.ContainsValue(layout))
                {
                    layout = "zoom";
                }
                // LoadData runs before the layout value is set, so a change event from UI050105
                // finds either no canvases (and BtnLayout_TextValueChanged returns at once) or
                // canvases for the already chosen template.
                await LoadData();

                // Setting the value may fire TextValueChanged, which writes it back to
                // "PreviewLayout" and rebuilds the preview.
                UI050105.Value = layout;
            }
            catch (Exception ex)
            { 
                JalriMex.LabelBuild.Utility.Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Ensures the tile pools exist under a mask over the left pane, then reapplies the
        /// remembered display tab. Assigning UI010101.Value is the step that can raise
        /// UI010401_TabChanged and so start LoadTemplate.
        /// </summary>
        private async Task LoadData()
        {
            MaskPanel mask = new MaskPanel(UI01, 30, true);
            await BuilderTemplate();
            mask.Dispose();

            // Only the stored value "4" selects the name-tile list; anything else, including an
            // unset key, selects picture tiles (value 1).
            UI010101.Value = ini.GetValue(Global.Remember, "LABELDISPLAY") == "4" ? 4 : 1;

            // Scroll setup for both tile containers runs after the tiles exist.
            UI010303.InitializePanelScroll(); 
            UI010304.InitializePanelScroll(); 
        }
          
        #region 打印标签
        /// <summary>
        /// Creates the reusable tile pools once, each with _pagesize hidden tiles. Later loads only
        /// refill and show them, so calling this again is harmless because of the Count checks.
        /// </summary>
        private async Task BuilderTemplate()
        {
            // Awaiting an empty task gives control back to the message loop before the tiles are
            // built.
            await Task.Run(() => { });
            if (UI010303.Controls.Count <= 0)
            { 
                // Each picture tile is a rounded PanelEx holding an image panel, a name line and a
                // row with ID on the left and size on the right. The child controls are looked up
                // by Name later, so these names must not change.
                for (int i = 0; i < _pagesize; i++)
                {
                    var labelBack = new PanelEx()
                    {
                        Name = "labelBack",
                        Width = 262,
                        Height = 200,
                        BackColor = Color.Transparent,
                        _Border = 2,
                        _BorderColor = Color.Gainsboro,
                        _Radius = 15,
                        Margin = new Padding(5, 5, 0, 0),
                        Padding = new Padding(7, 7, 7, 0),
                        Visible = false
                    };
                    var labelPanel = new Panel()
                    {
                        Name = "labelPanel",
                        BackColor = Color.Transparent,
                        Location = new Point(7, 7),
                        Size = new Size(248, 156),
                        BackgroundImageLayout = ImageLayout.Zoom
                    };
                    Label labelName = new Label()
                    {
                        Name = "labelName",
                        ForeColor = ColorTranslator.FromHtml("#363636"),
                        Text = "",
                        AutoSize = false,
                        Location = new Point(7, 163),
                        AutoEllipsis = true,
                        Size = new Size(248, 18),
                        Font = new System.Drawing.Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    Label labelID = new Label()
                    {
                        Name = "labelID",
                        ForeColor = ColorTranslator.FromHtml("#949494"),
                        Text = "",
                        AutoSize = false,
                        Location = new Point(7, 181),
                        AutoEllipsis = true,
                        Size = new Size(154, 18),
                        Font = new System.Drawing.Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    Label labelSize = new Label()
                    {
                        Name = "labelSize",
                        ForeColor = ColorTranslator.FromHtml("#949494"),
                        Text = "",
                        AutoSize = false,
                        Location = new Point(161, 181),
                        AutoEllipsis = true,
                        Size = new Size(94, 18),
                        Font = new System.Drawing.Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleRight
                    };

                    // Clicking anywhere on a tile selects it; only double-clicking the image panel
                    // opens the designer.
                    UI010303.Controls.Add(labelBack);
                    labelBack.Controls.Add(labelID);
                    labelBack.Controls.Add(labelSize);
                    labelBack.Controls.Add(labelPanel);
                    labelBack.Controls.Add(labelName);

                    // LabelBack_DoubleClick relies on the image panel's parent being the PanelEx
                    // tile, which holds the template in Tag.
                    labelPanel.DoubleClick += LabelBack_DoubleClick;
                    labelName.Click += LabelName_Click;
                    labelID.Click += LabelName_Click;
                    labelSize.Click += LabelName_Click;
                    labelPanel.Click += LabelPanel_Click;
                } 
            }

            // Name-only tiles for tab value 4: one LabelEx per slot, selected state shown by white
            // text on the button colour.
            if (UI010304.Controls.Count <= 0)
            {
                UI010304.Visible = false;
                UI010304.BackColor = Color.White;
                for (int i = 0; i < _pagesize; i++)
                {
                    var labelName = new LabelEx()
                    { 
                        _Radius = 10,
                        _BackColor = Color.FromArgb(242, 242, 242),
                        _BorderColor = Color.Transparent,
                        Width = 262,
                        Height = 38,
                        BackColor = Color.Transparent,
                        Margin = new Padding(5, 5, 0, 0),
                        Padding = new Padding(5, 0, 0, 0),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        AutoSize = false,
                        AutoEllipsis = true,
                        Font = new System.Drawing.Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleLeft,
                        Visible = false
                    };

                    UI010304.Controls.Add(labelName);
                    // The selected state found later by MaskPanel_Click is the white ForeColor set
                    // here on click, so that colour doubles as the selection marker.
                    labelName.Click += MaskPanel_Click;
                    labelName.DoubleClick += LabelBack_DoubleClick;
                } 
            }
        }
        #endregion

        #region 轮询选择模版（搜索条件输入框）
        /// <summary>
        ///  轮询选择模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI010201_TextBoxChanged(object sender, EventArgs e)
        {
            // A new token plus a reset to page 0 makes any list load still in progress stop at its
            // next token check.
            _GUID = Guid.NewGuid().ToString().ToUpper();
            _pageindex = 0;
            LoadTemplate(false, _GUID);
        }
        #endregion

        #region 【加载标签列表】
        /// <summary>
        /// Loads templates in the background, filters and pages them, then fills the visible tile
        /// pool and highlights the selection. When view is true it also rebuilds the preview for
        /// the selected template. A non-empty guid that no longer equals _GUID ends the work early.
        /// </summary>
        private async void LoadTemplate(bool init = false, string guid = "", bool view = true)
        {
            MaskPanel mask = new MaskPanel(UI01, 30, true);
            // GetList runs on a worker thread while a mask covers the left pane; the init flag is
            // passed through unchanged.
            _labels = await Task.Run(() => { return Ts_LabelFormatBLL.GetList(init); });
            mask.Dispose();
            // Only templates of type BITMAP are listed.
            List<Ts_LabelFormat> listLimit = _labels.Where(t => t.Type == Ts_LabelFormat.TYPE.BITMAP).ToList();

            // Templates with no owner are shared and kept; owned ones are kept only for the
            // logged-in master user.
            listLimit = listLimit.Where(t => string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo_POP.id_masteruser).ToList();
             
            string keyword = UI010201.Value.Trim();
            if (!string.IsNullOrEmpty(keyword))
            {
                // The keyword must occur in the name or the ID; Contains is case-sensitive, so
                // "ab" does not match "AB".
                listLimit = listLimit.Where(t => t.Name.Contains(keyword)||t.ID.Contains(keyword)).ToList();
            }


          
            // The count is taken before paging: with 32 matches and _pagesize 15, page index 2
            // keeps the last 2 and _pagecount is 3.
            int pagetotal = listLimit.Count;
            // The empty-list hint shows whenever no template matches the filters.
            UI0105.Visible = listLimit.Count() <= 0;
            listLimit = listLimit.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagetotal = listLimit.Count();
            _pagecount = (int)Math.Ceiling((decimal)pagetotal / _pagesize);
            // Both page buttons appear only when there is more than one page.
            UI010301.Visible = UI010302.Visible  = _pagecount > 1;
             
            // Restores the remembered selection, but only if it is on the current page; otherwise
            // _lblModel stays null and the first tile becomes the selection.
            var _lblModelID = ini.GetValue(Global.Remember, "LABELID");
            if (_lblModel == null && !string.IsNullOrEmpty(_lblModelID))
            {
                _lblModel = listLimit.FirstOrDefault(t => t.ID == _lblModelID);
            }
             
            // Tab value 4 shows name-only tiles; any other value shows rendered picture tiles.
            if (UI010101.Value == 4)
            {
                UI010304.Visible = true;
                UI010303.Visible = false;
                for (int i = 0; i < _pagesize; i++)
                {
                    // Each empty await lets other UI events run, so a newer search or tab change
                    // can replace _GUID before the check below.
                    await Task.Run(() => { });
                    if (!string.IsNullOrEmpty(guid) && guid != _GUID)
                    {
                        break;
                    }

                    // Indexing tiles by i relies on BuilderTemplate having created exactly
                    // _pagesize of them.
                    var labelName = UI010304.Controls[i] as LabelEx;
                    // Slots past the end of the page slice are hidden, so a short last page shows
                    // only its own templates.
                    if (listLimit.Count <= i)
                    {
                        labelName.Visible = false;
                        continue;
                    }
                    labelName.Visible = true;

                    var item = listLimit[i];
                    List<Ts_LabelAttribute> labelList = item.DesignFile;
                     
                    // Every filled tile is first reset to the unselected colours, then the
                    // selected one is restyled below.
                    labelName.ForeColor = Color.FromArgb(51, 51, 51);
                    labelName._BackColor = Color.FromArgb(242, 242, 242);
                     
                    labelName.Text = item.Name;
                    labelName.Tag = item;

                    //当前模版选择-默认首选
                    if (item.ID == _lblModel?.ID || (_lblModel == null && item == listLimit.First()))
                    {
                        // Reached for the tile whose ID matches the selection, or for the first
                        // tile when nothing is selected. In the second case the choice is
                        // remembered under "LABELID" so the next load restores it.
                        labelName.ForeColor = Color.White;
                        labelName._BackColor = UIConfig.GetColor.BtnBackColor;
                        if (_lblModel == null)
                        {
                            ini.SetValue(Global.Remember, "LABELID", item.ID);
                        }
                        _lblModel = item;

                        // The view flag lets callers refresh the list without rebuilding the
                        // preview; each rebuild gets its own _guid.
                        UI010304.ScrollControlIntoView(labelName);
                        if (view)
                        { 
                            _guid = Guid.NewGuid().ToString().ToUpper();
                            await SwitchView(_guid);
                        }
                    }
                }


              
            }
            else
            { 
                // All picture tiles are hidden first; each is shown again only after its thumbnail
                // has been rendered.
                foreach (Control item in UI010303.Controls)
                {
                    item.Visible = false;
                    await Task.Run(() => { });
                }

                UI010304.Visible = false;
                UI010303.Visible = true;

                for (int i = 0; i < _pagesize; i++)
                { 
                    if (listLimit.Count <= i)
                    { 
                        continue;
                    } 

                    // Child controls are found by the Names given in BuilderTemplate.
                    var labelBack = UI010303.Controls[i] as PanelEx;
                    var labelPanel = labelBack.Controls.Find("labelPanel", true).FirstOrDefault() as Panel;
                    var labelName = labelBack.Controls.Find("labelName", true).FirstOrDefault() as Label;
                    var labelID = labelBack.Controls.Find("labelID", true).FirstOrDefault() as Label;
                    var labelSize = labelBack.Controls.Find("labelSize", true).FirstOrDefault() as Label;

                    var item = listLimit[i];
                    List<Ts_LabelAttribute> labelList = item.DesignFile;
                    // A template with no design file stays hidden.
                    if (labelList == null)
                    {
                        continue;
                    }

                    labelName.Text = item.Name;
                    labelID.Text = "ID：" + item.ID;
                     
                    // Width and height are divided by 4 and shown as millimetres; for example, 240
                    // by 160 shows "60*40mm".
                    labelSize.Text = string.Format("{0}*{1}mm", item.Width / 4, item.Height / 4);
                    labelBack.Tag = item;

                    labelBack._BorderColor = Color.Gainsboro;
                    // The thumbnail is rendered from this template plus every child template its
                    // design references and that exists in _labels. Missing child IDs are skipped.
                    List<Ts_LabelFormat> labels = new List<Ts_LabelFormat> { item };

                    foreach (var child in item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId)))
                    {
                        var model = _labels.FirstOrDefault(t => t.ID == child.ItemLabelId);
                        if (model != null)
                        {
                            labels.Add(model);
                        }
                    }
                    int itemCount = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId)).Count();
                    //Get商品输出参数
                    List<Tb_Shopsp> _items = Tb_ShopspBLL.GetList(itemCount, item.Language); 

                    // Sample products, one per child reference, come from Tb_ShopspBLL in the
                    // template's language. Their prices are formatted with _dj_digit, and the
                    // bitmap is built on a worker thread.
                    Bitmap bitmap = await Task.Run(() =>
                    {
                        foreach (var row in _items)
                        { 
                            row.dj_cx = row.dj_cx.Digit(_dj_digit);
                            row.dj_hy = row.dj_hy.Digit(_dj_digit);
                            row.dj_hy_cx = row.dj_hy_cx.Digit(_dj_digit);
                            row.dj_ls = row.dj_ls.Digit(_dj_digit);
                            row.dj_jh = row.dj_jh.Digit(_dj_digit);
                            row.dj_pf = row.dj_pf.Digit(_dj_digit);
                            row.dj_hy2 = row.dj_hy2.Digit(_dj_digit);
                            row.dj_hy3 = row.dj_hy3.Digit(_dj_digit); 
                        }

                        var _coms = SettingBLL.GetList();
                        return BuildLabelControls.Build(_items, labels, null, null, 0, 0, null, null, false, true, false, _coms, false, false, false, false, true);
                    });

                    // Unlike the name-tile branch, a superseded load here returns outright, so the
                    // rest of the tiles on this page stay as they were.
                    if (!string.IsNullOrEmpty(guid) && guid != _GUID) return;

                    labelPanel.BackgroundImage = bitmap;
                    if (bitmap != null)
                    {
                        // A thumbnail that fits the 248 by 156 panel is centred at full size; a
                        // larger one is zoomed down to fit.
                        labelPanel.BackgroundImageLayout = bitmap.Height <= labelPanel.Height && bitmap.Width <= labelPanel.Width ? ImageLayout.Center : ImageLayout.Zoom;
                    }
                    labelBack.Visible = true;
                    //当前模版选择-默认首选
                    if (item.ID == _lblModel?.ID || (_lblModel == null && item == listLimit.First()))
                    {
                        // The selected picture tile is marked by the button colour on its border,
                        // which LabelBack_Click later searches for.
                        labelBack._BorderColor = UIConfig.GetColor.BtnBackColor;
                        if (_lblModel == null)
                        {
                            ini.SetValue(Global.Remember, "LABELID", item.ID);
                        }
                        _lblModel = item;
                         
                        if (view)
                        {
                           
                            _guid = Guid.NewGuid().ToString().ToUpper();
                            await SwitchView(_guid);
                        }
                        // Scrolls the selected tile into view after any preview rebuild has
                        // finished.
                        UI010303.ScrollControlIntoView(labelBack);
                    }
                }
            }
        }


        /// <summary>
        /// Opens the label design form for the double-clicked template, inside the main form's
        /// container. Nothing happens when this form is not hosted by FrmMain.
        /// </summary>
        private void LabelBack_DoubleClick(object sender, EventArgs e)
        {
            FrmMain main = this.ParentForm as FrmMain;
            if (main != null)
            {
                var editFrm = nav.FrmPopLabelDesign;
              
                // A picture tile's image panel reports its PanelEx parent; a name tile is itself
                // the tagged LabelEx.
                if ((sender as Panel)?.Parent is PanelEx labelBack)
                {
                    if (labelBack.Tag is Ts_LabelFormat model)
                    {
                        editFrm._LabelModel = model;
                    }
                }
                else if (sender is LabelEx label)
                {
                    if (label.Tag is Ts_LabelFormat model)
                    {
                        editFrm._LabelModel = model;
                    }
                }

                // The design form is shown even if no template was found in Tag, keeping whatever
                // model it already had.
                main.ShowForm(main.container, editFrm);
            }
        }
        /// <summary>
        /// The name, ID and size labels forward a click to their tile.
        /// </summary>
        private void LabelName_Click(object sender, EventArgs e)
        {
            if ((sender as Label)?.Parent is PanelEx labelBack)
            {
                LabelBack_Click(labelBack, e);
            }
        }
        /// <summary>
        /// The image panel forwards a single click to its tile in the same way.
        /// </summary>
        private void LabelPanel_Click(object sender, EventArgs e)
        {
            if ((sender as Panel)?.Parent is PanelEx labelBack)
            {
                LabelBack_Click(labelBack, e);
            }
        }
        /// <summary>
        /// Selection handler for name tiles: it clears the previous white tile, highlights the
        /// clicked one, remembers it and rebuilds the preview from screen 0.
        /// </summary>
        private async void MaskPanel_Click(object sender, EventArgs e)
        {
            // Finds the previous selection by its white text colour, as set when a tile is
            // selected.
            var labelNameExt = UI010304.Controls.Find<LabelEx>().FirstOrDefault(t=> t.ForeColor == Color.White);
            if (labelNameExt != null)
            {
                labelNameExt.ForeColor = Color.FromArgb(51, 51, 51);
                labelNameExt._BackColor = Color.FromArgb(242, 242, 242);
            }
            if (sender is LabelEx labelName && labelName.Tag is Ts_LabelFormat model)
            {
                labelName.ForeColor = Color.White; 
                labelName._BackColor = UIConfig.GetColor.BtnBackColor;
                _lblModel = model; 
            }

            // Saves the selection under "LABELID" even when the sender carried no template, in
            // which case the previous _lblModel is kept.
            ini.SetValue(Global.Remember, "LABELID", _lblModel.ID);
            _pageIndex = 0; 
            _guid = Guid.NewGuid().ToString().ToUpper();
            await SwitchView(_guid);
        }
        /// <summary>
        /// Selection handler for picture tiles: it resets the old border, marks the new one,
        /// remembers the choice and rebuilds the preview from screen 0.
        /// </summary>
        private async void LabelBack_Click(object sender, EventArgs e)
        {
            // The old selection is found by its border colour, not by a stored reference.
            var selectCtl = UI010303.Controls.Find<PanelEx>().FirstOrDefault(t => t._BorderColor == UIConfig.GetColor.BtnBackColor);
            if (selectCtl != null)
            {
                selectCtl._BorderColor = Color.Gainsboro;
            }
            if (!(sender is PanelEx labelBack))
                return;

            if (labelBack.Tag is Ts_LabelFormat model)
            {
                labelBack._BorderColor = UIConfig.GetColor.BtnBackColor;
                _lblModel = model;
                ini.SetValue(Global.Remember, "LABELID", _lblModel.ID);
                _guid = Guid.NewGuid().ToString().ToUpper();
                _pageIndex = 0;
                await SwitchView(_guid);
            }
        }
        /// <summary>
        /// Moves the template list one page back, then goes through LoadData again; on page 0 it
        /// does nothing.
        /// </summary>
        private async void UI0301_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1) return;
            _pageindex--;
            await LoadData();
        }
        private async void UI0302_Click(object sender, EventArgs e)
        {
            // Nothing happens on the last page, or when there are no pages at all.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            await LoadData();
        }
        #endregion

        #region 标签预览
        /// <summary>
        /// 标签生成
        /// </summary>
        private async Task SwitchView(string guid)
        {
            // Rebuilds the preview canvases in UI02 for the current preview screen. It uses the
            // checked product rows and the selected template, and a call whose guid no longer
            // equals _guid stops before adding more canvases.
            Ts_LabelFormat label = null;
            List<Ts_LabelFormat> labels = null;
            List<Tb_Shopsp> items = null;
            // ProcessTemplateData already clears the canvases and shows a message when there is no
            // data or no template.
            if (!ProcessTemplateData(ref label, ref labels, ref items))
            {
                return;
            }


            if (label == null)
            {
                return;
            }
            List<Ts_LabelAttribute> labelList =  label.DesignFile;

            if (labelList == null)
            {
                return;
            }

            // The old canvases are disposed before the new build, so the pane is empty while the
            // bitmaps are being rendered.
            ClearPreviewCanvases();
  
            var layout = UI050105.Value?.ToString() ?? "";
            int x_count = 1;
            int y_count = 1; 

            #region  -- 预览模式 --
            // For a percentage layout, works out how many scaled labels fit across and down UI02.
            // For example, a label 400 by 300 at 0.50 needs 210 by 160 with gaps, so a 955 by 654
            // pane holds 4 by 4. The "zoom" and "stretch" modes keep 1 by 1, one canvas per
            // screen.
            if (layout.Contains("."))
            {
                // If parsing fails, scale stays 0, each cell is 10 pixels, and the counts become
                // large.
                double.TryParse(layout, out var scale); 
                int bitmapWidth = (int)(label.Width * scale) + 10;
                int bitmapHeight = (int)(label.Height * scale) + 10;
                x_count = UI02.Width / bitmapWidth;
                y_count = UI02.Height / bitmapHeight;

                // The count is kept at 1 or more when the label is wider or taller than the pane.
                if (!(x_count > 0))
                    x_count = 1;
                if (!(y_count > 0))
                    y_count = 1;
            }
            #endregion
            _pageSize = x_count * y_count;
            for (int i = 0; i < _pageSize; i++)
            {
                
                // Absolute sheet index: screen index times canvases per screen plus the slot; for
                // example, screen 2 with 16 slots starts at sheet 32.
                var pageindex = _pageIndex * _pageSize + i;
                // Rendering stops past the last sheet. _pageTotal is updated inside the loop, so
                // later slots check against the real total.
                if (pageindex >= _pageTotal)
                {
                    break;
                }
                int pagesize = 0;
                int pagetotal = 0;
                int pagecount = 0;
                // The builder runs on a worker thread; through its ref arguments it reports items
                // per sheet, the item total and the sheet count.
                var bitmap = await Task.Run(() =>
                {
                    _coms = SettingBLL.GetList();
                    return BuildLabelControls.BuildMaxTemplate(items, label, _labels, pageindex, ref pagesize, ref pagetotal, ref pagecount, null, 0, _coms, true, 1f, false, null, false, true);
                });

                // Sheets equal items divided by items per sheet, rounded up, and screens equal
                // sheets divided by canvases per screen, rounded up. For example, 45 items at 12
                // per sheet make 4 sheets, which is 4 screens with 1 canvas each or 1 screen with
                // 16.
                _pageTotal = (int)Math.Ceiling((double)pagetotal / pagesize);
                _pageCount = (int)Math.Ceiling((double)_pageTotal / _pageSize);

                // Status line with the product count and the 1-based screen position.
                UI050110.Text = $"{"商品数量".ToLang()}:{pagetotal}   {"页数".ToLang()}:{_pageIndex + 1}/{_pageCount}";
                UI050110.Visible = true;

                // The space available to the preview is UI05 minus a 10-pixel margin and the
                // toolbar height; with the designer sizes this is 946 by 654.
                var backW = UI05.Width - 10;
                var backH = UI05.Height - UI0501.Height;
                var canvas_width = bitmap.Width;
                var canvas_height = bitmap.Height;

                #region  -- 预览模式 --
                // A background-image Label serves as the canvas; it starts at x 10, and the slot
                // offsets are added below.
                Label canvas = new Label() { Location = new Point(10, 0), BackColor = Color.Transparent, Dock = DockStyle.None };
                // In stretch mode the canvas keeps the bitmap's own size. UI02 grows to the bitmap
                // plus 31 pixels when the bitmap is larger than the space, and otherwise fills the
                // space less one scroll bar.
                if (layout == "stretch")
                {
                    //预览适应页宽--横屏
                    canvas_width = bitmap.Width;
                    canvas_height = bitmap.Height;


                    canvas.Width = canvas_width;
                    canvas.Height = canvas_height;

                    canvas.BackgroundImage = bitmap;
                    canvas.BackgroundImageLayout = ImageLayout.Center;

                    UI02.Width = canvas_width > backW ? canvas_width + 31 : backW - SystemInformation.VerticalScrollBarWidth;
                    UI02.Height = canvas_height > backH ? canvas_height + 31 : backH - SystemInformation.HorizontalScrollBarHeight;
                }
                else if (layout == "zoom")
                {
                    //整页显示
                    canvas_width = backW;
                    // In zoom mode the canvas takes the full available height, and its width keeps
                    // the bitmap's aspect ratio.
                    canvas_height = backH;

                    canvas.Width = canvas_width;
                    canvas.Height = canvas_height;

                    // Decimal arithmetic avoids integer division; for example, an 800 by 1200
                    // bitmap at a height of 654 gets a width of 436.
                    decimal bitmap_w = bitmap.Width * ((decimal)canvas.Height / bitmap.Height);

                    canvas.Width = (int)bitmap_w;
                    canvas.BackgroundImage = bitmap;
                    canvas.BackgroundImageLayout = ImageLayout.Zoom;

                    UI02.Width = backW;
                    UI02.Height = backH;
                }
                else if (layout.Contains("."))
                {
                    //缩放预览
                    double.TryParse(layout, out var scale);

                    #region  -- 预览模式 --
                    // A percentage layout scales the rendered bitmap directly, for example 1200 by
                    // 800 at 0.75 gives 900 by 600, and sizes UI02 the same way as stretch mode.
                    int bitmapWidth = (int)(bitmap.Width * scale);
                    int bitmapHeight = (int)(bitmap.Height * scale);
                    canvas_width = bitmapWidth;
                    canvas_height = bitmapHeight;

                    canvas.Width = canvas_width;
                    canvas.Height = canvas_height;
                    canvas.BackgroundImage = bitmap;
                    canvas.BackgroundImageLayout = ImageLayout.Zoom;

                    UI02.Width = bitmapWidth > backW ? canvas_width + 31 : backW - SystemInformation.VerticalScrollBarWidth;
                    UI02.Height = bitmapHeight > backH ? canvas_height + 31 : backH - SystemInformation.HorizontalScrollBarHeight;
                    #endregion
                }
               
                // Slots fill rows left to right. With 4 per row, slot 5 lands in column 1, row 1,
                // each step being the canvas size plus a 10-pixel gap.
                int x = i % x_count * (canvas_width + 10);
                int y = i / x_count * (canvas_height + 10);
                canvas.Left = canvas.Left + x;
                canvas.Top = canvas.Top + y;
                canvas.Margin = new Padding(0, 0, 5, 5);
                #endregion

                // A canvas from a superseded build is dropped here instead of being added next to
                // newer ones.
                if (!string.IsNullOrEmpty(guid) && guid != _guid)
                {
                    break;
                }
                UI02.Controls.Add(canvas);
            }
        }

        #endregion

        #region 标签排版
        /// <summary>
        /// 标签排版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnLayout_TextValueChanged(object sender, EventArgs e)
        {
            // Changing the zoom mode rebuilds from screen 0 and remembers the choice, but only
            // when a preview is already showing. This also keeps the initial assignment in Refresh
            // from starting a build.
            var ctls = UI02.Controls;
            if (!(ctls.Count > 0)) return;

            _guid = Guid.NewGuid().ToString().ToUpper();
            _pageIndex = 0;

            ini.SetValue(Global.Remember, "PreviewLayout", UI050105.Value?.ToString() ?? "");
            await SwitchView(_guid);
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnPageFirst_Click(object sender, EventArgs e)
        {
            // Each preview paging handler returns when it cannot move, and otherwise issues a new
            // _guid so any build still running stops.
            if (_pageIndex == 0) return;
            _guid = Guid.NewGuid().ToString().ToUpper();
            _pageIndex = 0;
            await SwitchView(_guid);
        }

        /// <summary>
        /// 上页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnPageUp_Click(object sender, EventArgs e)
        {
            if (_pageIndex < 1) return;
            _guid = Guid.NewGuid().ToString().ToUpper();
            _pageIndex--;
            await SwitchView(_guid);

        }

        /// <summary>
        /// 下页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnPageDn_Click(object sender, EventArgs e)
        {
            // Nothing happens on the last screen, or when no screen count has been computed yet.
            if (_pageIndex == _pageCount - 1 || _pageCount == 0) return;
            _guid = Guid.NewGuid().ToString().ToUpper();
            _pageIndex++;
            await SwitchView(_guid);
        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnPageLast_Click(object sender, EventArgs e)
        {
            // Jumps to the last screen, _pageCount minus 1.
            if (_pageIndex == _pageCount - 1) return;
            _guid = Guid.NewGuid().ToString().ToUpper();
            _pageIndex = _pageCount - 1;
            await SwitchView(_guid);
        }
        #endregion
         
        #region 【模板打开】
        /// <summary>
        /// 模板打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI010401_Click(object sender, EventArgs e)
        {
            // Opens the template manager inside the main form's container; Ctrl+M calls this with
            // null arguments.
            FrmMain main = this.ParentForm as FrmMain;
            if (main != null)
            {
                var editFrm = nav.FrmPopLabelManager;
                main.ShowForm(main.container, editFrm);
            }
        }
        #endregion

        #region 绑定数据新增序号和数量
        /// <summary>
        /// 绑定数据新增序号和数量
        /// </summary>
        /// <param name="list"></param>
        private void BindFill(List<Tb_Shopsp_Print> list)
        {
            // Numbers the rows from 1, zeroes prices the user's rights hide, and formats every
            // price field with _dj_digit. It also stamps the current time and fills in derived
            // text fields.
            var i = 0;
            foreach (var row in list)
            {
                i++;
                row.xh = i;
                #region  -- 权限控制 --
                // Without _authority_dj_jh the dj_jh price is zeroed; without _authority_dj_xs the
                // dj_ls, dj_pf and all three dj_hy prices are zeroed.
                if (!_authority_dj_jh)
                {
                    row.dj_jh = 0;
                }
                if (!_authority_dj_xs)
                {
                    row.dj_ls = 0;
                }
                if (!_authority_dj_xs)
                {
                    row.dj_pf = 0;
                }
                if (!_authority_dj_xs)
                {
                    row.dj_hy = 0;
                    row.dj_hy2 = 0;
                    row.dj_hy3 = 0;
                }
                // A missing dj_cx becomes 0 before formatting.
                if (!row.dj_cx.HasValue)
                {
                    row.dj_cx = 0;
                }
                #endregion
                row.dj_cx = row.dj_cx.Digit(_dj_digit);
                row.dj_hy = row.dj_hy.Digit(_dj_digit);
                row.dj_hy_cx = row.dj_hy_cx.Digit(_dj_digit);
                row.dj_ls = row.dj_ls.Digit(_dj_digit);
                row.dj_jh = row.dj_jh.Digit(_dj_digit);
                row.dj_pf = row.dj_pf.Digit(_dj_digit);
                row.dj_hy2 = row.dj_hy2.Digit(_dj_digit);
                row.dj_hy3 = row.dj_hy3.Digit(_dj_digit);
                row.now_date = DateTime.Now;

                // An empty zjm is filled from the pinyin initials of mc when mc has text.
                if (string.IsNullOrEmpty(row.zjm) && !string.IsNullOrEmpty(row.mc))
                {
                    row.zjm = row.mc.GetFirstPinyin();
                }
                // flag_czfs 1 and 2 pick their own captions; any other value, including null, gets
                // "普通".
                row.mc_czfs = row.flag_czfs.GetValueOrDefault() == 1 ? "称重".ToLang() : (row.flag_czfs.GetValueOrDefault() == 2 ? "计件".ToLang() : "普通".ToLang());
            }
        }
        #endregion

        #region 快捷键的使用
        /// <summary>
        /// Form-level shortcuts: returning true marks the key as handled so it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+F12 and Ctrl+F11 open FrmDbMgr and FrmLogs as dialogs owned by the parent form.
            if (keyData == (Keys.Control | Keys.F12))
            {
                AutoFac.Resolve<FrmDbMgr>().ShowDialog(this.ParentForm);
                return true;
            }
            else if (keyData == (Keys.Control | Keys.F11))
            {
                AutoFac.Resolve<FrmLogs>().ShowDialog(this.ParentForm);
                return true;
            }
            else if (keyData == (Keys.Control | Keys.M))
            {
                UI010401_Click(null, null);
                return true;
            }
               

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 标签样式切换
        private async void UI010401_TabChanged(object sender, EventArgs e)
        { 
            // A new _GUID stops any list load still running before the tab's list is reloaded.
            _GUID = Guid.NewGuid().ToString().ToUpper();

            var LABELDISPLAY = ini.GetValue(Global.Remember, "LABELDISPLAY");
            // If the remembered display differs from the new one, the selection is dropped, so the
            // new list selects its first template again.
            if (!string.IsNullOrEmpty(LABELDISPLAY) && LABELDISPLAY != (sender?.ToString() ?? ""))
            {
                _lblModel = null;
            }
            // The sender's string form is stored as the display value that LoadData compares with
            // "4".
            ini.SetValue(Global.Remember, "LABELDISPLAY", sender?.ToString() ?? "");

            await Task.Run(() => { });
            // The list is reloaded from _pageindex as it stands, with the preview rebuilt for the
            // selection.
            LoadTemplate(false, _GUID);
        }

        /// <summary>
        /// Disposes every preview canvas, then empties the collection. Disposing inside the foreach
        /// is followed by Clear, so every canvas is released and UI02 ends up empty.
        /// </summary>
        private void ClearPreviewCanvases()
        { 
            foreach (Control item in UI02.Controls)
            {
                item.Dispose();
            }

            UI02.Controls.Clear();
        }
        #endregion
         
        #region 处理模版数据
        /// <summary>
        /// Returns the selected template, the full template list and the checked product rows
        /// mapped to Tb_Shopsp. It shows a message and returns false when there is no product data
        /// or no selected template.
        /// </summary>
        private bool ProcessTemplateData(ref Ts_LabelFormat label, ref List<Ts_LabelFormat> labels, ref List<Tb_Shopsp> items)
        { 
            label = _lblModel;
            labels = _labels;
            var _dataList = new List<Tb_Shopsp_Print>();
            // Product rows come from the JSON file at DirUtil.ItemData; an empty file leaves the
            // list empty.
            var dataJson = TextUtil.ReadToFile(DirUtil.ItemData);
            if (!string.IsNullOrEmpty(dataJson))
            {
                _dataList = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(dataJson);
                if (_dataList != null)
                {
                    // Only rows with check set are used, and their prices are formatted with
                    // _dj_digit before mapping.
                    _dataList = _dataList.Where(t => t.check).ToList();
                    foreach (var row in _dataList)
                    { 
                        row.dj_cx = row.dj_cx.Digit(_dj_digit);
                        row.dj_hy = row.dj_hy.Digit(_dj_digit);
                        row.dj_hy_cx = row.dj_hy_cx.Digit(_dj_digit);
                        row.dj_ls = row.dj_ls.Digit(_dj_digit);
                        row.dj_jh = row.dj_jh.Digit(_dj_digit);
                        row.dj_pf = row.dj_pf.Digit(_dj_digit);
                        row.dj_hy2 = row.dj_hy2.Digit(_dj_digit);
                        row.dj_hy3 = row.dj_hy3.Digit(_dj_digit); 
                    }
                    items = EntityUtil.Mapper<Tb_Shopsp>(_dataList);
                }
            }

            // No checked rows: the preview and the status line are cleared, and the dialog is
            // shown before returning false.
            if (!_dataList.Any())
            {
                ClearPreviewCanvases(); 
                UI050110.Visible = false;
                using (Messages msgs2 = new Messages("请选择商品数据".ToLang(), true, true))
                {
                    msgs2.ShowDialog();
                    return false;
                }
            }
            else if (label == null)
            {
                // There is data but no template is selected: the same clearing is done, with a
                // different message.
                ClearPreviewCanvases();
                UI050110.Visible = false;
                using (Messages msgs2 = new Messages("请选中打印标签".ToLang(), true, true))
                {
                    msgs2.ShowDialog();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 扫码下载
        /// <summary>
        /// 扫码下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI050101_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before generating images for download; any answer other than
            // OK cancels.
            using (Messages msgs = new Messages("确定要生成图片下载吗？".ToLang(), false, false, null, null, 1, "可用于转发好友、发朋友圈、发布抖音等"))
            {
                if (msgs.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            Ts_LabelFormat label  = null;
            List<Ts_LabelFormat> labels = null;
            List<Tb_Shopsp> items = null;
            // When there is no data, the user sees the message from ProcessTemplateData and then a
            // second one.
            if (!ProcessTemplateData(ref label, ref labels, ref items))
            {
                using (Messages msgs = new Messages("暂无海报数据".ToLang(), true, true))
                {
                    msgs.ShowDialog(this.ParentForm);
                }
                return;
            }
             
            // The scan dialog gets the same template, template list and product rows as the
            // preview.
            using (FrmPopLabelScan frm = AutoFac.Resolve<FrmPopLabelScan>())
            {
                frm.label = label;
                frm.labels = labels;
                frm.items = items;
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region 导出海报 
        /// <summary>
        /// 导出海报 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI050102_Click(object sender, EventArgs e)
        {
            // Export needs a preview on screen; it then rebuilds every sheet from the data, not
            // from the canvases.
            if (!(UI02.Controls.Count > 0))
            {
                using (Messages msgs = new Messages("暂无导出数据".ToLang(), true, true))
                {
                    msgs.ShowDialog(this.ParentForm);
                }
                return;
            }

            #region 获取文件夹

            // The folder dialog starts at the remembered export folder if it still exists, or at
            // "D:" otherwise.
            var SelectedPath = "D:";
            var foldPath = ini.GetValue(Global.Remember, "POPEXPORTPATH");
            if (!string.IsNullOrEmpty(foldPath) && System.IO.Directory.Exists(foldPath))
            {
                SelectedPath = foldPath;
            }
            FolderBrowserDialog fbd = new FolderBrowserDialog() { Description = "请选择文件路径", ShowNewFolderButton = true, SelectedPath = SelectedPath };
            if (fbd.ShowDialog(this) != DialogResult.OK) return;
            foldPath = fbd.SelectedPath;

            if (string.IsNullOrEmpty(foldPath))
            {
                return;
            }

            // A chosen folder that does not exist is created, and the choice is remembered for
            // next time.
            if (!System.IO.Directory.Exists(foldPath))
            {
                System.IO.Directory.CreateDirectory(foldPath);
            }

            ini.SetValue(Global.Remember, "POPEXPORTPATH", foldPath);
            #endregion

            // The mask covers the right pane; the finally block disposes it on every exit,
            // including the early return when there is no data.
            MaskPanel mask = new MaskPanel(UI05, 30, true, "正在导出".ToLang());
            try
            {
                Ts_LabelFormat label = null; 
                List<Ts_LabelFormat> labels = null;
                List<Tb_Shopsp> items = null;
                if (!ProcessTemplateData(ref label, ref labels, ref items))
                {
                    return;
                }
                await Task.Run(() =>
                {
                    int pagesize = 1;
                    int pagetotal = 1;
                    int pagecount = 1; 
                    _coms = SettingBLL.GetList();
                    // The loop bound is read again each pass, and BuildMaxTemplate updates
                    // pagecount through ref. Starting at 1 renders sheet 0 first, and the loop
                    // then runs for as many sheets as the builder reports.
                    for (int i = 0; i < pagecount; i++)
                    {
                        var img = BuildLabelControls.BuildMaxTemplate(items, label, labels, i, ref pagesize, ref pagetotal, ref pagecount, null, 0, _coms, true, 1f, false, null, false, true);
                        // Sheets with no image, or a template with an empty name, are skipped; the
                        // files are named after the template with a 1-based sheet number, such as
                        // "Name_1.jpg".
                        if (img != null && !string.IsNullOrEmpty(label.Name))
                        {
                            var path = $"{foldPath}\\{label.Name}_{i + 1}.jpg";
                            Bitmap bmp = (Bitmap)img.Clone();
                            // Through a file stream, as the folder path is joined with a Windows separator.
                            using (var file = System.IO.File.Create(path)) bmp.Save(file, ImageFormat.Jpeg);
                        }  
                    }
                });
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported; the success message is shown only when no
                // exception occurred.
                JalriMex.LabelBuild.Utility.Log.Error(ex.Message ?? "");
                using (Messages msgs = new Messages("导出失败".ToLang(), true, true))
                {
                    msgs.ShowDialog(this.ParentForm);
                }
                return;
            }
            finally
            {
                mask.Dispose();
            }
            using (Messages msgs = new Messages("导出成功".ToLang(), true, true))
            {
                msgs.ShowDialog(this.ParentForm);
            }
        }
        #endregion

        #region 打印海报
        /// <summary>
        /// 打印海报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI050103_Click(object sender, EventArgs e)
        {
            Ts_LabelFormat label = null;
            List<Ts_LabelFormat> labels = null;
            List<Tb_Shopsp> items = null;
            // The print dialog gets the template, the product rows and all templates, and the
            // print flag is set.
            if (!ProcessTemplateData(ref label, ref labels, ref items))
            {
                return;
            }
              
            using (FrmPopLabelPrint frm = AutoFac.Resolve<FrmPopLabelPrint>()) 
            { 
                frm._label = label;
                frm._print = true; 
                frm._list = items; 
                frm._labels = labels; 
                // Only a print confirmed with OK goes on to the optional clearing below.
                if (frm.ShowDialog(this.ParentForm) != DialogResult.OK)
                {
                    return;
                }
                //处理清空功能
                var PRINTCLEANSP = ini.GetValue(Global.Remember, "PRINTCLEANSP");
                // The clearing switch comes from the remembered settings, and from Setting.ini in
                // the program folder when it is not remembered.
                if (string.IsNullOrEmpty(PRINTCLEANSP))
                {
                    PRINTCLEANSP = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "Setting.ini").GetValue(Global.Remember, "PRINTCLEANSP");
                }
                // With "1", the saved product data file is overwritten with an empty list, so the
                // next preview finds no checked rows.
                if (PRINTCLEANSP == "1")
                {
                    if (_list == null)
                        _list = new List<Tb_Shopsp_Print>();
                    _list.Clear();
                    TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(_list));
                    BindFill(_list);
                }
            };
        }
        #endregion

        #region 一键成片
        /// <summary>
        /// Passes the same template, template list and product rows to the video dialog; when
        /// ProcessTemplateData fails it shows a further "暂无数据" message.
        /// </summary>
        private void UI050104_Click(object sender, EventArgs e)
        {
            Ts_LabelFormat label = null;
            List<Ts_LabelFormat> labels = null;
            List<Tb_Shopsp> items = null;
            if (!ProcessTemplateData(ref label, ref labels, ref items))
            {
                using (Messages msgs2 = new Messages("暂无数据".ToLang(), true, true))
                {
                    msgs2.ShowDialog(this.ParentForm);
                }
                return;
            }

            using (FrmMakeVideo frm = AutoFac.Resolve<FrmMakeVideo>())
            {
                frm.label = label;
                frm.labels = labels;
                frm.items = items;
                frm.ShowDialog(this);
            };
        }
        #endregion
    }
}
