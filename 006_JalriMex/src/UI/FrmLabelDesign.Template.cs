/*
 * Moves a label template between its stored form (a Ts_LabelFormat holding a list of
 * Ts_LabelAttribute) and the design canvas, and handles copy, save and close for the designer
 * form. SetLabel clears the canvas and builds one LabelControl per attribute, multiplying sizes
 * and positions by UI04._multiple. GetLabel walks the canvas controls in TabIndex order and
 * divides by the same factor to build a model again. The closing handler and the copy button both
 * start from GetLabel: closing compares its result with the stored record and offers to save,
 * while copying gives the model new IDs and a new name and loads it back through SetLabel.
 * _labelID is shared by these methods and holds the ID that GetLabel writes into the model.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        /// <summary>
        /// Fills the form and canvas from model. A null model or a missing canvas clears _labelID
        /// and leaves everything else as it was. A model whose DesignFile is null still sets paper,
        /// size, name and colours, but it returns before _labelID and the layout fields are set, so
        /// _labelID keeps its previous value.
        /// </summary>
        private void SetLabel(Ts_LabelFormat model)
        {
            if (model == null || _Canvas == null)
            {
                _labelID = null;
                return;
            }
            _Canvas.Refresh();
            _Canvas.BackgroundImageLayout = ImageLayout.Stretch;
            if (!string.IsNullOrEmpty(model.Paper))
            {
                _Canvas.Paper = model.Paper;
                _Canvas.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetPaperFile(model.Paper));
            }
            else
            {
                _Canvas.Paper = null;
                _Canvas.BackgroundImage = null;
            }
            // A template without a stored colour falls back to colour type 3 for these three
            // editors.
            UI050210.ColorType = model.EslColor.GetValueOrDefault(3);
            UI050211.ColorType = model.EslColor.GetValueOrDefault(3);
            UI050306.ColorType = model.EslColor.GetValueOrDefault(3);
            // Removes the previous template's controls before the loop below adds the new ones.
            _Canvas.Controls.Clear();
            List<Ts_LabelAttribute> labelAttribute = new List<Ts_LabelAttribute>();
            // The stored size is unscaled. The canvas shows it multiplied by UI04._multiple, and
            // GetLabel divides by the same factor. The millimetre boxes below are read from the
            // scaled canvas size.
            _Canvas.Width = Convert.ToInt32(model.Width * UI04._multiple);
            _Canvas.Height = Convert.ToInt32(model.Height * UI04._multiple);
            UI050305.Value = PixelToMillimeter(_Canvas.Height);
            UI050303.Value = PixelToMillimeter(_Canvas.Width);

            if (!string.IsNullOrEmpty(model?.EslSize))
            {
                labelEslSize.Value = model.EslSize;
            }
            // A nullable EslColor with no value gives an empty string from ToString, so the colour
            // box keeps its old value in that case.
            if (!string.IsNullOrEmpty(model?.EslColor.ToString()))
            {
                labelEslColor.Value = model.EslColor.ToString();
            }
              
            UI050302.Value = model?.Name;
            _Canvas.BackColor = model?.BackColor ?? Color.White;
            UI050306.Back = model?.BackColor ?? Color.White;
            labelAttribute = model.DesignFile;
            UI050302.Value = model.Name;
            if (labelAttribute == null)
            {
                return;
            }
            // Reached only when DesignFile is not null.
            _labelID = model.ID;
            UI050307.Value = (decimal)model.RowNum;
            UI050308.Value = (decimal)model.ColumnNum;
            // Spacing and margins are stored as unscaled pixels and shown as whole millimetres.
            // GetLabel converts them back from whole millimetres, so fractions of a millimetre are
            // lost on each round trip.
            UI050309.Value = Convert.ToInt32(PixelToMillimeter(model.RowSpacing));
            UI050310.Value = Convert.ToInt32(PixelToMillimeter(model.ColumnSpacing));
            UI050311.Value = Convert.ToInt32(PixelToMillimeter(model.TopMargin));
            UI050312.Value = Convert.ToInt32(PixelToMillimeter(model.BottomMargin));
            UI050313.Value = Convert.ToInt32(PixelToMillimeter(model.LeftMargin));
            UI050314.Value = Convert.ToInt32(PixelToMillimeter(model.RightMargin));
            _Canvas.IdMasterUser = model.IdMasterUser;
            _Canvas.ConvertUnit = model.ConvertUnit;
            labelNotPrint.Checked = model?.NotPrint ?? false;
            UI050315.Checked = _Canvas.ConvertUnit;
            // LabelType 4 selects the first option and any other value selects the second.
            // GetLabel writes back only 4 or 0.
            UI050301.Checked1 = model.LabelType == 4;
            UI050301.Checked2 = !(model.LabelType == 4);
            btnMode.Value = (object)model.Mode;
            btnMode.Tag = (object)model.Mode;
            try
            {
                // The printer name is shown only when the template's MAC equals the one stored in
                // the ini file under Global.Remember. An error while reading the ini leaves the
                // printer box as it was.
                string mac = ini.GetValue(Global.Remember, "MAC");
                if (model.MAC == mac)
                {
                    UI050316.Value = model.PrinterName;
                }
                else
                {
                    UI050316.Value = "";
                }
            }
            catch
            {
            }
            // Every radio is unchecked first, and each attribute whose LabelField matches a
            // radio's Code checks that radio again, so afterwards only fields used by the template
            // are checked.
            List<Ts_LabelTypeColumn> columns = GetColumns();
            List<RadioBoxEx> radios = UI02.Controls.Find<RadioBoxEx>(false);
            foreach (RadioBoxEx rb in radios)
            {
                rb.Checked = false;
            }
            foreach (Ts_LabelAttribute attribute in labelAttribute)
            {
                // Each size and position is multiplied by UI04._multiple, passed through
                // PixelToMillimeter and back through MillimeterToPixel, so it lands on a value
                // MillimeterToPixel can produce. TextAlign keeps only the horizontal part: Center
                // becomes MiddleCenter, value 0 becomes MiddleLeft and anything else becomes
                // MiddleRight. The font size is scaled and rounded to whole pixels.
                LabelControl label = new LabelControl
                {
                    Name = attribute.LabelName,
                    AutoSize = false,
                    Padding = new Padding(0),
                    Text = attribute.LabelName,
                    TabIndex = attribute.TabIndex,
                    BackColor = attribute.BackColor,
                    TextAlign = ((attribute.TextAlign == StringAlignment.Center) ? ContentAlignment.MiddleCenter : ((int)attribute.TextAlign == 0) ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight),
                    Font = new Font(attribute.FontFamily, Convert.ToInt32((float)attribute.FontSize * UI04._multiple), attribute.FontStyle, GraphicsUnit.Pixel),
                    LabelField = attribute.LabelField,
                    BorderColor = Color.Gainsboro,
                    Border = attribute.Border,
                    LabelType = attribute.LabelType,
                    Angle = attribute.Angle,
                    BarcodeFormat = attribute.BarcodeFormat,
                    DateTimeFormat = attribute.DateTimeFormat,
                    DecimalSize = Convert.ToInt32(attribute.DecimalSize * UI04._multiple),
                    DecimalPosition = attribute.DecimalPosition,
                    DecimalPoint = attribute.DecimalPoint,
                    ResourceId = attribute.ResourceId,
                    ExpirationDateType = attribute.ExpirationDateType,
                    ExpirationDateFormat = attribute.ExpirationDateFormat,
                    ForeColor = attribute.ForeColor,
                    Width = MillimeterToPixel(PixelToMillimeter(attribute.Width * UI04._multiple)),
                    Height = MillimeterToPixel(PixelToMillimeter(attribute.Height * UI04._multiple)),
                    Left = MillimeterToPixel(PixelToMillimeter(attribute.X * UI04._multiple)),
                    Top = MillimeterToPixel(PixelToMillimeter(attribute.Y * UI04._multiple)),
                    NotPromoteHide = attribute.NotPromoteHide,
                    LineWidth = attribute.LineWidth,
                    ImageFileName = attribute.ImageFileName,
                    WordWrap = attribute.WordWrap,
                    Format = attribute.Format,
                    DigitLang = attribute.DigitLang,
                    ShowType = (attribute.ShowType ?? 0),
                    AdaptFontSize = attribute.AdaptFontSize
                };
                // A field coded "bm" always becomes a barcode with Format 1, whatever type was
                // stored.
                if (label.LabelField == "bm" && label.LabelType != LTYPE.Barcode)
                {
                    label.LabelType = LTYPE.Barcode;
                    label.Format = 1;
                }
                label.ValueChanged += Label_ValueChanged;
                // An image label uses its ImageFileName when that file exists, and otherwise the
                // file FileUtil finds for its ResourceId.
                if (label.LabelType == LTYPE.Image)
                {
                    if (!string.IsNullOrEmpty(label.ImageFileName) && File.Exists(label.ImageFileName))
                    {
                        label.BackgroundImage = ConvertUtil.FileToBitmap(label.ImageFileName);
                    }
                    else
                    {
                        label.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(label.ResourceId));
                    }
                    label.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (attribute.LabelType == LTYPE.Barcode)
                {
                    // Format 1 shows the barcode as plain text with the label name. Other formats
                    // render an image from _BarcodeText at the label's size, and the last Builder
                    // argument is 0 for Format 2 and 3 otherwise.
                    if (attribute.Format == 1)
                    {
                        label.Image = null;
                        label.Text = label.Name;
                    }
                    else
                    {
                        label.Text = "";
                        label.Image = Builder(label.BackColor, label.ForeColor, (BTYPE)attribute.BarcodeFormat, _BarcodeText, label.Width, label.Height, attribute.Angle, (int)UI04._multiple, (label.Format == 2) ? 0 : 3);
                    }
                }
                else if (attribute.LabelType == LTYPE.QRcode)
                {
                    label.Image = Builder(label.BackColor, label.ForeColor, BTYPE.QR_CODE, _BarcodeText, label.Width, label.Height, attribute.Angle);
                }
                else if (attribute.LabelType == LTYPE.Picture)
                {
                    label.BackgroundImage = Resources.itemPicture;
                    label.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (attribute.LabelType == LTYPE.Line)
                {
                    label.BorderColor = Color.Black;
                    // A line's height is its LineWidth, with 1 used when LineWidth is 0 or
                    // negative.
                    label.Height = ((attribute.LineWidth > 0) ? attribute.LineWidth : 1);
                }
                else if (attribute.LabelType == LTYPE.Border)
                {
                    label.BorderColor = Color.Black;
                    label.LineWidth = ((attribute.LineWidth > 0) ? attribute.LineWidth : 1);
                }
                _Canvas.Controls.Add(label);
                // Double-click editing is attached to dashed-border labels and to labels whose
                // field matches no column, except lines and borders. The handler is removed before
                // it is added, so a label never has it twice.
                if (attribute.Border == ButtonBorderStyle.Dashed || (columns.FirstOrDefault((Ts_LabelTypeColumn t) => t.CODE == attribute.LabelField) == null && attribute.LabelType != LTYPE.Line && attribute.LabelType != LTYPE.Border))
                {
                    label.DoubleClick -= Text_DoubleClick;
                    label.DoubleClick += Text_DoubleClick;
                }
                RadioBoxEx radio = (from t in radios
                                    where t.Code == attribute.LabelField
                                    select t).FirstOrDefault();
                if (radio != null)
                {
                    radio.Checked = true;
                }
                // Each label is wired into _Mlc with bubbling cancelled and isMoveAble false.
                _Mlc.WireControl(label, cancelBubbling: true, isMoveAble: false);
            }
            // BillCode is set last and inside its own try, so a failure there cannot undo the
            // labels already added.
            try 
            { 
                UI050317.Value = model.BillCode;
            } catch { }
        }

        /// <summary>
        /// Builds a model from what the form and canvas show now. Each LabelControl becomes an
        /// attribute whose sizes are divided by UI04._multiple and rounded by Convert.ToInt32,
        /// which rounds halves to even: with a factor of 2, a 101-pixel width gives 50.5 and is
        /// stored as 50.
        /// </summary>
        private async Task<Ts_LabelFormat> GetLabel()
        {
            List<Ts_LabelAttribute> designFile = new List<Ts_LabelAttribute>();
            List<LabelControl> ctls = (from t in _Canvas.Controls.Find<LabelControl>(false)
                                       orderby t.TabIndex
                                       select t).ToList();
            foreach (LabelControl label in ctls)
            {
                int x = label.Location.X;
                int y = label.Location.Y;
                // DecimalSize falls back to the font size when it is 0 or less. TextAlign is
                // mapped back to three horizontal values, the reverse of SetLabel's mapping.
                Ts_LabelAttribute entity = new Ts_LabelAttribute
                {
                    Height = Convert.ToInt32(label.Height / UI04._multiple),
                    Width = Convert.ToInt32(label.Width / UI04._multiple),
                    X = Convert.ToInt32(x / UI04._multiple),
                    Y = Convert.ToInt32(y / UI04._multiple),
                    FontSize = Convert.ToInt32((float)label.Font.Size / UI04._multiple),
                    FontFamily = label.Font.FontFamily.Name,
                    FontStyle = label.Font.Style,
                    LabelName = label.Text,
                    LabelField = label.LabelField,
                    TextAlign = ((label.TextAlign == ContentAlignment.MiddleCenter) ? StringAlignment.Center : ((label.TextAlign == ContentAlignment.MiddleLeft) ? StringAlignment.Near : StringAlignment.Far)),
                    Angle = label.Angle,
                    TabIndex = label.TabIndex,
                    BarcodeFormat = label.BarcodeFormat,
                    DateTimeFormat = label.DateTimeFormat,
                    DecimalPoint = label.DecimalPoint,
                    DecimalPosition = label.DecimalPosition,
                    DecimalSize = Convert.ToInt32(((label.DecimalSize > 0f) ? label.DecimalSize : ((float)label.Font.Size)) / UI04._multiple),
                    LabelType = label.LabelType,
                    Border = label.Border,
                    ResourceId = label.ResourceId,
                    ExpirationDateFormat = label.ExpirationDateFormat,
                    ExpirationDateType = label.ExpirationDateType,
                    BackColor = label.BackColor,
                    ForeColor = label.ForeColor,
                    Dock = label.Dock,
                    NotPromoteHide = label.NotPromoteHide,
                    LineWidth = label.LineWidth,
                    ImageFileName = label.ImageFileName,
                    WordWrap = label.WordWrap,
                    Format = label.Format,
                    NotPrint = label.NotPrint,
                    DigitLang = label.DigitLang,
                    ShowType = label.ShowType,
                    AdaptFontSize = label.AdaptFontSize
                };
                designFile.Add(entity);
            }
            designFile.Sort((Ts_LabelAttribute a, Ts_LabelAttribute b) => a.TabIndex.CompareTo(b.TabIndex));
            // _labelID is used as the ID. If a stored record exists for it, its ID and Xh are
            // kept; otherwise Xh is the current time as text.
            string lblId = _labelID;
            string lblXh = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string lblBm = "";
            Ts_LabelFormat dbModel = await Ts_LabelFormatBLL.Get(lblId);
            if (dbModel != null)
            {
                lblId = dbModel.ID;
                lblXh = dbModel.Xh;
            }
            // The MAC is written only when a printer name is set. This matches SetLabel, which
            // shows the printer only on the machine whose MAC is stored.
            string mac = ini.GetValue(Global.Remember, "MAC");
            string printername = UI050316.Value?.ToString() ?? "";
            string billtype = UI050317.Value?.ToString() ?? "";
            
            // A mode or colour that does not parse becomes 0. XtId is the ID of the Standard-mode
            // template in _labelList, or null when there is none.
            int.TryParse(btnMode.Value?.ToString() ?? "", out var mode);
            string xt_id = _labelList.FirstOrDefault((Ts_LabelFormat t) => t != null && t.Mode == (int)GoodsLabelSelfMode.Standard)?.ID;
            int.TryParse(labelEslColor.Value?.ToString() ?? "", out var EslColor);
            string EslSize = labelEslSize.Value?.ToString() ?? "";

            // Page size goes from millimetres to pixels and is divided by the factor, the reverse
            // of SetLabel. Spacing and margins are converted from whole millimetres without the
            // factor. FlagDefault is always 0 here.
            Ts_LabelFormat format = new Ts_LabelFormat
            {
                ID = lblId,
                Xh = lblXh,
                Bm = lblBm,
                Name = UI050302.Value,
                Height = Convert.ToInt32(MillimeterToPixel(UI050305.Value) / UI04._multiple),
                Width = Convert.ToInt32(MillimeterToPixel(UI050303.Value) / UI04._multiple),
                RowNum = Convert.ToInt32(UI050307.Value),
                ColumnNum = Convert.ToInt32(UI050308.Value),
                RowSpacing = Convert.ToInt32(MillimeterToPixel((decimal)Convert.ToInt32(UI050309.Value))),
                ColumnSpacing = Convert.ToInt32(MillimeterToPixel((decimal)Convert.ToInt32(UI050310.Value))),
                TopMargin = Convert.ToInt32(MillimeterToPixel((decimal)Convert.ToInt32(UI050311.Value))),
                BottomMargin = Convert.ToInt32(MillimeterToPixel((decimal)Convert.ToInt32(UI050312.Value))),
                LeftMargin = Convert.ToInt32(MillimeterToPixel((decimal)Convert.ToInt32(UI050313.Value))),
                RightMargin = Convert.ToInt32(MillimeterToPixel((decimal)Convert.ToInt32(UI050314.Value))),
                DesignFile = designFile,
                PrinterName = printername,
                MAC = (string.IsNullOrEmpty(printername) ? null : mac),
                FlagDefault = 0,
                BackColor = _Canvas.BackColor,
                IdMasterUser = _Canvas.IdMasterUser,
                ConvertUnit = _Canvas.ConvertUnit,
                Paper = _Canvas.Paper,
                LabelType = (UI050301.Checked1 ? 4 : 0),
                Mode = mode,
                XtId = xt_id,
                NotPrint = labelNotPrint.Checked,
                BillCode = billtype,
                EslColor = EslColor,
                EslSize = EslSize
            };
            format.Language = LangUtil.Lang.ToWebLang();
            return format;
        }

        /// <summary>
        /// async void handler: the form reads e.Cancel as soon as the first await yields. Because
        /// of that the close is cancelled before any await. It is continued later by setting
        /// closeAfterSave and calling Close() again.
        /// </summary>
        private async void FrmLabelDesign_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // closeAfterSave marks the second Close() after a successful save. That pass closes
                // without asking again and resets the flag for later closes.
                if (closeAfterSave)
                {
                    closeAfterSave = false;
                    e.Cancel = false;
                    return;
                }
                e.Cancel = true;
                // GetLabel reads the canvas as it is now, and the stored record is loaded by that
                // model's ID for the comparison.
                Ts_LabelFormat labelModel = await GetLabel();
                Ts_LabelFormat dbLabelModel = await Ts_LabelFormatBLL.Get($"{labelModel.ID}");
                // The stored IdMasterUser overrides the canvas value before the comparison and
                // before ReutrnModel sees the model, and so does a stored template's missing link
                // (the canvas links a template of its own to itself).
                if (dbLabelModel != null)
                {
                    labelModel.IdMasterUser = dbLabelModel.IdMasterUser;
                    if (string.IsNullOrEmpty(dbLabelModel.XtId) && !string.IsNullOrEmpty(labelModel.XtId))
                    {
                        labelModel.XtId = dbLabelModel.XtId;
                    }
                }
                // ReutrnModel receives the model, after the stored overrides, together with the
                // same event args.
                this.ReutrnModel?.Invoke(labelModel, e);
                // A template with no stored record is offered for saving only if it has at least
                // one element, so an unsaved empty template gets no prompt.
                if (dbLabelModel == null && labelModel.DesignFile.Count > 0)
                {
                    using (Messages m = new Messages(StringExtensions.ToLang("是否保存新增的模板？"), false, false, "保存(Enter)", "不保存(Esc)", 1))
                    {
                        // When the form is already disposed, the dialog is not shown.
                        if (base.IsDisposed)
                        {
                            e.Cancel = false;
                        }
                        else if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            // A failed save keeps the form open. A successful save closes it
                            // through the closeAfterSave pass.
                            if (!(await SaveLabel()))
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                closeAfterSave = true;
                                Close();
                            }
                        }
                    }
                }
                else if (dbLabelModel != null && !dbLabelModel.DifferenceJson(labelModel))
                {
                    // When the factor is not 1, stored sizes are scaled up and back down with
                    // integer rounding at each step, so they carry the same rounding loss as
                    // values read from the scaled canvas. For example, with a factor of 0.5, X = 1
                    // becomes 0.5, rounds to 0, and stays 0 after dividing. The comparison is then
                    // repeated on the adjusted record.
                    if (UI04._multiple != 1f)
                    {
                        float mu = UI04._multiple;
                        dbLabelModel.Width = Convert.ToInt32((float)dbLabelModel.Width * mu);
                        dbLabelModel.Height = Convert.ToInt32((float)dbLabelModel.Height * mu);
                        dbLabelModel.Width = Convert.ToInt32((float)dbLabelModel.Width / mu);
                        dbLabelModel.Height = Convert.ToInt32((float)dbLabelModel.Height / mu);
                        foreach (Ts_LabelAttribute item in dbLabelModel.DesignFile)
                        {
                            item.FontSize = Convert.ToInt32((float)item.FontSize * mu);
                            item.DecimalSize = Convert.ToInt32((float)item.DecimalSize * mu);
                            item.Width = Convert.ToInt32((float)item.Width * mu);
                            item.Height = Convert.ToInt32((float)item.Height * mu);
                            item.X = Convert.ToInt32((float)item.X * mu);
                            item.Y = Convert.ToInt32((float)item.Y * mu);
                            item.FontSize = Convert.ToInt32((float)item.FontSize / mu);
                            item.DecimalSize = Convert.ToInt32((float)item.DecimalSize / mu);
                            item.Width = Convert.ToInt32((float)item.Width / mu);
                            item.Height = Convert.ToInt32((float)item.Height / mu);
                            item.X = Convert.ToInt32((float)item.X / mu);
                            item.Y = Convert.ToInt32((float)item.Y / mu);
                        }
                    }
                    if (!dbLabelModel.DifferenceJson(labelModel))
                    {
                        using (Messages m = new Messages(StringExtensions.ToLang("是否保存修改的模板？"), false, false, "保存(Enter)", "不保存(Esc)", 1))
                        {
                            if (base.IsDisposed)
                            {
                                e.Cancel = false;
                            }
                            else if (m.ShowDialog(this) == DialogResult.OK)
                            {
                                if (!(await SaveLabel()))
                                {
                                    e.Cancel = true;
                                }
                                else
                                {
                                    closeAfterSave = true;
                                    Close();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Copies the current template as a new one, but only when btnMode's value is "0"; other
        /// modes show a message naming the mode. The copy is the model GetLabel returns, given a
        /// new ID and name, and it becomes the form's current template.
        /// </summary>
        private async void BtnCopy_Click(object sender, EventArgs e)
        {
            string mode = btnMode.Value?.ToString() ?? "";
            if (mode != "0")
            {
                new Messages(StringExtensions.ToLang("[" + btnMode.DisplayText + "]模式不可复制"), true, true).ShowDialog(this);
                return;
            }
            Ts_LabelFormat current = await GetLabel();
            Ts_LabelFormat copyModel = current;
            if (copyModel.DesignFile == null)
            {
                new Messages(StringExtensions.ToLang("无法复制空模板"), true, true).ShowDialog(this);
                return;
            }
            _copyIndex++;
            copyModel.ID = (await GetNewId());
            // With a dash, the part after the first dash is read as a number and incremented, and
            // anything after a second dash is dropped: "Tag-2" becomes "Tag-3", and "A-B-2"
            // becomes "A-1" because "B" does not parse. Without a dash, _copyIndex is appended, so
            // the first copy of "Tag" is "Tag-1".
            string[] name = copyModel.Name.Split('-');
            if (name.Length > 1)
            {
                int.TryParse(name[1], out var _indexName);
                copyModel.Name = name[0] + "-" + (_indexName + 1);
            }
            else
            {
                copyModel.Name = copyModel.Name + "-" + _copyIndex;
            }
            // _labelID now points at the copy, so the next GetLabel or save uses the new ID.
            _labelID = copyModel.ID;
            // The copy replaces the list entry with the same mode. Without a Standard-mode entry
            // the method returns here, after the list change, without loading the copy or showing
            // a message.
            if (_labelList != null && _labelList.Any())
            {
                BaseResult br = new BaseResult();
                _labelList.Remove(_labelList.FirstOrDefault((Ts_LabelFormat t) => t.Mode == copyModel.Mode));
                _labelList.Add(copyModel);
                if (_labelList.FirstOrDefault((Ts_LabelFormat t) => t.Mode == (int)GoodsLabelSelfMode.Standard) == null)
                {
                    br.Success = false;
                    br.Message.Add("未设置正常模板不可复制");
                    return;
                }
                // Every other mode gets a fresh ID, an XtId pointing at the copy, and the copy's
                // name with a suffix for Promotion or VIP, so the copied set stays linked. Entries
                // are handled in Mode order, and each one awaits its own new ID.
                foreach (Ts_LabelFormat item in from t in _labelList
                                                orderby t.Mode
                                                select t)
                {
                    if (item.Mode != (int)GoodsLabelSelfMode.Standard)
                    {
                        item.ID = (await GetNewId());
                        item.XtId = copyModel.ID;
                        item.Name = copyModel.Name + ((item.Mode == (int)GoodsLabelSelfMode.Promotion) ? StringExtensions.ToLang("_促销") : ((item.Mode == (int)GoodsLabelSelfMode.VIP) ? StringExtensions.ToLang("_会员") : ""));
                    }
                }
            }
            // SetLabel rebuilds the canvas and every label control from the copy.
            SetLabel(copyModel);
            using (Messages m = new Messages(StringExtensions.ToLang("复制成功"), true, true))
            {
                m.ShowDialog(this);
            }
        }

        /// <summary>
        /// The boolean result of SaveLabel is discarded; unlike the closing handler, the form stays
        /// open either way.
        /// </summary>
        private async void BtnSave_Click(object sender, EventArgs e)
        {
            _ = (await SaveLabel());
        }
    }
}
