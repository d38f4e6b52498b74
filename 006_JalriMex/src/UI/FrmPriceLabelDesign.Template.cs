/*
 * Loads a stored price-label template onto the design canvas, reads the canvas back into a
 * template, and handles leaving the designer. SetLabel clears `_Canvas` and scales the template's
 * size and each attribute by `UI04._multiple`. It fills the side-panel fields and adds one
 * LabelControl per attribute in a fixed stacking order, drawing preview backgrounds for video,
 * image, item-label and serial-number controls. GetLabel does the reverse: it divides control
 * geometry by the same factor and renumbers TabIndex. It takes ID and Xh from the stored record
 * when one exists. `_labelID`, `_label_bm` and `_Id_Copy`, set by SetLabel, carry into GetLabel,
 * whose result Exit_Click compares with the stored record to pick a save prompt before Exit leaves
 * the designer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.Model;
using JalriMex.Utility;
using JalriMex.UI.Properties;
using static JalriMex.LabelBuild.Utility.BuildLabelControls;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelDesign : FrmBase
    {
        public void SetLabel(Ts_LabelFormat model)
        {
            // With no model or no canvas, `_labelID` is emptied and the canvas keeps whatever it
            // already shows.
            if (model == null || _Canvas == null)
            {
                _labelID = string.Empty;
                return;
            }
            _Canvas.Controls.Clear();
            // All three colour pickers fall back to 3 when the template has no EslColor.
            labelBackColor.ColorType = model.EslColor.GetValueOrDefault(3);
            lblForeColor.ColorType = model.EslColor.GetValueOrDefault(3);
            lblBackColor.ColorType = model.EslColor.GetValueOrDefault(3);
            List<Ts_LabelAttribute> attributes = new List<Ts_LabelAttribute>();
            // Canvas pixels are template units times `UI04._multiple`, e.g. width 200 with a
            // multiple of 2 gives 400 px. The millimetre fields below are then derived from these
            // scaled sizes and rounded to whole numbers.
            _Canvas.Width = Convert.ToInt32(model.Width * UI04._multiple);
            _Canvas.Height = Convert.ToInt32(model.Height * UI04._multiple);
            labelHeight.Value = (decimal)Convert.ToInt32(PixelToMillimeter(_Canvas.Height));
            labelWidth.Value = (decimal)Convert.ToInt32(PixelToMillimeter(_Canvas.Width));
            labelName.Value = model?.Name;
            labelBackColor.Back = model?.BackColor ?? Color.White;
            labelIndustry.Value = model?.Flag_Industry;
            _Canvas.BackColor = (model?.BackColor ?? Color.White);
            _Canvas.AccessibleName = model?.IdMasterUser;
            if (!string.IsNullOrEmpty(model?.EslSize))
            {
                // Numeric sizes are normalised with "0.##" and written back to the model, so
                // "2.90" becomes "2.9" and "3.00" becomes "3". Non-numeric sizes are shown as
                // stored.
                if (VerifyUtil.IsNumeric(model?.EslSize))
                    model.EslSize = Convert.ToDecimal(model?.EslSize).ToString("0.##");
                labelEslSize.Value = model.EslSize;
            }
            // EslColor is nullable, and a null nullable turns into an empty string, so the field
            // is only set when a colour is stored.
            if (!string.IsNullOrEmpty(model?.EslColor.ToString() ?? ""))
            {
                labelEslColor.Value = model.EslColor.ToString() ?? "";
            }
            attributes = model?.DesignFile;
            if (!string.IsNullOrEmpty(model?.Id_Usefl_Root))
            {
                labelTag.Value = model.Id_Usefl_Root;
                // `labelTag.Tag` holds the category list. The child selector is shown only when
                // the chosen root category has child nodes, and a hidden selector is emptied.
                if (labelTag.Tag is List<Ts_LabelCategory> source)
                {
                    string v = labelTag.Value.ToString();
                    Ts_LabelCategory ts_LabelCategory = source.FirstOrDefault((Ts_LabelCategory t) => t.id == v);
                    if (ts_LabelCategory != null)
                    {
                        labelTagChild.Visible = ts_LabelCategory.node.Count > 0;
                        if (!labelTagChild.Visible)
                            labelTagChild.Value = "";
                    }
                }
            }
            // A stored child id is applied after the root handling, so it is set even when the
            // child selector was just hidden and cleared.
            if (!string.IsNullOrEmpty(model?.Id_Usefl))
            {
                labelTagChild.Value = model.Id_Usefl;
            }
            // A template without DesignFile stops here, before `_labelID`, `_label_bm` and
            // `_Id_Copy` are assigned, so those keep their earlier values.
            if (attributes == null)
            {
                return;
            }
            _labelID = model?.ID;
            _label_bm = model?.Bm;
            _Id_Copy = model?.Id_Copy;
            int goodsIndex = 0;
            // One goods row is requested per attribute that references an item label. goodsIndex
            // hands these rows out one by one as previews are built below.
            int itemLabelCount = attributes.Count((Ts_LabelAttribute t) => !string.IsNullOrEmpty(t.ItemLabelId));
            List<Tb_Shopsp> goodsList = Tb_ShopspBLL.GetList(itemLabelCount, model.Language);
            List<Ts_LabelAttribute> ordered = new List<Ts_LabelAttribute>();
            attributes = attributes.OrderBy((Ts_LabelAttribute t) => t.TabIndex)
                .ToList();
            // Controls are brought to front as they are added, so later groups sit on top: images
            // lowest, then item labels, then all other types. Within images, TabIndex runs
            // descending, so with images 1 and 4, image 4 is added first and image 1 ends up above
            // it.
            List<Ts_LabelAttribute> images = (from t in attributes
                                              where t.LabelType == LTYPE.Image
                                              orderby t.TabIndex descending
                                              select t).ToList();
            foreach (Ts_LabelAttribute image in images)
            {
                ordered.Add(image);
            }
            // Item labels go top-to-bottom, then left-to-right. This order also decides which
            // goods row each one previews.
            List<Ts_LabelAttribute> itemLabels = (from t in attributes
                                                  where t.LabelType == LTYPE.Label
                                                  orderby t.Y, t.X
                                                  select t).ToList();
            foreach (Ts_LabelAttribute itemLabel in itemLabels)
            {
                ordered.Add(itemLabel);
            }
            List<Ts_LabelAttribute> others = (from t in attributes
                                              where t.LabelType != LTYPE.Label && t.LabelType != LTYPE.Image
                                              orderby t.TabIndex descending
                                              select t).ToList();
            foreach (Ts_LabelAttribute other in others)
            {
                ordered.Add(other);
            }
            foreach (Ts_LabelAttribute attr in ordered)
            {
                // Alignment maps Center to MiddleCenter, Near to MiddleLeft, and anything else to
                // MiddleRight. Font size is scaled and given in pixels. Size and position are the
                // stored value times the multiple, passed through millimetres and back to pixels.
                LabelControl lc = new LabelControl
                {
                    AutoSize = false,
                    Padding = new Padding(0),
                    Text = attr.LabelName,
                    TabIndex = attr.TabIndex,
                    BackColor = attr.BackColor,
                    TextAlign = (attr.TextAlign == StringAlignment.Center) ? ContentAlignment.MiddleCenter : ((attr.TextAlign == StringAlignment.Near) ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight),
                    Font = new Font(attr.FontFamily, Convert.ToInt32(attr.FontSize * UI04._multiple), attr.FontStyle, GraphicsUnit.Pixel),
                    LabelField = attr.LabelField,
                    BorderColor = Color.Gainsboro,
                    Border = attr.Border,
                    LabelType = attr.LabelType,
                    Angle = attr.Angle,
                    BarcodeFormat = attr.BarcodeFormat,
                    DateTimeFormat = attr.DateTimeFormat,
                    DecimalSize = Convert.ToInt32(attr.DecimalSize * UI04._multiple),
                    DecimalPosition = attr.DecimalPosition,
                    DecimalPoint = attr.DecimalPoint,
                    ResourceId = attr.ResourceId,
                    ExpirationDateType = attr.ExpirationDateType,
                    ExpirationDateFormat = attr.ExpirationDateFormat,
                    ForeColor = attr.ForeColor,
                    Width = MillimeterToPixel((decimal)PixelToMillimeter(attr.Width * UI04._multiple)),
                    Height = MillimeterToPixel((decimal)PixelToMillimeter(attr.Height * UI04._multiple)),
                    Left = MillimeterToPixel((decimal)PixelToMillimeter(attr.X * UI04._multiple)),
                    Top = MillimeterToPixel((decimal)PixelToMillimeter(attr.Y * UI04._multiple)),
                    ItemLabelId = attr.ItemLabelId,
                    Dock = attr.Dock,
                    VideoType = attr.VideoType
                };
                lc.ValueChanged += Label_ValueChanged;
                // A video with no dock is docked to the top and shown as a grey box with the video
                // icon. The checkbox takes this control's VideoType, so with several videos the
                // last one added wins.
                if (attr.LabelType == LTYPE.Video)
                {
                    if (attr.Dock == DockStyle.None)
                    {
                        lc.Dock = DockStyle.Top;
                    }
                    lc.BackColor = Color.FromArgb(179, 179, 179);
                    lc.BackgroundImage = Resources.itemvideo;
                    lc.BackgroundImageLayout = ImageLayout.Zoom;
                    lblVideoType.Checked = lc.VideoType;
                }
                else if (lc.LabelType == LTYPE.Image)
                {
                    lc.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(lc.ResourceId));
                    lc.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (lc.LabelType == LTYPE.Label)
                {
                    // The item-label template is looked up in `_labelList` first, then in
                    // `_all_label`. When neither has it, the control gets no preview and
                    // goodsIndex does not advance.
                    Ts_LabelFormat ts_LabelFormat = _labelList?.FirstOrDefault((Ts_LabelFormat t) => t != null && t.ID == lc.ItemLabelId);
                    if (ts_LabelFormat == null)
                    {
                        ts_LabelFormat = _all_label?.FirstOrDefault((Ts_LabelFormat t) => t != null && t.ID == lc.ItemLabelId);
                    }
                    if (ts_LabelFormat != null)
                    {
                        // Renders a preview bitmap of the referenced template filled with the next
                        // goods row.
                        Bitmap backgroundImage = Build(new List<Tb_Shopsp> { goodsList[goodsIndex] }, new List<Ts_LabelFormat> { ts_LabelFormat }, null, null, 0, 0, null, null, false, true, false, null, false, false, false, false, true, 0);
                        lc.BackgroundImage = backgroundImage;
                        lc.BackgroundImageLayout = ImageLayout.Stretch;
                        lc.Name = ts_LabelFormat.Name;
                        goodsIndex++;
                    }
                }
                else if (attr.LabelType == LTYPE.SerialNo)
                {
                    // The serial-number control shows a QR code of `_SerialNoText`, drawn at the
                    // control's current size and angle.
                    lc.BackgroundImage = Builder(BTYPE.QR_CODE, _SerialNoText, lc.Width, lc.Height, attr.Angle, 1, 3);
                    lc.BackgroundImageLayout = ImageLayout.Stretch;
                }

                _Canvas.Controls.Add(lc);
                lc.BringToFront();
                if (attr.LabelType == LTYPE.Text)
                {
                    // Removing before adding keeps a single DoubleClick handler on the control.
                    lc.DoubleClick -= Text_DoubleClick;
                    lc.DoubleClick += Text_DoubleClick;
                }
                // The radio box in UI02 whose Code matches this attribute's field is checked.
                RadioBoxEx radioBoxEx = JalriMex.LabelBuild.Utility.FormControlExtensions.Find<RadioBoxEx>(UI02.Controls, false).FirstOrDefault((RadioBoxEx t) => t.Code == attr.LabelField);
                if (radioBoxEx != null)
                {
                    radioBoxEx.Checked = true;
                }
                // Every control is wired to `_Mlc`. The third argument is true only for item-label
                // controls.
                if (lc.LabelType == LTYPE.Label)
                {
                    _Mlc.WireControl(lc, true, true);
                }
                else
                {
                    _Mlc.WireControl(lc, true, false);
                }
            }

            // After all controls are placed, the first video and then the first serial-number
            // control are raised, leaving the serial number topmost.
            LabelControl labelControl = JalriMex.LabelBuild.Utility.FormControlExtensions.Find<LabelControl>(_Canvas.Controls, false).FirstOrDefault((LabelControl t) => t.LabelType == LTYPE.Video);
            if (labelControl != null)
            {
                labelControl.BringToFront();
            }
            LabelControl labelControl2 = JalriMex.LabelBuild.Utility.FormControlExtensions.Find<LabelControl>(_Canvas.Controls, false).FirstOrDefault((LabelControl t) => t.LabelType == LTYPE.SerialNo);
            if (labelControl2 != null)
            {
                labelControl2.BringToFront();
            }
        }

        /// <summary>
        /// Builds a template from the canvas controls and side-panel fields. It looks up the stored
        /// record for `_labelID` and reuses its ID and Xh when found.
        /// </summary>
        private async Task<Ts_LabelFormat> GetLabel()
        {
            List<Ts_LabelAttribute> designFile = new List<Ts_LabelAttribute>();
            List<LabelControl> ctls = JalriMex.LabelBuild.Utility.FormControlExtensions.Find<LabelControl>(_Canvas.Controls, false);
            foreach (LabelControl label in ctls)
            {
                if (label.LabelType == LTYPE.Video)
                {
                    // Each video control takes the current checkbox state before being saved.
                    label.VideoType = lblVideoType.Checked;
                }
                int x = label.Location.X;
                int y = label.Location.Y;
                // Geometry is divided by `UI04._multiple`, e.g. a 400 px wide control at multiple
                // 2 saves as 200. Font size is divided the same way. DecimalSize falls back to the
                // font size when it is zero or negative.
                Ts_LabelAttribute entity = new Ts_LabelAttribute
                {
                    Height = Convert.ToInt32((float)label.Height / UI04._multiple),
                    Width = Convert.ToInt32((float)label.Width / UI04._multiple),
                    X = Convert.ToInt32((float)x / UI04._multiple),
                    Y = Convert.ToInt32((float)y / UI04._multiple),
                    FontSize = Convert.ToInt32(label.Font.Size / UI04._multiple),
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
                    DecimalSize = Convert.ToInt32((label.DecimalSize <= 0f) ? (label.Font.Size / UI04._multiple) : (label.DecimalSize / UI04._multiple)),
                    LabelType = label.LabelType,
                    Border = label.Border,
                    ResourceId = label.ResourceId,
                    ExpirationDateFormat = label.ExpirationDateFormat,
                    ExpirationDateType = label.ExpirationDateType,
                    BackColor = label.BackColor,
                    ForeColor = label.ForeColor,
                    Dock = label.Dock,
                    ItemLabelId = label.ItemLabelId,
                    VideoType = label.VideoType
                };
                designFile.Add(entity);
            }
            // Sorting and renumbering removes gaps in TabIndex, e.g. 3, 7, 9 become 0, 1, 2.
            designFile.Sort((Ts_LabelAttribute a, Ts_LabelAttribute b) => a.TabIndex.CompareTo(b.TabIndex));
            int index = 0;
            designFile.ForEach(delegate (Ts_LabelAttribute t)
            {
                t.TabIndex = index++;
            });
            string lblId = _labelID;
            string lblXh = "";
            // If a stored template exists, its ID and Xh are used. Otherwise Xh stays empty and
            // the ID is `_labelID` as it stands.
            Ts_LabelFormat ts_LabelFormat = await Ts_LabelFormatBLL.Get(lblId, false);
            if (ts_LabelFormat != null)
            {
                lblId = ts_LabelFormat.ID;
                lblXh = ts_LabelFormat.Xh;
            }
            string id_usefl_root = labelTag.Value?.ToString() ?? "";
            // The child category is dropped whenever no root category is chosen.
            string id_usefl = string.IsNullOrEmpty(id_usefl_root) ? "" : (labelTagChild.Value?.ToString() ?? "");
            // A missing or non-numeric colour value gives 0.
            int.TryParse(labelEslColor.Value?.ToString() ?? "", out var EslColor);
            string Industry = labelIndustry.Value?.ToString() ?? "";
            string EslSize = labelEslSize.Value?.ToString() ?? "";
            // Height and width go from the millimetre fields to pixels and are then divided by the
            // multiple, the inverse of SetLabel. PrinterName is empty and FlagDefault is 0 here.
            Ts_LabelFormat ts_LabelFormat2 = new Ts_LabelFormat
            {
                ID = lblId,
                Xh = lblXh,
                Bm = _label_bm,
                Name = labelName.Value,
                Height = Convert.ToInt32(MillimeterToPixel(Convert.ToInt32(labelHeight.Value)) / UI04._multiple),
                Width = Convert.ToInt32(MillimeterToPixel(Convert.ToInt32(labelWidth.Value)) / UI04._multiple),
                DesignFile = designFile,
                PrinterName = string.Empty,
                FlagDefault = 0,
                BackColor = _Canvas.BackColor,
                Type = Ts_LabelFormat.TYPE.BITMAP,
                IdMasterUser = _Canvas.AccessibleName,
                Id_Usefl_Root = id_usefl_root,
                Id_Usefl = id_usefl,
                EslColor = EslColor,
                EslSize = EslSize,
                Id_Copy = _Id_Copy,
                Flag_Industry = Industry
            };
            ts_LabelFormat2.Language = LangUtil.Lang.ToWebLang();
            return ts_LabelFormat2;
        }

        /// <summary>
        /// Leaving the designer may prompt to save first. Any exception is shown in a message box,
        /// and the designer stays open.
        /// </summary>
        private async void Exit_Click(object sender, EventArgs e)
        {
            try
            {
                bool needSave = false;
                Ts_LabelFormat labelModel = await GetLabel();
                // Comparing against the stored copy decides which prompt is shown. The stored
                // IdMasterUser and the default mark (set by the manager) are copied in first so
                // ownership or being the default alone never counts as a change.
                Ts_LabelFormat dbLabelModel = await Ts_LabelFormatBLL.Get($"{labelModel.ID}", false);
                if (dbLabelModel != null)
                {
                    labelModel.IdMasterUser = dbLabelModel.IdMasterUser;
                    labelModel.FlagDefault = dbLabelModel.FlagDefault;
                }
                // A template with no stored record and at least one control gets the "new
                // template" prompt. An empty new design exits without asking.
                if (dbLabelModel == null && labelModel.DesignFile.Count > 0)
                {
                    using (Messages m = new Messages("是否保存新增的模板？".ToLang(), false, false, "保存(Enter)", "不保存(Esc)", 1, ""))
                    {
                        // Declining the prompt exits without saving.
                        if (m.ShowDialog(this) != DialogResult.OK)
                        {
                            Exit();
                            return;
                        }
                        needSave = true;
                    }
                }
                else if (dbLabelModel != null && !ComparisonUtil.DifferenceJson(dbLabelModel, labelModel))
                {
                    // This prompt appears when `ComparisonUtil.DifferenceJson` returns false for
                    // the stored and current models. Declining it exits without saving.
                    using (Messages m = new Messages("是否保存修改的模板？".ToLang(), false, false, "保存(Enter)", "不保存(Esc)", 1, ""))
                    {
                        if (m.ShowDialog(this) != DialogResult.OK)
                        {
                            Exit();
                            return;
                        }
                        needSave = true;
                    }
                }
                // A save that returns false keeps the designer open.
                if (needSave && !await SaveLabel())
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                using (var m = new Messages(ex.Message, true, false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Reached when nothing needed saving or the save succeeded.
            Exit();
        }

        /// <summary>
        /// Inside FrmMain, the designer returns to the price-label manager. Otherwise the form
        /// closes.
        /// </summary>
        public void Exit()
        {
            if (ParentForm is FrmMain frmMain)
            {
                // Clearing `_labelList` leaves SetLabel to find item-label templates only in
                // `_all_label` until the list is filled again.
                _labelList.Clear();
                FrmPriceLabelManager frmPriceLabelManager = nav.FrmPriceLabelManager;
                // The manager gets a new upper-case GUID, which is passed to LoadData when it
                // reloads.
                frmPriceLabelManager._GUID = Guid.NewGuid().ToString()
                    .ToUpper();
                frmPriceLabelManager.LoadData(false, frmPriceLabelManager._GUID);
                frmMain.ShowForm(frmMain.container, frmPriceLabelManager, null, false);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Runs only inside FrmMain. The item-label template list is rebound after the modal
        /// manager closes.
        /// </summary>
        private async void UI030002_Click(object sender, EventArgs e)
        {
            if (ParentForm is FrmMain frm)
            {
                FrmLabelManager frmLabelManager = AutoFac.Resolve<FrmLabelManager>();
                frmLabelManager.ShowDialog(frm);
                await BindItemLabelTemplate();
            }
        }

        private async void UI030001_Click(object sender, EventArgs e)
        {
            if (ParentForm is FrmMain frm)
            {
                // The designer opens with the current `_LabelModel` as `_PriceLabel` and no
                // `_LabelModel` of its own. Item-label templates are rebound once it closes.
                FrmLabelDesign frmLabelDesign = nav.FrmLabelDesign;
                frmLabelDesign._PriceLabel = _LabelModel;
                frmLabelDesign._LabelModel = null;
                frmLabelDesign.ShowDialog(frm);
                await BindItemLabelTemplate();
            }
        }
    }
}
