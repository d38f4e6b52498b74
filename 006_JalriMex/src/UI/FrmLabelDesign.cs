/*
 * Sets up a designer window for label and product templates. The constructor does most of the
 * work. It sizes the property panels for the current product type, fills the combo boxes, and
 * wires the value-changed handlers. It then tags each property editor with the element types it
 * applies to. Assigning _LabelModel merges that template and its linked templates into _labelList,
 * then calls LoadData. The form also acts as an application-wide message filter, which shows or
 * hides the labelCopy1 popup on left clicks. GetNewId asks the business layer for an ID and falls
 * back to a random GUID if that call fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using ResourceEx = System.Windows.Forms.ResourceEx;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        #region 初始化

        string _labelID;

        public event EventHandler ReutrnModel;

        LabelControl _Canvas;

        public Ts_LabelFormat _PriceLabel;

        /// <summary>
        /// 打印模板
        /// </summary>
        public Ts_LabelFormat _LabelModel
        {
            // Returns the backing field only; the setter does all the work.
            get => _lm;
            set
            {
                _lm = value;
                // A template is merged only when it is non-null, the list exists, and no entry
                // already has its ID, so assigning the same template twice adds nothing. The
                // linked templates added below are not checked against the list, so they can
                // appear more than once.
                if (_lm != null && _labelList != null && _labelList.FirstOrDefault(t => t != null && t.ID == _lm.ID) == null)
                {
                    _labelList.Add(_lm);
                    // 处理不是新洲系统 且新洲系统有的模板的问题
                    var lms = _all_label.Where(t => t != null
                    && t.Mode != ModeType.仅运营
                    && t.XtId == _lm.ID
                    && !string.IsNullOrEmpty(_lm.ID)
                    && !string.IsNullOrEmpty(t.XtId)).ToList();
                    // ToList never returns null, so only the Any check matters here.
                    if (lms != null && lms.Any())
                    {
                        _labelList.AddRange(lms);
                    }
                    // A 新洲 template that has its own XtId also pulls in its siblings, meaning
                    // every non-新洲 template with the same XtId. The 新洲 template itself is excluded
                    // by the mode test.
                    if (_lm.Mode == ModeType.新洲 && !string.IsNullOrEmpty(_lm.XtId))
                    {
                        var xtlms = _all_label.Where(t => t.XtId == _lm.XtId && t.Mode != ModeType.新洲);
                        if (xtlms != null && xtlms.Any())
                        {
                            _labelList.AddRange(xtlms);
                        }
                    }
                }
                // LoadData runs on every assignment, including null and templates already in the
                // list.
                LoadData();
            }
        }
        Ts_LabelFormat _lm;
        /// <summary>
        /// These flags are static, so their values are shared by every open instance of this form.
        /// </summary>
        static bool CtlChanged;
        static bool ValChanged;
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        public ITs_LabelTypeColumnBLL Ts_LabelTypeColumnBLL { get; set; }

        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// Each read calls GetList(false) again. The setter above can therefore fetch the full list
        /// twice in one assignment.
        /// </summary>
        List<Ts_LabelFormat> _all_label
        {
            get { return Ts_LabelFormatBLL.GetList(false); }
        }

        /// <summary>
        /// Starts empty. If it is set to null, the _LabelModel setter skips merging but still calls
        /// LoadData.
        /// </summary>
        public List<Ts_LabelFormat> _labelList { get; set; } = new List<Ts_LabelFormat>();

        /// <summary>
        /// The sample barcode text is chosen by product type: ESL gets the short value and every
        /// other type gets the 13-digit one.
        /// </summary>
        string _BarcodeText
        {
            get { return Product.Type == PCLASS.ESL ? "10001" : "6920174736922"; }
        }



        MoveLabelControl _Mlc = new MoveLabelControl();

        bool closeAfterSave = false;


        // 添加跟踪当前复制选择项目的类型
        private int _copyIndex = 0;

        public FrmLabelDesign()
        {
            InitializeComponent();
            // All setup runs in one try block. If any step throws, only the message is logged,
            // every later step is skipped, and the form opens partly configured.
            try
            {
                Text = Product.Type == PCLASS.LBL ? "标签设计".ToLang() : "商品模板设计".ToLang();

                // Limiting maximized bounds to the working area keeps a maximized window from
                // covering the taskbar.
                MaximizedBounds = Screen.PrimaryScreen.WorkingArea;

                FormClosing += FrmLabelDesign_FormClosing; ;
                btnPaper.Visible = Product.Type == PCLASS.LBL;
                UI0402.Height = 132;
                // For non-label products the size boxes are switched to whole numbers and UI050304
                // is hidden.
                if (Product.Type != PCLASS.LBL)
                {
                    UI050303.Margin = new Padding(0, 0, 0, 10);
                    UI050304.Visible = false;
                    UI050305.DecimalPlaces = (UI050303.DecimalPlaces = 0);
                }
                else
                {
                    // On label printers the radio group restores the last choice from the ini
                    // file. A stored "1" selects the first option, and any other value, including
                    // a missing one, selects the second.
                    if (PUtil.TYPE == PTYPE.LBL)
                    {
                        UI050301.Visible = true;
                        if (ini.GetValue(Global.Remember, "LABELDISPLAY") == "1")
                        {
                            UI050301.Checked1 = true;
                        }
                        else
                        {
                            UI050301.Checked2 = true;
                        }
                    }
                }
                // This runs after the branch above, so CHST hides both controls even if they were
                // just made visible.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    UI050317.Visible = false;
                    UI050301.Visible = false;
                }

                #region ComboBox数据源
                // Display text is localized, but the stored values are fixed codes: 1 plain text,
                // 0 text plus barcode, 2 barcode only. Plain text is the initial choice.
                UI050202.Items = new Dictionary<string, object>
                {
                    { "纯文本".ToLang(), 1 },
                    { "文本+条码".ToLang(), 0 },
                    { "纯条码".ToLang(), 2 }
                };
                UI050202.Value = 1;
                UI050220.Items = new Dictionary<string, object>
                {
                    { "不旋转".ToLang(), 0 },
                    { "旋转90°".ToLang(), 90 },
                    { "旋转180°".ToLang(), 180 },
                    { "旋转270°".ToLang(), 270 }
                };
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // Only fonts that are installed and also listed in Global.FontList are offered.
                // The key check drops duplicate family names, and the result is sorted by name.
                FontFamily[] familyList = new InstalledFontCollection().Families;
                foreach (FontFamily fml in familyList)
                {
                    string fontName = fml.Name;
                    if (!dic.ContainsKey(fontName) && Global.FontList.Contains(fontName))
                        dic.Add(fontName, fontName);
                }
                dic = dic.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
                UI050207.Items = dic;
                // Reflection over the BTYPE enum turns each member into a name/value pair.
                // IsSpecialName filters out the compiler's value__ field, leaving only the named
                // constants.
                FieldInfo[] arr = typeof(BTYPE).GetFields().Where(t => !t.IsSpecialName).ToArray();
                Dictionary<string, object> dic1 = new Dictionary<string, object>();
                foreach (FieldInfo fl in arr)
                {
                    // Unboxing with (int) only works if BTYPE's underlying type is int; any other
                    // underlying type would throw here.
                    dic1.Add(fl.Name, (int)fl.GetRawConstantValue());
                }
                UI050219.Items = dic1;
                // Keys and values are the same .NET custom format strings, so the format shown is
                // the format applied.
                UI050212.Items = new Dictionary<string, object>
                {
                    { "yyyy-MM-dd", "yyyy-MM-dd" },
                    { "MM-dd", "MM-dd" },
                    { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss" }
                };
                UI050205.Items = new Dictionary<string, object> { { "下标", 0 }, { "上标", 1 } };
                UI050206.Items = new Dictionary<string, object> { { "靠下", 0 }, { "靠上", 1 } };
                UI050213.Items = new Dictionary<string, object>
                {
                    { "显示保质天数", "1" },
                    { "显示有效日期", "2" }
                };
                // The uppercase keys are only for display; the value is the real .NET format
                // string, where MM means month.
                UI050214.Items = new Dictionary<string, object>
                {
                    { "YYYY-MM-DD", "yyyy-MM-dd" },
                    { "MM-DD", "MM-dd" }
                };
                UI050217.Line = true;
                // Offers line thicknesses from 1 to 10, with the text and numeric values kept in
                // step.
                UI050217.Items = new Dictionary<string, object>
                {
                    { "1", 1 },
                    { "2", 2 },
                    { "3", 3 },
                    { "4", 4 },
                    { "5", 5 },
                    { "6", 6 },
                    { "7", 7 },
                    { "8", 8 },
                    { "9", 9 },
                    { "10", 10 }
                };

                // Maps each promotion display choice to its PromoteType. "始终显示" maps to the plain
                // Promote value.
                UI050216.Items = new Dictionary<string, object>()
                {
                    { "始终显示", PromoteType.Promote },
                    { "有促销时显示", PromoteType.Promote1 },
                    { "非会员促销显示", PromoteType.Promote2 },
                    { "会员促销显示", PromoteType.Promote3 }
                };



                #endregion
                // Currency digit choices appear only on ESL. TryAdd keeps the first code when two
                // entries share a localized name, and the empty initial value leaves nothing
                // selected.
                if (PUtil.TYPE == PTYPE.ESL)
                {
                    Dictionary<string, object> dc = new Dictionary<string, object>();
                    var cds = ConfigUtil.CurrencyDigit;
                    foreach (var co in cds)
                    {
                        dc.TryAdd(co.name.ToLang(), co.code);
                    }
                    UI050222.Visible = true;
                    UI050222.Items = dc;
                    UI050222.Value = "";
                }
                #region 商品区域数据源
                // Printer enumeration has its own try block, so a failure here only logs and the
                // rest of setup continues.
                try
                {
                    // The "无" entry maps to an empty string, and setting Value to "" below selects
                    // it, so no printer is chosen by default.
                    Dictionary<string, object> printers = new Dictionary<string, object>()
                {
                    { "无", "" }
                };
                    foreach (string item in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    {
                        printers.Add(item, item);
                    }
                    UI050316.Items = printers;
                    UI050316.Value = "";
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                #endregion


                #region UI050303 => 值变化时间

                // Handlers are attached only after the data sources and initial values are set, so
                // assignments such as UI050202.Value = 1 above do not trigger them.
                UI050303.ValueChanged += LabelSize_NumericValueChanged;
                UI050305.ValueChanged += LabelSize_NumericValueChanged;
                UI050101.Click += LblNudge_Click;
                UI050102.ValueChanged += LblLocation_NumericValueChanged;
                UI050103.ValueChanged += LblLocation_NumericValueChanged;
                UI050104.ValueChanged += LblSize_NumericValueChanged;
                UI050105.ValueChanged += LblSize_NumericValueChanged;
                UI050202.TextValueChanged += LblFormat_TextValueChanged;
                UI050203.ValueChanged += LblFontSize_NumericValueChanged;
                UI050204.ValueChanged += LblDecimalStyle_ValueChanged;
                UI050205.TextValueChanged += LblDecimalStyle_ValueChanged;
                UI050206.TextValueChanged += LblDecimalStyle_ValueChanged;
                UI050207.TextValueChanged += LblFamilyName_TextValueChanged;
                UI050208.Click += LblBold_Click;
                UI050209.Click += LblAlignment_Click;
                UI050210.ValueChanged += LblForeColor_ColorChanged;
                UI050211.ValueChanged += LblBackColor_ColorChanged;
                UI050212.TextValueChanged += LblDateTimeFormat_TextValueChanged;
                UI050213.TextValueChanged += LblExpiration_TextValueChanged;
                UI050214.TextValueChanged += LblExpirationFormat_TextValueChanged;
                UI050215.TextBoxChanged += LblResource_TextBoxChanged;
                UI050215.SelectClick += LblResource_SelectClick;
                UI050216.TextValueChanged += LblNotPromoteHide_CheckedChanged;
                UI050217.TextValueChanged += LblLine_TextValueChanged;
                UI050218.CheckedChanged += LblWordWrap_CheckedChanged;
                UI050223.CheckedChanged += LblAdaptFontSize_CheckedChanged;
                UI050219.TextValueChanged += LblBarcodeFormat_TextValueChanged;
                UI050220.TextValueChanged += LblAngle_TextValueChanged;

                UI050221.Click += new EventHandler(DisplayIndex_Click);

                lblNotPrint.CheckedChanged += LblNotPrint_CheckedChanged;
                UI050306.ValueChanged += LblCanvas_ColorChanged;
                UI050315.CheckedChanged += LblConvertUnit_CheckedChanged;
                UI050301.CheckedChanged += BtnTab_CheckedChanged;
                UI050401.Click += LblPicture_Click;

                labelEslColor.TextValueChanged += LabelEslColor_TextValueChanged;

                labelEslSize.TextValueChanged += LabelEslSize_TextValueChanged;

                UI050222.TextValueChanged += LabelDigitDisplay_TextValueChanged;
                #endregion
                // Both branches currently give the same height.
                if (Product.Type != PCLASS.LBL)
                {
                    UI0501.Height = 202;
                }
                else
                {
                    UI0501.Height = 202;
                }
                if (Product.Type != PCLASS.LBL)
                {
                    // Non-label products use a shorter panel: 274 for EPD on ESL, otherwise 184,
                    // and POP then overrides this with 224.
                    UI0503.Height = EditionConfig.STYPE == ESLTYPE.EPD && PUtil.TYPE == PTYPE.ESL ? 274 : 184;
                    if (Product.Type == PCLASS.POP)
                    {
                        UI0503.Height = 224;
                    }
                    UI050301.Visible = false;
                    UI050316.Visible = false;
                    foreach (Control item in UI0503.Controls)
                    {
                        item.Margin = new Padding(0, 10, 0, 0);
                    }
                }
                else
                {
                    // Label products need the tall panel because paper, printer and default-area
                    // options are all shown.
                    UI0503.Height = 620;
                    UI050301.Visible = true;
                    // 脉冲条码机不显示默认区域
                    if (PUtil.TYPE == PTYPE.CHST)
                    {
                        UI050301.Visible = false;
                    }
                    UI050316.Visible = true;
                    foreach (Control item in UI0503.Controls)
                    {
                        item.Margin = new Padding(0, 6, 0, 0);
                    }
                    UI050304.Margin = (UI050305.Margin = new Padding(0));
                }

                // Formatting an enum with "{0}" gives its member name, such as "Barcode". These
                // names build the Tag lists below.
                string CanvasType = string.Format("{0}", LTYPE.Canvas);
                string BarcodeType = string.Format("{0}", LTYPE.Barcode);
                string DateTimeType = string.Format("{0}", LTYPE.DateTime);
                string DecimalType = string.Format("{0}", LTYPE.Decimal);
                string ExpirationType = string.Format("{0}", LTYPE.Expiration);
                string FieldType = string.Format("{0}", LTYPE.Field);
                string QRcodeType = string.Format("{0}", LTYPE.QRcode);
                string TextType = string.Format("{0}", LTYPE.Text);
                string PictureType = string.Format("{0}", LTYPE.Picture);
                string ImageType = string.Format("{0}", LTYPE.Image);
                string LineType = string.Format("{0}", LTYPE.Line);
                string BorderType = string.Format("{0}", LTYPE.Border);

                #region 指定控件的使用对象
                // Each editor's Tag is a comma-separated list of the LTYPE names it belongs to.
                // UI050202 and UI050219, for example, are tagged only for barcodes.
                UI050202.Tag =
                UI050219.Tag = BarcodeType;

                UI050210.Tag =
                UI050211.Tag = BarcodeType + "," + DateTimeType + "," + DecimalType + "," + ExpirationType + "," + FieldType + "," + QRcodeType + "," + TextType;

                UI050220.Tag = BarcodeType + "," + DateTimeType + "," + DecimalType + "," + ExpirationType + "," + FieldType + "," + TextType;

                // Position and size editors cover the text-like types plus Picture and Image.
                // Barcode, QRcode, Line and Border are not tagged here.
                UI050102.Tag =
                UI050103.Tag =
                UI050104.Tag =
                UI050105.Tag = DateTimeType + "," + DecimalType + "," + ExpirationType + "," + FieldType + "," + TextType + "," + PictureType + "," + ImageType;

                UI050216.Tag =
                UI050208.Tag =
                UI050209.Tag =
                UI050207.Tag =
                UI050203.Tag = DateTimeType + "," + DecimalType + "," + ExpirationType + "," + FieldType + "," + TextType;

                // The decimal-only editors include the currency digit selector, which matches its
                // ESL-only visibility above.
                UI050205.Tag =
                UI050206.Tag =
                UI050222.Tag =
                UI050204.Tag = DecimalType;

                UI050212.Tag = DateTimeType;

                UI050214.Tag =
                UI050213.Tag = ExpirationType;

                UI050215.Tag = ImageType;

                UI050217.Tag = LineType + "," + BorderType;

                UI050218.Tag = FieldType + "," + TextType;
                UI050223.Tag = FieldType;

                // The not-print toggle and display-order control are tagged with all eleven
                // element types except Canvas.
                lblNotPrint.Tag = UI050221.Tag = BarcodeType + "," + DateTimeType + "," + DecimalType + "," + ExpirationType + "," + FieldType + "," + QRcodeType + "," + TextType + "," +
                                                            PictureType + "," + ImageType + "," + LineType + "," + BorderType;

                #endregion

                #region 非电子价签时尺寸单位显示为毫米

                // Outside ESL, px units on the property editors are relabelled as mm, while
                // font-size boxes (title containing the localized 字号) keep px. Only the Unit text
                // changes; no value is converted.
                if (Product.Type != PCLASS.ESL)
                {
                    var ctls = UI05.Controls.Find<Control>(true);
                    foreach (var item in ctls)
                    {
                        if (item is NumericBoxEx x)
                        {
                            if (!x.Title.Contains(@"字号".ToLang()) && x.Unit?.ToLower() == "px")
                            {
                                x.Unit = "mm";
                            }
                        }
                        else if (item is DecimalBoxEx d && d.Unit?.ToLower() == "px")
                        {
                            d.Unit = "mm";
                        }
                    }
                }

                #endregion
                // All three copy-mode buttons share one handler.
                labelCopy1.btnMode0.Click += this.BtnMode_Click;
                labelCopy1.btnMode1.Click += this.BtnMode_Click;
                labelCopy1.btnMode2.Click += this.BtnMode_Click;

                // Registering the filter lets PreFilterMessage see every left click in the
                // application, not only clicks on this form.
                Application.AddMessageFilter(this);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        #endregion

        /// <summary>
        /// 0x201 is the Win32 WM_LBUTTONDOWN message. The deepest control under the cursor is
        /// found. A click on btnCopy leaves the popup as it is, a click on a mode button keeps it
        /// open, and any other click hides it.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x201)
            {
                var ret = GetControl(this);
                if (ret != null && ret.Name != "btnCopy")
                {
                    if (ret.Name == "btnMode0" || ret.Name == "btnMode1" || ret.Name == "btnMode2")
                    {
                        labelCopy1.Visible = true;
                    }
                    else
                    {
                        labelCopy1.Visible = false;
                    }
                }
            }
            // Returning false lets every message continue to its normal target.
            return false;
        }
        /// <summary>
        /// Walks down the control tree using GetChildAtPoint with the cursor converted to each
        /// level's client coordinates. It stops when there is no deeper child or the control is
        /// disposed, and returns that last control.
        /// </summary>
        Control GetControl(Control C)
        {
            if (C.IsDisposed) return C;
            Control ret = C.GetChildAtPoint(C.PointToClient(Control.MousePosition));
            if (ret == null) return C;
            return GetControl(ret);
        }
        /// <summary>
        /// 获得新ID
        /// </summary>
        /// <returns></returns>
        async Task<string> GetNewId()
        {
            try
            {
                // The mask covers the form while the ID request is awaited.
                MaskPanel mask = new MaskPanel(this);
                var id = await Ts_LabelFormatBLL.GetId();
                mask.Dispose();
                return id;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            // Reached only when the business-layer call throws; a random GUID string is then used
            // as the ID.
            return Guid.NewGuid().ToString();
        }
        /// <summary>
        /// 新增打印标签模板
        /// </summary>
        private async void AddNew()
        {
            // New-template creation applies only on ESL; all other product types return at once.
            if (PUtil.TYPE != PTYPE.ESL) return;
            // Awaiting an empty task makes everything below run as a continuation instead of
            // synchronously inside the caller.
            await Task.Run(() =>
            {
            });

            // The add dialog appears only when no template has been assigned yet.
            if (_LabelModel == null)
            {
                var frm = AutoFac.Resolve<FrmLabelAdd>();
                using (frm)
                {
                    // The dialog passes the chosen template back through ReutrnModel, and SetLabel
                    // applies it.
                    frm.ReutrnModel += (model) =>
                    {
                        SetLabel(model);
                    };

                    // Closing the dialog without OK also closes the designer, so it never stays
                    // open without a template.
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                    }
                }
            }
        }

        private LabelEx btnSave;
        private FlowLayoutPanel UI02;
        private Label UI0200;
        private FlowLayoutPanel UI0201;
        private LabelEx UI020101;
        private LabelEx UI020102;
        private ScalePanel UI04;
        private PercentageEx btnZoom;
        private Label UI0500;
        private FlowLayoutPanel UI05;
        private FlowLayoutPanel UI0501;
        private FlowLayoutPanel UI0502;
        private Label UI050100;
        private LocationEx UI050101;
        private FlowLayoutPanel UI0503;
        private NumericBoxEx UI050104;
        private NumericBoxEx UI050105;
        private NumericBoxEx UI050102;
        private NumericBoxEx UI050103;
        private Label UI050201;
        private ComboBoxEx UI050202;
        private NumericBoxEx UI050203;
        private NumericBoxEx UI050204;
        private ComboBoxEx UI050205;
        private ComboBoxEx UI050206;
        private DropDownEx UI050207;
        private DropDownEx UI050222;
        private FontStyleEx UI050208;
        private TextAlignEx UI050209;
        private ColorPanel UI050210;
        private ColorPanel UI050211;
        private ComboBoxEx UI050212;
        private ComboBoxEx UI050213;
        private ComboBoxEx UI050214;
        private ResourceEx UI050215;
        private ComboBoxEx UI050216;
        private ComboBoxEx UI050217;
        private RadioBoxEx UI050218;
        private RadioBoxEx UI050223;
        private ComboBoxEx UI050219;
        private ComboBoxEx UI050220;
        private TextBoxEx UI050302;
        private DecimalBoxEx UI050305;
        private DecimalBoxEx UI050303;
        private ColorPanel UI050306;
        private DelSet UI0402;
        private LabelEx btnView;
        private LabelEx btnImport;
        private LabelEx btnExport;
        private LabelEx btnCopy;
        private NumericUpDownEx UI050307;
        private NumericUpDownEx UI050308;
        private NumericBoxEx UI050311;
        private NumericBoxEx UI050312;
        private NumericBoxEx UI050313;
        private NumericBoxEx UI050314;
        private NumericBoxEx UI050309;
        private NumericBoxEx UI050310;
        private Panel UI0101;
        private RadioBoxEx UI050315;
        private DropDownEx UI050316;
        private Label lblLines;
        private TitleEx UI01;
        private LabelEx btnPaper;
        private LabelEx UI020103;
        private LabelEx UI020104;
        private Label UI050304;
        private RadioGroup UI050301;
        private FlowLayoutPanel UI0504;
        private LabelEx UI050401;
        private Label UI050402;
        private ComboBoxEx btnMode;
        private LabelCopy labelCopy1;
        private DisplayIndexEx UI050221;
        private RadioBoxEx lblNotPrint;
        private RadioBoxEx labelNotPrint;
        private DropDownEx UI050317;
        private DropDownEx labelEslSize;
        private DropDownEx labelEslColor;
        private LabelEx UI020105;
        private System.ComponentModel.IContainer components = null;
    }
}
