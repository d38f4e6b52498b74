/*
 * Shows a paged preview of product labels rendered from a label template and prints them on a
 * chosen printer, with optional rotation of the paper by 0, 90, 180 or 270 degrees. Callers either
 * set _label and _list and show the form, or call one of the Print overloads, which load product
 * data, pick a template and print straight away. Init creates the shared PrintDocument once and
 * picks a printer, and LoadData renders the current preview page through
 * BuildLabelControls.BuildTemplate. PrintLabel runs the actual print on a worker thread, where
 * _doc_PrintPage draws one page per call from _list_print and then posts follow-up updates to the
 * business layer.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

namespace JalriMex.UI
{
    public partial class FrmLabelPrint : FrmBase
    {
        /// <summary>
        /// Business-layer services are set from outside the form; Tb_ShopspBLL, Ts_LabelFormatBLL
        /// and PrintReportBLL are dereferenced by the print paths, which catch and log any
        /// resulting exception.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public IPrintReportBLL PrintReportBLL { get; set; }

        public bool _print = false;
        /// <summary>
        /// Template used for both preview and printing; LoadData does nothing and PrintLabel
        /// refuses to print while it is null.
        /// </summary>
        public Ts_LabelFormat _label = null;
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();

        /// <summary>
        /// Preview paging state, passed by ref to BuildTemplate, which can rewrite all four values;
        /// _pageindex is zero-based and the pager label shows it plus one.
        /// </summary>
        private int _pageindex = 0;
        private int _pagecount = 0;
        private int _pagetotal = 0;
        private int _pagesize = 10;

        /// <summary>
        /// Products supplied by the caller for the preview; _list_clone holds the full set that
        /// gets printed and _list_print the slice that the PrintPage handler is currently drawing.
        /// </summary>
        public List<Tb_Shopsp> _list = null;
        private List<Tb_Shopsp> _list_print = null;
        private List<Tb_Shopsp> _list_clone = null;

        /// <summary>
        /// Created once by Init and reused for every print; _print_index counts pages across
        /// PrintPage calls and is reset to 0 when a print job ends.
        /// </summary>
        private PrintDocument _doc = null;
        private int _print_index = 0;
        private int _PaperRotate = 0;  //0-不旋转  90-旋转90°  180-旋转180°  270-旋转270°
        /// <summary>
        /// Resolved by Init, shown as the initial choice in the printer combo, and overwritten by
        /// the combo value when printing.
        /// </summary>
        private string _PrinterName = string.Empty;

        //用于多线程判断线程锁
        private static object _lock = new object();

        /// <summary>
        /// The designer layout is built first, so the Load handler can fill the printer and
        /// rotation combos.
        /// </summary>
        public FrmLabelPrint()
        {
            InitializeComponent();

            //最大化时，拖动浏览屏幕时不遮挡任务栏
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        #region 窗口初始化
        /// <summary>
        /// Any exception here is only logged, so the form still opens, possibly with empty combos
        /// or no preview.
        /// </summary>
        private void FrmLabelPrint_Load(object sender, EventArgs e)
        {
            try
            {
                //克隆商品对象
                _list_clone = ConvertUtil.CloneModel<List<Tb_Shopsp>>(_list);

                //初始化
                Init();

                //加载打印机
                var items = new Dictionary<string, object>();
                // The combo is keyed and valued by the printer name itself, so the selected Value
                // is the name that PrintLabel assigns to the PrinterSettings.
                foreach (string printName in PrinterSettings.InstalledPrinters)
                {
                    items.Add(printName, printName);
                }
                UI0306.Items = items;
                // Init must already have run, because this preselects the printer it resolved.
                UI0306.Value = _PrinterName;

                //旋转角度
                int.TryParse(ini.GetValue(Global.Remember, "PaperRotate"), out _PaperRotate);
                // Display texts are translated, while the values stay the plain degree numbers
                // that the rotation handler parses back.
                UI0308.Items = new Dictionary<string, object>()
                {
                    { "不旋转".ToLang(), 0 },
                    { "旋转90°".ToLang(), 90 },
                    { "旋转180°".ToLang(), 180 },
                    { "旋转270°".ToLang(), 270 },
                };
                UI0308.Value = _PaperRotate;

                //加载数据
                LoadData();
            }
            catch (Exception ex)
            {
                // Only the message is logged; the stack trace is dropped.
                Log.Error(ex.Message ?? "", "FrmLabelPrint_Load");
            }
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Init()
        {
            // Later calls keep the existing document and the printer already chosen; paper size
            // and margins are set again by PrintLabel before each print.
            if (_doc != null)
            {
                return;
            }

            _doc = new PrintDocument();

            //计算纸张尺寸
            int columnNum = _label.ColumnNum < 1 ? 1 : _label.ColumnNum;
            int rowNum = _label.RowNum < 1 ? 1 : _label.RowNum;
            // Paper width is all label widths plus one column spacing, and paper height is built
            // the same way from rows.
            int widthPaper = _label.Width * columnNum + _label.ColumnSpacing;
            int heightPaper = _label.Height * rowNum + _label.RowSpacing;

            // For 90 or 270 degrees the width and height are swapped: with Width 40, two columns
            // and ColumnSpacing 2, widthPaper is 82, and with Height 30, one row and RowSpacing 0,
            // heightPaper is 30, giving a 30 by 82 paper.
            _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", _PaperRotate == 90 || _PaperRotate == 270 ? heightPaper : widthPaper, _PaperRotate == 90 || _PaperRotate == 270 ? widthPaper : heightPaper);
            _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
            // StandardPrintController prints without the progress dialog that the default
            // controller would show.
            _doc.PrintController = new StandardPrintController();
            // With OriginAtMargins, drawing coordinates in PrintPage start at the top-left margin
            // corner taken from the template.
            _doc.OriginAtMargins = true;
            _doc.DefaultPageSettings.Margins = new Margins(_label.LeftMargin, _label.RightMargin, _label.TopMargin, _label.BottomMargin);
            // The handler is removed before it is added, so it stays attached only once.
            _doc.PrintPage -= _doc_PrintPage;
            _doc.PrintPage += _doc_PrintPage;

            // The remembered printer names are read from the ini object; when the first one is
            // empty, both are read again from Setting.ini in the application folder.
            string printName1 = ini.GetValue(Global.Remember, "PRINTERNAME1");
            string printName2 = ini.GetValue(Global.Remember, "PRINTERNAME2");
            if (string.IsNullOrEmpty(printName1))
            {
                printName1 = new IniUtil($"{AppDomain.CurrentDomain.BaseDirectory}Setting.ini").GetValue(Global.Remember, "PRINTERNAME1");
                printName2 = new IniUtil($"{AppDomain.CurrentDomain.BaseDirectory}Setting.ini").GetValue(Global.Remember, "PRINTERNAME2");
            }

            string is_label_display = ini.GetValue(Global.Remember, "LABELDISPLAY");
            //先根据模板中的打印机设置来判断
            if (!string.IsNullOrEmpty(_label.PrinterName))
            {
                // The template's printer is used only if a printer with exactly that name is
                // installed; otherwise selection falls through to the remembered printers.
                foreach (string printName in PrinterSettings.InstalledPrinters)
                {
                    if (printName == _label.PrinterName)
                    {
                        _PrinterName = _label.PrinterName;
                        break;
                    }
                }
            }

            //其次根据商品标签和商品条码标签两个默认打印机来判断
            if (string.IsNullOrEmpty(_PrinterName))
            {
                // The second remembered printer is chosen only when LABELDISPLAY is "1" and the
                // program type is not CHST; in every other case the first one is used.
                if (is_label_display == "1" && PUtil.TYPE != PTYPE.CHST)
                {
                    _PrinterName = printName2;
                }
                else
                {
                    _PrinterName = printName1;
                }
            }

            //默认打印机
            if (string.IsNullOrEmpty(_PrinterName))
            {
                // The last fallback is whatever printer the new PrintDocument's settings report,
                // so _PrinterName can still be empty only if that name is empty.
                _PrinterName = _doc.PrinterSettings.PrinterName;
            }
        }
        #endregion

        #region 页码切换
        private void UI0302_Click(object sender, EventArgs e)
        {
            // The first page has index 0, so there is nothing before it.
            if (_pageindex < 1)
            {
                return;
            }
            _pageindex--;
            LoadData();
        }

        private void UI0303_Click(object sender, EventArgs e)
        {
            // Stops on the last page, and also when there are no pages at all, where _pagecount -
            // 1 would be -1.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
            {
                return;
            }
            _pageindex++;
            LoadData();
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// This is async void, so callers do not wait for it; the bitmap is built on a worker
        /// thread while a mask covers the preview panel.
        /// </summary>
        private async void LoadData()
        {
            if (_label == null) return;
            var labelList = _label.DesignFile;
            if (labelList == null)
            {
                return;
            }

            //遮盖层
            MaskPanel mask = new MaskPanel(UI02, 30, true);

            var bitmap = await Task.Run(() =>
            {
                try
                {
                    //构建标签
                    return BuildLabelControls.BuildTemplate(ref _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, false, _list, _label, _labels, _PaperRotate, false, true);
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message ?? "", "LoadData");
                    // Returning null leaves the previous preview in place after the mask is
                    // removed.
                    return null;
                }
            });

            //销毁遮盖层
            mask.Dispose();
            if (bitmap == null) return;

            //构建分页信息
            UI0304.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";

            //渲染
            Label canvas = new Label()
            {
                Location = new Point(21, 21),
                Width = bitmap.Width,
                Height = bitmap.Height,
                BackColor = Color.Transparent,
                Dock = DockStyle.None,
                BackgroundImage = bitmap,
                BackgroundImageLayout = ImageLayout.Center
            };
            // The old canvas is replaced rather than reused, so only the current page is shown.
            UI02.Controls.Clear();
            UI02.Controls.Add(canvas);
            // A bitmap wider than the scrolling host makes UI02 larger and lets UI00 scroll: a
            // 1200-pixel bitmap in a 1000-pixel UI00 gives a UI02 of 1231. Otherwise UI02 fills
            // UI00 minus the scrollbar size, so no scrollbar appears.
            UI02.Width = bitmap.Width > UI00.Width ? bitmap.Width + 31 : UI00.Width - SystemInformation.VerticalScrollBarWidth; //31=canvas.Location+UI02.Location
            UI02.Height = bitmap.Height > UI00.Height ? bitmap.Height + 31 : UI00.Height - SystemInformation.HorizontalScrollBarHeight;
        }

        /// <summary>
        /// Takes a JSON array of print items and repeats each one count times before printing with
        /// the named template.
        /// </summary>
        public void PrintObj(string items_json, string label_name)
        {
            var result = JsonConvert.DeserializeObject<IEnumerable<Tb_Shopsp_Print>>(items_json);
            var shopspList = new List<Tb_Shopsp_Print>();
            foreach (var item in result)
            {
                int count = item.count;
                // A count of zero or below still prints one label, so an item with count 0 gives
                // one entry and an item with count 3 gives three.
                if (count <= 0)
                {
                    count = 1;
                }
                for (int i = 0; i < count; i++)
                {
                    // The same item object is added for each copy, not a copy of it.
                    shopspList.Add(item);
                }
            }
            Print(shopspList, null, false, label_name);
        }

        /// <summary>
        /// Prints items that are already loaded with the template identified by id, without unit
        /// conversion.
        /// </summary>
        public void Print(IEnumerable<Tb_Shopsp_Print> items, string id)
        {
            Print(items, id, false);
        }

        /// <summary>
        /// 打印商品
        /// </summary>
        /// <param name="id">商品ID</param>
        /// <param name="sl">商品数量</param>
        /// <param name="dj">商品单价</param>
        /// <param name="je">商品金额</param>
        public async void Print(string id, decimal sl, decimal dj, decimal je, bool convert_unit, string barcode, string label_name)
        {
            // Loads one product by id through the business layer, applies the given quantity,
            // price and amount, and hands it to the shared private Print.
            BaseResult br = new BaseResult();
            try
            {
                // The id and the template service are checked, but not Tb_ShopspBLL, which is used
                // next; an exception from it is caught below.
                if (string.IsNullOrEmpty(id) || Ts_LabelFormatBLL == null)
                {
                    using (Messages msg = new Messages("获取商品数据失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                // The query asks for a single record on page 0 filtered only by id, with the other
                // filters left empty.
                var ht = new Hashtable();
                ht.Clear();
                ht.Add("compoundquery", "");
                ht.Add("id_spfl", "");
                ht.Add("page", "0");
                ht.Add("id_gsjg", "");
                ht.Add("pageSize", "1");
                ht.Add("id", id);
                br = await Tb_ShopspBLL.GetItemData(ht);

                var obj = br.Data;
                // Any result that is not a List of Tb_Shopsp_Print, including null data, is
                // reported as a failed load.
                var items = obj as List<Tb_Shopsp_Print>;
                if (items == null)
                {
                    using (Messages msg = new Messages("获取商品数据失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                foreach (var item in items)
                {
                    // A barcode passed in replaces the loaded one only when it is not empty.
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        item.barcode = barcode;
                    }
                    item.sl = sl;
                    item.je = je;
                    // The retail price is rounded to the form's price digits before being stored;
                    // the private Print rounds it again along with the other prices.
                    item.dj_ls = dj.Digit(_dj_digit);
                }

                Print(items, null, convert_unit, label_name);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "", "Print");
                using (Messages msg = new Messages("打印失败".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
        }

        /// <summary>
        /// Shared print path: it validates the items, picks a template, prepares the document and
        /// prints at once, showing a message and returning at each failed step.
        /// </summary>
        private void Print(IEnumerable<Tb_Shopsp_Print> items, string id, bool convert_unit, string label_name = "")
        {
            BaseResult br = new BaseResult();
            try
            {
                if (items == null)
                {
                    using (Messages msg = new Messages("获取商品数据失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                // The template list is read again on every call and then narrowed by bill type
                // below.
                var labels = Ts_LabelFormatBLL.GetList(false);
                if (labels == null || !labels.Any())
                {
                    using (Messages msg = new Messages("获取标签模板失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                //切换小数显示位数
                foreach (var item in items)
                {
                    item.dj_cx = item.dj_cx.Digit(_dj_digit);
                    item.dj_hy = item.dj_hy.Digit(_dj_digit);
                    item.dj_hy_cx = item.dj_hy_cx.Digit(_dj_digit);
                    item.dj_ls = item.dj_ls.Digit(_dj_digit);
                    item.dj_jh = item.dj_jh.Digit(_dj_digit);
                    item.dj_pf = item.dj_pf.Digit(_dj_digit);
                    item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
                    item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
                }

                // The print items are mapped to Tb_Shopsp, the type that BuildTemplate and the
                // update calls use.
                _list_print = EntityUtil.Mapper<Tb_Shopsp>(items.ToList());
                if (_list_print == null || !_list_print.Any())
                {
                    using (Messages msg = new Messages("获取打印商品失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                //克隆商品对象
                _list_clone = ConvertUtil.CloneModel<List<Tb_Shopsp>>(_list_print);
                if (_list_clone == null || !_list_clone.Any())
                {
                    using (Messages msg = new Messages("获取打印商品失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                //打印标签类型
                string billtype = items.FirstOrDefault()?.billtype;
                if (!string.IsNullOrEmpty(billtype))
                {
                    labels = labels.Where(t => t != null && t.BillCode == billtype).ToList();
                }

                // An explicit id takes priority over the remembered LABELID.
                string _lblModelID = ini.GetValue(Global.Remember, "LABELID");
                if (!string.IsNullOrEmpty(id))
                {
                    _lblModelID = id;
                }
                // Template choice order: a case-insensitive name match, then a case-insensitive ID
                // match, then the first remaining template. When label_name is empty, a _label
                // that is already set is kept.
                if (!string.IsNullOrEmpty(label_name))
                {
                    _label = labels != null ? labels.FirstOrDefault(t => t != null && t.Name.ToLower() == label_name.ToLower()) : null;
                }
                if (_label == null && !string.IsNullOrEmpty(_lblModelID))
                {
                    _label = labels != null ? labels.FirstOrDefault(t => t != null && t.ID.ToLower() == _lblModelID.ToLower()) : null;
                }
                if (_label == null)
                {
                    _label = labels != null ? labels.FirstOrDefault() : null;
                }

                if (_label == null)
                {
                    using (Messages msg = new Messages("未查询到标签模板".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
                // This clears ConvertUnit on the template object held in the list returned above.
                if (convert_unit)
                {
                    _label.ConvertUnit = false;
                }

                // Init creates the document only on the first call; afterwards it keeps the
                // existing one.
                Init();

                //打印
                PrintLabel(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "", "Print");
                using (Messages msg = new Messages("打印失败".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
            }
        }
        #endregion

        #region 打印
        private void UI0307_Click(object sender, EventArgs e)
        {
            // The real click args are passed on, so a click gets interval 2 in the completion
            // message while Enter and the Print overloads get 1.
            PrintLabel(sender, e);
        }

        /// <summary>
        /// Prints all of _list_clone, runs the follow-up updates, then reports and closes the form
        /// with DialogResult OK. This is async void, so callers return before printing finishes.
        /// </summary>
        private async void PrintLabel(object sender, EventArgs e)
        {
            MaskPanel mask = null;
            try
            {
                if (_label == null)
                {
                    using (Messages msg = new Messages("请选择标签后再操作".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                //遮盖层
                mask = new MaskPanel(this, 30, true, "正在打印".ToLang());

                // A printer chosen in the combo wins; otherwise the printer resolved by Init
                // stays.
                if (!string.IsNullOrEmpty(UI0306.Value?.ToString() ?? ""))
                {
                    _PrinterName = UI0306.Value?.ToString() ?? "";
                }
                if (string.IsNullOrEmpty(_PrinterName))
                {
                    _PrinterName = _doc.DefaultPageSettings.PrinterSettings.PrinterName;
                }

                //计算纸张尺寸
                int columnNum = _label.ColumnNum < 1 ? 1 : _label.ColumnNum;
                int rowNum = _label.RowNum < 1 ? 1 : _label.RowNum;
                int widthPaper = _label.Width * columnNum + _label.ColumnSpacing;
                int heightPaper = _label.Height * rowNum + _label.RowSpacing;

                int _widthPaper = _PaperRotate == 90 || _PaperRotate == 270 ? heightPaper : widthPaper;
                int _heightPaper = _PaperRotate == 90 || _PaperRotate == 270 ? widthPaper : heightPaper;

                // PrintDocument.Print blocks and raises PrintPage on this worker thread, so the UI
                // stays responsive under the mask.
                await Task.Run(async () =>
                {
                    _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", _widthPaper, _heightPaper);
                    _doc.DocumentName = $"{_doc.PrinterSettings.MaximumCopies}";
                    _doc.PrintController = new StandardPrintController();
                    _doc.OriginAtMargins = true;
                    _doc.DefaultPageSettings.Margins = new Margins(_label.LeftMargin, _label.RightMargin, _label.TopMargin, _label.BottomMargin);
                    _doc.PrinterSettings.PrinterName = _PrinterName.ToString();

                    //此类模板无法循环打印(采用分页打印)
                    if (PUtil.TYPE == PTYPE.CYVIBEX)
                    {
                        // Each page holds columns times rows labels: with 3 columns and 2 rows, 14
                        // items give pagecount (14+6-1)/6 = 3, printed as slices of 6, 6 and 2,
                        // each as its own print job.
                        int pagesize = columnNum * rowNum;
                        int pagetotal = _list_clone.Count();
                        int pagecount = (pagetotal + pagesize - 1) / pagesize;

                        var update_list = new List<Tb_Shopsp>();
                        for (int i = 0; i < pagecount; i++)
                        {
                            _list_print = _list_clone.Skip(i * pagesize).Take(pagesize).ToList();
                            update_list.AddRange(_list_print);
                            _doc.Print();
                        }
                        if (update_list != null && update_list.Any())
                        {
                            //更新直扣码的促销标志
                            var zkmList = update_list.Where(t => !string.IsNullOrEmpty(t.zkm)).ToList();
                            if (zkmList.Any())
                            {
                                await Tb_ShopspBLL.UpdateZkmcx(new Hashtable() { { "list", zkmList } });
                            }
                        }
                    }
                    else
                    {
                        // Here the whole list goes into one print job, and the PrintPage handler
                        // splits it into pages through HasMorePages.
                        _list_print = _list_clone;
                        _doc.Print();

                        if (PUtil.TYPE == PTYPE.CHST)
                        {
                            //打印次数+1
                            if (_list_print != null)
                            {
                                // Only the first non-empty id_print is sent, so the print record
                                // is updated once per print run, not once per item.
                                string id_print = _list_print.FirstOrDefault(t => !string.IsNullOrEmpty(t.id_print))?.id_print;
                                if (!string.IsNullOrEmpty(id_print))
                                {
                                    PrintReportBLL.Update(new Hashtable() { { "id_print", id_print } });
                                }
                            }
                        }
                        else
                        {
                            if (_list_print != null)
                            {
                                //更新单据申请单
                                var mdbqsqdList = _list_print.Where(t => !string.IsNullOrEmpty(t.dh)).ToList();
                                if (mdbqsqdList.Any())
                                {
                                    await Tb_ShopspBLL.EditRequest(new Hashtable() { { "list", mdbqsqdList } });
                                }

                                //更新直扣码的促销标志
                                var zkmList = _list_print.Where(t => !string.IsNullOrEmpty(t.zkm)).ToList();
                                if (zkmList.Any())
                                {
                                    await Tb_ShopspBLL.UpdateZkmcx(new Hashtable() { { "list", zkmList } });
                                }

                                //更新实际标签申请单
                                var sjbqsqdList = _list_print.Where(t => !string.IsNullOrEmpty(t.id_bill)).ToList();
                                if (sjbqsqdList.Any())
                                {
                                    await Tb_ShopspBLL.UpdateState(new Hashtable() { { "list", sjbqsqdList } });
                                }
                            }
                        }
                    }
                });

                //销毁遮盖层
                mask.Dispose();

                //弹出提示窗口
                int _interval = 2;
                // Null event args mean the call came from Enter or a Print overload rather than
                // the button, and give a shorter interval.
                if (e == null)
                {
                    _interval = 1;
                }

                // The form may have been closed during printing; then no message is shown and no
                // DialogResult is set.
                if (!IsDisposed)
                {
                    using (Messages msg = new Messages("打印完成".ToLang(), true, true, null, null, _interval))
                    {
                        msg.ShowDialog(this);
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // On failure the mask is removed and a message is shown, but the form stays open,
                // so the user can retry.
                Log.Error(ex.Message ?? "", "PrintLabel");
                mask?.Dispose();
                if (!IsDisposed)
                {
                    using (Messages msg = new Messages("打印失败".ToLang(), true, true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Draws one page per call for the running print job, using _print_index as the page number
        /// and telling the printer whether more pages follow.
        /// </summary>
        private void _doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //锁定执行
            lock (_lock)
            {
                try
                {
                    Graphics g = e.Graphics;
                    //使图像平滑过渡
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;  //此値可解决条形码图片缩放有丢行现象
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    //构建标签
                    int _pagesize = 0, _pagetotal = 0, _pagecount = 0;
                    // BuildTemplate draws page _print_index straight onto the printer Graphics and
                    // reports the page count through the local ref variables, which are separate
                    // from the preview fields.
                    BuildLabelControls.BuildTemplate(ref _print_index, ref _pagesize, ref _pagetotal, ref _pagecount, g, false, _list_print, _label, _labels, _PaperRotate, true, true);

                    _print_index++;
                    // After the last page the index goes back to 0, so the next job starts at the
                    // first page; with 3 pages, calls at index 0 and 1 request more pages and the
                    // call at index 2 ends the job.
                    if (_print_index >= _pagecount)
                    {
                        _print_index = 0;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        // When the form is closed during printing, the remaining pages are dropped
                        // and the index is reset.
                        if (IsDisposed)
                        {
                            _print_index = 0;
                            e.HasMorePages = false;
                        }
                        else
                        {
                            e.HasMorePages = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged; no page-end state is set in this path.
                    Log.Error(ex.Message ?? "", "_doc_PrintPage");
                }
            }
        }
        #endregion

        private void UI0308_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A value that cannot be parsed sets the rotation to 0; the choice is saved to the
                // ini file and read back by the Load handler.
                int.TryParse(UI0308.Value?.ToString() ?? "", out _PaperRotate);
                ini.SetValue(Global.Remember, "PaperRotate", _PaperRotate.ToString());
                // The preview is rebuilt with the new rotation; the print paper size picks it up
                // in PrintLabel.
                LoadData();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "", "UI0308_CheckedChanged");
            }
        }

        private void FrmLabelPrint_Resize(object sender, EventArgs e)
        {
            try
            {
                //fix bug(缩小时会出现滚动条)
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
                Log.Error(ex.Message ?? "", "FrmLabelPrint_Resize");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter prints through the same path as the print button, but with null args;
            // returning true keeps the key from reaching the focused control.
            if (keyData == Keys.Return)
            {
                UI0307_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                // Escape closes the form without printing or setting a DialogResult.
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
