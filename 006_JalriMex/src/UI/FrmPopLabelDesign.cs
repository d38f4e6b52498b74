/*
 * Runs a label-template designer window. The constructor fills the property editors' choices,
 * converts their units, wires their change events and registers the form as an application message
 * filter. Assigning _LabelModel resets paging, rebuilds the canvas through LoadData, offers a
 * creation dialog through AddNew when no model is given, and rebuilds the components. LoadData
 * loads resources and categories and then calls BindItemLabelTemplate, which renders one preview
 * tile for each allowed template, twenty tiles to a page. Pressing a tile starts a drag by putting
 * a LabelControl that carries the preview bitmap on the form. The BLL properties must be set
 * before _LabelModel is assigned, because that path queries them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Data;
using System.Drawing;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.UI
{
    /// <summary>
    /// 窗口：商品标签
    /// </summary>
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter
    {
        private MoveLabelControl _Mlc = new MoveLabelControl();
        private LabelControl _Canvas;
        private LabelControl _lc = null;
        private string _SerialNoText = "2C0547C36747";
        private string _labelID;
        /// <summary>
        /// Both flags are static, so every open instance of this form shares them rather than
        /// keeping its own.
        /// </summary>
        private static bool CtlChanged;
        private static bool ValChanged;
        private int _copyIndex = 0;
        private System.ComponentModel.IContainer components = null;

        public Label UI01;
        public LabelEx UI0101;
        public LabelEx UI0102;
        public LabelEx UI0103;
        public LabelEx UI0104;
        public Label UI0300;
        public FlowLayoutPanel UI03;
        public ScalePanel UI04;
        public PercentageEx UI0401;
        public Label UI0500;
        public Label UI0200;
        public FlowLayoutPanel UI02;
        public ButtonEx UI0201;
        public ButtonEx UI0203;
        public Label UI020203;
        public Label UI030001;
        public Label UI030002;
        public FlowLayoutPanel UI05;
        public FlowLayoutPanel UI0503;
        public TextBoxEx labelName;
        public NumericBoxEx labelHeight;
        public NumericBoxEx labelWidth;
        public ColorPanel labelBackColor;
        public FlowLayoutPanel UI0501;
        public Label UI050101;
        public NumericBoxEx lblWidth;
        public NumericBoxEx lblHeight;
        public NumericBoxEx lblX;
        public NumericBoxEx lblY;
        public LocationEx UI050102;
        public FlowLayoutPanel UI0502;
        public Label UI050201;
        public NumericBoxEx lblFontSize;
        public DropDownEx lblFamilyName;
        public TextAlignEx lblAlignment;
        public ColorPanel lblForeColor;
        public ColorPanel lblBackColor;
        public System.Windows.Forms.ResourceEx lblResource;
        public Label UI020001;
        public Label UI030003;
        public AlignSet UI0402;
        public LabelEx UI0107;
        public LabelEx UI0108;
        public Label UI0100;
        public FontStyleEx lblBold;
        public CheckListEx labelAppSize;
        public DropDownEx labelTag;
        public RadioBoxEx lblVideoType;
        public LabelEx UI0504;
        public TextBoxEx lblName;
        public Label UI0301;
        public Label UI0302;
        public DropDownEx labelMode;
        public DropDownEx labelSize;
        public DropDownEx labelDirection;
        public DropDownEx labelTagChild;
        private DisplayIndexEx UI050221;
        private RadioBoxEx labelNotPrint;
        private RadioBoxEx lblNotPrint;
        private AlignLabel AlignLabel1;

        /// <summary>
        /// The _LabelModel setter adds each newly assigned model here, unless an entry with the
        /// same ID is already present.
        /// </summary>
        public List<Ts_LabelFormat> _labelList { get; set; } = new List<Ts_LabelFormat>();
        private Ts_LabelFormat _lm;
        public Ts_LabelFormat _LabelModel
        {
            get
            {
                return _lm;
            }
            set
            {
                _lm = value;
                // A null model is not added, but the reset and reload below still run.
                if (_lm != null && _labelList != null && _labelList.FirstOrDefault(t => t != null && t.ID == _lm.ID) == null)
                {
                    _labelList.Add(_lm);
                }
                // Paging restarts at the first page and the mode editor at its first choice, 0,
                // before the designer is rebuilt.
                _pageindex = 0;
                labelMode.Value = 0;
                // LoadData runs synchronously only until its first awaited call that does not
                // finish at once. AddNew and the calls after it can therefore run before the
                // categories and template tiles are loaded.
                LoadData();
                AddNew();
                Canvas_Click(null, null);
                BuildComponent();
            }
        }
        /// <summary>
        /// 标签模板
        /// </summary>
        private List<Ts_LabelFormat> _all_label => Ts_LabelFormatBLL.GetList(false);
        /// <summary>
        /// 标签分类
        /// </summary>
        private List<Ts_LabelCategory> _categorys = null;
        /// <summary>
        /// 页码
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// 当前页数
        /// </summary>
        private int _pagecount = 0;
        /// <summary>
        /// 总条数
        /// </summary>
        private int _pagetotal = 0;
        /// <summary>
        /// 每页数量
        /// </summary>
        private int _pagesize = 20;
        /// <summary>
        /// 所有资源
        /// </summary>
        private List<Resource> resources = null;
        /// <summary>
        /// 存在的资源ID
        /// </summary>
        private List<string> ext_resourceid_list => Tb_ResourceBLL.GetList().Select(t => t.id).ToList();
        /// <summary>
        /// Each read of _all_label or ext_resourceid_list calls the matching BLL again, so these
        /// properties must be assigned before any code that reads them. The constructor itself does
        /// not use them.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }
        public FrmPopLabelDesign()
        {
            InitializeComponent();

            UI0200.Text = "组件".ToLang();
            UI0300.Text = "商品模板".ToLang();

            //大小
            var labControls = UI05.Controls.Find<Control>(true);
            // Size editors under UI05 are switched from px to mm. NumericBoxEx editors whose title
            // contains the localized font-size word keep px, while every DecimalBoxEx with a px
            // unit is switched; any other unit is left as it is.
            foreach (var lab in labControls)
            {
                var nb = lab as NumericBoxEx;
                if (nb != null)
                {
                    if (!nb.Title.Contains("字号".ToLang()) && nb.Unit != null && nb.Unit.ToLower() == "px")
                    {
                        nb.Unit = "mm";
                    }
                    // Continue skips the DecimalBoxEx check for a control already handled as a
                    // NumericBoxEx.
                    continue;
                }
                var dnb = lab as DecimalBoxEx;
                if (dnb != null)
                {
                    if (dnb.Unit != null && dnb.Unit.ToLower() == "px")
                    {
                        dnb.Unit = "mm";
                    }
                }
            }


            //字体
            var fonts = new Dictionary<string, object>();

            // The font choices are the installed families that also appear in Global.FontList,
            // with duplicate names dropped and sorted by name. A font listed in Global.FontList
            // but not installed never appears.
            var iFonts = new System.Drawing.Text.InstalledFontCollection();
            var iFontList = iFonts.Families;
            foreach (var iFont in iFontList)
            {
                var key = iFont.Name;
                if (!fonts.ContainsKey(key) && Global.FontList.Contains(key))
                    fonts.Add(key, key);
            }

            fonts = fonts.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
            this.lblFamilyName.Items = fonts;

            //模式
            var labelModes = new Dictionary<string, object>()
            {
                { "正常", 0 },
                { "促销价", 1 },
                { "会员价", 2 },
            };
            labelMode.Items = labelModes;

            //尺寸
            var sizes = new Dictionary<string, object>()
            {
                { "A2(420*594mm)", "A2" },
                { "A3(297*402mm)", "A3" },
                { "A4(210*297mm)", "A4" },
                { "A5(148*210mm)", "A5" },
                { "A6(105*148mm)", "A6" },
                { "A7(74*105mm) ", "A7" },
                { "自定义 ", "Custum" },
            };
            labelSize.Items = sizes;
            // The default A4 is chosen before the handler is attached, so this first choice never
            // reaches LabelSize_TextValueChanged; the direction editor below follows the same
            // order.
            labelSize.Value = "A4";
            labelSize.TextValueChanged += LabelSize_TextValueChanged;

            //方向
            var directions = new Dictionary<string, object>()
            {
                { "纵向", "0" },
                { "横向", "1" },
            };
            labelDirection.Items = directions;
            labelDirection.Value = "0";
            labelDirection.TextValueChanged += LabelDirection_TextValueChanged;

            this.UI050102.Click += Location_ValueChanged;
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

            this.UI0402.ClickChanged += UI0402_ClickChanged;
            this.labelAppSize.CheckedChanged += LabelAppSize_CheckedChanged;
            this.labelTag.TextValueChanged += LabelTag_TextValueChanged;
            this.UI050221.Click += DisplayIndex_Click;
            this.lblNotPrint.CheckedChanged += LblNotPrint_CheckedChanged;

            UI0501.Height = 280;

            var canvasName = LTYPE.Canvas.ToString();
            var barcodeName = LTYPE.Barcode.ToString();
            var dateTimeName = LTYPE.DateTime.ToString();
            var decimalName = LTYPE.Decimal.ToString();
            var expirationName = LTYPE.Expiration.ToString();
            var fieldName = LTYPE.Field.ToString();
            var qrcodeName = LTYPE.QRcode.ToString();
            var textName = LTYPE.Text.ToString();
            var pictureName = LTYPE.Picture.ToString();
            var imageName = LTYPE.Image.ToString();
            var labelName = LTYPE.Label.ToString();
            var colorpanelName = LTYPE.StoreInfo.ToString();
            // The text styling editors get a Tag made of the Text and StoreInfo type names joined
            // with no separator. lblNotPrint and UI050221 below get a comma-separated list of ten
            // type names.
            Control[] setControls =
            {
                lblForeColor, lblBackColor, lblBold, lblAlignment, lblFamilyName, lblFontSize
            };
            foreach (var c in setControls)
            {
                c.Tag = textName + colorpanelName;
            }

            lblResource.Tag = imageName ?? "";
            lblName.Tag = labelName ?? "";
            lblNotPrint.Tag = UI050221.Tag =
                barcodeName + "," + dateTimeName + "," + decimalName + "," + expirationName + "," + fieldName + "," + qrcodeName + "," + textName + "," + pictureName + "," + imageName + "," + colorpanelName;

            AlignLabel1.EventHandler += AlignLabel_Click;
            // As a message filter, the form's PreFilterMessage sees the messages of every window
            // on the application's message loop, not only its own.
            Application.AddMessageFilter(this);
        }
        /// <summary>
        /// 新封面
        /// </summary>
        private async void AddNew()
        {
            // Awaiting an empty task returns control to the caller first, so the rest of this
            // method continues later on the UI thread, after the _LabelModel setter has finished
            // its calls.
            await Task.Run(() => { });
            // The creation dialog appears only when no model is set. A model it returns is passed
            // to SetLabel, and closing the dialog with any result other than OK exits this window.
            if (_LabelModel == null)
            {
                using (var m = new FrmPopLabelAdd())
                {
                    m.ReutrnModel += model =>
                    {
                        SetLabel(model);
                    };
                    if (m.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        Exit();
                }
            }
        }

        private void FrmDesign_Shown(object sender, EventArgs e)
        {
            BuildComponent();
            this.Focus();
        }
        #region IMessageFilter 成员
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            // For message id 513, the deepest control under the cursor decides whether AlignLabel1
            // is shown.
            if (m.Msg == 513)
            {
                var ctl = GetControl(this);
                if (null != ctl)
                {
                    // Names are wrapped in commas and searched with surrounding commas, so only a
                    // whole name matches: "alLeft" finds ",alLeft," but a name such as "alLeftX"
                    // does not. A hidden control under the cursor leaves AlignLabel1 unchanged.
                    string setControlName = ",alLeft,alLRMiddle,alRight,alTop,alTBMiddle,alBottom,";
                    if (setControlName.Contains("," + ctl.Name + ",") && ctl.Visible)
                    {
                        this.AlignLabel1.Visible = true;
                    }
                    else if (ctl.Visible)
                    {
                        this.AlignLabel1.Visible = false;
                    }

                }
            }
            // Returning false lets every message continue to its target, so the filter only
            // observes.
            return false;
        }
        #endregion
        private Control GetControl(Control C)
        {
            // Descends from the given control through the child under the cursor at each level and
            // returns the deepest one. When no child lies at that point, the current control is
            // returned, so a non-null C never yields null.
            Control ctl = C.GetChildAtPoint(C.PointToClient(Cursor.Position));
            if (null == ctl)
                return C;
            else
                return GetControl(ctl);
        }
        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        private async void LoadData()
        {
            // A missing, unparsable, zero or negative PRICEMULTIPLE setting falls back to 1. For
            // example, a stored "1.5" gives a multiple of 1.5, which is shared with UI04 and shown
            // in UI0401.
            float.TryParse(string.Format("{0}", FrmBase.ini.GetValue(Global.Remember, "PRICEMULTIPLE")), out float _multiple);
            if (_multiple <= 0)
            {
                _multiple = 1;
            }
            UI04._multiple = _multiple;
            this.UI0401.Value = (decimal)_multiple;
            // Places the alignment bar 400 pixels from the form's right edge.
            UI0402.Left = this.Width - 400;
            // The canvas starts as a 400 by 400 mm square, converted to pixels through
            // UI04._mmtopixels.
            int initwidth = 400;
            // The previous canvas's child controls are cleared before it is replaced.
            if (_Canvas != null)
            {
                _Canvas.Controls.Clear();
                _Canvas = null;
            }
            //逻辑
            _Canvas = new LabelControl()
            {
                Name = "canvas",
                Width = Convert.ToInt32(initwidth * UI04._mmtopixels),
                Height = Convert.ToInt32(initwidth * UI04._mmtopixels),
                Location = new System.Drawing.Point(21, 21),
                BackColor = Color.White,
            };
            this.UI04.Controls.Clear();
            this.UI04.Controls.Add(_Canvas);
            // Removing the handler before adding it keeps exactly one Canvas_Click subscription on
            // UI04, however often LoadData runs.
            this.UI04.Click -= Canvas_Click;
            this.UI04.Click += Canvas_Click;
            this._Canvas.Click -= Canvas_Click;
            this._Canvas.Click += Canvas_Click;

            var lblResources = new Dictionary<string, object>();
            resources = Tb_ResourceBLL.GetList();
            // Resource names are the keys, so when two resources share a name the first one's id
            // is kept.
            foreach (var r in resources)
            {
                if (lblResources.ContainsKey(r.mc))
                    continue;
                lblResources.Add(r.mc, r.id);
            }
            lblResource.Items = lblResources;

            // Categories with an empty id are dropped. The first remaining category is selected,
            // or the value becomes null when none remain.
            _categorys = await Ts_LabelFormatBLL.GetCategory();
            _categorys = _categorys.Where(t => !string.IsNullOrEmpty(t.id)).ToList();
            labelTag.Items = _categorys.ToDictionary(t => t.mc, t => (object)t.id);
            labelTag.Value = _categorys.FirstOrDefault()?.id;

            #region 
            // SetLabel and the template list run only after the category query completes.
            SetLabel(_LabelModel);

            await BindItemLabelTemplate();
            #endregion
        }

        /// <summary>
        /// 商品模板列表
        /// </summary>
        private async Task BindItemLabelTemplate()
        {
            try
            {
                // The next line reads _all_label again and keeps only templates whose Language
                // matches the current UI language.
                var all_label = this._all_label;
                all_label = _all_label.Where(t => t.Language == LangUtil.Lang.ToWebLang()).ToList();
                // Old tiles have their background image cleared and are disposed before the panel
                // is emptied.
                foreach (var control in UI03.Controls.Cast<Control>().ToList())
                {
                    (control as Control).BackgroundImage = null;
                    (control as Control).Dispose();
                }
                UI03.Controls.Clear();

                // Templates are limited to shared ones with no IdMasterUser and to those owned by
                // the logged-in master user. This wider list is also used below to resolve child
                // templates.
                var labelListLimit = all_label.Where(t => string.IsNullOrEmpty(t.IdMasterUser) || t.IdMasterUser == LoginInfo_POP.id_masteruser).ToList();
                //控件尺寸与边距
                int ctlMargin = 10;
                // Tiles are square; for example, a UI0300 width of 300 gives 300 - 18 - 20 = 262
                // pixels.
                int ctlWidth = UI0300.Width - 18 - ctlMargin * 2;
                // BITMAP templates and the Promotion and VIP modes are left out of the list and
                // out of the page count.
                var lblLimit = labelListLimit.Where(t => t.Type != Ts_LabelFormat.TYPE.BITMAP && t.Mode != (int)GoodsLabelSelfMode.Promotion && t.Mode != (int)GoodsLabelSelfMode.VIP);
                _pagetotal = lblLimit.Count();
                // _pagecount holds the number of pages: 45 templates give ceiling(45 / 20) = 3
                // pages, and page index 2 skips 40 templates and takes the last 5.
                _pagecount = (int)Math.Ceiling(_pagetotal * 1.0 / _pagesize);
                var listLimit = lblLimit.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                foreach (var item in listLimit)
                {
                    List<Ts_LabelAttribute> labelList = item.DesignFile;
                    #region 标签
                    Panel labelBack = new Panel()
                    {
                        Width = ctlWidth,
                        Height = ctlWidth,
                        BackColor = Color.FromArgb(248, 249, 250),
                        Margin = new Padding(ctlMargin, ctlMargin, 0, 0),
                        Padding = new Padding(ctlMargin, ctlMargin, ctlMargin, 0),
                    };
                    UI03.Controls.Add(labelBack);

                    Panel labelPanel = new Panel()
                    {
                        BackColor = Color.Transparent,
                        Dock = DockStyle.Fill,
                        BackgroundImageLayout = ImageLayout.Center,
                    };
                    labelBack.Controls.Add(labelPanel);

                    Label labelName = new Label()
                    {
                        Name = "title",
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Text = item.Name,
                        AutoSize = false,
                        AutoEllipsis = true,
                        Height = 40,
                        Dock = DockStyle.Bottom,
                        Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleLeft,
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
                        Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        TextAlign = ContentAlignment.MiddleRight,
                    };
                    // The copy link sits inside the title label, docked to its right edge.
                    labelName.Controls.Add(btnLabelCopy);
                    btnLabelCopy.Click -= UI0207_Click;
                    btnLabelCopy.Click += UI0207_Click;

                    labelBack.Controls.Add(labelName);
                    #endregion
                    // A template without a design file keeps its tile but gets no preview. Later
                    // templates and the pager visibility update below still run.
                    if (labelList == null)
                        continue;

                    List<Ts_LabelFormat> labels = new List<Ts_LabelFormat>() { item };
                    // Design-file attributes with an ItemLabelId refer to other templates. Each
                    // one found in the owner-limited list is rendered together with the parent,
                    // and ids that are not found are skipped.
                    var childLabels = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                    foreach (var child in childLabels)
                    {
                        var model = labelListLimit.FirstOrDefault(t => t.ID == child.ItemLabelId);
                        if (model != null)
                        {
                            labels.Add(model);
                        }
                    }
                    // The goods count equals the number of child references, with a minimum of 1,
                    // so a template with three child references passes 3 to Tb_ShopspBLL.GetList.
                    int itemCount = childLabels.Count() <= 0 ? 1 : childLabels.Count();
                    var items = Tb_ShopspBLL.GetList(itemCount, item.Language);

                    // The preview bitmap is rendered on a worker thread, and the loop resumes
                    // afterwards to place it, so tiles fill in one after another.
                    Bitmap bitmap = await Task.Run(() =>
                    {
                        var components = SettingBLL.GetList();
                        #region BuildLabelControls        
                        return BuildLabelControls.Build(items, labels, null, null, 0, 0, null, null, false, true, false, components, false, false, false, false, true, 0);
                        #endregion
                    });
                    // The outer tile is named by template ID and the inner panel by template name.
                    // MaskPanel_MouseDown reads the parent's name as the dragged label's
                    // ItemLabelId.
                    labelBack.Name = item.ID;

                    labelPanel.BackgroundImage = bitmap;
                    // Previews taller than the panel are scaled down with Zoom; the others are
                    // centered at their own size.
                    labelPanel.BackgroundImageLayout = bitmap.Height > labelPanel.Height ? ImageLayout.Zoom : ImageLayout.Center;
                    // The Tag holds the bitmap that MaskPanel_MouseDown copies onto the dragged
                    // control.
                    labelPanel.Tag = bitmap;
                    labelPanel.Name = item.Name;
                    // Removing each handler before adding it keeps one subscription per mouse
                    // event.
                    labelPanel.MouseDown -= MaskPanel_MouseDown;
                    labelPanel.MouseDown += MaskPanel_MouseDown;
                    labelPanel.MouseMove -= MaskPanel_MouseMove;
                    labelPanel.MouseMove += MaskPanel_MouseMove;
                    labelPanel.MouseUp -= MaskPanel_MouseUp;
                    labelPanel.MouseUp += MaskPanel_MouseUp;
                }
                // The pager labels show only when there is more than one page.
                UI0301.Visible = UI0302.Visible = _pagecount > 1;
                RecycleUtil.ClearMemory();
            }
            catch (Exception ex)
            {
                // Any failure stops the loop and is logged by its message only. Tiles already
                // added stay in place, and the pager visibility is not updated.
                Log.Info("BindItemLabelTemplate=>" + ex.Message);
            }
        }

        #region 商品模板事件
        private void MaskPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a tile panel whose Tag holds its rendered Bitmap starts a drag; other senders
            // are ignored.
            var control = sender as Panel;
            if (control != null && control.Tag is Bitmap bitmap)
            {
                Point cursor = Cursor.Position;
                // The dragged LabelControl has the Label type and shows the preview stretched. It
                // links back to its template through an ItemLabelId taken from the tile's name.
                this._lc = new LabelControl()
                {
                    AutoSize = false,
                    Padding = new Padding(1, 1, 1, 1),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Border = ButtonBorderStyle.Solid,
                    BorderColor = Color.Blue,
                    SelectLabel = Global.SelectBackColor,
                    LabelType = LTYPE.Label,
                    ItemLabelId = control.Parent.Name,
                    Name = control.Name,
                    BackgroundImage = bitmap,
                    BackgroundImageLayout = ImageLayout.Stretch,
                };
                // Its size is the bitmap size times the price multiple: a 200 by 100 pixel preview
                // with a multiple of 1.5 becomes 300 by 150.
                this._lc.Width = Convert.ToInt32(bitmap.Width * UI04._multiple);
                this._lc.Height = Convert.ToInt32(bitmap.Height * UI04._multiple);
                // Screen cursor coordinates become form-relative ones by subtracting the parent
                // form's offsets and the template list's offsets.
                var x = cursor.X - this.ParentForm.Left - UI03.Left;
                var y = cursor.Y - this.ParentForm.Top - UI03.Top - 54;//商品模板列表(ScrollBars)的坐标Y
                this._lc.Location = new Point(x, y);
                // The control is added to the form itself, not to the canvas, and brought to the
                // front so it draws above the other panels.
                this.Controls.Add(_lc);
                this._lc.BringToFront();
                this._Canvas.Refresh();
            }
        }
        #endregion
    }
}
