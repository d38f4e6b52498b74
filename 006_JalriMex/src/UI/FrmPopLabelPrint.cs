/*
 * Shows a print dialog for a label template and a list of goods, lets the user pick a printer and
 * a paper size, and prints through one PrintDocument. On load the template and goods are cloned,
 * Init builds the document and picks a printer, and the combos are filled. Once the form is shown,
 * the paper handler resizes the cloned template from the original and sets _pref. The print button
 * or Enter applies printer, paper, margins and orientation on a background task and calls Print.
 * Print raises _doc_PrintPage for each page, and BuildLabelControls.BuildMaxTemplate draws it.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Utility;
using JalriMex.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPopLabelPrint : FrmBase
    {
        public int pagesize = 1;
        public bool _print = false;
        /// <summary>
        /// Working copy of _label. Its Width and Height are rescaled for the chosen paper, while
        /// _label keeps the template's own sizes as the base for every rescale.
        /// </summary>
        JalriMex.LabelBuild.Model.Ts_LabelFormat label = null;
        public JalriMex.LabelBuild.Model.Ts_LabelFormat _label = null;
        public List<LabelBuild.Model.Ts_LabelFormat> _labels = new List<LabelBuild.Model.Ts_LabelFormat>();
        public List<JalriMex.LabelBuild.Model.Tb_Shopsp> _list = null;
        List<JalriMex.LabelBuild.Model.Tb_Shopsp> _list_print = null;
        /// <summary>
        /// Clone of _list made on load. It is handed to _list_print just before each job, so the
        /// page handler draws from the clone.
        /// </summary>
        List<JalriMex.LabelBuild.Model.Tb_Shopsp> _list_clone = null;
        PrintDocument _doc = null;
        /// <summary>
        /// Zero-based page number passed to BuildMaxTemplate. It persists between PrintPage calls
        /// within a job.
        /// </summary>
        int print_index = 0;
        /// <summary>
        /// Static, so page rendering is serialized across every open instance of this form, not
        /// just within one job.
        /// </summary>
        private static Object _lock = new Object();
        string _printSize = "";
        string _PrinterName = string.Empty;
        public FrmPopLabelPrint()
        {
            InitializeComponent();
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea; // 屏幕最大化
        }

        private void FrmPopLabelPrint_Load(object sender, EventArgs e)
        {
            //克隆对象防止共享属性导致的缓存不更新
            label = _label.CloneModel();
            // Init reads label, so both clones must exist before it runs.
            _list_clone = _list.CloneModel();
            Init();
            //获取打印机
            var prints = new Dictionary<string, object>();
            foreach (string fPrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                prints.Add(fPrinterName, fPrinterName);
            }
            // Dictionary keys are shown and values stored. Here both are the printer name, so
            // Value can be set straight to _PrinterName.
            UI0306.Items = prints;
            // _PrinterName was chosen by Init just above, so the combo preselects that printer.
            UI0306.Value = _PrinterName;
            _printSize = ini.GetValue(Global.Remember, "PrintSize");
            var items = new Dictionary<string, object>
            {
                {"自定义 ", ""}, {"A2(420*594mm)", "A2"},
                {"A3(297*402mm)", "A3"}, {"A4(210*297mm)", "A4"},
                {"A5(148*210mm)", "A5"}, {"A6(105*148mm)", "A6"},
                { "A7(74*105mm) ", "A7"},
            };
            UI0308.Items = items;
            UI0308.Value = _printSize;
        }

        private void FrmPopLabelPrint_Shown(object sender, EventArgs e)
        {
            // Runs the paper handler once with the remembered size, so label and _pref are scaled
            // before the first print.
            UI0308_CheckedChanged(null, null);
        }

        void Init()
        {
            // Only the first call builds the document. Later calls keep the existing one.
            if (_doc != null) return;
            _doc = new System.Drawing.Printing.PrintDocument();
            // A column or row count below 1 is treated as 1. For example, Width 40, ColumnNum 3
            // and ColumnSpacing 2 give a paper width of 40*3+2 = 122. PaperSize reads these as
            // hundredths of an inch.
            int columnPack = label.ColumnNum < 1 ? 1 : label.ColumnNum;
            int rowPack = label.RowNum < 1 ? 1 : label.RowNum;
            int widthPaper = label.Width * columnPack + label.ColumnSpacing;
            int heightPaper = label.Height * rowPack + label.RowSpacing;
            _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", widthPaper, heightPaper);
            _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
            _doc.PrintController = new StandardPrintController();
            _doc.OriginAtMargins = true;
            ////标签模板配置的页边距
            _doc.DefaultPageSettings.Margins = new Margins(label.LeftMargin, label.RightMargin, label.TopMargin, label.BottomMargin);
            // Removing before adding keeps the page handler attached exactly once.
            _doc.PrintPage -= _doc_PrintPage;
            _doc.PrintPage += _doc_PrintPage;

            string printerName = ini.GetValue(Global.Remember, "PRINTERNAME");
            // When the remembered value is empty, the program reads Setting.ini in the application
            // folder as a second source.
            if (string.IsNullOrEmpty(printerName))
            {
                IniUtil plconfig = new IniUtil($@"{AppDomain.CurrentDomain.BaseDirectory}Setting.ini");
                printerName = plconfig.GetValue(Global.Remember, "PRINTERNAME");
            }
            // Printer precedence: the template's own printer, then the remembered name, then the
            // document's default printer.
            if (!string.IsNullOrEmpty(label.PrinterName))
            {
                _PrinterName = label.PrinterName;
            }
            else
            {
                _PrinterName = printerName;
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
                    using (Messages m = new Messages("请选择模板后再操作".ToLang(), true, true))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }
                // A printer picked in the combo overrides the one chosen in Init. The result is
                // remembered for the next session.
                if (!string.IsNullOrEmpty(UI0306.Value?.ToString() ?? "")) _PrinterName = UI0306.Value?.ToString() ?? "";
                if (string.IsNullOrEmpty(_PrinterName)) _PrinterName = _doc.DefaultPageSettings.PrinterSettings.PrinterName;
                ini.SetValue(Global.Remember, "PRINTERNAME", _PrinterName);
                int columnPack = label.ColumnNum < 1 ? 1 : label.ColumnNum;
                int rowPack = label.RowNum < 1 ? 1 : label.RowNum;
                // Recomputed here because the paper handler may have rescaled label.Width and
                // label.Height since Init.
                int widthPaper = label.Width * columnPack + label.ColumnSpacing;
                int heightPaper = label.Height * rowPack + label.RowSpacing;
                int _widthPaper = widthPaper;
                int _heightPaper = heightPaper;
                // Shown for the duration of the job and disposed in the finally block, on both
                // success and failure.
                MaskPanel mask = new MaskPanel(this, 30, true, "正在打印".ToLang());
                try
                {
                    await Task.Run(() =>
                    {
                        _doc.PrinterSettings.PrinterName = _PrinterName.ToString();
                        // A stored size such as "A4" is looked up by name on the selected printer.
                        // Any other value uses a custom size built from the scaled template.
                        // GetPaperSize throws when the printer has no match, and the catch below
                        // reports it as a print error.
                        if(_printSize.Contains("A")) _doc.DefaultPageSettings.PaperSize = GetPaperSize(_printSize, _doc.PrinterSettings);
                        else _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", _widthPaper, _heightPaper);
                        _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();
                        _doc.PrintController = new StandardPrintController();
                        _doc.OriginAtMargins = true;
                        ////标签模板配置的页边距
                        _doc.DefaultPageSettings.Margins = new Margins(label.LeftMargin, label.RightMargin, label.TopMargin, label.BottomMargin);
                        _doc.PrinterSettings.PrinterName = _PrinterName.ToString();
                        // Direction "1" means landscape. Any other value prints portrait.
                        _doc.DefaultPageSettings.Landscape = label.Direction == "1";
                        // Must be set before Print, because _doc_PrintPage draws from _list_print.
                        _list_print = _list_clone;
                        // Exceptions rethrown by the page handler come back through this call to
                        // the catch below.
                        _doc.Print();
                    });
                }
                catch (Exception)
                {
                    using (Messages m = new Messages("打印错误".ToLang(), true, false))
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
                // A null e means the call came from the Enter key. The completion message then
                // gets 1 instead of 2 for this argument.
                if (e == null) _interval = 1;
                if (!this.IsDisposed)
                {
                    using (Messages m = new Messages("打印完成".ToLang(), true, true, null, null, _interval))
                    {
                        m.ShowDialog(this);
                    }
                    // Closes with OK only after a print that did not throw. An error returns early
                    // from the catch above and leaves the form open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private static PaperSize GetPaperSize(string paperName, PrinterSettings printerSettings)
        {
            // 遍历可用的纸张大小
            foreach (PaperSize paperSize in printerSettings.PaperSizes)
            {
                // The match is on the whole name, ignoring case. "a4" matches "A4", but a driver
                // name with extra text does not.
                if (paperSize.PaperName.Equals(paperName, StringComparison.OrdinalIgnoreCase))
                {
                    return paperSize;
                }
            }
            throw new Exception("未找到指定的纸张大小: " + paperName);
        }

        /// <summary>
        /// Called once per page. pagecount comes back from BuildMaxTemplate on each call, and
        /// print_index is reset to 0 at the end so the next job starts at page one. If drawing
        /// throws, the error is logged, the job ends and the error goes on to the print call.
        /// </summary>
        private void _doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            lock (_lock)
            {
                try
                {
                    Graphics g = e.Graphics;
                    // Scaling happens after the quality settings, so the template is drawn in its
                    // own units and enlarged or shrunk by _pref for the chosen paper.
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    
                    int pagesize = 0;
                    int pagetotal = 0;
                    int pagecount = 0;
                    // 设置页面的缩放比例  
                    g.ScaleTransform(_pref, _pref);
                    // pagecount is filled in by this call. The stop test below must therefore run
                    // after it.
                    var bb = BuildLabelControls.BuildMaxTemplate(_list_print, label, _labels, print_index, ref pagesize, ref pagetotal, ref pagecount,
                           g, 0, _coms, true, 1f,true,null,false,true);
                    print_index++;
                    if (print_index >= pagecount)
                    {
                        print_index = 0;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        // If the form was closed mid-job, the job ends after the current page and
                        // the index is reset.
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
                    print_index = 0;
                    e.HasMorePages = false;
                    Log.Error(ex.Message ?? "");
                    throw;
                }
            }

        }

        List<JalriMex.LabelBuild.Model.Tb_Component> _coms = new List<JalriMex.LabelBuild.Model.Tb_Component>();

        /// <summary>
        /// Scale applied to the page graphics. It starts at 1 and is replaced by the paper handler.
        /// </summary>
        float _pref = 1f;
        /// <summary>
        /// Numbers come from "A4"-style names, so a smaller number means larger paper. Sizes are
        /// always scaled from _label, so repeated changes don't compound. From an A4 template: A3
        /// gives 1.414, A2 gives 2.0, A5 gives 0.707, A6 gives 0.5 and A7 gives 0.333.
        /// </summary>
        private void UI0308_CheckedChanged(object sender, EventArgs e)
        {
            _printSize = UI0308.Value.ToString();
            string template_size = _label.Size;
            // With custom paper chosen, the template's own size is used. _printSize then holds
            // that value, so it is saved and later looked up as named paper if it contains "A".
            if (string.IsNullOrEmpty(_printSize)) _printSize = template_size;
            // A size without a number, such as an empty string, parses to 0.
            int.TryParse(template_size.Replace("A", ""), out int temp_size_int);
            int.TryParse(_printSize.Replace("A", ""), out int print_size_int);
            // Worked case: an A4 template with Width 100 and A3 chosen gives _pref 1.414 and
            // label.Width (int)141.4 = 141.
            if (print_size_int < temp_size_int)
            {
                _pref = (float)Math.Pow(1.414, temp_size_int - print_size_int);
                label.Width = (int)(_label.Width * _pref);
                label.Height = (int)(_label.Height * _pref);
            }
            else if (temp_size_int < print_size_int)
            {
                int index = print_size_int - temp_size_int;
                // This reduces to 1/index. The line after it gives index 1 the value 0.707.
                _pref = 0.707f / ((index) * 0.707f);
                if (index == 1) _pref = 0.707f;
                label.Width = (int)(_label.Width * _pref);
                label.Height = (int)(_label.Height * _pref);
            }
            else
            {
                _pref = 1f;
                label.Width = _label.Width;
                label.Height = _label.Height;
            }
            // Saved so the next load preselects this size.
            ini.SetValue(Global.Remember, "PrintSize", _printSize);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // KeyPreview is on, so Enter prints and Escape closes whichever control has focus.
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
            this.Close();
        }
    }
}
