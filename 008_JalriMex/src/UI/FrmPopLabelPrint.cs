/*
 * Lets the user pick a printer and paper size and then prints the label pages for `_list` using
 * template `_label`. Load works on copies of the template and the item list. `Init` builds one
 * `PrintDocument` and picks a starting printer. The paper selector rescales the working template
 * by `_pref`, and it also fires once when the form is shown. A print runs `PrintDocument.Print` on
 * a worker task, and `_doc_PrintPage` renders one page per event until the page count it gets back
 * is reached. The printer and paper choices are saved back to the ini file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UC;

namespace JalriMex.UI
{
    public partial class FrmPopLabelPrint : FrmBase
    {
        [AutoWired]
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        [AutoWired]
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        /// <summary>
        /// Set from outside the form. Only `_label`, `_labels` and `_list` are read here.
        /// </summary>
        public int pagesize = 1;
        public bool _print = false;
        /// <summary>
        /// Working copy of `_label`. Its Width and Height are rescaled by the paper choice, while
        /// `_label` keeps the template's own dimensions.
        /// </summary>
        Ts_LabelFormat label = null;
        public Ts_LabelFormat _label = null;
        public List<Ts_LabelFormat> _labels = new List<Ts_LabelFormat>();
        public List<Tb_Shopsp> _list = null;
        List<Tb_Shopsp> _list_print = null;
        /// <summary>
        /// Copy of `_list` made on Load. It is handed to the renderer through `_list_print` when
        /// printing starts.
        /// </summary>
        List<Tb_Shopsp> _list_clone = null;
        PrintDocument _doc = null;
        /// <summary>
        /// Zero-based page counter shared between successive `PrintPage` events. It goes back to 0
        /// when a job ends so the next `Print` starts at page 0.
        /// </summary>
        int print_index = 0;
        string _printSize = "";
        string _PrinterName = string.Empty;

        List<Tb_Component> _coms = new List<Tb_Component>();
        /// <summary>
        /// Scale applied to the print graphics. It is set by `UI0308_CheckedChanged` and 1 means no
        /// scaling.
        /// </summary>
        float _pref = 1;
        public FrmPopLabelPrint()
        {
            InitializeComponent();
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        private void FrmPopLabelPrint_Load(object sender, EventArgs e)
        {
            // Cloning must come before `Init`, which reads `label`. The clones keep the rescaling
            // from changing the caller's objects.
            label = ConvertUtil.CloneModel(_label);
            _list_clone = ConvertUtil.CloneModel(_list);
            Init();
            // Maps each installed printer's name to its entry, which fills the printer selector.
            // Selecting `_PrinterName` preselects the printer chosen by `Init`.
            Dictionary<string, object> _list_printer = new Dictionary<string, object>();
            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                _list_printer.Add(printer.ToString(), printer);
            }
            UI0306.Items = _list_printer;
            UI0306.Value = _PrinterName;
            _printSize = ini.GetValue(Global.Remember, "PrintSize");
            // Display text mapped to the paper name looked up on the printer. The custom entry
            // maps to "", which keeps the template-derived paper size.
            var _paperSizes = new Dictionary<string, object>
            {
                { "自定义 ", "" },
                { "A2(420*594mm)", "A2" },
                { "A3(297*402mm)", "A3" },
                { "A4(210*297mm)", "A4" },
                { "A5(148*210mm)", "A5" },
                { "A6(105*148mm)", "A6" },
                { "A7(74*105mm) ", "A7" },
            };
            UI0308.Items = _paperSizes;
            UI0308.Value = _printSize;
        }

        private void FrmPopLabelPrint_Shown(object sender, EventArgs e)
        {
            // Runs the paper-size logic once with the remembered value, so `_pref` and the label
            // dimensions match the selector before the first print.
            UI0308_CheckedChanged(null, null);
        }
        void Init()
        {
            // Guard so the document, its handler and the printer choice are set up only once per
            // form.
            if (_doc != null)
                return;

            _doc = new PrintDocument();
            //指定纸张大小
            int col = label.ColumnNum < 1 ? 1 : label.ColumnNum;
            int row = label.RowNum < 1 ? 1 : label.RowNum;
            // Sheet size covers all label cells plus one spacing. For example, width 200, 2
            // columns and spacing 10 give 410. Non-positive column and row counts are treated as
            // 1.
            int widthPaper = label.Width * col + label.ColumnSpacing;
            int heightPaper = label.Height * row + label.RowSpacing;
            _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", widthPaper, heightPaper);
            _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
            _doc.PrintController = new StandardPrintController();
            _doc.OriginAtMargins = true;
            //纸张边距
            _doc.DefaultPageSettings.Margins = new Margins(label.LeftMargin, label.RightMargin, label.TopMargin, label.BottomMargin);
            // Removing the handler before adding it keeps a single subscription, so each page is
            // rendered once.
            _doc.PrintPage -= _doc_PrintPage;
            _doc.PrintPage += _doc_PrintPage;
            var _printName = ini.GetValue(Global.Remember, "PRINTERNAME");
            if (string.IsNullOrEmpty(_printName))
            {
                _printName = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "Setting.ini").GetValue(Global.Remember, "PRINTERNAME");
            }
            // Printer precedence: the template's own printer, then the remembered ini value, then
            // `Setting.ini` in the application folder, then the document's default printer.
            if (!string.IsNullOrEmpty(label.PrinterName))
            {
                _PrinterName = label.PrinterName;
            }
            else
            {
                _PrinterName = _printName;
            }
            if (string.IsNullOrEmpty(_PrinterName))
            {
                _PrinterName = _doc.PrinterSettings.PrinterName;
            }
        }

        private async void UI0307_Click(object sender, EventArgs e)
        {
            try
            {
                if (label == null)
                {
                    using (Messages m = new Messages("请选择模板后再操作", true, true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }
                // A non-empty selector value overrides the printer picked in `Init`. The final
                // name is saved as the remembered printer.
                if (!string.IsNullOrEmpty(UI0306.Value?.ToString() ?? ""))
                {
                    _PrinterName = UI0306.Value?.ToString() ?? "";
                }
                if (string.IsNullOrEmpty(_PrinterName))
                {
                    _PrinterName = _doc.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                ini.SetValue(Global.Remember, "PRINTERNAME", _PrinterName);
                int col = label.ColumnNum < 1 ? 1 : label.ColumnNum;
                int row = label.RowNum < 1 ? 1 : label.RowNum;
                int widthPaper = label.Width * col + label.ColumnSpacing;
                int heightPaper = label.Height * row + label.RowSpacing;
                var _widthPaper = widthPaper;
                var _heightPaper = heightPaper;
                MaskPanel mask = new MaskPanel(this, 30, true, "正在打印中");
                try
                {
                    // The page settings are reapplied on each print because the paper choice may
                    // have changed since `Init`.
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        _doc.PrinterSettings.PrinterName = _PrinterName.ToString();
                        // Named sizes such as "A4" are looked up on the chosen printer, and a
                        // missing name throws into the catch below. Any other value uses the
                        // template-derived custom size.
                        if (_printSize.Contains("A"))
                        {
                            _doc.DefaultPageSettings.PaperSize = GetPaperSize(_printSize, _doc.PrinterSettings);
                        }
                        else
                        {
                            _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", _widthPaper, _heightPaper);
                        }
                        _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
                        _doc.PrintController = new StandardPrintController();
                        _doc.OriginAtMargins = true;
                        _doc.DefaultPageSettings.Margins = new Margins(label.LeftMargin, label.RightMargin, label.TopMargin, label.BottomMargin);
                        _doc.PrinterSettings.PrinterName = _PrinterName.ToString();
                        // The page is printed landscape only when the template direction is "1".
                        _doc.DefaultPageSettings.Landscape = label.Direction == "1";
                        _list_print = _list_clone;
                        _doc.Print();
                    });
                }
                catch (Exception ex)
                {
                    using (Messages m = new Messages(ex.Message ?? "", true, false))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }
                finally
                {
                    mask.Dispose();
                }
                int _interval = 2;
                // A null `e` means the call came from the Enter key in `ProcessCmdKey`, so the
                // completion message uses interval 1 instead of 2.
                if (e == null)
                {
                    _interval = 1;
                }
                // The form may have been closed while the print task ran, so the message and close
                // are skipped in that case.
                if (!this.IsDisposed)
                {
                    using (Messages m = new Messages("打印完成", true, true, interval: _interval))
                    {
                        m.ShowDialog(this);
                    }
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Log.Info("PrintPage=>Exception=>" + ex.Message);
            }
        }

        /// <summary>
        /// Matches the printer's paper names case-insensitively, so "a4" matches "A4". It throws
        /// when no paper of that name exists.
        /// </summary>
        private static PaperSize GetPaperSize(string paperName, PrinterSettings printerSettings)
        {
            foreach (PaperSize paperSize in printerSettings.PaperSizes)
            {
                if (paperSize.PaperName.Equals(paperName, StringComparison.OrdinalIgnoreCase))
                {
                    return paperSize;
                }
            }
            throw new Exception("未找到指定的纸张大小: " + paperName);
        }

        /// <summary>
        /// Static lock, so page rendering is serialized across every instance of this form.
        /// </summary>
        static object _lock = new object();
        private void _doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            lock (_lock)
            {
                try
                {
                    Graphics _g = e.Graphics;
                    _g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    _g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    _g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    int trueWidth = 0;
                    int trueHeight = 0;
                    //计算最大页数
                    int pagecount = 0;
                    // Scales all drawing by `_pref`, so a template designed for one sheet size
                    // fills the chosen sheet.
                    _g.ScaleTransform(_pref, _pref);
                    // Renders page `print_index` of `_list_print` onto the printer graphics and
                    // sets `pagecount` through the ref argument.
                    BuildLabelControls.BuildMaxTemplate(_list_print, label, _labels, print_index, ref trueWidth, ref trueHeight, ref pagecount, _g, 0, _coms, true, 1, true);
                    print_index++;
                    // Example: with `pagecount` 3, pages 0, 1 and 2 are printed and the job then
                    // stops. Closing the form also ends the job early.
                    if (print_index >= pagecount)
                    {
                        print_index = 0;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        if (this.IsDisposed)
                        {
                            print_index = 0;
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
                    // Resets the counter before rethrowing, so the error reaches `Print` and the
                    // caller's message box.
                    print_index = 0;
                    e.HasMorePages = false;
                    Log.Info("PrintPage=>Exception=>" + ex.Message);
                    throw;
                }
            }
        }

        private void UI0308_CheckedChanged(object sender, EventArgs e)
        {
            _printSize = UI0308.Value.ToString();
            var _labelSize = _label.Size;
            if (string.IsNullOrEmpty(_printSize))
            {
                // With no paper chosen, the label's own size name is used, which gives a scale of
                // 1.
                _printSize = _labelSize;
            }
            // Parses the number after "A". Any value that does not parse becomes 0.
            int.TryParse(_labelSize.Replace("A", ""), out var a);
            int.TryParse(_printSize.Replace("A", ""), out var b);
            if (b < a)
            {
                // When the chosen sheet is larger (smaller A number), the layout grows by 1.414
                // per size step. An A4 label gives 1.414 on A3 and 2.0 on A2.
                _pref = (float)Math.Pow(1.414, a - b);
                label.Width = (int)(_label.Width * _pref);
                label.Height = (int)(_label.Height * _pref);
            }
            else if (a < b)
            {
                // For a smaller sheet, the scale is 0.707 for one step and 1/steps beyond that. An
                // A4 label gives 0.707 on A5 and 0.5 on A6.
                var pref = b - a;
                _pref = 0.707f / (pref * 0.707f);
                if (pref == 1)
                {
                    _pref = 0.707f;
                }
                label.Width = (int)(_label.Width * _pref);
                label.Height = (int)(_label.Height * _pref);
            }
            else
            {
                _pref = 1;
                label.Width = _label.Width;
                label.Height = _label.Height;
            }
            ini.SetValue(Global.Remember, "PrintSize", _printSize);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter prints and Escape closes. Both return true, so the key is not handled again by
            // the base form.
            if (keyData == Keys.Return)
            {
                UI0307_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
