/*
 * Renders a paged, scalable preview of a label template filled with product data. Load fills the
 * scale choices, restores the remembered layout, works out how many labels fit on one page,
 * fetches that many products, clears price fields according to _mode, and then calls LoadData.
 * LoadData draws the current page to a bitmap through BuildLabelControls, which also updates the
 * page counters through ref arguments. It then places the bitmap in a new Label sized for the
 * chosen layout and swaps that Label into UI02, which sits inside the scrolling panel UI00. _label
 * and Tb_ShopspBLL must be set before the form loads, because Load uses both; if either is
 * missing, the exception is only logged.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelPreview : FrmBase
    {
        #region 属性...

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; } //商品属性

        #endregion

        #region 变量...

        public bool _print = false; //第一次加载标签
        public Ts_LabelFormat _label = null; //当前标签
        /// <summary>
        /// Passed to every template builder together with _label.
        /// </summary>
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>(); //默认标签
        public int _mode = 0; //促销或热卖

        /// <summary>
        /// Zero-based page index. _pagesize, _pagetotal and _pagecount are rewritten by the
        /// builders through ref arguments on each LoadData.
        /// </summary>
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        /// <summary>
        /// The default of 10 is replaced in Load before any data is fetched.
        /// </summary>
        private int _pagesize = 10;
        public List<Tb_Shopsp> _list = null;

        #endregion

        #region 构造函数...

        public FrmLabelPreview()
        {
            InitializeComponent();

            // Maximizing to the working area keeps the form from covering the taskbar.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region 窗体事件...

        private void FrmLabelPreview_Load(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, object> items = new Dictionary<string, object>();
                // The saved value is used only if it matches one of the values below; otherwise
                // the layout falls back to "zoom".
                string previewlayout = ini.GetValue(Global.Remember, "PreviewLayout");

                items.Add("整页显示", "zoom");
                items.Add("适应页宽", "stretch");
                items.Add("25%", "0.25");
                items.Add("50%", "0.50");
                items.Add("75%", "0.75");
                items.Add("100%", "1.00");
                btnLayout.Items = items;

                if (string.IsNullOrEmpty(previewlayout) || !items.ContainsValue(previewlayout))
                {
                    previewlayout = "zoom";
                }

                //ESL和POP标签
                if (Product.Type == PCLASS.ESL || Product.Type == PCLASS.POP)
                {
                    var list = from t in _label.DesignFile where !string.IsNullOrEmpty(t.ItemLabelId) select t;
                    // One label per design item that has an ItemLabelId. For example, 3 such items
                    // give a page size of 3, and none gives 1.
                    _pagesize = list.Count() <= 0 ? 1 : list.Count();
                }
                else
                {
                    int colnum = _label.ColumnNum < 1 ? 1 : _label.ColumnNum;
                    int rownum = _label.RowNum < 1 ? 1 : _label.RowNum;
                    // Column and row counts below 1 are treated as 1. For example, 3 columns × 4
                    // rows gives 12 labels per page.
                    _pagesize = colnum * rownum;
                }

                //只取预览一页标签的数据
                _list = this.Tb_ShopspBLL.GetList(_pagesize);

                //非ESL商品价格
                if (Product.Type != PCLASS.ESL)
                {
                    foreach (Tb_Shopsp item in _list)
                    {
                        // _mode 1 clears dj_hy, _mode 2 clears dj_cx, and any other value clears
                        // both.
                        if (_mode == 1)
                        {
                            item.dj_hy = 0;
                        }
                        else if (_mode == 2)
                        {
                            item.dj_cx = 0;
                        }
                        else
                        {
                            item.dj_cx = 0;
                            item.dj_hy = 0;
                        }
                    }
                }

                // Must be set before LoadData, which reads btnLayout.Value. If this raises
                // TextValueChanged, that handler returns early because UI02 has no children yet.
                btnLayout.Value = previewlayout;

                LoadData(); //加载页面                
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }

        //上一页
        private void UI0302_Click(object sender, EventArgs e)
        {
            // Already on the first page.
            if (_pageindex < 1)
                return;

            _pageindex--;

            LoadData();
        }

        //下一页
        private void UI0303_Click(object sender, EventArgs e)
        {
            // Stays put on the last page or when there are no pages.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
                return;

            _pageindex++;

            LoadData();
        }

        private void LoadData()
        {
            if (_label == null) return;

            List<Ts_LabelAttribute> controls = _label.DesignFile;
            if (controls == null)
                return;

            Bitmap picture;

            if (Product.Type == PCLASS.POP)
            {
                // POP components show their own name as content in the preview.
                List<Tb_Component> list = SettingBLL.GetList();
                foreach (Tb_Component item in list)
                {
                    item.content = item.name;
                }

                picture = BuildLabelControls.BuildMaxTemplate(_list, _label, _labels, _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, 0, list, false, 1f, false);
            }
            else if (Product.Type == PCLASS.ESL)
            {
                picture = BuildLabelControls.BuildMaxTemplate(_list, _label, _labels, _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, 0, null, false, 1f, false);
            }
            else
            {
                // Unlike the other builders, BuildTemplate also takes _pageindex by ref, so it may
                // change the current page.
                picture = BuildLabelControls.BuildTemplate(ref _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, false, _list, _label, _labels, 0, false);
            }

            string layout = btnLayout.Value.ToString();
            int width, height;

            //预览图片父对象label
            Label label = new Label
            {
                Location = new Point(21, 21),
                BackColor = Color.Transparent,
                Dock = DockStyle.None
            };

            //自拉伸
            if (layout == "stretch")
            {
                width = picture.Width;
                height = picture.Height;
                label.Width = width;
                label.Height = height;
                label.BackgroundImage = picture;
                label.BackgroundImageLayout = ImageLayout.Center;

                // The panel grows to the image plus 31 pixels of margin (21 offset and 10 spare)
                // when the image is larger than the viewport. Otherwise it fills the viewport
                // minus a scrollbar's width. For example, a 1500-pixel-wide picture in a
                // 1200-pixel viewport gives 1531.
                UI02.Width = width > UI00.Width ? width + 31 : UI00.Width - SystemInformation.VerticalScrollBarWidth;
                UI02.Height = height > UI00.Height ? height + 31 : UI00.Height - SystemInformation.HorizontalScrollBarHeight;
            }
            //整页显示
            else if (layout == "zoom")
            {
                width = UI00.Width - 21;
                height = UI00.Height - 21;
                label.Width = width;
                label.Height = height;

                // The width is scaled by the height ratio to keep the aspect ratio. For example, a
                // 1000×2000 picture in a 589-pixel-high label gives 294.5, truncated to 294.
                decimal x = picture.Width * ((decimal)label.Height / picture.Height);
                label.Width = (int)x;
                label.BackgroundImage = picture;
                label.BackgroundImageLayout = ImageLayout.Zoom;

                UI02.Width = UI00.Width;
                UI02.Height = UI00.Height;
            }
            //其它缩放
            else if (layout.Contains("."))
            {
                // The factor comes from the option values such as "0.50". For example, an 800×600
                // picture at 0.50 becomes 400×300.
                double.TryParse(layout, out double y);
                int w = (int)(picture.Width * y);
                int h = (int)(picture.Height * y);
                width = w;
                height = h;
                label.Width = width;
                label.Height = height;
                label.BackgroundImage = picture;
                label.BackgroundImageLayout = ImageLayout.Zoom;

                UI02.Width = w > UI00.Width ? width + 31 : UI00.Width - SystemInformation.VerticalScrollBarWidth;
                UI02.Height = h > UI00.Height ? height + 31 : UI00.Height - SystemInformation.HorizontalScrollBarHeight;
            }

            // Shows the total count and a 1-based "page/pages" position.
            UI0304.Text = string.Format("{0}：{1}   {2}/{3}", "总数".ToLang(), _pagetotal, _pageindex + 1, _pagecount);

            // The children are copied first because Clear empties the collection, and they are
            // still needed for disposal below.
            List<Control> old = UI02.Controls.Cast<Control>().ToList();
            UI02.Controls.Clear();
            UI02.Controls.Add(label);

            // The previous label and its picture are no longer shown, so release them.
            foreach (Control c in old)
            {
                // The image is taken before the control is disposed, then disposed separately.
                Image img = c.BackgroundImage;
                c.Dispose();
                img?.Dispose();
            }
        }

        private void UI0301_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmLabelPreview_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps UI02 at least as large as the visible area after a resize, leaving room
                // for a scrollbar.
                if (UI02.Width < UI00.Width)
                {
                    UI02.Width = UI00.Width - SystemInformation.VerticalScrollBarWidth;
                }
                if (UI02.Height < UI00.Height)
                {
                    UI02.Height = UI00.Height - SystemInformation.HorizontalScrollBarHeight;
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }

        //预览界面快捷键Esc，关闭预览界面
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc closes the form through the same path as the Return button.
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
                // Ignores changes until LoadData has placed a preview, so setup in Load neither
                // saves the layout nor renders twice.
                if (UI02.Controls.Count <= 0) return;

                // Saves the chosen layout so the next preview opens with it.
                ini.SetValue(Global.Remember, "PreviewLayout", btnLayout.Value?.ToString() ?? "");

                LoadData();
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }

        #endregion
    }
}
