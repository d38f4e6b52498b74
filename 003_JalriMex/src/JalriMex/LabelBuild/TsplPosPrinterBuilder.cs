using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace JalriMex.LabelBuild
{
    /// <summary>
    /// 测试打印: what BuildBLL.BuildSingleLabel renders, a template (JSON, or gzip+base64 "H4s…"),
    /// and either sample data (flag_autoFilled 1) or the data provider's values for the template's
    /// fields; amounts and quantities are fixed to two places when autoFixJeOrSl, and the fields
    /// of digit to their own number of places.
    /// </summary>
    public class LabelCmdData
    {
        public string template { get; set; }
        public int flag_autoFilled { get; set; }
        public Func<List<string>, Hashtable> dataProvider { get; set; }
        public bool autoFixJeOrSl { get; set; }
        public Dictionary<string, int> digit { get; set; }
    }

    /// <summary>
    /// TSPL指令: the template and data of BuildBLL.GetInstructionOfTspl, as LabelCmdData without the
    /// sample data.
    /// </summary>
    public class TsplCmdData
    {
        public string template { get; set; }
        public Func<List<string>, Hashtable> dataProvider { get; set; }
        public bool autoFixJeOrSl { get; set; }
        public Dictionary<string, int> digit { get; set; }
    }

    /// <summary>
    /// The TSPL commands (TSC label printers, 203 dpi: 8 dots a millimetre) that print one label of a
    /// template with one row of data. The designer lays templates out at 4 units a millimetre, so a
    /// unit is 2 dots. Texts, dates, numbers and fields print in the printer's simplified-Chinese
    /// font scaled to the element's size, barcodes and QR codes as the printer draws them, lines and
    /// borders as bars and boxes; pictures and videos have no command and are left out.
    /// </summary>
    public class TsplPosPrinterBuilder
    {
        const int DotsPerUnit = 2;
        const int UnitsPerMm = 4;
        readonly Ts_LabelFormat model;
        readonly Hashtable data;

        public TsplPosPrinterBuilder(Ts_LabelFormat model, Hashtable data)
        {
            this.model = model;
            this.data = data ?? new Hashtable();
        }

        public IList<string> GetPostCommandList(TsplCmdData cmd)
        {
            var list = new List<string>
            {
                $"SIZE {Mm(model.Width)} mm,{Mm(model.Height)} mm",
                "GAP 2 mm,0 mm",
                "DIRECTION 0",
                "CLS",
            };
            foreach (var lbl in model.DesignFile.OrderByDescending(t => t.TabIndex))
            {
                int x = lbl.X * DotsPerUnit, y = lbl.Y * DotsPerUnit, w = lbl.Width * DotsPerUnit, h = lbl.Height * DotsPerUnit;
                int rotation = (int)(ROTATION)(((lbl.Angle % 360) + 360) % 360);
                var text = Text(lbl);
                switch (lbl.LabelType)
                {
                    case LTYPE.Line:
                        list.Add($"BAR {x},{y},{w},{Math.Max(1, lbl.LineWidth) * DotsPerUnit}");
                        break;
                    case LTYPE.Border:
                        list.Add($"BOX {x},{y},{x + w},{y + h},{Math.Max(1, lbl.LineWidth) * DotsPerUnit}");
                        break;
                    case LTYPE.Barcode when !string.IsNullOrEmpty(text):
                        var type = text.Length == 13 && text.All(char.IsDigit) ? BARCODETYPE.EAN13 : BARCODETYPE.CODE128;
                        var readable = lbl.Format == 2 ? READABEL.DISABLE : READABEL.EANBEL;
                        list.Add($"BARCODE {x},{y},\"{type}\",{h},{(int)readable},{rotation},2,2,\"{Quote(text)}\"");
                        break;
                    case LTYPE.QRcode when !string.IsNullOrEmpty(text):
                        list.Add($"QRCODE {x},{y},{EEC.LEVEL_M},{Math.Max(1, Math.Min(w, h) / 25)},A,{rotation},\"{Quote(text)}\"");
                        break;
                    case LTYPE.Text:
                    case LTYPE.Field:
                    case LTYPE.Decimal:
                    case LTYPE.DateTime:
                    case LTYPE.Expiration:
                    case LTYPE.StoreInfo:
                        if (string.IsNullOrEmpty(text)) break;
                        // The font is 24 dots high; the element's size picks the whole multiplier.
                        var mul = (FONTMUL)Math.Max(1, Math.Min(10, (int)Math.Round(lbl.FontSize * DotsPerUnit / 24f)));
                        list.Add($"TEXT {x},{y},\"{FONTTYPE.SIMPLIFIED_CHINESE}\",{rotation},{(int)mul},{(int)mul},\"{Quote(text)}\"");
                        break;
                }
            }
            list.Add("PRINT 1,1");
            return list;
        }

        /// <summary>The value of the element's field in the data, or its own text.</summary>
        string Text(Ts_LabelAttribute lbl)
        {
            if (lbl.LabelType == LTYPE.Text) return lbl.LabelName;
            var key = lbl.LabelField == "txt_barcode" ? "barcode" : lbl.LabelField;
            var value = string.IsNullOrEmpty(key) ? null : data[key];
            if (value is DateTime date) return date.ToString(string.IsNullOrEmpty(lbl.DateTimeFormat) ? "yyyy-MM-dd" : lbl.DateTimeFormat);
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static string Mm(int units) => (units / (decimal)UnitsPerMm).ToString("0.##", CultureInfo.InvariantCulture);

        /// <summary>TSPL writes a quote inside a string as \["].</summary>
        static string Quote(string text) => text.Replace("\"", "\\[\"]");
    }

    /// <summary>
    /// 打印数据 of BuildBLL: the data row of a test label and the texts it compares.
    /// </summary>
    public static class LabelDataExtensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>Equal, ignoring case.</summary>
        public static bool IsEq(this string value, string other) => string.Equals(value, other, StringComparison.OrdinalIgnoreCase);

        /// <summary>Sets the value and hands back the table, so settings chain.</summary>
        public static Hashtable Set(this Hashtable table, object key, object value)
        {
            table[key] = value;
            return table;
        }

        /// <summary>Amounts (je…) and quantities (sl…) that are numbers, written in the format.</summary>
        public static Hashtable DoAutoFixed(this Hashtable table, string format)
        {
            foreach (var key in table.Keys.Cast<object>().ToList())
            {
                var name = $"{key}";
                if ((name.StartsWith("je") || name.StartsWith("sl")) && decimal.TryParse($"{table[key]}", NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
                    table[key] = value.ToString(format, CultureInfo.InvariantCulture);
            }
            return table;
        }

        /// <summary>The fields of digit that are numbers, with its number of decimal places.</summary>
        public static Hashtable DoFixedWithDigit(this Hashtable table, Dictionary<string, int> digit)
        {
            foreach (var pair in digit)
            {
                if (table.ContainsKey(pair.Key) && decimal.TryParse($"{table[pair.Key]}", NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
                    table[pair.Key] = value.ToString("F" + Math.Max(0, pair.Value), CultureInfo.InvariantCulture);
            }
            return table;
        }
    }
}
