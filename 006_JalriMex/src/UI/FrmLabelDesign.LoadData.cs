/*
 * Builds the label designer's working state and turns the user's field picks into label controls
 * on a canvas. LoadData runs first: it fills the bill-title, zoom, ESL size and colour, resource
 * and mode pickers, and lists the fields from GetColumns as radio boxes in UI02. Unless reset is
 * set, it also puts a new _Canvas with a drawn shadow into UI04. Checkbox_CheckedChanged then adds
 * or removes one LabelControl on _Canvas per field. It relies on _Canvas and on the
 * UI04._mmtopixels and UI04._multiple scale values that LoadData sets, so LoadData has to complete
 * before any field is toggled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Extension;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.UI.Properties;
using Panel = System.Windows.Forms.Panel;
namespace JalriMex.UI
{
    public partial class FrmLabelDesign :  FrmBase, IMessageFilter
    {
        /// <summary>
        /// With reset true, the children of UI04 are kept, and the method re-applies _LabelModel
        /// through SetLabel and returns before a new canvas is built. Being async void, exceptions
        /// cannot reach the caller, so the catch below is the only handler.
        /// </summary>
        private async void LoadData(bool reset = false)
        {
            // The mask is disposed in the finally block, so it goes away on the early reset
            // return, on an empty field list and after a caught exception.
            MaskPanel mask = new MaskPanel(this);
            try
            {
                #region 加载单据标题
                // The result is used only when Success is true and Data is non-null; Data is
                // concatenated with "" to get the string that is deserialised.
                var br = await Tb_ShopspBLL.GetBillTitle(null);
                if (br.Success && br.Data != null)
                {
                    var btList = JsonConvert.DeserializeObject<List<KeyValue>>(br.Data + "");
                    if (btList.Any())
                    {
                        // ToDictionary throws on a repeated mc; the outer catch then stops the
                        // whole load, unlike the ESL and resource loops, which skip repeats.
                        Dictionary<string, object> btDic = btList.ToDictionary(kvp => kvp.mc, kvp => (object)kvp.bm);
                        UI050317.Items = btDic;
                        // Restores the bill type stored under the Remember section of the ini.
                        var BILLTYPE = ini.GetValue(Global.Remember, "BILLTYPE");                        
                        UI050317.Value = BILLTYPE;
                    }
                }
                #endregion
                float _multiple;
                // string.Format turns a missing value into an empty string, so TryParse leaves 0
                // and the next line makes it 1; "1.5" gives 1.5, while "abc" or "-2" give 1.
                float.TryParse(string.Format("{0}", ini.GetValue(Global.Remember, "MULTIPLE")), out _multiple);
                if (_multiple <= 0) { _multiple = 1; }
                UI04._multiple = _multiple;
                // Shelf-label templates are measured in pixels; label templates in quarter
                // millimetres (what Save posts divided by 4 and FrmLabelPaper multiplies by 4), so
                // a millimetre of the ruler is 4 units there.
                UI04._mmtopixels = Product.Type == PCLASS.ESL ? 1 : 4;
                btnZoom.Value = (decimal)_multiple;
                btnPaper.Visible = UI050301.Checked1;
                // If no columns come back, nothing below runs: no canvas, no resources and no
                // modes are set up.
                List<Ts_LabelTypeColumn> list = GetColumns();
                if (list != null && list.Count > 0)
                {
                    // UI02 is cleared on every load so a reload does not duplicate the radio
                    // boxes.
                    UI02.Controls.Clear();
                    if (!reset) UI04.Controls.Clear();
                    foreach (Ts_LabelTypeColumn item in list)
                    {
                        // Tag holds the LTYPE name as a string, which Checkbox_CheckedChanged
                        // parses back; Code is the field code later stored in LabelField.
                        RadioBoxEx checkbox = new RadioBoxEx
                        {
                            Value = item.NAME,
                            Code = item.CODE,
                            Tag = item.TYPE.ToString(),
                            Height = 27,
                            Width = UI02.Width - 30,
                            Checked = false
                        };
                        UI02.Controls.Add(checkbox);
                        // The handler is attached after the box is created unchecked, so building
                        // the list raises no event.
                        checkbox.CheckedChanged += Checkbox_CheckedChanged;
                    }
                    UI02.AutoScroll = true;
                    #region //加载ESL尺寸和颜色
                    if (EditionConfig.STYPE == ESLTYPE.EPD && PUtil.TYPE == PTYPE.ESL)
                    {
                        Dictionary<string, object> esl_size_dics = new Dictionary<string, object>();
                        var esl_size_list = await Ts_LabelFormatBLL.GetEslSize();
                        foreach (var item in esl_size_list)
                        {
                            // Skips entries with no name or an empty size, and keeps the first
                            // entry for a repeated name.
                            if (item.mc == null || esl_size_dics.ContainsKey(item.mc) || string.IsNullOrEmpty(item.size))
                                continue;
                            esl_size_dics.Add(item.mc, item.size);                       
                        }
                        labelEslSize.Visible = true;
                        labelEslSize.Items = esl_size_dics;

                        Dictionary<string, object> esl_color_dics = new Dictionary<string, object>();
                        var esl_color_list = await Ts_LabelFormatBLL.GetEslColor();
                        foreach (var item in esl_color_list)
                        {
                            if (item.mc == null || esl_color_dics.ContainsKey(item.mc) ||string.IsNullOrEmpty(item.color))
                                continue;
                            esl_color_dics.Add(item.mc, item.color);
                        }
                        labelEslColor.Visible = true;
                        labelEslColor.Items = esl_color_dics;
                    }
                    #endregion
                    // The reset path stops here, after the field list and ESL options have been
                    // refreshed.
                    if (reset)
                    {
                        SetLabel(_LabelModel);
                        return;
                    }
                    UI04.Controls.Clear();
                    // Starting side length: ESL 400, LBL 40, others 80. Multiplied by _mmtopixels
                    // this gives a 400 px square for ESL, 160 units (40 mm) for LBL and 320 units
                    // (80 mm) for the rest.
                    int initwidth = Product.Type == PCLASS.ESL ? 400 : Product.Type == PCLASS.LBL ? 40 : 80;

                    UI050303.Value = initwidth;
                    UI050305.Value = initwidth;
                    if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
                    {
                        UI050303.Value = 400;
                        UI050305.Value = 300;
                    }
                    string dw = Product.Type == PCLASS.ESL ? "px" : "mm";
                    UI050302.Value = "";
                    // The old canvas was already removed from UI04 by the Clear call above.
                    _Canvas = null;
                    // Tag carries the unit scale so code that holds only the canvas can read it.
                    _Canvas = new LabelControl
                    {
                        Name = "canvas",
                        Width = Convert.ToInt32(initwidth * UI04._mmtopixels),
                        Height = Convert.ToInt32(initwidth * UI04._mmtopixels),
                        Location = new Point(21, 21),
                        BackColor = Color.White,
                        ForeColor = Color.Black,
                        Tag = UI04._mmtopixels,
                        Multi = true,
                    };

                    // rightShadow and bottomShadow are one-pixel grey lines drawn along the right and
                    // bottom edges of the canvas as a shadow; the SizeChanged handler keeps them
                    // attached when the canvas is resized.
                    Panel rightShadow = new Panel { BackColor = Color.FromArgb(105, 105, 105), Width = 1, Left = _Canvas.Right, Top = _Canvas.Top, Height = _Canvas.Height };
                    UI04.Controls.Add(rightShadow);
                    Panel bottomShadow = new Panel { BackColor = rightShadow.BackColor, Height = 1, Left = _Canvas.Left, Top = _Canvas.Bottom, Width = _Canvas.Width + 1 };
                    UI04.Controls.Add(bottomShadow);
                    // The lambda captures both panels. The bottom line's width is the canvas width
                    // plus its own 1 px height, so it also covers the corner under the right line.
                    _Canvas.SizeChanged += (_o, _e) =>
                    {
                        rightShadow.Left = _Canvas.Right;
                        rightShadow.Top = _Canvas.Top;
                        rightShadow.Height = _Canvas.Height;                       
                        bottomShadow.Left = _Canvas.Left; bottomShadow.Top = _Canvas.Bottom; bottomShadow.Width = _Canvas.Width + bottomShadow.Height;
                    };
                    UI04.Controls.Add(_Canvas);

                    // Removing before adding keeps repeated loads from subscribing Canvas_Click to
                    // UI04 more than once.
                    UI04.Click -= Canvas_Click;
                    UI04.Click += Canvas_Click;
                    _Canvas.MouseClick -= Canvas_Click;
                    _Canvas.MouseClick += Canvas_Click;

                    //加载资源属性
                    Dictionary<string, object> lblResources = new Dictionary<string, object>();
                    // Resource names are keys, and the first id wins for a repeated name.
                    var resourcequery = Tb_ResourceBLL.GetList();
                    foreach (Resource item in resourcequery)
                    {
                        if (lblResources.ContainsKey(item.mc))
                            continue;
                        lblResources.Add(item.mc, item.id);
                    }   
                    this.UI050215.Items = lblResources;

                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    SetLabel(_LabelModel);
                    AddNew();
                    // Normal and Promotion are always offered; VIPPrice is offered only for ESL
                    // products, and other products instead get labelCopy1 resized to 96 high.
                    dic.Add("正常".ToLang(), (int)Ts_LabelFormat_Mode.Normal);
                    dic.Add("促销价".ToLang(), (int)Ts_LabelFormat_Mode.Promotion);
                    if (Product.Type == PCLASS.ESL)
                    {
                        dic.Add("会员价".ToLang(), (int)Ts_LabelFormat_Mode.VIPPrice);
                    }
                    else
                    {
                        labelCopy1.Height = 96;
                    }

                    btnMode.Visible = true;
                    btnMode.Items = dic;
                    int defval = 0;
                    // The mode defaults to 0 when there is no model or its Mode is null.
                    if (_LabelModel != null) defval = _LabelModel?.Mode ?? 0;
                    btnMode.Value = defval;
                    // Called with null arguments, so Canvas_Click must not depend on its sender or
                    // event data.
                    Canvas_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and whatever UI was filled before the failure stays
                // as it is.
                Log.Error(ex.Message ?? "");
            }
            finally
            {
                mask.Dispose();
            }
        }

        ///<summary>资料库主档列表checkBox事件</summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Size and font factors are 1 and 1 for labels, 10 and 3 for ESL, and 4 and 1 for EPD
            // ESL.
            var sizeFactor = Product.Type == PCLASS.ESL ? 10 : 1;
            var fontFactor = Product.Type == PCLASS.ESL ? 3 : 1;
            if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
            {
                sizeFactor = 4;
                fontFactor = 1;
            }
            RadioBoxEx chk = sender as RadioBoxEx;
            if (chk != null)
            {
                // Default size is 20 by 5 units scaled by _mmtopixels and the edition's sizeFactor,
                // e.g. with _mmtopixels 1 on an EPD ESL (sizeFactor 4) that is 80 by 20 pixels.
                int left = 0, top = 0, width = Convert.ToInt32(20 * UI04._mmtopixels * sizeFactor), height = Convert.ToInt32(5 * UI04._mmtopixels * sizeFactor);
                // A new field is placed under the selected label at its left edge and takes its
                // size. Left stays 0 if that label reaches the canvas's right edge, and top stays
                // 0 if it reaches the bottom. For example, a selected 80x20 label at (10,30) on a
                // 400 canvas gives a new one at (10,50).
                var seletedlc = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(z => z.SelectLabel == Global.SelectBackColor);
                if (seletedlc != null)
                {
                    if (seletedlc.Right < _Canvas.Width)
                        left = seletedlc.Left;
                    if (seletedlc.Bottom < _Canvas.Height)
                        top = seletedlc.Bottom;
                    width = seletedlc.Width;
                    height = seletedlc.Height;
                }
                // The control is built whether the box was checked or not; in the unchecked case
                // only its LabelField is used.
                LTYPE ltype = (LTYPE)Enum.Parse(typeof(LTYPE), chk.Tag?.ToString() ?? "");
                var lc = new LabelControl
                {
                    Width = width,
                    Height = height,
                    AutoSize = false,
                    Text = chk.Value,
                    Name = chk.Value,
                    LabelField = chk.Code,
                    LabelType = ltype,
                    Padding = new Padding(1, 1, 1, 1),
                    Location = new Point(left, top),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Font = new Font(Global.DefaultFontName, 14 * UI04._multiple * fontFactor, FontStyle.Regular, GraphicsUnit.Pixel),
                    Border = ButtonBorderStyle.Solid,
                };
                // On an EPD ESL with multiple 1, the font above is 14 px; on other ESL it is 42
                // px.
                if (chk.Checked)
                {
                    _Mlc.NotSelect();
                   
                    if (lc.LabelType == LTYPE.Barcode)
                    {
                        // Barcode example on an EPD ESL: the image is 104x48 px inside a control
                        // 112 px wide and 48 px high.
                        lc.Image = Builder(Color.White, Color.Black, BTYPE.Default, _BarcodeText, Convert.ToInt32(26 * UI04._mmtopixels * sizeFactor), Convert.ToInt32(12 * UI04._mmtopixels * sizeFactor), 0, (int)UI04._multiple, 3);
                        lc.Text = string.Empty;
                        lc.Width = Convert.ToInt32(28 * UI04._mmtopixels * sizeFactor);
                        lc.Height = Convert.ToInt32(12 * UI04._mmtopixels * sizeFactor);
                        lc.AutoSize = false;
                        lc.BarcodeFormat = 0;
                        lc.Angle = 0;
                        // The field with code "bm" is shown as text, not as an image, with Format
                        // 1 and the default 20x5 size.
                        if (lc.LabelField == "bm")
                        {
                            lc.Format = 1;
                            lc.Text = lc.Name;
                            lc.Image = null;
                            lc.Width = Convert.ToInt32(20 * UI04._mmtopixels * sizeFactor);
                            lc.Height = Convert.ToInt32(5 * UI04._mmtopixels * sizeFactor);
                        }
                    }
                    else if (lc.LabelType == LTYPE.QRcode)
                    {
                        // The QR content is the field's display name, because lc.Text still holds
                        // it at this point.
                        lc.Image = Builder(Color.White, Color.Black, BTYPE.QR_CODE, lc.Text, Convert.ToInt32(16 * UI04._mmtopixels * sizeFactor), Convert.ToInt32(16 * UI04._mmtopixels * sizeFactor), 0, 1, 3);
                        lc.Text = string.Empty;
                        lc.Width = Convert.ToInt32(18 * UI04._mmtopixels * sizeFactor);
                        lc.Height = Convert.ToInt32(18 * UI04._mmtopixels * sizeFactor);
                        lc.AutoSize = false;
                        lc.BarcodeFormat = 15;
                    }
                    else if (lc.LabelType == LTYPE.Picture)
                    {
                        lc.Image = Resources.itemPicture;
                        lc.Text = string.Empty;
                        lc.Width = Convert.ToInt32(18 * UI04._mmtopixels * sizeFactor);
                        lc.Height = Convert.ToInt32(18 * UI04._mmtopixels * sizeFactor);
                        lc.AutoSize = false;
                    }
                    else if (lc.LabelType == LTYPE.DateTime)
                    {
                        lc.DateTimeFormat = "yyyy-MM-dd";
                    }
                    else if (lc.LabelType == LTYPE.Decimal)
                    {
                        // The decimal part starts at the same size as the main font.
                        lc.DecimalSize = lc.Font.Size;
                    }
                    else if (lc.LabelType == LTYPE.Expiration)
                    {
                        lc.ExpirationDateType = "1";
                        lc.ExpirationDateFormat = "yyyy-MM-dd";
                    }
                    // The new control goes on top so it can be clicked above existing ones.
                    _Canvas.Controls.Add(lc);
                    lc.BringToFront();
                    // The control is registered with _Mlc and hooked to Label_ValueChanged so
                    // later edits reach the form.
                    _Mlc.WireControl(lc, false, false);
                    lc.ValueChanged += Label_ValueChanged;
                }
                else
                {
                    // Searches only the direct children of the canvas and removes the first
                    // control with the same field code; nothing is removed if none matches.
                    var db = _Canvas.Controls.Find<LabelControl>(false).FirstOrDefault(t => t.LabelField == lc.LabelField);
                    if (db != null)
                    {
                        _Canvas.Controls.Remove(db);
                    }
                    _Mlc.Remove();
                }
            }
        }

        ///<summary>获取资料库的列表信息</summary>
        private List<Ts_LabelTypeColumn> GetColumns()
        {
            // Returns the database field list after hidden codes are filtered out and names are
            // translated.
            List<Ts_LabelTypeColumn> list = Ts_LabelTypeColumnBLL.GetList();

            // The match is on ",CODE,", so HideColumns must start and end with a comma: ",jg,bm,"
            // hides jg and bm, while "jg,bm" hides neither.
            string cols = HideColumns;
            if (!string.IsNullOrEmpty(cols))
            {
                // Walking backwards means a removal does not shift indices still to be visited.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (cols.Contains("," + list[i].CODE + ","))
                    {
                        list.Remove(list[i]);
                    }
                }
            }
            // 翻译类型名称
            foreach (Ts_LabelTypeColumn Item in list)
            {
                // Names are translated in place on the returned objects, and these are the names
                // the radio boxes show.
                Item.NAME = Item.NAME.ToLang();
            }

            return list;
        }
    }
}
