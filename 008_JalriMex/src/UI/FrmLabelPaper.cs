/*
 * Shows the label papers returned by Ts_LabelFormatBLL as a grid of tiles, lets the user filter,
 * page through and select one, then hands the choice back through the ReutrnModel event and
 * closes. Build lays out a fixed set of empty tiles sized to fill UI031, and LoadData fills them
 * from the cached _labels list for the current page. LoadData's paging depends on the page size
 * that Build computes, so Build must run first; the load handler and the resize handler both call
 * them in that order. The selected paper is kept in _label and is also marked on screen by the
 * selection color of its tile.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelPaper : FrmBase
    {
        /// <summary>
        /// Must be assigned before the form loads, because the first LoadData(true) fetches the
        /// paper list from it.
        /// </summary>
        public JalriMex.IBLL.ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public FrmLabelPaper()
        {
            InitializeComponent();

            UI01.Text = "选择标签纸";

            // Only width changes rebuild the grid; a resize that changes only the height keeps the
            // old tiles and page size. The captured width holds the last width seen.
            var width = Width;
            SizeChanged += (_e, _o) =>
            {
                if (Width == width) return;
                width = Width;
                Build();
                // reload is passed so the list is fetched again and the page moves to show the
                // current selection.
                LoadData(true);
            };

            UI0204.Keyboard = true;
            // Opens the on-screen keyboard for the name search box.
            UI0204.KeyboardClick += (_e, _o) => OpenKeyboard(UI0204.txtText);
            UI0101.BringToFront();
        }
        /// <summary>
        /// 默认返回标签纸
        /// </summary>
        public Tb_Label_Paper _labelPaper = null;

        /// <summary>
        /// 返回值
        /// </summary>
        /// <param name="model"></param>
        public delegate void ValueHandle(Tb_Label_Paper model);
        /// <summary>
        /// Raised with the chosen paper just before the form closes, by either the use button or
        /// the not-use button.
        /// </summary>
        public event ValueHandle ReutrnModel;

        /// <summary>
        /// Current selection; set by clicking a tile or by LoadData when it picks a default.
        /// </summary>
        private Tb_Label_Paper _label = null;
        /// <summary>
        /// Every paper from the last fetch; searches and paging filter this list without fetching
        /// again.
        /// </summary>
        private List<Tb_Label_Paper> _labels = new List<Tb_Label_Paper>();
        /// <summary>
        /// 页数
        /// </summary>
        private int _pageindex = 0, _pagecount = 0, _pagetotal = 0, _pagesize = 10;

        private void FrmLabelPaper_Load(object sender, EventArgs e)
        {
            Build();
            LoadData(true);
        }

        /// <summary>
        /// 重新计算分页
        /// </summary>
        private void Build()
        {
            // Tiles are rebuilt from scratch because their count and size depend on the panel
            // size.
            UI031.Controls.Clear();

            int margin = 5;
            int width = 220;//预计每个占位控件宽度
            int height = 190;//预计每个占位控件高度
            int flowWidth = (UI031.Width - UI031.Padding.Left * 2);
            int flowHeight = (UI031.Height - UI031.Padding.Top * 2);
            // Here rows counts tiles across the width and columns counts lines down the height.
            // With the designer's 1240x614 panel and left padding 5: flowWidth is 1230, rows =
            // 1230/225 = 5, columns = 614/195 = 3, so a page holds 15 tiles.
            int rows = Math.Max(1, (flowWidth) / (margin + width));
            int columns = Math.Max(1, (flowHeight) / (margin + height));
            _pagesize = rows * columns;
            _pagesize = _pagesize <= 0 ? 0 : _pagesize;
            // The space left after the gaps is split evenly, and the remainder goes to the last
            // tile of each line. For 1230 wide: 1180 is left, 236 per tile, remainder 0, so the
            // line-end tile gets 10 extra. Height: 614-30 = 584, 194 per tile, and the last line
            // gets 584%3+10 = 12 extra.
            int surplusWidth = flowWidth - rows * margin * 2;//剩余宽度
            int surplusMarginRight = surplusWidth % rows + margin * 2;//每一行最后一个右边距加上剩余宽度
            int labelWidth = surplusWidth / rows;//实际每个占位控件宽度
            int surplusHeight = flowHeight - columns * margin * 2;
            int surplusMarginBottom = surplusHeight % columns + margin * 2;
            int labelHeight = surplusHeight / columns;
            for (int i = 1; i <= _pagesize; i++)
            {
                PanelEx labelBack = new PanelEx()
                {
                    Name = "labelBack",
                    Width = labelWidth,
                    Height = labelHeight,
                    BackColor = System.Drawing.Color.Transparent,
                    _Border = 2,
                    _BorderColor = System.Drawing.Color.Gainsboro,
                    _Radius = 15,
                    Margin = new Padding(0, 0, margin * 2, margin * 2),
                    Padding = new Padding(3, 3, 3, 0),
                    Visible = false
                };
                // The line-end tile absorbs the gap and the remainder instead of keeping a right
                // margin.
                if (i % rows == 0)
                {
                    labelBack.Width += surplusMarginRight;
                    labelBack.Margin = new Padding(0, 0, 0, margin * 2);
                }

                // The last line is taller by the height remainder and has no bottom margin. This
                // step runs after the line-end step, so its margin replaces that one; the final
                // tile ends with no margin on any side.
                if (i > (_pagesize - rows))
                {
                    labelBack.Height += surplusMarginBottom;
                    labelBack.Margin = new Padding(0, 0, margin * 2, 0);

                    if (_pagesize == i)
                    {
                        labelBack.Margin = new Padding(0, 0, 0, 0);
                    }
                }
                UI031.Controls.Add(labelBack);

                // The mask panel over each tile takes the clicks, so the click handler below is
                // attached to it rather than to the tile.
                var maskpanel = new MaskPanel(labelBack);
                Panel paperPanel = new Panel()
                {
                    Name = "paperPanel",
                    BackColor = System.Drawing.Color.Transparent,
                    Dock = DockStyle.Fill,                    
                    BackgroundImageLayout= ImageLayout.Center
                };
                labelBack.Controls.Add(paperPanel);

                Label paperName = new Label()
                {
                    Name = "paperName",
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    AutoSize = false,
                    AutoEllipsis = false,
                    Height = 30,
                    Dock = DockStyle.Bottom,
                    Font = new System.Drawing.Font(JalriMex.LabelBuild.Utility.Global.DefaultFontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    TextAlign = System.Drawing.ContentAlignment.BottomLeft,
                    Padding = new Padding(5, 5, 0, 0)
                };
                Label paperSize = new Label()
                {
                    Name = "paperSize",
                    ForeColor = System.Drawing.Color.FromArgb(91, 91, 91),
                    AutoSize = false,
                    AutoEllipsis = false,
                    Height = 23,
                    Dock = DockStyle.Bottom,
                    Font = new System.Drawing.Font(JalriMex.LabelBuild.Utility.Global.DefaultFontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    TextAlign = System.Drawing.ContentAlignment.TopLeft,
                    Padding = new Padding(5, 0, 0, 5)
                };
                Panel paperBorder = new Panel()
                {
                    BackColor = System.Drawing.Color.FromArgb(242, 242, 242),
                    Width = labelBack.Width - 6,
                    Left = 3,
                    Height = 1
                };
                // A one-pixel strip along the top of the name label that acts as a separator.
                paperName.Controls.Add(paperBorder);

                labelBack.Controls.Add(paperName);
                labelBack.Controls.Add(paperSize);
                maskpanel.Click += (_o, _e) =>
                {
                    // The previous selection is found by color: a label in the grid whose
                    // ForeColor equals the selection color is reset to the normal color, and its
                    // tile border goes back to gray.
                    Label check = (from t in UI031.Controls.Find<Label>(true)
                                   where t.ForeColor == UIConfig.GetColor.BtnBackColor
                                   select t).FirstOrDefault();
                    if (check != null)
                    {
                        check.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        (check.Parent as PanelEx)._BorderColor = System.Drawing.Color.Gainsboro;
                    }
                    // The paperName label's Tag carries the paper set by LoadData; if the Tag
                    // holds no paper, the click only clears the old mark.
                    Label ctl = (_o as MaskPanel).Parent.Controls.Find("paperName", true).FirstOrDefault() as Label;
                    if (ctl != null && ctl.Tag is Tb_Label_Paper item)
                    {
                        (ctl.Parent as PanelEx)._BorderColor = UIConfig.GetColor.BtnBackColor;
                        ctl.ForeColor = UIConfig.GetColor.BtnBackColor;
                        _label = item;
                    }
                };
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private async void LoadData(bool reload = false)
        {
            // Masks the whole form while the list is fetched on a background task; the mask is
            // removed once the await returns.
            var mask = new MaskPanel(this, 30, true);
            if (reload)
            {
                _labels = await Task.Run(() =>
                {
                    return Ts_LabelFormatBLL.GetPaper();
                });
            }
            mask.Dispose();
            string keyword = UI0204.Value.Trim();
            string paperWidth = UI0202.Value.Trim();
            string paperHeight = UI0203.Value.Trim();
            // A blank box applies no filter; a non-numeric entry leaves the parsed value at 0, and
            // that 0 is still compared.
            int.TryParse(paperWidth, out int width);
            int.TryParse(paperHeight, out int height);

            var _listWhere = _labels.ToList();
            if (!string.IsNullOrEmpty(paperWidth))
            {
                _listWhere = _listWhere.Where(t => t.Width.Equals(width)).ToList();
            }
            if (!string.IsNullOrEmpty(paperHeight))
            {
                _listWhere = _listWhere.Where(t => t.Height.Equals(height)).ToList();
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                // The keyword matches part of the name, or is compared with the width and height
                // values.
                _listWhere = _listWhere.Where(t =>
                    t.Mc.Contains(keyword) ||
                    t.Width.Equals(keyword) ||
                    t.Height.Equals(keyword)
                ).ToList();
            }
            // A paper passed in through _labelPaper replaces the current selection with its match
            // in the filtered list, or with null if the filter removed it.
            if (_labelPaper != null && !string.IsNullOrEmpty(_labelPaper.Id))
            {
                _label = _listWhere.FirstOrDefault(t => t.Id == _labelPaper.Id);
            }

            // On reload the page jumps to the one holding the selection: at index 23 with 15 per
            // page, page 23/15 = 1, which is the second page.
            if (_label != null & reload)
            {
                var index = _listWhere.IndexOf(_listWhere?.FirstOrDefault(t => t.Id == _label.Id));
                _pageindex = index / _pagesize;
            }

            var listLimit = _listWhere.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

            _pagetotal = _listWhere.Count();
            // Rounded up so that a partial last page counts: 31 papers at 15 per page give 3
            // pages.
            _pagecount = (int)Math.Ceiling((double)_pagetotal / _pagesize);
            UI030203.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
            // The no-data image shows only when the filter leaves nothing.
            UI031.BackgroundImage = _pagetotal > 0 ? null : Properties.Resources.loadNotData;
            for (int i = 0; i < UI031.Controls.Count; i++)
            {
                Control ctl = UI031.Controls[i];

                // Tiles past the end of this page's items are hidden; the others are reset to
                // unselected before being filled.
                if (listLimit.Count <= i)
                {
                    ctl.Visible = false;
                    continue;
                }

                ctl.Visible = true;
                Tb_Label_Paper item = listLimit[i];
                var paperName = ctl.Controls.Find("paperName", true).FirstOrDefault();
                var paperSize = ctl.Controls.Find("paperSize", true).FirstOrDefault();
                var paperPanel = ctl.Controls.Find("paperPanel", true).FirstOrDefault();
                (paperName.Parent as PanelEx)._BorderColor = System.Drawing.Color.Gainsboro;
                paperName.Text = item.Mc;
                paperName.Tag = item;
                paperName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                paperSize.Text = $"{item.Width}*{item.Height}mm";
                // The tile matching _label is marked. When nothing is selected, the first item on
                // the page becomes the selection, so paging with _label cleared selects the first
                // paper of that page.
                if (item.Id == _label?.Id)//选中项
                {
                    (ctl as PanelEx)._BorderColor = UIConfig.GetColor.BtnBackColor;
                    paperName.ForeColor = UIConfig.GetColor.BtnBackColor;
                    _label = item;
                }
                else if (_label == null && item == listLimit.First())
                {
                    (ctl as PanelEx)._BorderColor = UIConfig.GetColor.BtnBackColor;
                    paperName.ForeColor = UIConfig.GetColor.BtnBackColor;
                    _label = item;
                }

                // A preview image of the paper is loaded from its file by Id. Images that fit the
                // panel are centered, and larger ones are zoomed to fit.
                var bitmap = JalriMex.LabelBuild.Utility.ConvertUtil.FileToBitmap(FileUtil.GetPaperFile(item.Id));
                paperPanel.BackgroundImage = bitmap;
                if (bitmap != null)
                {
                    paperPanel.BackgroundImageLayout = ((bitmap.Height) <= paperPanel.Height && (bitmap.Width) <= paperPanel.Width) ? ImageLayout.Center : ImageLayout.Zoom;
                }
            }
        }

        private void UI030201_Click(object sender, EventArgs e)
        {
            // Returns if already on the first page. Clearing _label lets LoadData select the first
            // paper of the new page.
            if (_pageindex < 1) return;
            _label = null;
            _pageindex--;
            LoadData();
        }

        private void UI030202_Click(object sender, EventArgs e)
        {
            // Returns if already on the last page, or if there are no pages.
            if (_pageindex == (_pagecount - 1) || _pagecount == 0) return;
            _label = null;
            _pageindex++;
            LoadData();
        }

        private void UI0102_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UI0205_Click(object sender, EventArgs e)
        {
            // A new search restarts at the first page and filters the cached list without fetching
            // again.
            _pageindex = 0;
            LoadData();
        }

        private void BtnUse_Click(object sender, EventArgs e)
        {
            // If nothing is selected, a message is shown and the form stays open.
            if (_label == null)
            {
                using (var msg = new Messages("请选择标签后再操作", true, true, null, null, 1, ""))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            //根据标签纸的宽高计算标签实打尺寸 乘于分辨率（暂时设定）
            _label.Width = _label.Width * 4;
            // Width and height are multiplied by 4 on the selected object itself, before it is
            // passed to the event.
            _label.Height = _label.Height * 4;
            ReutrnModel?.Invoke(_label);
            this.Close();
        }

        private void UI06_Click(object sender, EventArgs e)
        {
            // Returns the passed-in paper with its Id emptied.
            _labelPaper.Id = "";
            ReutrnModel?.Invoke(_labelPaper);
            this.Close();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        { // 解决ESC关闭窗体闪一下的问题
            // Escape closes the form here, and returning true keeps the key from being handled
            // again.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
