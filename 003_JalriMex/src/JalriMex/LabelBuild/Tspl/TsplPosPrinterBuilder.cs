using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild
{
    /// <summary>
    /// TSPL打印指令: turns a label template and one row of data (field key → value) into the command
    /// lines of a TSC/TSPL label printer of 203 dpi. The template counts in hundredths of an inch, as
    /// the label print does (its PaperSize is the template's size). Elements are taken in the
    /// renderer's order (highest TabIndex first) and those marked NotPrint are left out; text prints
    /// in the printer's simplified-Chinese font, enlarged to the element's font size. Pictures, images,
    /// video, store info, nested labels and serial numbers have no TSPL form here and are left out.
    /// </summary>
    public class TsplPosPrinterBuilder
    {
        private const int Dpi = 203;
        private const int FontDots = 24;
        private readonly Ts_LabelFormat _model;
        private readonly Hashtable _data;

        public TsplPosPrinterBuilder(Ts_LabelFormat model, Hashtable data)
        {
            _model = model;
            _data = data ?? new Hashtable();
        }

        /// <summary>
        /// 获取打印指令: the lines of one label, from SIZE to PRINT.
        /// </summary>
        public IList<string> GetPostCommandList(TsplCmdData cmd)
        {
            var list = new List<string>
            {
                string.Format("SIZE {0} mm,{1} mm", Mm(_model.Width), Mm(_model.Height)),
                string.Format("GAP {0} mm,0 mm", Mm(_model.RowSpacing)),
                string.Format("DIRECTION {0},{1}", (int)DIRECTION.FORWARD, (int)MIRROR.NORMAL),
                "CLS"
            };
            foreach (var lbl in _model.DesignFile.Where(t => !t.NotPrint).OrderByDescending(t => t.TabIndex))
            {
                int x = Dot(lbl.X), y = Dot(lbl.Y), w = Dot(lbl.Width), h = Dot(lbl.Height);
                int line = Math.Max(1, Dot(lbl.LineWidth));
                int rotation = Enum.IsDefined(typeof(ROTATION), (lbl.Angle % 360 + 360) % 360) ? (lbl.Angle % 360 + 360) % 360 : (int)ROTATION.ROTATION_0;
                switch (lbl.LabelType)
                {
                    case LTYPE.Line:
                        list.Add(string.Format("BAR {0},{1},{2},{3}", x, y, w, line));
                        break;
                    case LTYPE.Border:
                        list.Add(string.Format("BOX {0},{1},{2},{3},{4}", x, y, x + w, y + h, line));
                        break;
                    case LTYPE.QRcode:
                        // QRCODE x,y,ECC level,cell width,auto mode,rotation,"data": the cell width lets a
                        // code of 25 modules fill the element's smaller side
                        list.Add(string.Format("QRCODE {0},{1},{2},{3},A,{4},\"{5}\"", x, y, EEC.LEVEL_M, Math.Max(1, Math.Min(w, h) / 25), rotation, Quote(Value("qrcode"))));
                        break;
                    case LTYPE.Barcode when lbl.Format != 1:
                        {
                            // BARCODE x,y,"type",height,readable,rotation,narrow,wide,"data": the height
                            // leaves room for the readable line, which Format 2 hides
                            var type = (BTYPE)lbl.BarcodeFormat == BTYPE.EAN_13 ? BARCODETYPE.EAN13 : (BTYPE)lbl.BarcodeFormat == BTYPE.CODE_39 ? BARCODETYPE.CODE39 : BARCODETYPE.CODE128;
                            var readable = lbl.Format == 2 ? READABEL.DISABLE : READABEL.EANBEL;
                            list.Add(string.Format("BARCODE {0},{1},\"{2}\",{3},{4},{5},2,{6},\"{7}\"", x, y, type, Math.Max(1, h - (readable == READABEL.DISABLE ? 0 : FontDots)),
                                (int)readable, rotation, type == BARCODETYPE.CODE39 ? 4 : 2, Quote(Value(lbl.LabelField == "bm" || lbl.LabelField == "code" ? lbl.LabelField : "barcode"))));
                            break;
                        }
                    case LTYPE.Field:
                    case LTYPE.Barcode:
                    case LTYPE.Text:
                    case LTYPE.Decimal:
                    case LTYPE.DateTime:
                    case LTYPE.Expiration:
                        {
                            var text = Text(lbl);
                            if (text == null) break;
                            // TEXT x,y,"font",rotation,x-multiplication,y-multiplication,"content"
                            var mul = (FONTMUL)Math.Max((int)FONTMUL.MUL_1, Math.Min((int)FONTMUL.MUL_10, (int)Math.Round(lbl.FontSize * Dpi / 72f / FontDots)));
                            list.Add(string.Format("TEXT {0},{1},\"{2}\",{3},{4},{4},\"{5}\"", x, y, FONTTYPE.SIMPLIFIED_CHINESE, rotation, (int)mul, Quote(text)));
                            break;
                        }
                }
            }
            list.Add("PRINT 1,1");
            return list;
        }

        /// <summary>
        /// The text of an element as the renderer prints it: a Text element its own words (none while
        /// it holds the designer's prompt), a field its row value, a date field that value (now when it
        /// is none) in its format, and an expiry of type "2" today plus that many days.
        /// </summary>
        private string Text(Ts_LabelAttribute lbl)
        {
            if (lbl.LabelType == LTYPE.Text)
                return lbl.LabelName == null || lbl.LabelName.Contains("双击编辑自定义文字") ? null : lbl.LabelName;
            var text = Value(lbl.LabelField == "txt_barcode" ? "barcode" : lbl.LabelField);
            if (lbl.LabelType == LTYPE.Expiration && lbl.ExpirationDateType == "2")
            {
                double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double days);
                return DateTime.Now.AddDays(days).ToString(lbl.ExpirationDateFormat);
            }
            if (lbl.LabelType == LTYPE.DateTime)
                return (DateTime.TryParse(text, out DateTime date) ? date : DateTime.Now).ToString(lbl.DateTimeFormat);
            return text;
        }

        private string Value(string key) => key == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, "{0}", _data[key]);

        /// <summary>
        /// A double quote inside TSPL text is written \["]
        /// </summary>
        private static string Quote(string text) => text.Replace("\"", "\\[\"]");

        private static int Dot(int units) => (int)Math.Round(units * Dpi / 100.0);

        private static string Mm(int units) => (units * 0.254m).ToString("0.##", CultureInfo.InvariantCulture);
    }
}
