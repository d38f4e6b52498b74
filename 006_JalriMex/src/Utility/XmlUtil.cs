/*
 * Reads and writes label definitions stored as XML by going through JSON. ReadLabelXML turns the
 * XML into JSON with Json.NET and deserializes a Ts_LabelFormat. When that yields null, it
 * reparses the JSON in the older Ts_LabelFormat_Old layout and maps each field into the current
 * model with fixed defaults. CreateLabelXML does the reverse: it serializes the model to JSON and
 * converts it to XML under a plain label root, which is the tag the reader's string replacement
 * expects.
 */
using JalriMex.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace JalriMex.Utility
{
    public class XmlUtil
    {
        public static Ts_LabelFormat ReadLabelXML(string fileName)
        {
            // Returned unchanged, with all fields at their defaults, when the file does not exist.
            Ts_LabelFormat labview = new Ts_LabelFormat();
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    string xml = TextUtil.ReadToFile(fileName);
                    XmlDocument doc = new XmlDocument();
                    // 将json对象转换为XmlDocument对象
                    xml = xml.Replace("<label>", "<label xmlns:json='http://james.newtonking.com/projects/json'>");
                    // json:Array makes every DesignFile element convert to a JSON array even when
                    // there is only one, so it binds to the list property. The prefix needs the
                    // namespace that the previous replacement adds to the label root, or LoadXml
                    // rejects it. Both replacements match only tags written with no attributes.
                    xml = xml.Replace("<DesignFile>", "<DesignFile json:Array='true' >");
                    doc.LoadXml(xml);
                    // The label root is omitted, so the JSON object holds the label's children
                    // directly.
                    string json = JsonConvert.SerializeXmlNode(doc);
                    labview = JsonConvert.DeserializeObject<Ts_LabelFormat>(json);

                    // The wrapper returns null on any parse error, which sends the file down the
                    // older-layout conversion.
                    if (labview == null)
                    {
                        Ts_LabelFormat_Old labview2 = JsonConvert.DeserializeObject<Ts_LabelFormat_Old>(json);
                        // In the older layout the design items are a JSON string inside the
                        // Designfile field, so they are parsed a second time.
                        List<Ts_LabelAttribute_Old> labattbs2 = JsonConvert.DeserializeObject<List<Ts_LabelAttribute_Old>>(labview2.Designfile);
                        List<Ts_LabelAttribute> labattbs = new List<Ts_LabelAttribute>();
                        foreach (var t in labattbs2)
                        {
                            // Border 1 maps to a dashed border and the VIDEO type, and any other
                            // value to solid and TEXT. TextAlign 1 is Near, 2 is Center and
                            // anything else is Far. Only FontStyle Bold stays bold.
                            labattbs.Add(new Ts_LabelAttribute()
                            {
                                Angle = t.Angle,
                                BackColor = Color.White,
                                BarcodeFormat = t.BarcodeFormat,
                                Border = t.Border == "1" ? System.Windows.Forms.ButtonBorderStyle.Dashed : System.Windows.Forms.ButtonBorderStyle.Solid,
                                DateTimeFormat = "yyyy-MM-dd",
                                DecimalPoint = 0,
                                DecimalPosition = 0,
                                DecimalSize = 0,
                                Dock = System.Windows.Forms.DockStyle.None,
                                ExpirationDateFormat = "yyyy-MM-dd",
                                ExpirationDateType = "1",
                                FontFamily = t.FontFamily,
                                FontSize = t.FontSize,
                                FontStyle = t.FontStyle == "Bold" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular,
                                ForeColor = Color.Black,
                                Height = t.Height,
                                ItemLabelId = "",
                                LabelField = t.LabelField,
                                LabelName = t.LabelName,
                                LabelType = t.Border == "1" ? Model.Enums.LTYPE.VIDEO : Model.Enums.LTYPE.TEXT,
                                NotPromoteHide = false,
                                ResourceId = "",
                                TabIndex = t.TabIndex,
                                TextAlign = t.TextAlign == 1 ? StringAlignment.Near : (t.TextAlign == 2 ? StringAlignment.Center : StringAlignment.Far),
                                VideoType = false,
                                Width = t.Width,
                                X = t.X,
                                Y = t.Y
                            });
                        }
                        // The older sizes and margins are strings; int.Parse throws on a null or
                        // non-numeric one, and the catch below then leaves labview null.
                        labview = new Ts_LabelFormat()
                        {
                            BackColor = Color.White,
                            Bm = labview2.Bm,
                            BottomMargin = int.Parse(labview2.Bottom_margin),
                            ColumnNum = int.Parse(labview2.Column_num),
                            ColumnSpacing = int.Parse(labview2.Column_spacing),
                            ConvertUnit = labview2.UnitConvert == "1",
                            DesignFile = labattbs,
                            FlagDefault = 0,
                            Height = int.Parse(labview2.Height),
                            ID = labview2.ID,
                            IdMasterUser = "",
                            Id_Usefl = "",
                            Id_Usefl_Root = "",
                            Je_Buy = 0,
                            LeftMargin = int.Parse(labview2.Left_margin),
                            Name = labview2.Name,
                            OriginalID = "",
                            PrinterName = labview2.Printername,
                            RightMargin = int.Parse(labview2.Right_margin),
                            RowNum = int.Parse(labview2.Row_num),
                            RowSpacing = int.Parse(labview2.Row_spacing),
                            TopMargin = int.Parse(labview2.Top_margin),
                            Type = Ts_LabelFormat.TYPE.STANDARD,
                            Width = int.Parse(labview2.Width),
                            Xh = labview2.Xh
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown. The result is the empty default if the failure
                // came before parsing, or null if it came during the older-layout conversion.
                Log.Info("读取标签出错：" + ex.Message);
            }
            return labview;

        }

        public static bool CreateLabelXML(string fileName, Ts_LabelFormat item)
        {
            try
            {
                // Dates in the JSON use the default yyyy-MM-dd HH:mm:ss format; any failure is
                // logged and gives false.
                string json = JsonConvert.SerializeObject(item);
                string xml = JsonConvert.DeserializeXNode(json, "label").ToString();
                TextUtil.WriteToFile(fileName, xml, true);
                return true;
            }
            catch (Exception ex)
            {
                Log.Info("创建标签出错：" + ex.Message);
                return false;
            }
        }
    }
}
