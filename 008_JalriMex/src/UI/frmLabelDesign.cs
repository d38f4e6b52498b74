/*
 * Runs the label designer form, where a label format is laid out as positioned field controls on a
 * canvas. LoadData fills the bill-type list, the zoom, and the list of field radio buttons. On a
 * fresh load it also builds a blank canvas, the edge panels, the resource list and the mode list,
 * and then calls SetLabel to draw the saved `_LabelModel`. Checkbox_CheckedChanged adds a field
 * control to the canvas or removes it as a radio toggles. GetColumns supplies the same filtered
 * field list to LoadData and SetLabel. `_Canvas`, `UI04._multiple` (zoom), `UI04._mmtopixels` and
 * `_Mlc` are shared by all of them, so `_Canvas` must exist before SetLabel or the field handler
 * can do anything.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.BLL;
using JalriMex.IBLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Dynamic;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        /// <summary>
        /// With reset true, the existing canvas and its edge panels in UI04 are kept, and only the
        /// field list and the label are reloaded. With reset false, UI04 is emptied and a new
        /// default-sized canvas is created. Any exception is logged and swallowed, so the form
        /// stays open with whatever was built before the failure.
        /// </summary>
        private void LoadData(bool reset = false)
        {
            //用遮罩层
            using (var mask = new MaskPanel(this, 30))
            {
                try
                {
                    var baseResult = Tb_ShopspBLL.GetBillTitle();
                    if (baseResult.Success && baseResult.Data != null)
                    {
                        var params_list = JalriMex.LabelBuild.Utility.JsonConvert.DeserializeObject<List<KeyValue>>(baseResult.Data?.ToString() ?? "");
                        if (params_list.Any())
                        {
                            // ToDictionary throws on a duplicate mc, and that exception goes to
                            // the catch below, skipping the rest of the load.
                            var ctypes = params_list.ToDictionary(kvp => kvp.mc, kvp => (object)kvp.bm);
                            UI050317.Items = ctypes;

                            // Restores the bill type last remembered in the ini file.
                            var sType = FrmBase.ini.GetValue(Global.Remember, "BILLTYPE");
                            UI050317.Value = sType;
                        }
                    }

                    var zoom = 1f;
                    // TryParse leaves zoom at 0 when it fails; for example, a missing MULTIPLE key
                    // formats to an empty string, parses to 0, and the next line turns it back
                    // into 1.
                    float.TryParse(string.Format("{0}", ini.GetValue(Global.Remember, "MULTIPLE")), out zoom);
                    if (zoom <= 0) zoom = 1;
                    // Stored zoom is read later by Checkbox_CheckedChanged and SetLabel to scale
                    // fonts, sizes and positions.
                    UI04._multiple = zoom;
                    btnZoom.Value = (decimal)zoom;

                    btnPaper.Visible = this.UI050301.Checked1;

                    // With no columns the method returns before any canvas is made, so on a first
                    // load `_Canvas` stays null and SetLabel does nothing.
                    var columns = GetColumns();
                    if (columns == null || columns.Count <= 0)
                        return;

                    UI02.Controls.Clear();
                    if (!reset) UI04.Controls.Clear();
                    foreach (var item in columns)
                    {
                        // Tag keeps the column TYPE as text, which Checkbox_CheckedChanged parses
                        // back into LTYPE; Code is matched against each label's LabelField.
                        var radioBox = new RadioBoxEx()
                        {
                            Value = item.NAME,
                            Code = item.CODE,
                            Tag = item.TYPE.ToString(),
                            Height = 27,
                            Width = UI02.Width - 30,
                            Checked = false
                        };
                        UI02.Controls.Add(radioBox);
                        radioBox.CheckedChanged += Checkbox_CheckedChanged;
                    }

                    this.UI02.AutoScroll = true;

                    // The reset path reuses the `_Canvas` made by an earlier load and only redraws
                    // `_LabelModel` on it.
                    if (reset)
                    {
                        this.SetLabel(_LabelModel);
                        return;
                    }

                    this.UI04.Controls.Clear();

                    // Default side length is 400 for ESL, 40 for LBL and 80 otherwise. The canvas
                    // is square at length times `_mmtopixels`; for example, LBL gives a 40*40mm
                    // default name.
                    var length = Product.Type == PCLASS.ESL ? 400 : Product.Type == PCLASS.LBL ? 40 : 80;
                    this.UI050303.Value = length;
                    this.UI050305.Value = length;
                    var ustr = Product.Type == PCLASS.ESL ? "px" : "mm";
                    this.UI050302.Value = $"{ UI050305.Value}*{UI050303.Value}{ustr}通用商品模板";

                    _Canvas = null;
                    // Tag carries the mm-to-pixel factor with the canvas.
                    _Canvas = new LabelControl()
                    {
                        Name = "canvas",
                        Width = Convert.ToInt32(length * UI04._mmtopixels),
                        Height = Convert.ToInt32(length * UI04._mmtopixels),
                        Location = new Point(21, 21),
                        BackColor = Color.White,
                        ForeColor = Color.Black,
                        Tag = UI04._mmtopixels,
                        Multi = true
                    };

                    // x1 and y1 are one-pixel grey strips along the canvas's right and bottom
                    // edges. y1 is one pixel wider so it also covers the corner under x1.
                    var x1 = new Panel()
                    {
                        BackColor = Color.FromArgb(105, 105, 105),
                        Width = 1,
                        Left = _Canvas.Right,
                        Top = _Canvas.Top,
                        Height = _Canvas.Height
                    };
                    this.UI04.Controls.Add(x1);
                    var y1 = new Panel()
                    {
                        BackColor = x1.BackColor,
                        Height = 1,
                        Left = _Canvas.Left,
                        Top = _Canvas.Bottom,
                        Width = _Canvas.Width + 1
                    };
                    this.UI04.Controls.Add(y1);

                    // Keeps both strips aligned whenever SetLabel resizes the canvas; y1.Height is
                    // 1, so the width matches the +1 used at creation.
                    _Canvas.SizeChanged += (_o, _e) =>
                    {
                        x1.Left = _Canvas.Right;
                        x1.Top = _Canvas.Top;
                        x1.Height = _Canvas.Height;

                        y1.Left = _Canvas.Left;
                        y1.Top = _Canvas.Bottom;
                        y1.Width = (_Canvas.Width + y1.Height);
                    };

                    this.UI04.Controls.Add(_Canvas);
                    // Removing before adding stops a repeat call of LoadData from attaching
                    // Canvas_Click twice.
                    this.UI04.Click -= Canvas_Click;
                    this.UI04.Click += Canvas_Click;
                    this._Canvas.MouseClick -= Canvas_Click;
                    this._Canvas.MouseClick += Canvas_Click;

                    var resources = new Dictionary<string, object>();
                    var list = Tb_ResourceBLL.GetList();
                    foreach (var item in list)
                    {
                        // For duplicate resource names, the first id wins.
                        if (resources.ContainsKey(item.mc)) continue;
                        resources.Add(item.mc, item.id);
                    }
                    this.UI050215.Items = resources;

                    var modes = new Dictionary<string, object>();
                    // SetLabel runs before the mode list exists and also sets btnMode.Value; the
                    // value is set again below once Items are assigned.
                    this.SetLabel(_LabelModel);
                    modes.Add("正常".ToLang(), 0);
                    modes.Add("促销价".ToLang(), 1);
                    // Mode 2 is offered only for ESL products; other products instead get
                    // labelCopy1 resized to 96.
                    if (Product.Type == PCLASS.ESL)
                        modes.Add("会员价".ToLang(), 2);
                    else
                        labelCopy1.Height = 96;
                    btnMode.Visible = true;
                    btnMode.Items = modes;
                    var value = 0;
                    if (_LabelModel != null) value = _LabelModel?.Mode ?? 0;
                    btnMode.Value = value;

                    // Canvas_Click is run directly with null sender and arguments, so its code
                    // must accept nulls.
                    this.Canvas_Click(null, null);
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged.
                    JalriMex.LabelBuild.Utility.Log.Info("Exception=>" + ex.Message);
                }
            }
        }

        /// <summary>
        /// When a field radio is checked, a LabelControl for that field is created and stacked
        /// under the lowest existing label. When it is unchecked, the first canvas label with the
        /// same LabelField is removed.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Scale multipliers are 10 for size and 3 for font on ESL and 1 otherwise; an STYPE of
            // EPD overrides them to 4 and 1. For example, ESL at zoom 1 gives a 42px font
            // (14*1*3).
            var width_mul = Product.Type == PCLASS.ESL ? 10 : 1;
            var factor = Product.Type == PCLASS.ESL ? 3 : 1;

            if (FrmBase.ini.GetValue(Global.Remember, "STYPE") == "EPD")
            {
                width_mul = 4;
                factor = 1;
            }

            if (sender is RadioBoxEx rb)
            {
                var x = 0;
                var y = 0;
                // The default field size is 20 by 5 mm, scaled by the multiplier; it is used only
                // when the canvas has no labels yet.
                var width = Convert.ToInt32(20 * UI04._mmtopixels * width_mul);
                var height = Convert.ToInt32(5 * UI04._mmtopixels * width_mul);

                // Taking the label with the largest Top and copying its left edge and size places
                // new fields in a column, each directly under the previous one.
                var lc = this._Canvas.Controls.Find<LabelControl>(false).OrderByDescending(t => t.Top).FirstOrDefault();
                if (lc != null)
                {
                    x = lc.Left;
                    y = lc.Bottom;
                    width = lc.Width;
                    height = lc.Height;
                }

                // Enum.Parse throws if Tag is null or not an LTYPE name; the Tag was set from the
                // column TYPE in LoadData.
                var datatype = (LTYPE)Enum.Parse(typeof(LTYPE), rb.Tag?.ToString() ?? "");
                // This control is also built when unchecking, but then only its LabelField is used
                // to find the label to remove.
                var newLabel = new LabelControl()
                {
                    Width = width,
                    Height = height,
                    AutoSize = false,
                    Text = rb.Value,
                    Name = rb.Value,
                    LabelField = rb.Code,
                    LabelType = datatype,
                    Padding = new Padding(1, 1, 1, 1),
                    Location = new Point(x, y),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Font = new Font(Global.DefaultFontName, 14 * this.UI04._multiple * factor, FontStyle.Regular, GraphicsUnit.Pixel),
                    Border = System.Windows.Forms.ButtonBorderStyle.Solid,
                };

                if (rb.Checked)
                {
                    // Existing selection is cleared before the new label is added.
                    _Mlc.NotSelect();

                    if (newLabel.LabelType == LTYPE.Barcode)
                    {
                        // The barcode image is 26 by 12 mm while the control is 28 by 12 mm.
                        // `(int)UI04._multiple` truncates the zoom, so 1.5 becomes 1.
                        newLabel.Image = this.Builder(BTYPE.Default, this._BarcodeText,
                             Convert.ToInt32(26 * UI04._mmtopixels * width_mul),
                            Convert.ToInt32(12 * UI04._mmtopixels * width_mul),
                            0,
                            (int)UI04._multiple,
                            barcodetype: 3
                            );
                        newLabel.Text = string.Empty;
                        newLabel.Width = Convert.ToInt32(28 * UI04._mmtopixels * width_mul);
                        newLabel.Height = Convert.ToInt32(12 * UI04._mmtopixels * width_mul);
                        newLabel.AutoSize = false;
                        newLabel.BarcodeFormat = (int)BTYPE.Default;
                        newLabel.Angle = 0;
                        // The bm field is shown as plain text at the default 20 by 5 mm size
                        // instead of as a barcode image.
                        if (newLabel.LabelField == "bm")
                        {
                            newLabel.Format = (int)FORMAT.Text;
                            newLabel.Text = newLabel.Name;
                            newLabel.Image = null;
                            newLabel.Width = Convert.ToInt32(20 * UI04._mmtopixels * width_mul);
                            newLabel.Height = Convert.ToInt32(5 * UI04._mmtopixels * width_mul);
                        }
                    }
                    else if (newLabel.LabelType == LTYPE.QRcode)
                    {
                        // The QR image is 16 by 16 mm inside an 18 by 18 mm control, always drawn
                        // at zoom 1.
                        newLabel.Image = this.Builder(BTYPE.QR_CODE, newLabel.Text,
                             Convert.ToInt32(16 * UI04._mmtopixels * width_mul),
                            Convert.ToInt32(16 * UI04._mmtopixels * width_mul),
                            0,
                            1,
                            barcodetype: 3
                            );
                        newLabel.Text = string.Empty;
                        newLabel.Width = Convert.ToInt32(18 * UI04._mmtopixels * width_mul);
                        newLabel.Height = Convert.ToInt32(18 * UI04._mmtopixels * width_mul);
                        newLabel.AutoSize = false;
                        newLabel.BarcodeFormat = (int)BTYPE.QR_CODE;
                    }
                    else if (newLabel.LabelType == LTYPE.Picture)
                    {
                        newLabel.Image = JalriMex.LabelBuild.Properties.Resources.itemPicture;
                        newLabel.Text = string.Empty;
                        newLabel.Width = Convert.ToInt32(18 * UI04._mmtopixels * width_mul);
                        newLabel.Height = Convert.ToInt32(18 * UI04._mmtopixels * width_mul);
                        newLabel.AutoSize = false;
                    }
                    else if (newLabel.LabelType == LTYPE.DateTime)
                    {
                        newLabel.DateTimeFormat = "yyyy-MM-dd";
                    }
                    else if (newLabel.LabelType == LTYPE.Decimal)
                    {
                        // The decimal size starts at the font size, which already includes zoom
                        // and factor.
                        newLabel.DecimalSize = newLabel.Font.Size;
                    }
                    else if (newLabel.LabelType == LTYPE.Expiration)
                    {
                        newLabel.ExpirationDateType = "1";
                        newLabel.ExpirationDateFormat = "yyyy-MM-dd";
                    }

                    // BringToFront keeps the new field above the earlier ones; the label is then
                    // wired to `_Mlc` and to Label_ValueChanged.
                    this._Canvas.Controls.Add(newLabel);
                    newLabel.BringToFront();
                    _Mlc.WireControl(newLabel, false, false);
                    newLabel.ValueChanged += Label_ValueChanged;
                }
                else
                {
                    // Only the first match is removed, and `_Mlc.Remove` is called even when no
                    // label matched.
                    var label = this._Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.LabelField == newLabel.LabelField);
                    if (label != null) this._Canvas.Controls.Remove(label);
                    _Mlc.Remove();
                }
            }
        }

        /// <summary>
        /// HideColumns is matched as `,CODE,`, so the list needs commas at both ends; for example,
        /// ",A,B," hides codes A and B but not AB. The loop runs backwards so removals do not shift
        /// indexes still to be visited.
        /// </summary>
        private List<Ts_LabelTypeColumn> GetColumns()
        {
            var columns = Ts_LabelTypeColumnBLL.GetList();
            var hide_column = HideColumns;
            if (!string.IsNullOrEmpty(hide_column))
            {
                for (int index = columns.Count - 1; index >= 0; index--)
                {
                    if (hide_column.Contains($",{columns[index].CODE},"))
                    {
                        columns.Remove(columns[index]);
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// A null model or missing canvas only clears `_labelID`. Otherwise the paper, size and
        /// settings are applied, and one LabelControl is rebuilt per saved attribute.
        /// </summary>
        private void SetLabel(Ts_LabelFormat model)
        {
            if (model == null || this._Canvas == null)
            {
                _labelID = null;
                return;
            }

            this._Canvas.Refresh();
            this._Canvas.BackgroundImageLayout = ImageLayout.Stretch;
            if (!string.IsNullOrEmpty(model.Paper))
            {
                this._Canvas.Paper = model.Paper;
                // The paper background image is loaded from the file named by model.Paper.
                this._Canvas.BackgroundImage = JalriMex.LabelBuild.Utility.ConvertUtil.FileToBitmap(FileUtil.GetPaperFile(model.Paper));
            }
            else
            {
                this._Canvas.Paper = null;
                this._Canvas.BackgroundImage = null;
            }
            this._Canvas.Controls.Clear();

            var labelAttributes = new List<Ts_LabelAttribute>();

            // The model stores unscaled pixel sizes, which are multiplied by zoom here. They are
            // then shown in mm, with height in UI050305 and width in UI050303, matching LoadData.
            this._Canvas.Width = Convert.ToInt32(model.Width * UI04._multiple);
            this._Canvas.Height = Convert.ToInt32(model.Height * UI04._multiple);

            this.UI050305.Value = PixelToMillimeter(this._Canvas.Height);
            this.UI050303.Value = PixelToMillimeter(this._Canvas.Width);
            labelAttributes = model.DesignFile;
            this.UI050302.Value = model.Name;
            // With no design file, the size and name are still shown but `_labelID` is left
            // unchanged.
            if (labelAttributes == null)
            {
                return;
            }

            this._labelID = model.ID;
            this.UI050307.Value = model.RowNum;
            this.UI050308.Value = model.ColumnNum;
            // Spacings and margins are stored in pixels and shown as whole millimetres;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even.
            this.UI050309.Value = Convert.ToInt32(PixelToMillimeter(model.RowSpacing));
            this.UI050310.Value = Convert.ToInt32(PixelToMillimeter(model.ColumnSpacing));
            this.UI050311.Value = Convert.ToInt32(PixelToMillimeter(model.TopMargin));
            this.UI050312.Value = Convert.ToInt32(PixelToMillimeter(model.BottomMargin));
            this.UI050313.Value = Convert.ToInt32(PixelToMillimeter(model.LeftMargin));
            this.UI050314.Value = Convert.ToInt32(PixelToMillimeter(model.RightMargin));

            this._Canvas.BackColor = model.BackColor;
            this._Canvas.IdMasterUser = model.IdMasterUser;
            this._Canvas.ConvertUnit = model.ConvertUnit;
            labelNotPrint.Checked = model?.NotPrint ?? false;
            this.UI050315.Checked = _Canvas.ConvertUnit;
            this.UI050301.Checked1 = (model.LabelType == (int)LTYPE.Paper);
            this.UI050301.Checked2 = (model.LabelType != (int)LTYPE.Paper);
            this.UI050306.Back = _Canvas.BackColor;
            btnMode.Value = model.Mode;
            btnMode.Tag = model.Mode;

            try
            {
                // The printer name is restored only when the format's MAC equals the remembered
                // MAC; any error here is ignored.
                var mac = FrmBase.ini.GetValue(Global.Remember, "MAC");
                if (model.MAC == mac)
                {
                    UI050316.Value = model.PrinterName;
                }
                else
                {
                    UI050316.Value = "";
                }
            }
            catch { }

            var columns = GetColumns();

            // All field radios are cleared first so that only fields present in this format end up
            // checked below.
            var controls = this.UI02.Controls.Find<RadioBoxEx>(false);
            foreach (var item in controls)
            {
                item.Checked = false;
            }

            foreach (var item in labelAttributes)
            {
                // Positions and sizes are scaled by zoom and then round-tripped through
                // millimetres, snapping them to whatever those helpers produce. TextAlign Center
                // maps to MiddleCenter, Near to MiddleLeft, and anything else to MiddleRight. The
                // font size is rounded to whole pixels.
                var point = new LabelControl()
                {
                    Name = item.LabelName,
                    AutoSize = false,
                    Padding = new Padding(0),
                    Text = item.LabelName,
                    TabIndex = item.TabIndex,
                    BackColor = item.BackColor,
                    TextAlign = item.TextAlign == StringAlignment.Center ? ContentAlignment.MiddleCenter :
                                item.TextAlign == StringAlignment.Near ? ContentAlignment.MiddleLeft :
                                ContentAlignment.MiddleRight,
                    Font = new Font(item.FontFamily, Convert.ToInt32(item.FontSize * UI04._multiple),
                                item.FontStyle, GraphicsUnit.Pixel),
                    LabelField = item.LabelField,
                    BorderColor = Color.Gainsboro,
                    Border = item.Border,
                    LabelType = item.LabelType,
                    Angle = item.Angle,
                    BarcodeFormat = item.BarcodeFormat,
                    DateTimeFormat = item.DateTimeFormat,
                    DecimalSize = Convert.ToInt32(item.DecimalSize * UI04._multiple),
                    DecimalPosition = item.DecimalPosition,
                    DecimalPoint = item.DecimalPoint,
                    ResourceId = item.ResourceId,
                    ExpirationDateType = item.ExpirationDateType,
                    ExpirationDateFormat = item.ExpirationDateFormat,
                    ForeColor = item.ForeColor,

                    Width = MillimeterToPixel(PixelToMillimeter(item.Width * UI04._multiple)),
                    Height = MillimeterToPixel(PixelToMillimeter(item.Height * UI04._multiple)),
                    Left = MillimeterToPixel(PixelToMillimeter(item.X * UI04._multiple)),
                    Top = MillimeterToPixel(PixelToMillimeter(item.Y * UI04._multiple)),
                    NotPromoteHide = item.NotPromoteHide,
                    LineWidth = item.LineWidth,
                    ImageFileName = item.ImageFileName,
                    WordWrap = item.WordWrap,
                    Format = item.Format
                };
                // A bm field of any other type becomes a text-formatted Barcode. The branches
                // below test item.LabelType, so such a control keeps its LabelName text.
                if (point.LabelField == "bm" && point.LabelType != LTYPE.Barcode)
                {
                    point.LabelType = LTYPE.Barcode;
                    point.Format = (int)FORMAT.Text;
                }
                point.ValueChanged += Label_ValueChanged;

                if (point.LabelType == LTYPE.Image)
                {
                    // The label's own image file is used if it exists; otherwise the file for
                    // ResourceId is loaded.
                    if (!string.IsNullOrEmpty(point.ImageFileName) && System.IO.File.Exists(point.ImageFileName))
                        point.BackgroundImage = JalriMex.LabelBuild.Utility.ConvertUtil.FileToBitmap(point.ImageFileName);
                    else
                        point.BackgroundImage = JalriMex.LabelBuild.Utility.ConvertUtil.FileToBitmap(JalriMex.LabelBuild.Utility.FileUtil.GetFile(point.ResourceId));
                    point.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (item.LabelType == LTYPE.Barcode)
                {
                    if (item.Format == (int)FORMAT.Text)
                    {
                        point.Image = null;
                        point.Text = point.Name;
                    }
                    else
                    {
                        // Barcode type 0 is passed for the Barcode format and 3 for any other
                        // non-text format.
                        point.Image = this.Builder((BTYPE)item.BarcodeFormat, _BarcodeText,
                              point.Width,
                              point.Height, item.Angle, (int)UI04._multiple,
                              barcodetype: point.Format == (int)FORMAT.Barcode ? 0 : 3);
                    }
                }
                else if (item.LabelType == LTYPE.QRcode)
                {
                    point.Image = this.Builder(BTYPE.QR_CODE, _BarcodeText,
                        point.Width,
                         point.Height, item.Angle, 1, barcodetype: 3);
                }
                else if (item.LabelType == LTYPE.Picture)
                {
                    point.BackgroundImage = JalriMex.LabelBuild.Properties.Resources.itemPicture;
                    point.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (item.LabelType == LTYPE.Line)
                {
                    point.BorderColor = Color.Black;
                    // Lines take their height from LineWidth, with a minimum of 1 pixel; borders
                    // keep their size and use LineWidth for stroke.
                    point.Height = (item.LineWidth <= 0 ? 1 : item.LineWidth);
                }
                else if (item.LabelType == LTYPE.Border)
                {
                    point.BorderColor = Color.Black;
                    point.LineWidth = (item.LineWidth <= 0 ? 1 : item.LineWidth);
                }

                this._Canvas.Controls.Add(point);


                // Double-click editing is wired for dashed-border items and for items whose field
                // is not a known column, except lines and borders.
                if (item.Border == ButtonBorderStyle.Dashed || (columns.FirstOrDefault(t => t.CODE == item.LabelField) == null && item.LabelType != LTYPE.Line && item.LabelType != LTYPE.Border))
                {
                    point.DoubleClick -= Text_DoubleClick;
                    point.DoubleClick += Text_DoubleClick;
                }

                // The radio whose Code matches this field is checked, so the field list reflects
                // what the canvas holds.
                var checkbox = UI02.Controls.Find<RadioBoxEx>(false).FirstOrDefault(t => t.Code == item.LabelField);
                if (checkbox != null)
                {
                    checkbox.Checked = true;
                }

                _Mlc.WireControl(point, true, false);
            }


            try
            {
                // The bill code is applied last, and any error from it is ignored.
                this.UI050317.Value = model.BillCode;
            }
            catch { }
        }
    }
}
