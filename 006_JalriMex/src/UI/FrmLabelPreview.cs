/*
 * Renders a paged preview of the label template `_label` filled with product rows, inside a
 * scrollable panel with a chosen zoom layout. On load the form restores the remembered layout
 * (default "zoom") and works out how many products fit on one page. It then fetches that many
 * rows; for ESL products it also blanks price fields according to `_mode`. `LoadData` renders the
 * current page to a bitmap through `BuildLabelControls` and shows it as the background of a new
 * `Label` inside `UI02`, disposing the labels it replaces. The page buttons, the layout box and
 * Esc all drive `LoadData` or closing, and `_label` and `Tb_ShopspBLL` must be set before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmLabelPreview : FrmBase
    {

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public bool _print = false;
        public Ts_LabelFormat _label = null;
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        public int _mode = 0;
        /// <summary>
        /// The four paging fields are passed by ref to the template builders, which may rewrite
        /// them; `_pagesize` is recomputed on load before any render.
        /// </summary>
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        private int _pagesize = 10;
        public List<Tb_Shopsp> _list = null;

        public FrmLabelPreview()
        {
            InitializeComponent();
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
        }

        private void FrmLabelPreview_Load(object sender, EventArgs e)
        {
            try
            {
                // The values are the layout codes `LoadData` understands: "zoom", "stretch", or a
                // dotted number used as a scale factor.
                Dictionary<string, object> items = new Dictionary<string, object> {
                    { "整页显示".ToLang(), "zoom" },
                    { "适应页宽".ToLang(), "stretch" },
                    { "25%", "0.25" },
                    { "50%", "0.50" },
                    { "75%", "0.75" },
                  { "100%", "1.00" },
                };
                string layout = ini.GetValue(Global.Remember, "PreviewLayout");
                btnLayout.Items = items;
                // An ini value that is missing or not among the listed values falls back to
                // fitting the whole page.
                if (string.IsNullOrEmpty(layout) || !items.ContainsValue(layout))
                {
                    layout = "zoom";
                }
                if (Product.Type == PCLASS.ESL || Product.Type == PCLASS.POP)
                {
                    var field = (from t in _label.DesignFile where !string.IsNullOrEmpty(t.ItemLabelId) select t);
                    // For ESL and POP, one page holds one product per design element with an
                    // `ItemLabelId`, at least 1; for example, three such elements give pages of 3.
                    _pagesize = field.Count() <= 0 ? 1 : field.Count();
                }
                else
                {
                    // Otherwise a page is the label grid, with each dimension clamped to at least
                    // 1, so 2 columns and 0 rows give 2 products per page.
                    int ColumnNum = _label.ColumnNum < 1 ? 1 : _label.ColumnNum;
                    int RowNum = _label.RowNum < 1 ? 1 : _label.RowNum;
                    _pagesize = ColumnNum * RowNum;
                }
                _list = Tb_ShopspBLL.GetList(_pagesize, _label.Language);
                if (Product.Type == PCLASS.ESL)
                {
                    foreach (var item in _list)
                    {
                        // `_mode` 1 keeps `dj_cx` and clears `dj_hy`, 2 keeps `dj_hy` and clears
                        // `dj_cx`, and any other value clears both.
                        if (_mode == 1)
                        {
                            item.dj_hy = default(decimal);
                        }
                        else if (_mode == 2)
                        {
                            item.dj_cx = default(decimal);
                        }
                        else
                        {
                            item.dj_cx = default(decimal);
                            item.dj_hy = default(decimal);
                        }
                    }
                }
                // If setting `Value` raises `TextValueChanged`, the handler returns early because
                // `UI02` is still empty, so the first render comes from the call below.
                btnLayout.Value = layout;
                LoadData();
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}");
            }
        }

        private void UI0302_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1) return;
            _pageindex--;
            LoadData();
        }

        private void UI0303_Click(object sender, EventArgs e)
        {
            // Stays put on the last page, and when the builder reported no pages at all.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            LoadData();
        }

        private void LoadData()
        {
            if (_label == null) return;
            var DesignFile = _label.DesignFile;
            if (DesignFile == null) return;
            Bitmap bmp;
            if (Product.Type == PCLASS.POP)
            {
                // POP rendering gets the component list with each `content` set to its `name`, so
                // fields show their names.
                var list = SettingBLL.GetList();
                foreach (Tb_Component item in list)
                {
                    item.content = item.name;
                }
                bmp = BuildLabelControls.BuildMaxTemplate(_list, _label, _labels, _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, 0, list, false, 1f, false, null,false,true);
            }
            else if (Product.Type == PCLASS.ESL)
            {
                bmp = BuildLabelControls.BuildMaxTemplate(_list, _label, _labels, _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, 0, null, false, 1f, false, null, false, false);
            }
            else
            {
                // This path passes `_pageindex` by ref as well, so the builder may change the
                // current page.
                bmp = BuildLabelControls.BuildTemplate(ref _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, false, _list, _label, _labels, 0, false, true);
            }
            string layout = btnLayout.Value.ToString();
            Label UI0101 = new Label
            {
                Location = new Point(21, 21),
                BackColor = Color.Transparent,
                Dock = DockStyle.None
            };
            // "stretch" shows the bitmap at its own size; when it is larger than the viewport,
            // `UI02` grows to that size plus 31 so `UI00` scrolls; otherwise `UI02` fills the
            // viewport minus a scrollbar.
            if (layout == "stretch")
            {
                int width = bmp.Width;
                int height = bmp.Height;
                UI0101.Width = width;
                UI0101.Height = height;
                UI0101.BackgroundImage = bmp;
                UI0101.BackgroundImageLayout = ImageLayout.Center;
                UI02.Width = width > UI00.Width ? width + 31 : UI00.Width - SystemInformation.VerticalScrollBarWidth;
                UI02.Height = height > UI00.Height ? height + 31 : UI00.Height - SystemInformation.HorizontalScrollBarHeight;
            }
            else if (layout == "zoom")
            {
                // "zoom" fits the bitmap in the viewport keeping its aspect ratio. With `UI00` at
                // 1200×610 the box is 1179×589: an 800×400 bitmap gives w = 800·589/400 = 1178, so
                // 1178×589. A 1600×400 bitmap gives w = 2356, which is too wide, so the height
                // becomes 400·1179/1600 = 294 and the width 1179.
                int width = UI00.Width - 21;
                int height = UI00.Height - 21;
                UI0101.Width = width;
                UI0101.Height = height;
                decimal w = bmp.Width * ((decimal)UI0101.Height / (decimal)bmp.Height);
                if (w > width)
                {
                    UI0101.Height = (int)(bmp.Height * ((decimal)width / (decimal)bmp.Width));
                    w = width;
                }
                UI0101.Width = (int)w;
                UI0101.BackgroundImage = bmp;
                UI0101.BackgroundImageLayout = ImageLayout.Zoom;
                UI02.Width = UI00.Width;
                UI02.Height = UI00.Height;
            }
            else if (layout.Contains("."))
            {
                // The layout string is the scale factor, for example "0.50" turns an 800×400
                // bitmap into a 400×200 label.
                double.TryParse(layout, out double num);
                int width = (int)(bmp.Width * num);
                int height = (int)(bmp.Height * num);
                UI0101.Width = width;
                UI0101.Height = height;
                UI0101.BackgroundImage = bmp;
                UI0101.BackgroundImageLayout = ImageLayout.Zoom;
                UI02.Width = width > UI00.Width ? width + 31 : UI00.Width - SystemInformation.VerticalScrollBarWidth;
                UI02.Height = height > UI00.Height ? height + 31 : UI00.Height - SystemInformation.HorizontalScrollBarHeight;
            }
            // Shows the total reported by the builder and the 1-based page number.
            UI0304.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
            // The old controls are copied out before `Clear` so each one, and its image unless it
            // is the new bitmap, can be disposed after removal.
            var oldControls = UI02.Controls.Cast<Control>().ToList();
            UI02.Controls.Clear();
            foreach (var old in oldControls)
            {
                if (old.BackgroundImage != null && old.BackgroundImage != bmp)
                    old.BackgroundImage.Dispose();
                old.Dispose();
            }
            UI02.Controls.Add(UI0101);
        }

        private void UI0301_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLabelPreview_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps the canvas at least as large as the viewport, minus a scrollbar, whenever
                // the window resizes.
                if (UI02.Width < UI00.Width)
                    UI02.Width = UI00.Width - SystemInformation.VerticalScrollBarWidth;
                if (UI02.Height < UI00.Height)
                    UI02.Height = UI00.Height - SystemInformation.HorizontalScrollBarHeight;
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc goes through the same handler as the back button and is consumed here.
            if (keyData == Keys.Escape)
            {
                UI0301_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnLayout_TextValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores layout changes until a first page has been rendered.
                if (this.UI02.Controls.Count <= 0)
                {
                    return;
                }
                // The choice is saved before re-rendering, so it survives even if the render
                // throws.
                ini.SetValue(Global.Remember, "PreviewLayout", $"{btnLayout.Value}");
                LoadData();
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}");
            }
        }
    }
}
