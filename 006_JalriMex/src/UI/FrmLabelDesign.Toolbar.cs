/*
 * Handles the label designer's toolbar actions: saving, previewing, choosing paper, importing and
 * exporting XML templates, zooming, showing page settings, and deleting or moving the selected
 * item. Most actions first await GetLabel to build a Ts_LabelFormat from the canvas. They then
 * save it, pass it to another form, or rebuild the canvas with SetLabel. The fields _LabelModel,
 * _labelList and _Canvas are shared by these handlers: import fills _LabelModel and _labelList,
 * and export merges the current label back into _labelList before writing. Templates pass between
 * XML and the model through JSON with Newtonsoft.Json, and embedded pictures travel as Base64
 * text.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace JalriMex.UI
{
    /// <summary>
    /// 标签设计窗体
    /// </summary>
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        #region 保存标签
        /// <summary>
        /// 保存标签
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SaveLabel()
        {
            // The checks run in order: name, non-empty canvas, size, then ESL mode. Each failure
            // shows a message and returns false before anything is saved.
            if (string.IsNullOrEmpty(UI050302.Value.Trim()))
            {
                using (Messages m = new Messages("标签名称不能为空".ToLang()))
                {
                    m.ShowDialog(this);
                }
                return false;
            }
            if (_Canvas.Controls.Count <= 0)
            {
                using (Messages m = new Messages("标签内容不能为空".ToLang()))
                {
                    m.ShowDialog(this);
                }
                return false;
            }
            // The model is built only after the cheap checks pass, because both the size check and
            // the save need it.
            Ts_LabelFormat labelModel = await GetLabel();
            // For non-ESL products, a width or height above 2000 stops the save. For example,
            // Width 2100 with Height 300 is rejected. ESL products skip this limit.
            if (Product.Type != PCLASS.ESL && (labelModel.Width > 2000 || labelModel.Height > 2000))
            {
                using (Messages m = new Messages("标签高宽不能超过500mm".ToLang()))
                {
                    m.ShowDialog(this);
                }
                return false;
            }
            // For ESL, the check passes when _labelList holds a Promotion or VIP mode label. When
            // _labelList is null or has neither, the user must confirm, and any result other than
            // OK cancels the save.
            if (Product.Type == PCLASS.ESL && _labelList?.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Promotion || t.Mode == (int)GoodsLabelSelfMode.VIP) == null)
            {
                using (Messages m = new Messages("当前商品模板没有设置促销价和会员价模式，确定要保存吗？".ToLang(), false, false))
                {
                    if (m.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            // The built model becomes _LabelModel only when there is no model and no mode list
            // yet, so a loaded or imported model is kept.
            if (_LabelModel == null && (_labelList == null || !_labelList.Any()))
            {
                this._LabelModel = labelModel;
            }
            // The mask covers the form while the save runs on a pool thread through Task.Run, and
            // it is disposed once the result is back.
            MaskPanel mask = new MaskPanel(this, 30, true, "正在保存".ToLang());
            BaseResult res = await Task.Run(async () =>
            {
                return await SaveLabelFormatsAsync(labelModel);
            });
            mask.Dispose();
            // _labelID takes the built model's ID whether the save succeeded or failed.
            this._labelID = labelModel.ID;
            if (res.Success)
            {
                using (Messages m = new Messages("保存成功".ToLang()))
                {
                    m.ShowDialog();
                }
                // After a successful save, GetLabelFormats reloads the templates behind a second
                // mask, and its return value is discarded.
                mask = new MaskPanel(this, 30, true, "正在刷新".ToLang());
                await Task.Run(() =>
                {
                    return GetLabelFormats();
                });
                mask.Dispose();
            }
            else
            {
                // The first message in the result is shown, and an empty one falls back to the
                // default failure text.
                string msg = res.Message.FirstOrDefault();
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "保存失败";
                }
                using (Messages m = new Messages(msg))
                {
                    m.ShowDialog();
                }
                return false;
            }
            return true;
        }
        #endregion

        #region 预览
        /// <summary>
        /// 预览标签
        /// </summary>
        private async void BtnView_Click(object sender, EventArgs e)
        {
            // The preview form comes from the container and is disposed when its modal dialog
            // closes.
            using (FrmLabelPreview m = AutoFac.Resolve<FrmLabelPreview>())
            {
                // A null or non-numeric mode value leaves mode at 0.
                int.TryParse(btnMode.Value?.ToString() ?? "", out int mode);
                Ts_LabelFormat labelModel = await GetLabel();
                m._label = labelModel;
                m._mode = mode;
                // The preview gets a one-item list holding only the current label, not the other
                // mode labels in _labelList.
                m._labels = new List<Ts_LabelFormat>() { labelModel };
                m.ShowDialog(this);
            }
        }
        #endregion

        #region 选择纸张
        /// <summary>
        /// 选择纸张
        /// </summary>
        private void BtnPaper_Click(object sender, EventArgs e)
        {
            FrmLabelPaper m = AutoFac.Resolve<FrmLabelPaper>();
            // The dialog is seeded with the current paper id and size. Without a model, the id is
            // null and the width and height are 0.
            m._labelPaper = new Tb_Label_Paper() { Id = _LabelModel?.Paper, Width = _LabelModel?.Width ?? 0, Height = _LabelModel?.Height ?? 0 };
            // When the dialog raises ReutrnModel, a missing model is first created with the
            // paper's name. The paper id and size are then copied in, with the cast truncating
            // fractions (40.7 becomes 40), and SetLabel redraws the canvas.
            m.ReutrnModel += new FrmLabelPaper.ValueHandle((Tb_Label_Paper model) =>
            {
                if (_LabelModel == null)
                {
                    _LabelModel = new Ts_LabelFormat()
                    {
                        Name = model.Mc
                    };
                }
                _LabelModel.Paper = model.Id;
                _LabelModel.Width = (int)model.Width;
                _LabelModel.Height = (int)model.Height;
                SetLabel(_LabelModel);
            });
            m.ShowDialog(this.ParentForm);
        }
        #endregion

        #region 导入标签模板
        /// <summary>
        /// 导入标签模板
        /// </summary>
        private async void BtnImport_Click(object sender, EventArgs e)
        {
            // The dialog accepts only existing .xml files.
            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "模板文件(*.xml)|*.xml",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true
            };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = ofd.FileName;
                // Any parse failure gives null. A multi-label file also replaces _labelList with
                // the imported labels.
                _LabelModel = GetLabelForXml(fileName);
                if (_LabelModel == null)
                {
                    using (Messages m = new Messages("解析模板错误".ToLang()))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                // The standard label gets a fresh ID, and each non-standard mode label gets its
                // own new ID and is linked back through XtId. This keeps the imported set from
                // reusing the exported IDs.
                _LabelModel.ID = await GetNewId();
                foreach (var item in _labelList)
                {
                    if (item.Mode != (int)GoodsLabelSelfMode.Standard)
                    {
                        item.ID = await GetNewId();
                        item.XtId = _LabelModel.ID;
                    }
                }

                #region 资源路径
                // Each item carrying an embedded picture is decoded and written to disk, so the
                // label points at a local file. Base64Str is cleared for each such item, even when
                // decoding gives no image.
                var list = _LabelModel.DesignFile.Where(t => !string.IsNullOrEmpty(t.Base64Str));
                if (list != null && list.Any())
                {
                    foreach (var item in list)
                    {
                        Image image = ConvertsUtil.ConvertBase64ToImage(item.Base64Str);
                        if (image != null)
                        {
                            // Only the file name from the export is kept, placed under the local
                            // resource directory. An existing file with the same name is
                            // overwritten.
                            // (the picture library takes the path as it is written: the folders' backslashes
                            // are turned into this system's separator)
                            string saveFileName = (DirUtil.ResourceDir + Path.GetFileName(item.ImageFileName)).Replace('\\', Path.DirectorySeparatorChar);
                            // The extension is compared without case: .png is saved as PNG, and
                            // any other extension, or none, is saved as JPEG.
                            string saveExtension = Path.GetExtension(saveFileName);
                            Bitmap rs = new Bitmap(image);
                            switch (saveExtension.ToUpper())
                            {
                                case ".PNG":
                                    rs.Save(saveFileName, ImageFormat.Png);
                                    break;
                                default:
                                    rs.Save(saveFileName, ImageFormat.Jpeg);
                                    break;
                            }
                            rs.Dispose();
                            item.ImageFileName = saveFileName;
                        }
                        item.Base64Str = null;
                    }
                }
                #endregion

                #region 更新数据项名称
                // Each design item whose LabelField matches a column CODE takes that column's
                // current NAME, so the names follow this installation's column list.
                var list_data = this.GetColumns();
                foreach (Ts_LabelAttribute item in _LabelModel.DesignFile)
                {
                    var model = list_data.FirstOrDefault(t => t.CODE == item.LabelField);
                    string name = model?.NAME;
                    //如果不为空则设置为匹配的值，否则还是使用之前的值
                    if (!String.IsNullOrEmpty(name))
                    {
                        item.LabelName = name;
                    }
                }
                #endregion

                #region 设置标签
                // SetLabel runs after the paths and names are fixed, so the canvas is built from
                // the final model.
                SetLabel(_LabelModel);
                #endregion

                #region 结束添加
                using (Messages m = new Messages("导入成功".ToLang()))
                {
                    m.ShowDialog(this);
                }
                #endregion
            }
        }
        /// <summary>
        /// 从xml获取标签模板
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private Ts_LabelFormat GetLabelForXml(string fileName)
        {
            // The model starts out empty, so a missing file gives an empty Ts_LabelFormat rather
            // than null. Only an exception gives null.
            Ts_LabelFormat item = new Ts_LabelFormat();
            try
            {
                if (File.Exists(fileName))
                {
                    string fileText = TextUtil.ReadToFile(fileName, null);

                    XmlDocument xd = new XmlDocument();
                    // With no resolver, external resources referenced by the file are not fetched
                    // while it loads.
                    xd.XmlResolver = null;

                    // The roots declare the JSON namespace, and each DesignFile gets json:Array.
                    // SerializeXmlNode then emits DesignFile as an array even for a label with one
                    // item. Only bare tags without attributes match these replacements.
                    fileText = fileText.Replace("<label>", "<label xmlns:json='http://james.newtonking.com/projects/json'>");
                    fileText = fileText.Replace("<labels>", "<labels xmlns:json='http://james.newtonking.com/projects/json'>");
                    fileText = fileText.Replace("<DesignFile>", "<DesignFile json:Array='true' >");

                    xd.LoadXml(fileText);
                    // Passing true for omitRootObject drops the root element's name, so the JSON
                    // holds only the root's contents.
                    string Object = JsonConvert.SerializeXmlNode(xd, Newtonsoft.Json.Formatting.Indented, true);

                    // A root starting with "<labels" marks the multi-label form written by
                    // SetLabelToXml. The list is first read as an array of labels. If that throws,
                    // as happens when the list holds a single label, which serializes as an object
                    // rather than an array, it is read again as one label.
                    if (fileText.StartsWith("<labels"))
                    {
                        try
                        {
                            TemplateFile<List<Ts_LabelFormat>> wrapper = new TemplateFile<List<Ts_LabelFormat>>(new List<Ts_LabelFormat>());
                            wrapper = JsonConvert.DeserializeAnonymousType(Object, wrapper);
                            // item becomes null when no label in the list has Standard mode.
                            item = wrapper.list.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
                            _labelList = wrapper.list;
                        }
                        catch (Exception)
                        {
                            TemplateFile<Ts_LabelFormat> wrapper = new TemplateFile<Ts_LabelFormat>(new Ts_LabelFormat());
                            wrapper = JsonConvert.DeserializeAnonymousType(Object, wrapper);
                            item = wrapper.list;
                            _labelList = new List<Ts_LabelFormat>() { wrapper.list };
                        }
                        return item;
                    }

                    // Other files are read as one current-format label. A null result falls back
                    // to the older format below.
                    item = JsonConvert.DeserializeObject<Ts_LabelFormat>(Object);
                    if (item == null)
                    {
                        var item_old = JsonConvert.DeserializeObject<Ts_LabelFormat_Old>(Object);

                        // The old format stores its design items as a JSON string in Designfile,
                        // so that string is parsed separately.
                        var DesignFile_old = JsonConvert.DeserializeObject<List<Ts_LabelAttribute_Old>>(item_old.Designfile);

                        List<Ts_LabelAttribute> DesignFile_new = new List<Ts_LabelAttribute>();
                        foreach (var item_file in DesignFile_old)
                        {
                            // For Border, "1" maps to ButtonBorderStyle.Dashed and LabelType 3,
                            // and anything else maps to Solid and LabelType 0. FontStyle "Bold"
                            // gives Bold, otherwise Regular. TextAlign 1 gives Near, 2 gives
                            // Center, and anything else gives Far. The remaining style fields get
                            // fixed defaults.
                            DesignFile_new.Add(new Ts_LabelAttribute
                            {
                                Angle = item_file.Angle,
                                BackColor = System.Drawing.Color.White,
                                BarcodeFormat = item_file.BarcodeFormat,
                                Border = (ButtonBorderStyle)(item_file.Border == "1" ? 2 : 3),
                                DateTimeFormat = "yyyy-MM-dd",
                                DecimalPoint = 0,
                                DecimalPosition = 0,
                                DecimalSize = 0,
                                Dock = System.Windows.Forms.DockStyle.None,
                                ExpirationDateFormat = "yyyy-MM-dd",
                                ExpirationDateType = "1",
                                FontFamily = item_file.FontFamily,
                                FontSize = item_file.FontSize,
                                FontStyle = (FontStyle)(item_file.FontStyle == "Bold" ? 1 : 0),
                                ForeColor = System.Drawing.Color.Black,
                                Height = item_file.Height,
                                ItemLabelId = "",
                                LabelField = item_file.LabelField,
                                LabelName = item_file.LabelName,
                                LabelType = (LTYPE)(item_file.Border == "1" ? 3 : 0),
                                NotPromoteHide = false,
                                ResourceId = "",
                                TabIndex = item_file.TabIndex,
                                TextAlign = (StringAlignment)(item_file.TextAlign == 1 ? 0 : item_file.TextAlign == 2 ? 1 : 2),
                                VideoType = false,
                                Width = item_file.Width,
                                X = item_file.X,
                                Y = item_file.Y
                            });
                        }

                        // The old numeric fields are text and go through int.Parse, so "40"
                        // becomes 40. An empty or non-numeric value throws, and the outer catch
                        // returns null.
                        item = new Ts_LabelFormat
                        {
                            BackColor = System.Drawing.Color.White,
                            Bm = item_old.Bm,
                            BottomMargin = int.Parse(item_old.Bottom_margin),
                            ColumnNum = int.Parse(item_old.Column_num),
                            ColumnSpacing = int.Parse(item_old.Column_spacing),
                            ConvertUnit = item_old.UnitConvert == "1",
                            DesignFile = DesignFile_new,
                            FlagDefault = 0,
                            Height = int.Parse(item_old.Height),
                            ID = item_old.ID,
                            IdMasterUser = "",
                            Id_Usefl = "",
                            Id_Usefl_Root = "",
                            Je_Buy = 0,
                            LeftMargin = int.Parse(item_old.Left_margin),
                            Name = item_old.Name,
                            PrinterName = item_old.Printername,
                            RightMargin = int.Parse(item_old.Right_margin),
                            RowNum = int.Parse(item_old.Row_num),
                            RowSpacing = int.Parse(item_old.Row_spacing),
                            TopMargin = int.Parse(item_old.Top_margin),
                            Type = Ts_LabelFormat.TYPE.STANDARD,
                            Width = int.Parse(item_old.Width),
                            Xh = item_old.Xh
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and null is returned, which makes BtnImport_Click show its
                // parse-error message.
                Log.Info("读取模板出错：" + ex.Message);
                return null;
            }
            return item;
        }
        #endregion

        #region 导出标签模板
        /// <summary>
        /// 导出标签模板
        /// </summary>
        private async void BtnExport_Click(object sender, EventArgs e)
        {
            // A canvas with no controls cannot be exported.
            if (_Canvas.Controls.Count <= 0)
            {
                new Messages("不能导出空白模板".ToLang()).ShowDialog(this);
                return;
            }

            // The default file name is the label name with every asterisk removed.
            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = this.UI050302.Value.Replace("*", ""),
                Filter = "模板文件| *.xml"
            };
            if (sfd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string fileName = sfd.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // The export is built from the canvas as it is now, not from the saved _LabelModel.
            Ts_LabelFormat entity = await GetLabel();
            #region 资源路径
            // Each item with an image file has its picture embedded as Base64, so the XML carries
            // the image that import writes back to disk.
            var list = entity.DesignFile.Where(t => !string.IsNullOrEmpty(t.ImageFileName));
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.Base64Str = ConvertUtil.ConvertImageToBase64(ConvertUtil.FileToBitmap(item.ImageFileName));
                }
            }
            #endregion
            // With a mode list, the current label replaces the entry with the same ID, or is only
            // appended when none matches. The Standard-mode label then becomes the export root.
            // This changes _labelList itself.
            if (_labelList != null && _labelList.Any())
            {
                _labelList.Remove(_labelList.FirstOrDefault(t => t.ID == entity.ID));
                _labelList.Add(entity);
                entity = _labelList.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
            }
            if (SetLabelToXml(fileName, entity, _labelList))
            {
                new Messages("导出成功".ToLang()).ShowDialog(this);
            }
            else
            {
                new Messages("导出模板出错".ToLang()).ShowDialog(this);
            }
        }
        /// <summary>
        /// 设置标签模板到Xml
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool SetLabelToXml(string fileName, Ts_LabelFormat item, List<Ts_LabelFormat> items)
        {
            try
            {
                // The given label goes first, followed by each non-standard label whose XtId
                // equals its ID. The list is wrapped in TemplateFile and turned into XML under a
                // "labels" root, which is the form GetLabelForXml recognises.
                List<Ts_LabelFormat> models = new List<Ts_LabelFormat>
                {
                    item
                };
                var model = items.Where(t => t.XtId == item.ID && t.Mode != (int)GoodsLabelSelfMode.Standard);
                models.AddRange(model);
                TemplateFile<List<Ts_LabelFormat>> design = new TemplateFile<List<Ts_LabelFormat>>(models);
                string Object = JsonConvert.SerializeObject(design, "", false, false);
                var xd = JsonConvert.DeserializeXNode(Object, "labels");
                TextUtil.WriteToFile(fileName, xd.ToString(), true, null);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false, and BtnExport_Click then shows
                // its error message.
                Log.Info("创建模板出错：" + ex.Message);
                return false;
            }
        }
        #endregion

        #region 通用方法
        /// <summary> 
        /// 把象素值转换成毫米值
        /// </summary>
        /// <param name="Pixel">象素值</param>
        /// <returns>返回毫米值</returns>
        private decimal PixelToMillimeter(float Pixel)
        {
            // The pixel count is divided by the pixels-per-millimetre factor as a float before
            // conversion. With a factor of 4, 80 pixels gives 20.
            return Convert.ToDecimal(Pixel / UI04._mmtopixels);
        }

        /// <summary> 
        /// 将毫米值转换成象素值
        /// </summary>
        /// <param name="Millimeter">毫米值</param>
        /// <returns>返回象素值</returns>
        private int MillimeterToPixel(decimal Millimeter)
        {
            // The product is rounded to the nearest integer, with halves going to even. With a
            // factor of 3.78, 10 mm gives 37.8, which becomes 38.
            return Convert.ToInt32(Millimeter * (decimal)UI04._mmtopixels);
        }
        #endregion

        #region 切换视图
        /// <summary>
        /// 切换视图
        /// </summary>
        private async void BtnZoom_ValueChanged(object sender, EventArgs e)
        {
            // Zoom changes are ignored until the canvas exists.
            if (_Canvas == null)
            {
                return;
            }
            Log.Info("切换视图");
            CtlChanged = true;
            // The design is captured before the scale changes, so SetLabel can redraw the same
            // items at the new size.
            Ts_LabelFormat labelModel = await GetLabel();
            // An unparsable zoom value leaves the multiple at 0.
            float.TryParse(string.Format("{0}", btnZoom.Value), out float _multiple);
            // The multiple is stored in the ini file under Global.Remember so it is remembered.
            ini.SetValue(Global.Remember, "MULTIPLE", _multiple.ToString());
            UI04._multiple = _multiple;
            _Canvas.Tag = UI04._mmtopixels;
            // The canvas size comes from the millimetre width and height boxes, converted with the
            // current factor.
            _Canvas.Width = Convert.ToInt32(MillimeterToPixel(UI050303.Value));
            _Canvas.Height = Convert.ToInt32(MillimeterToPixel(UI050305.Value));
            SetLabel(labelModel);
            CtlChanged = false;
        }
        #endregion

        #region 标签内容选择和设置
        /// <summary>
        /// 标签内容选择和设置
        /// </summary>
        private void Canvas_Click(object sender, EventArgs e)
        {
            try
            {
                // The page-setting controls are enabled only in mode 0, and UI050306 is skipped so
                // it stays as it is.
                int.TryParse(btnMode.Value?.ToString() ?? "", out int Mode);
                foreach (Control c in UI0503.Controls)
                {
                    if (c.Equals(UI050306))
                    {
                        continue;
                    }

                    c.Enabled = Mode == 0;
                }

                // The page-settings panel is shown, and the two item panels are hidden.
                UI0503.Visible = true;
                UI0501.Visible = UI0502.Visible = false;
                _Canvas.Focus();
                //消除各数据项周围标记
                _Mlc.Remove();
                _Mlc.NotSelect();
                //背景色也切换为标签背景色
                UI050306.Back = _Canvas.BackColor;
                this.UI0500.Text = "页面设置".ToLang();
                // For the CHST type, the mode selector and several related controls are hidden.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    btnMode.Visible = UI0402.Visible = UI050216.Visible = lblNotPrint.Visible = UI050315.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged.
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// 数据项集合方法按钮(清除，删除，样式)
        /// </summary>
        private void UI0402_Click(object sender, EventArgs e)
        {
            // The sender is matched as a command string. "Del" deletes the selected item, "Set"
            // opens page settings, and anything else toggles labelCopy1.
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
        /// 删除数据源
        /// </summary>
        private void LblDelete_Click(object sender, EventArgs e)
        {
            // Without a canvas there is nothing to delete, so the user is told and the method
            // returns.
            if (_Canvas == null)
            {
                new Messages("未添加数据源".ToLang()).ShowDialog(this);
                return;
            }
            //消除各数据项周围标记
            _Mlc.Remove();
            // The selected item is the first LabelControl whose SelectLabel equals
            // Global.SelectBackColor.
            LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
            if (lc != null)
            {
                _Canvas.Controls.Remove(lc);
                _Canvas.Refresh();
                // The data-field option whose Code matches the removed item's field is unchecked.
                RadioBoxEx rc = UI02.Controls.Find<RadioBoxEx>().FirstOrDefault(t => t.Code == lc.LabelField);
                if (rc != null)
                {
                    rc.Checked = false;
                }
            }
            else if (sender != null && lc == null)
            {
                // The prompt appears only when a sender is given, so a call with a null sender and
                // no selection does nothing.
                new Messages("请选择删除的数据项".ToLang()).ShowDialog(this);
            }
        }
        #endregion

        #region 数据项位置偏移
        /// <summary>
        /// 标签位置偏移
        /// </summary>
        private void LblNudge_Click(object sender, EventArgs e)
        {
            // The clicked control's Tag holds an arrow key. Up and Down step the Y box UI050103
            // down and up by 1, Right steps the X box UI050102 up by 1, and any other key steps it
            // down.
            if (sender is Control c && c.Tag is Keys ks)
            {
                if (ks == Keys.Up)
                {
                    UI050103.Value--;
                }
                else if (ks == Keys.Down)
                {
                    UI050103.Value++;
                }
                else if (ks == Keys.Right)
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
        /// 标签位置移动
        /// </summary>
        private void LblLocation_NumericValueChanged(object sender, EventArgs e)
        {
            //如果是设置值则不作处理
            if (ValChanged)
            {
                // While ValChanged is set, the boxes are being filled by code, so the event must
                // not move the item.
                return;
            }
            // Nothing moves unless an item is selected.
            LabelControl li = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(z => z.SelectLabel == Global.SelectBackColor);
            if (li == null)
            {
                return;
            }
            CtlChanged = true;
            _Mlc.Remove();
            NumericBoxEx sp = sender as NumericBoxEx;
            if (sp == null)
            {
                return;
            }
            // The X box moves the item's Left and any other box moves its Top. Each value is
            // rounded to a whole millimetre before conversion to pixels.
            if (sp.Name.Equals("UI050102"))
            {
                li.Left = MillimeterToPixel(Convert.ToInt32(sp.Value));
            }
            else
            {
                li.Top = MillimeterToPixel(Convert.ToInt32(sp.Value));
            }
            int x = li.Left;
            int y = li.Top;
            int w = li.Width;
            int h = li.Height;
            // The item is clamped inside its parent. For example, with a parent width of 300 and
            // an item width of 50, an x of 280 becomes 250, and a negative x becomes 0.
            x = x < 0 ? 0 : x + w > li.Parent.Width ? li.Parent.Width - w : x;
            y = y < 0 ? 0 : y + h > li.Parent.Height ? li.Parent.Height - h : y;
            li.Left = x;
            li.Top = y;
            // The parent is repainted so the moved item shows at once.
            li.Parent.Refresh();
            CtlChanged = false;
        }
        #endregion
    }
}
