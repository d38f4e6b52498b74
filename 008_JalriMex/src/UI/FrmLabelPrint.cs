/*
 * Shows a paged preview of the current label template filled with product data, and sends the same
 * pages to a chosen printer. There are two ways in: the form's Load path previews the public
 * _list, and the Print overloads load or accept items, pick a template and print straight away.
 * Init builds one PrintDocument and picks the printer; LoadData and _doc_PrintPage both hand the
 * work to BuildLabelControls.BuildTemplate, LoadData for a preview bitmap and _doc_PrintPage to
 * draw on printer graphics. PrintLabel sets the page size and printer and runs the print job on a
 * worker thread. After printing, it reports back which items were printed, then closes the form
 * with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmLabelPrint : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        public IPrintReportBLL PrintReportBLL { get; set; }

        public bool _print = false;

        /// <summary>
        /// Template used for both preview and printing; Init, LoadData and PrintLabel all need it
        /// set first.
        /// </summary>
        public Ts_LabelFormat _label = null;

        /// <summary>
        /// Template list passed to BuildTemplate; the private Print method filters only a local
        /// list of the same name, so this field is not changed there.
        /// </summary>
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();

        /// <summary>
        /// Zero-based preview page; BuildTemplate takes it by reference and may adjust it.
        /// </summary>
        private int _pageindex = 0;

        private int _pagecount = 0;

        private int _pagetotal = 0;

        /// <summary>
        /// Passed by reference to BuildTemplate along with the other paging fields, so its value
        /// after a preview can differ from 10.
        /// </summary>
        private int _pagesize = 10;

        public List<Tb_Shopsp> _list = null;

        /// <summary>
        /// Items that _doc_PrintPage draws; PrintLabel reassigns it before each PrintDocument.Print
        /// call.
        /// </summary>
        private List<Tb_Shopsp> _list_print = null;

        /// <summary>
        /// Copy of the items to print; PrintLabel reads from this, either all at once or in chunks.
        /// </summary>
        private List<Tb_Shopsp> _list_clone = null;

        /// <summary>
        /// Static, so page rendering is serialised across every instance of this form.
        /// </summary>
        private static object _lock = new object();

        private PrintDocument _doc = null;

        /// <summary>
        /// Page within the running print job; _doc_PrintPage resets it to 0 when a job ends.
        /// </summary>
        private int _print_index = 0;

        /// <summary>
        /// Rotation in degrees (0, 90, 180 or 270); 90 and 270 swap the paper width and height.
        /// </summary>
        private int _PaperRotate = 0;

        private string _PrinterName = string.Empty;

        public FrmLabelPrint()
        {
            InitializeComponent();
            // Keeps a maximised window inside the primary screen's working area, so it does not
            // cover the taskbar.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        private void FrmLabelPrint_Load(object sender, EventArgs e)
        {
            try
            {
                // The preview path prints from a clone of _list, so later changes to the printed
                // items do not touch the caller's list.
                _list_clone = ConvertUtil.CloneModel(_list);

                // Init runs before the saved rotation is read, so the paper size it sets assumes
                // the field's starting value of 0; PrintLabel works the size out again before
                // printing.
                Init();
                var _dict = new Dictionary<string, object>();
                foreach (var name in PrinterSettings.InstalledPrinters)
                {
                    // Each printer name is both the key and the value, so the combo's Value is the
                    // name that PrintLabel later assigns to the printer settings.
                    _dict.Add(Convert.ToString(name), Convert.ToString(name));
                }
                UI0306.Items = _dict;
                UI0306.Value = _PrinterName;

                // If the saved value is missing or not a number, TryParse leaves _PaperRotate at
                // 0.
                int.TryParse(ini.GetValue(Global.Remember, "PaperRotate"), out _PaperRotate);

                UI0308.Items = new Dictionary<string, object>() {
                    { "不旋转".ToLang(), 0 },
                    { "旋转90°".ToLang(), 90 },
                    { "旋转180°".ToLang(), 180 },
                    { "旋转270°".ToLang(), 270 },
                };
                UI0308.Value = _PaperRotate;

                LoadData();
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }

        private void Init()
        {
            // Runs only once per form; a second call keeps the existing document, its page
            // settings and the printer already chosen.
            if (_doc != null) return;

            _doc = new PrintDocument();

            // Column and row counts are clamped to at least 1, so an unset template still gives a
            // one-label page.
            var columnNum = this._label.ColumnNum < 1 ? 1 : this._label.ColumnNum;
            var rowNum = this._label.RowNum < 1 ? 1 : this._label.RowNum;
            // Page size is the label size times the grid plus one spacing, e.g. width 40, 3
            // columns, spacing 2 gives 40*3+2 = 122; PaperSize treats these numbers as hundredths
            // of an inch.
            var widthPaper = this._label.Width * columnNum + this._label.ColumnSpacing;
            var heightPaper = this._label.Height * rowNum + this._label.RowSpacing;

            _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", _PaperRotate == 90 || _PaperRotate == 270 ? heightPaper : widthPaper, _PaperRotate == 90 || _PaperRotate == 270 ? widthPaper : heightPaper);
            _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
            // StandardPrintController prints without showing a progress dialog.
            _doc.PrintController = new StandardPrintController();
            // With OriginAtMargins, drawing coordinates start at the template's margins, not at
            // the paper edge.
            _doc.OriginAtMargins = true;
            _doc.DefaultPageSettings.Margins = new Margins(this._label.LeftMargin, this._label.RightMargin, this._label.TopMargin, this._label.BottomMargin);
            // Removing the handler before adding it means PrintPage can never fire twice for one
            // page.
            _doc.PrintPage -= _doc_PrintPage;
            _doc.PrintPage += _doc_PrintPage;

            var printer1 = ini.GetValue(Global.Remember, "PRINTERNAME1");
            var printer2 = ini.GetValue(Global.Remember, "PRINTERNAME2");

            // Setting.ini in the base directory is read only when PRINTERNAME1 is empty; in that
            // case both names come from it.
            if (string.IsNullOrEmpty(printer1))
            {
                printer1 = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "Setting.ini").GetValue(Global.Remember, "PRINTERNAME1");
                printer2 = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "Setting.ini").GetValue(Global.Remember, "PRINTERNAME2");
            }


            var label_display = ini.GetValue(Global.Remember, "LABELDISPLAY");

            // Printer order: the template's own printer if it is installed, then a remembered
            // printer, then the document's default printer.
            if (!string.IsNullOrEmpty(_label.PrinterName))
            {
                foreach (string name in PrinterSettings.InstalledPrinters)
                {
                    if (name == _label.PrinterName)
                    {
                        _PrinterName = _label.PrinterName;
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(_PrinterName))
            {
                // The second remembered printer is used only when LABELDISPLAY is "1" and the type
                // is not CHST.
                if (label_display == "1" && PUtil.TYPE != LabelBuild.Model.Enums.PTYPE.CHST)
                {
                    _PrinterName = printer2;
                }
                else
                {
                    _PrinterName = printer1;
                }
            }


            if (string.IsNullOrEmpty(_PrinterName))
            {
                _PrinterName = _doc.PrinterSettings.PrinterName;
            }
        }

        private void UI0302_Click(object sender, EventArgs e)
        {
            // Already on the first page; nothing changes.
            if (_pageindex < 1) return;
            _pageindex--;
            LoadData();
        }

        private void UI0303_Click(object sender, EventArgs e)
        {
            // Stops on the last page, and also when there are no pages yet, where _pagecount - 1
            // would be -1.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;
            _pageindex++;
            LoadData();
        }

        /// <summary>
        /// Builds the current preview page off the UI thread, then shows it as a label inside UI02,
        /// which scrolls within UI00.
        /// </summary>
        private async void LoadData()
        {
            if (_label == null) return;
            var labelList = _label.DesignFile;
            if (labelList == null) return;

            // The mask covers the preview while the bitmap is built; the finally block removes it
            // even when building fails.
            var mask = new MaskPanel(UI02, 30, true, null);
            // 使用 await 异步获取位图
            Image bitmap;
            try
            {
                bitmap = await Task.Run(() =>
                {
                    // Passing the paging fields by reference lets BuildTemplate correct the page
                    // index and fill in the totals used by the counter and the paging buttons.
                    return BuildLabelControls.BuildTemplate(ref _pageindex, ref _pagesize, ref _pagetotal, ref _pagecount, null, false, _list, _label, _labels, _PaperRotate, false);
                });
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                // On failure the last preview stays on screen and the counter is not updated.
                return;
            }
            finally
            {
                mask.Dispose();
            }

            // Shows the total item count and the page as 1-based, e.g. index 0 of 3 pages shows
            // 1/3.
            UI0304.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";

            var canvas = new Label()
            {
                Location = new Point(21, 21),
                Width = bitmap.Width,
                Height = bitmap.Height,
                BackColor = Color.Transparent,
                Dock = System.Windows.Forms.DockStyle.None,
                BackgroundImage = bitmap,
                BackgroundImageLayout = ImageLayout.Center
            };

            UI02.Controls.Clear();
            UI02.Controls.Add(canvas);

            // A bitmap wider than the viewport widens UI02 to bitmap + 31 (21 offset plus 10
            // margin), e.g. 1200 gives 1231; otherwise UI02 fills UI00 minus the scrollbar width,
            // e.g. 1000 gives 1000 minus the scrollbar width, so no scrollbar appears.
            UI02.Width = bitmap.Width > UI00.Width ? bitmap.Width + 31 : UI00.Width - SystemInformation.VerticalScrollBarWidth;
            UI02.Height = bitmap.Height > UI00.Height ? bitmap.Height + 31 : UI00.Height - SystemInformation.HorizontalScrollBarHeight;
        }


        public void Print(IEnumerable<Tb_Shopsp_Print> items, string id)
        {
            Print(items, id, false);
        }

        /// <summary>
        /// Loads a single product by id, applies the given quantity, amount, unit price and
        /// optional barcode, then prints it through the private overload.
        /// </summary>
        public async void Print(string id, decimal sl, decimal dj, decimal je, bool convert_unit, string barcode)
        {
            var br = new BaseResult();
            try
            {
                #region Print

                // A missing id or missing template service stops here, before any data is fetched.
                if (string.IsNullOrEmpty(id) || Ts_LabelFormatBLL == null)
                {
                    using (var m = new Messages("获取商品数据失败", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }
                var ht = new Hashtable();
                // Asks for page 0 with page size 1, filtered by id; the service call runs on a
                // worker thread.
                br = await Task.Run(() =>
                {
                    ht.Add("compoundquery", "");
                    ht.Add("id_spfl", "");
                    ht.Add("page", "0");
                    ht.Add("id_gsjg", "");
                    ht.Add("pageSize", "1");
                    ht.Add("id", id);
                    return Tb_ShopspBLL.GetItemData(ht);
                });
                // A result whose Data is not a List<Tb_Shopsp_Print> is reported the same way as
                // no data.
                var items = br.Data as List<Tb_Shopsp_Print>;
                if (items == null)
                {
                    using (var m = new Messages("获取商品数据失败", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                foreach (var item in items)
                {
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        // An empty barcode argument keeps the product's stored barcode.
                        item.barcode = barcode;
                    }
                    item.sl = sl;
                    item.je = je;
                    item.dj_ls = dj.Digit(_dj_digit);
                }

                // The id is passed as null, so the template comes from an already set _label or
                // from the remembered LABELID.
                Print(items, null, convert_unit);

                #endregion Print
            }
            catch (Exception ex)
            {
                Log.Info($"FrmLabelPrint=>Print=>Exception=>{ex}");
                using (var m = new Messages("打印失败", true))
                {
                    m.ShowDialog(this);
                    return;
                }
            }
        }

        /// <summary>
        /// Rounds prices, maps and clones the items, picks a template, then prints with no event
        /// args, which selects the shorter completion message.
        /// </summary>
        private void Print(IEnumerable<Tb_Shopsp_Print> items, string id, bool convert_unit)
        {
            var br = new BaseResult();
            try
            {
                #region Print

                if (items == null)
                {
                    using (var m = new Messages("获取商品数据失败", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                // This local list shadows the _labels field, so the bill-type filter below affects
                // only the template chosen here.
                var _labels = Ts_LabelFormatBLL.GetList(false);

                if (_labels == null || !_labels.Any())
                {
                    using (var m = new Messages("获取标签模板失败", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                foreach (var item in items)
                {
                    // Every price field is rounded to _dj_digit places before mapping, so the
                    // labels print rounded prices.
                    item.dj_cx = item.dj_cx.Digit(_dj_digit);
                    item.dj_hy = item.dj_hy.Digit(_dj_digit);
                    item.dj_hy_cx = item.dj_hy_cx.Digit(_dj_digit);
                    item.dj_ls = item.dj_ls.Digit(_dj_digit);
                    item.dj_jh = item.dj_jh.Digit(_dj_digit);
                    item.dj_pf = item.dj_pf.Digit(_dj_digit);
                    item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
                    item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
                }


                _list_print = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Print>(items.ToList());

                if (_list_print == null || !_list_print.Any())
                {
                    using (var m = new Messages("获取打印商品失败", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                // PrintLabel prints from _list_clone, so this clone is what reaches the printer.
                _list_clone = ConvertUtil.CloneModel(_list_print);

                if (_list_clone == null || !_list_clone.Any())
                {
                    using (var m = new Messages("获取打印商品失败", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                //打印单据按单据类型控制用哪个标签模板打印
                var billtype = items.FirstOrDefault()?.billtype;
                // Only the first item's bill type is checked; if no template has that BillCode,
                // the list becomes empty and the 'template not found' message appears below.
                if (!string.IsNullOrEmpty(billtype))
                {
                    _labels = _labels.Where(t => t != null && t.BillCode == billtype).ToList();
                }


                var _lblModelID = ini.GetValue(Global.Remember, "LABELID");
                if (!string.IsNullOrEmpty(id))
                {
                    _lblModelID = id;
                }
                // Template choice: keep an existing _label; otherwise match the id argument, or
                // else the remembered LABELID, ignoring case; otherwise take the first template
                // left.
                if (_label == null && !string.IsNullOrEmpty(_lblModelID))
                {
                    _label = _labels?.FirstOrDefault(t => t != null && t.ID.ToLower() == _lblModelID.ToLower());
                }
                if (_label == null)
                {
                    _label = _labels?.FirstOrDefault();
                }

                if (_label == null)
                {
                    using (var m = new Messages("未查询到标签模板", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                if (convert_unit)
                {
                    // This changes the template object itself, so the change holds for the rest of
                    // this form's use of _label.
                    _label.ConvertUnit = false;
                }

                // Init must come after _label is chosen, because it reads the template's sizes and
                // printer.
                Init();

                // Null event args give a 1-second completion message instead of 2.
                PrintLabel(null, null);

                #endregion Print
            }
            catch (Exception ex)
            {
                Log.Info($"FrmLabelPrint=>Print=>Exception=>{ex}");
                using (var m = new Messages("打印失败", true))
                {
                    m.ShowDialog(this);
                }
            }
        }

        private void UI0307_Click(object sender, EventArgs e)
        {
            PrintLabel(sender, e);
        }

        /// <summary>
        /// Picks the printer, sets the page size from the current rotation, prints on a worker
        /// thread, reports back the printed items, then closes the form.
        /// </summary>
        private async void PrintLabel(object sender, EventArgs e)
        {
            MaskPanel mask = null;
            try
            {
                if (_label == null)
                {
                    using (var m = new Messages("请选择标签后再操作", true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }

                mask = new MaskPanel(this, 30, true, "正在打印中");
                // A non-empty combo choice overrides the printer that Init picked.
                if (!string.IsNullOrEmpty(UI0306.Value?.ToString() ?? ""))
                {
                    _PrinterName = UI0306.Value?.ToString() ?? "";
                }

                if (string.IsNullOrEmpty(_PrinterName))
                {
                    _PrinterName = _doc.DefaultPageSettings.PrinterSettings.PrinterName;
                }

                var _columnNum = this._label.ColumnNum < 1 ? 1 : this._label.ColumnNum;
                var _rowNum = this._label.RowNum < 1 ? 1 : this._label.RowNum;
                var widthPaper = this._label.Width * _columnNum + this._label.ColumnSpacing;
                var heightPaper = this._label.Height * _rowNum + this._label.RowSpacing;

                // For 90 or 270 degrees the sizes swap, e.g. 122 wide and 62 high becomes 62 wide
                // and 122 high.
                var _widthPaper = _PaperRotate == 90 || _PaperRotate == 270 ? heightPaper : widthPaper;
                var _heightPaper = _PaperRotate == 90 || _PaperRotate == 270 ? widthPaper : heightPaper;

                // Page settings and printing run off the UI thread; each _doc.Print call is
                // synchronous and raises PrintPage once per page.
                await Task.Run(() =>
                {
                    _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", _widthPaper, _heightPaper);
                    _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
                    _doc.PrintController = new StandardPrintController();
                    _doc.OriginAtMargins = true;
                    _doc.DefaultPageSettings.Margins = new Margins(this._label.LeftMargin, this._label.RightMargin, this._label.TopMargin, this._label.BottomMargin);
                    _doc.PrinterSettings.PrinterName = _PrinterName.ToString();


                    // CYVIBEX prints one job per sheet, each holding columns*rows items.
                    if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CYVIBEX)
                    {
                        var _num = _columnNum * _rowNum;
                        var count = _list_clone.Count();
                        // Rounds up: 25 items at 6 per sheet gives (25+5)/6 = 5 jobs, the last
                        // holding one item.
                        var totalPage = (count + _num - 1) / _num;

                        var zkmcx_items = new List<Tb_Shopsp>();
                        for (int i = 0; i < totalPage; i++)
                        {
                            // _list_print is set before each job, because _doc_PrintPage draws
                            // from it.
                            _list_print = _list_clone.Skip(i * _num).Take(_num).ToList();

                            zkmcx_items.AddRange(_list_print);

                            _doc.Print();
                        }

                        // A return here leaves only the worker lambda, so the completion message
                        // and the close still follow.
                        if (zkmcx_items == null || !zkmcx_items.Any()) return;

                        var items = zkmcx_items.Where(t => !string.IsNullOrEmpty(t.zkm)).ToList();

                        if (!items.Any()) return;

                        // Only items that have a zkm value are reported.
                        Tb_ShopspBLL.UpdateZkmcx(new System.Collections.Hashtable() { { "list", items } });
                    }
                    else
                    {
                        _list_print = _list_clone;

                        _doc.Print();

                        if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CHST)
                        {

                            if (_list_print != null)
                            {
                                // CHST reports just the first non-empty id_print among the printed
                                // items.
                                var _id_print = _list_print.FirstOrDefault(t => !string.IsNullOrEmpty(t.id_print))?.id_print;

                                if (!string.IsNullOrEmpty(_id_print))
                                {
                                    PrintReportBLL.Update(new System.Collections.Hashtable() { { "id_print", _id_print } });
                                }
                            }
                        }
                        else
                        {
                            if (_list_print != null)
                            {
                                // Each item is reported by whichever fields it has: dh to
                                // EditRequest, zkm to UpdateZkmcx, id_bill to UpdateState; one
                                // item can go to more than one call.
                                var items = _list_print.Where(t => !string.IsNullOrEmpty(t.dh)).ToList();
                                if (items.Any())
                                {
                                    Tb_ShopspBLL.EditRequest(new System.Collections.Hashtable() { { "list", items } });
                                }

                                var zkmcx_items = _list_print.Where(t => !string.IsNullOrEmpty(t.zkm)).ToList();
                                if (zkmcx_items.Any())
                                {
                                    Tb_ShopspBLL.UpdateZkmcx(new System.Collections.Hashtable() { { "list", zkmcx_items } });
                                }

                                var state_items = _list_print.Where(t => !string.IsNullOrEmpty(t.id_bill)).ToList();
                                if (state_items.Any())
                                {
                                    Tb_ShopspBLL.UpdateState(new System.Collections.Hashtable() { { "list", state_items } });
                                }
                            }
                        }
                    }
                });

                // After the await this runs on the UI thread, so it is safe to remove the mask
                // here.
                mask.Dispose();

                var _interval = 2;

                // e is null both from the Print overloads and from the Enter key, because
                // ProcessCmdKey passes null; only a real button click keeps 2 seconds.
                if (e == null)
                {
                    _interval = 1;
                }
                

                // The form may have been closed while the job ran, so the message and the close
                // happen only if it is still alive.
                if (!this.IsDisposed)
                {
                    using (var m = new Messages("打印完成", true, true, null, null, _interval))
                    {
                        m.ShowDialog(this);
                    }

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Info("PrintPage=>Exception=>" + ex.Message);
                // The mask is null if the failure happened before it was created.
                mask?.Dispose();
                if (!this.IsDisposed)
                {
                    using (var m = new Messages("打印失败", true))
                    {
                        m.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Draws one page of _list_print on the printer graphics and tells the print system whether
        /// another page follows.
        /// </summary>
        private void _doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            lock (_lock)
            {
                try
                {
                    var g = e.Graphics;

                    // Nearest-neighbour interpolation with half-pixel offset keeps scaled bitmaps
                    // such as barcodes sharp, without blurred edges.
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    // These locals shadow the preview's paging fields, so printing does not move
                    // the on-screen page.
                    var _pagesize = 0;
                    var _pagetotal = 0;
                    var _pagecount = 0;

                    // With graphics passed and the last flag true, BuildTemplate draws page
                    // _print_index straight onto the printer page and fills in _pagecount.
                    BuildLabelControls.BuildTemplate(ref _print_index, ref _pagesize, ref _pagetotal, ref _pagecount, g, false, _list_print, _label, _labels, _PaperRotate, true);

                    _print_index++;

                    if (_print_index >= _pagecount)
                    {
                        // Back to page 0 so the next job, including each chunk in the CYVIBEX loop,
                        // starts at the first page.
                        _print_index = 0;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        // If the form closes mid-job, the job stops after this page and the index
                        // resets.
                        if (this.IsDisposed)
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
                    // An exception leaves HasMorePages at its default of false, so the job ends
                    // after this page.
                    Log.Info("PrintPage=>Exception=>" + ex.Message);
                }
            }
        }

        private void UI0308_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A value that cannot be parsed sets the rotation to 0; the choice is saved and
                // the preview rebuilt, and PrintLabel applies it to the page size at print time.
                int.TryParse(UI0308.Value?.ToString() ?? "", out _PaperRotate);

                ini.SetValue(Global.Remember, "PaperRotate", _PaperRotate.ToString());

                LoadData();
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }

        private void FrmLabelPrint_Resize(object sender, EventArgs e)
        {
            try
            {
                // Only grows the preview panel to fill the viewport; a bitmap larger than the
                // viewport keeps its wider or taller panel so it can scroll.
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

        /// <summary>
        /// KeyPreview is on, so Enter prints and Escape closes from any focused control; returning
        /// true stops the key from going further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                UI0307_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
