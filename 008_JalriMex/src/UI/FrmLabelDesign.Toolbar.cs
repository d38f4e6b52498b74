/*
 * Reads and writes label templates as XML files and keeps the design canvas and its property
 * panels in step with each other. GetLabelForXml converts the XML to JSON with Json.NET and reads
 * one of three shapes: a multi-template "labels" file, a single template, or an older template
 * layout that it maps field by field. SetLabelToXml reverses this for BtnExport_Click, which first
 * embeds image files as Base64 and merges the current template into _labelList. The CtlChanged and
 * ValChanged flags guard the two directions of sync. Label_ValueChanged copies a control's values
 * into the toolbar while ValChanged is set, and LblLocation_NumericValueChanged moves the control
 * while CtlChanged is set, so neither handler re-enters the other. Millimetre and pixel values are
 * converted through UI04._mmtopixels.
 */
using ChineseConverter;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.API;
using JalriMex.LabelBuild.DAL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        /// <summary>
        /// 从XML文件读取模板
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private Ts_LabelFormat GetLabelForXml(string fileName)
        {
            // If the file does not exist, no exception is raised and this fresh empty template is
            // returned.
            Ts_LabelFormat label = new Ts_LabelFormat();
            try
            {
                if (File.Exists(fileName))
                {
                    var xmlStr = TextUtil.ReadToFile(fileName);
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, XmlDocument does not fetch external DTDs or entities while
                    // loading.
                    xmlDoc.XmlResolver = null;

                    //[JsonObject、JsonArray、JsonProperty], Array, Raw
                    xmlStr = xmlStr.Replace("<label>", "<label xmlns:json='http://james.newtonking.com/projects/json'>");
                    // The json namespace is declared on whichever root element is present, so the
                    // json:Array attribute below is understood by Json.NET.
                    xmlStr = xmlStr.Replace("<labels>", "<labels xmlns:json='http://james.newtonking.com/projects/json'>");
                    // json:Array forces DesignFile to become a JSON array even when there is only
                    // one element, so it still binds to the DesignFile list. Only an
                    // attribute-free <DesignFile> tag is matched.
                    xmlStr = xmlStr.Replace("<DesignFile>", "<DesignFile json:Array='true' >");
                    xmlDoc.LoadXml(xmlStr);

                    // The final true omits the root element, so for a <labels> file the JSON
                    // starts directly with its "list" children.
                    string json = JsonConvert.SerializeXmlNode(xmlDoc, Newtonsoft.Json.Formatting.Indented, true);
                    // Multi-template files are the ones SetLabelToXml writes, with a <labels> root
                    // holding repeated <list> elements.
                    if (xmlStr.StartsWith("<labels"))
                    {
                        try
                        {
                            // The anonymous type's "list" property matches the <list> element
                            // name, so the JSON binds without a dedicated class.
                            var defaults2 = new { list = new List<Ts_LabelFormat>() };
                            defaults2 = JsonConvert.DeserializeAnonymousType(json, defaults2);
                            // The main template is the one with Mode 0. The whole set is kept in
                            // _labelList for export. If no entry has Mode 0, label is null.
                            label = defaults2.list.FirstOrDefault(t => t.Mode == 0);
                            _labelList = defaults2.list;
                        }
                        catch (Exception)
                        {
                            // A file with a single <list> element converts to a JSON object rather
                            // than an array, so the list read throws and this reads it as one
                            // template.
                            var defaults = new { list = new Ts_LabelFormat() };
                            defaults = JsonConvert.DeserializeAnonymousType(json, defaults);
                            label = defaults.list;
                            _labelList = new List<Ts_LabelFormat> { defaults.list };
                        }
                        // Multi-template files return here and never reach the old-format
                        // conversion.
                        return label;
                    }

                    // A plain <label> root deserializes straight into the current model.
                    label = JsonConvert.DeserializeObject<Ts_LabelFormat>(json);

                    //新旧模板兼容
                    if (label == null)
                    {
                        // In the old layout, Designfile holds the attributes as a JSON string,
                        // which needs its own deserialization.
                        var old = JsonConvert.DeserializeObject<Ts_LabelFormat_Old>(json);
                        var labels_old = JsonConvert.DeserializeObject<List<Ts_LabelAttribute_Old>>(old.Designfile);
                        List<Ts_LabelAttribute> labels = new List<Ts_LabelAttribute>();
                        // Each old attribute is mapped to the new model. Properties the old layout
                        // lacks get fixed defaults, such as white background, black text and
                        // yyyy-MM-dd dates.
                        foreach (var item in labels_old)
                        {
                            // Border "1" sets both a dashed border and the Decimal type, and any
                            // other value gives Field. TextAlign 1 maps to Near, 2 to Center and
                            // anything else to Far. FontStyle "Bold" gives Bold, otherwise
                            // Regular.
                            labels.Add(new Ts_LabelAttribute()
                            {
                                Angle = item.Angle,
                                BackColor = Color.White,
                                BarcodeFormat = item.BarcodeFormat,
                                Border = item.Border == "1" ? ButtonBorderStyle.Dashed : ButtonBorderStyle.None,
                                DateTimeFormat = "yyyy-MM-dd",
                                DecimalPoint = 0,
                                DecimalPosition = 0,
                                DecimalSize = 0,
                                Dock = DockStyle.None,
                                ExpirationDateFormat = "yyyy-MM-dd",
                                ExpirationDateType = "1",
                                FontFamily = item.FontFamily,
                                FontSize = item.FontSize,
                                FontStyle = item.FontStyle == "Bold" ? FontStyle.Bold : FontStyle.Regular,
                                ForeColor = Color.Black,
                                Height = item.Height,
                                ItemLabelId = "",
                                LabelField = item.LabelField,
                                LabelName = item.LabelName,
                                LabelType = item.Border == "1" ? LTYPE.Decimal : LTYPE.Field,
                                NotPromoteHide = false,
                                ResourceId = "",
                                TabIndex = item.TabIndex,
                                TextAlign = item.TextAlign == 1 ? StringAlignment.Near : (item.TextAlign == 2 ? StringAlignment.Center : StringAlignment.Far),
                                VideoType = false,
                                Width = item.Width,
                                X = item.X,
                                Y = item.Y
                            });
                        }

                        // Old numeric fields are strings parsed with int.Parse, so a non-numeric
                        // value throws and lands in the catch below.
                        label = new Ts_LabelFormat()
                        {
                            BackColor = Color.White,
                            Bm = old.Bm,
                            BottomMargin = int.Parse(old.Bottom_margin),
                            ColumnNum = int.Parse(old.Column_num),
                            ColumnSpacing = int.Parse(old.Column_spacing),
                            ConvertUnit = old.UnitConvert == "1",
                            DesignFile = labels,
                            FlagDefault = 0,
                            Height = int.Parse(old.Height),
                            ID = old.ID,
                            IdMasterUser = "",
                            Id_Usefl = "",
                            Id_Usefl_Root = "",
                            Je_Buy = 0.00M,
                            LeftMargin = int.Parse(old.Left_margin),
                            Name = old.Name,
                            PrinterName = old.Printername,
                            RightMargin = int.Parse(old.Right_margin),
                            RowNum = int.Parse(old.Row_num),
                            RowSpacing = int.Parse(old.Row_spacing),
                            TopMargin = int.Parse(old.Top_margin),
                            Type = 0,
                            Width = int.Parse(old.Width),
                            Xh = old.Xh
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read, parse or conversion failure is logged and the method returns default
                // instead of throwing.
                Log.Info("读取模板出错：" + ex.Message);
                return default;
            }
            return label;
        }
        /// <summary>
        /// 导出模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // A canvas with no controls counts as a blank template and is not exported.
            if (_Canvas.Controls.Count <= 0)
            {
                new Messages("不能导出空白模板").ShowDialog(this);
                return;
            }

            // The suggested file name is taken from UI050302 with every asterisk removed.
            SaveFileDialog sfd = new SaveFileDialog()
            {
                FileName = UI050302.Value.Replace("*", ""),
                Filter = "模板文件| *.xml",
            };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = sfd.FileName;
                if (string.IsNullOrEmpty(fileName)) return;

                var label = GetLabel();
                // Only controls that reference an image file are processed.
                var labels = label.DesignFile.Where(t => !string.IsNullOrEmpty(t.ImageFileName));
                if (labels != null)
                {
                    foreach (var item in labels)
                    {
                        // The image bytes are embedded as Base64, so the exported file carries the
                        // picture without the original file.
                        item.Base64Str = ConvertUtil.ConvertImageToBase64(ConvertUtil.FileToBitmap(item.ImageFileName));
                    }
                }
                if (_labelList != null && _labelList.Any())
                {
                    // Any entry with the same ID is replaced by the current template. When none
                    // matches, Remove receives null and the list is unchanged before the add.
                    _labelList.Remove(_labelList.FirstOrDefault(t => t.ID == label.ID));
                    _labelList.Add(label);
                    // After the merge, the Mode 0 entry becomes the root written to file, even
                    // when the template being edited is a sub-template.
                    label = _labelList.FirstOrDefault(t => t.Mode == 0);
                }
                if (SetLabelToXml(fileName, label, _labelList))
                {
                    new Messages("导出成功").ShowDialog(this);
                }
                else
                {
                    new Messages("导出模板出错").ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 设置模板
        /// </summary>
        /// <param name="item">模板</param>
        /// <param name="items">模板列表</param>
        private bool SetLabelToXml(string fileName, Ts_LabelFormat item, List<Ts_LabelFormat> items)
        {
            try
            {
                var labels = new List<Ts_LabelFormat> { item };
                // Sub-templates are the entries whose XtId equals the main template's ID and whose
                // Mode is not 0. They are written after the main one.
                var list = items.Where(t => t.XtId == item.ID && t.Mode != 0);
                labels.AddRange(list);

                // The property name "list" becomes the repeated element name, which GetLabelForXml
                // relies on when reading.
                var list2 = new { list = labels };
                var json = JsonConvert.SerializeObject(list2, "", false, false);
                // DeserializeXNode wraps the JSON in a <labels> root, so the written file takes
                // the multi-template path when it is read back.
                var xml = JsonConvert.DeserializeXNode(json, "labels").ToString();
                TextUtil.WriteToFile(fileName, xml, true);
                return true;
            }
            catch (Exception ex)
            {
                Log.Info("创建模板出错：" + ex.Message);
                // Failures are logged and reported as false, and BtnExport_Click shows an error
                // message for them.
                return false;
            }
        }
        /// <summary>
        /// 像素转毫米
        /// </summary>
        /// <param name="Pixel">像素</param>
        /// <returns>毫米</returns>
        private decimal PixelToMillimeter(float Pixel)
        {
            // The pixel value is divided by the current pixels-per-millimetre. For example, with a
            // factor of 8, 80 px gives 10 mm.
            decimal Millimeter = Convert.ToDecimal(Pixel / UI04._mmtopixels);
            return Millimeter;
        }
        /// <summary>
        /// 毫米转像素
        /// </summary>
        /// <param name="Millimeter">毫米</param>
        /// <returns>像素</returns>
        private int MillimeterToPixel(decimal Millimeter)
        {
            // Convert.ToInt32 on a decimal rounds half to even, so a product of 2.5 px becomes 2
            // and 3.5 px becomes 4.
            int Pixel = Convert.ToInt32(Millimeter * (decimal)UI04._mmtopixels);
            return Pixel;
        }
        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnZoom_ValueChanged(object sender, EventArgs e)
        {
            if (_Canvas == null) return;

            Log.Info("切换视图");

            // CtlChanged stops Label_ValueChanged from pushing values into the toolbar while the
            // controls are rebuilt.
            CtlChanged = true;

            // The current template is captured at the old scale, so it can be re-applied at the
            // new one.
            var label = GetLabel();

            // If parsing fails, val stays 0.
            float.TryParse($"{btnZoom.Value}", out float val);
            // The zoom is saved to the ini file under Remember/MULTIPLE and is also applied
            // globally through UI04._multiple.
            ini.SetValue(Global.Remember, "MULTIPLE", val.ToString());
            UI04._multiple = val;

            _Canvas.Tag = UI04._mmtopixels;
            // The canvas size is recomputed in pixels from the page width (UI050303) and height
            // (UI050305) in millimetres.
            _Canvas.Width = Convert.ToInt32(MillimeterToPixel(UI050303.Value));
            _Canvas.Height = Convert.ToInt32(MillimeterToPixel(UI050305.Value));
            // Rebuilding from the captured template re-lays out every control at the new zoom.
            SetLabel(label);

            CtlChanged = false;
        }
        /// <summary>
        /// 隐藏Control显示,显示页面属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_Click(object sender, EventArgs e)
        {
            // A null or unparsable mode reads as 0, so page settings stay editable.
            int.TryParse(btnMode.Value?.ToString() ?? "", out int val);
            UI0503.Enabled = val == 0;
            UI0503.Visible = true;
            UI0501.Visible = UI0502.Visible = false;
            _Canvas.Focus();
            _Mlc.Remove();
            _Mlc.NotSelect();
            UI050306.Back = _Canvas.BackColor;
            UI0500.Text = "页面设置".ToLang();
            // In CHST mode, the mode selector, toolbar and several property controls are hidden.
            if (PUtil.TYPE == PTYPE.CHST)
            {
                btnMode.Visible = UI0402.Visible = UI050216.Visible = lblNotPrint.Visible = UI050315.Visible = false;
            }
        }
        /// <summary>
        /// 设置、删除按钮、复制按钮显示或者隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UI0402_Click(object sender, EventArgs e)
        {
            // The sender is compared with the strings "Del" and "Set", so callers pass a string.
            // Any other sender toggles the copy panel.
            if (sender.Equals("Del"))
            {
                LblDelete_Click(sender, e);
            }
            else if (sender.Equals("Set"))
            {
                Canvas_Click(sender, e);
            }
            else
            {
                labelCopy1.Visible = !labelCopy1.Visible;
            }
        }
        /// <summary>
        /// 删除画布控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblDelete_Click(object sender, EventArgs e)
        {
            if (_Canvas == null)
            {
                new Messages("未添加数据源").ShowDialog(this);
                return;
            }

            _Mlc.Remove();
            // The selected control is the one whose SelectLabel equals Global.SelectBackColor.
            // Only the first match is removed.
            var lc = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lc != null)
            {
                _Canvas.Controls.Remove(lc);
                _Canvas.Refresh();
                // The data-source radio box whose Code matches the removed field is unchecked, so
                // the field list stops showing it as placed.
                var val = UI02.Controls.Find<RadioBoxEx>(false).FirstOrDefault(t => t.Code == lc.LabelField);
                if (val != null) val.Checked = false;
            }
            else if(sender != null && lc == null)
            {
                // With a null sender and nothing selected, the method returns silently and shows
                // no message.
                new Messages("请选择删除的数据项").ShowDialog(this);
            }
        }
        /// <summary>
        /// 移动画布控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblNudge_Click(object sender, EventArgs e)
        {
            // The button's Tag holds an arrow key. Up lowers Y (UI050103), Down raises it, Right
            // raises X (UI050102) and any other key lowers X, each by 1.
            if (sender is Control c && c.Tag is Keys k)
            {
                if (k == Keys.Up)
                {
                    UI050103.Value--;
                }
                else if (k == Keys.Down)
                {
                    UI050103.Value++;
                }
                else if (k == Keys.Right)
                {
                    UI050102.Value++;
                }
                else
                {
                    UI050102.Value--;
                }
            }
        }
        /// <summary>
        /// 工具栏上数据的变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblLocation_NumericValueChanged(object sender, EventArgs e)
        {
            // ValChanged is set while Label_ValueChanged fills these boxes, so the control isn't
            // moved back in response.
            if (ValChanged) return;
            var label = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(z => z.SelectLabel == Global.SelectBackColor);
            if (label == null) return;

            CtlChanged = true;

            _Mlc.Remove();
            var val = sender as NumericBoxEx;
            if (val == null) return;
            if (val.Name.Equals("UI050102"))
            {
                // The box value is rounded to whole millimetres before conversion, so 12.6 becomes
                // 13.
                label.Left = MillimeterToPixel(Convert.ToInt32(val.Value));
            }
            else
            {
                label.Top = MillimeterToPixel(Convert.ToInt32(val.Value));
            }

            int left = label.Left;
            int top = label.Top;
            int width = label.Width;
            int height = label.Height;
            // The control is clamped inside its parent. With a parent width of 400 and a control
            // width of 100, a left of 350 becomes 300, and a negative left becomes 0. Top is
            // clamped the same way.
            left = left < 0 ? 0 : (left + width) > label.Parent.Width ? label.Parent.Width - width : left;
            top = top < 0 ? 0 : (top + height) > label.Parent.Height ? label.Parent.Height - height : top;
            label.Left = left;
            label.Top = top;

            label.Parent.Refresh();

            CtlChanged = false;
        }
        /// <summary>
        /// 选择画布上控件时，显示控件的值
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Label_ValueChanged(object o, EventArgs e)
        {
            // Ignored while CtlChanged is set, during rebuilds and toolbar-driven moves.
            if (CtlChanged) return;
            LabelControl lc = o as LabelControl;
            ValChanged = true;

            // The panel layout, visibility and title are rebuilt only for mouse-triggered
            // selection. Other events just refresh the values below.
            if (e is MouseEventArgs)
            {
                UI0504.Visible = false;
                UI0503.Visible = false;
                UI0502.Visible = UI0501.Visible = true;
                foreach (Control item in UI0502.Controls)
                {
                    if (item.Equals(UI050201)) continue;
                    // A property row is shown when its Tag lists the control's LabelType name.
                    // UI050201 is left as is.
                    item.Visible = item.Tag != null && item.Tag.ToString().Contains(lc.LabelType.ToString());
                    // A barcode with Format 1 is shown as text, so text properties are shown and
                    // the symbology picker UI050219 is hidden. A control with a null Tag is skipped.
                    if (lc.LabelType == LTYPE.Barcode && lc.Format == 1)
                    {
                        if (item.Tag != null && item.Tag.ToString().Contains(LTYPE.Field.ToString()))
                        {
                            UI050219.Visible = false;
                            item.Visible = true;
                        }
                    }
                }

                // The option UI050216 is hidden for the dj_cx field.
                UI050216.Visible = lc.LabelField != "dj_cx";

                // The panel is sized to its lowest visible child plus 10 px, or 0 when no child is
                // visible.
                var bottom = UI0502.Controls.Find<Control>(false).Where(t =>t.Visible && !t.Equals(UI050201)).OrderByDescending(t => t.Bottom).FirstOrDefault()?.Bottom ?? 0;
                UI0502.Height = bottom > 0 ? bottom + 10 : bottom;
                // Lines have no editable height.
                UI050105.Visible = !(lc.LabelType == LTYPE.Line);

                //设置标题
                var title = "属性";
                if (lc.LabelType == LTYPE.Field)
                {
                    title = lc.Text;
                }
                else if (lc.LabelType == LTYPE.Decimal)
                {
                    title = lc.Text;
                }
                else
                {
                    // For other types, the title is the description entry whose value matches the
                    // LabelType name, or empty if none matches.
                    var dic = ReflectUtil.GetEnumDescription<LTYPE>();
                    title = dic.FirstOrDefault(t => (t.Value?.ToString() ?? "") == lc.LabelType.ToString()).Key ?? "";
                }
                UI0500.Text = title.ToLang();

                if (PUtil.TYPE == PTYPE.CHST)
                {
                    btnMode.Visible = UI0402.Visible = UI050216.Visible = lblNotPrint.Visible = UI050315.Visible = false;
                }
            }

            UI050102.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.X));
            UI050103.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.Y));
            // The font size is divided by the zoom, so the box shows the unscaled size. For
            // example, 24 at zoom 2 shows 12.
            UI050203.Value = Convert.ToInt32(lc.Font.Size / UI04._multiple);
            UI050208.Value = lc.Font.Style;
            UI050209.Value = lc.TextAlign;
            UI050203.Title = (lc.LabelType == LTYPE.Decimal ? "整数字号" : "字号").ToLang();
            UI050203.Width = lc.LabelType == LTYPE.Decimal ? 150 : 220;
            UI050204.Width = lc.LabelType == LTYPE.Decimal ? 140 : 220;
            UI050203.TitleWidth = 80;
            UI050204.TitleWidth = 70;
            UI050105.Value = PixelToMillimeter(Convert.ToInt32(lc.Height));
            UI050104.Value = PixelToMillimeter(Convert.ToInt32(lc.Width));
            UI050205.Value = lc.DecimalPosition;
            UI050206.Value = lc.DecimalPoint;
            UI050215.Value = lc.ResourceId;
            UI050217.Value = lc.LineWidth;
            UI050211.Back = lc.BackColor;
            UI050207.Value = lc.Font.FontFamily.Name;
            UI050210.Back = lc.ForeColor;
            UI050220.Value = lc.Angle;
            // The decimal part's size is unscaled by the zoom in the same way as the main font
            // size.
            UI050204.Value = Convert.ToInt32(lc.DecimalSize / UI04._multiple);
            UI050212.Value = lc.DateTimeFormat;
            UI050213.Value = lc.ExpirationDateType;
            UI050214.Value = lc.ExpirationDateFormat;
            UI050219.Value = lc.BarcodeFormat;
            UI050216.Checked = lc.NotPromoteHide;
            UI050218.Checked = lc.WordWrap;
            UI050202.Value = lc.Format;
            lblNotPrint.Checked = lc.NotPrint;
            // Controls bound to a resource keep their content. Otherwise barcode and QR images are
            // regenerated below at the current size and zoom.
            if (!string.IsNullOrEmpty(lc.ResourceId))
            {
                UI050215.Value = lc.ResourceId;
            }
            else if (lc.LabelType == LTYPE.Barcode)
            {
                // Format 1 shows the barcode as text. A missing name defaults according to whether
                // the field is "barcode".
                if (lc.Format == 1)
                {
                    lc.Image = null;
                    if (string.IsNullOrEmpty(lc.Name))
                    {
                        lc.Name = (lc.LabelField == "barcode" ? "商品条码" : "商品编码").ToLang();
                    }
                    lc.Text = lc.Name;
                }
                else
                {
                    lc.Text = "";
                    // The image is built from _BarcodeText at the control's size, angle and
                    // integer zoom. The last argument is 0 for Format 2 and 3 otherwise.
                    lc.Image = Builder((BTYPE)lc.BarcodeFormat, _BarcodeText, lc.Width, lc.Height, lc.Angle, (int)UI04._multiple, lc.Format == 2 ? 0 : 3);
                }
            }
            else if (lc.LabelType == LTYPE.QRcode)
            {
                // QR codes always use a scale of 1, whatever the zoom.
                lc.Image = Builder(BTYPE.QR_CODE, _BarcodeText, lc.Width, lc.Height, lc.Angle, 1, 3);
            }
            else if (lc.LabelType == LTYPE.Image && Product.Type == PCLASS.LBL)
            {
                // For LBL products, the image panel UI0504 replaces the property panel, and an
                // existing image file is reloaded as a stretched background.
                UI0502.Visible = false;
                UI0504.Visible = true;
                if (!string.IsNullOrEmpty(lc.ImageFileName) && File.Exists(lc.ImageFileName))
                {
                    var image = ConvertUtil.FileToBitmap(lc.ImageFileName);
                    lc.BackgroundImage = (Image)image;
                    lc.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }

            // Cleared here so that edits in the toolbar move the control again.
            ValChanged = false;
        }
    }
}
