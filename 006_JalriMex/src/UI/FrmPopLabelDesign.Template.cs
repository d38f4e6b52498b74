/*
 * Handles the template actions of the label designer: building a template record from the canvas,
 * saving, copying, previewing, importing and leaving the editor. GetLabel is the hub: Save, Exit,
 * Copy and Preview all start by reading the canvas into a Ts_LabelFormat, dividing every pixel
 * size by UI04._multiple so the stored values do not depend on the display scale. Shared form
 * state links the handlers: _labelID holds the template's id between calls, _labelList gathers
 * templates linked to the one being edited, and _all_label holds the loaded templates used for
 * name checks and preview. Saves go through Ts_LabelFormatBLL behind a MaskPanel.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using Autofac;
using JalriMex.Utility;

namespace JalriMex.UI
{
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter
    {
        /// <summary>
        /// 获取当前页面数据
        /// </summary>
        /// <returns></returns>
        async Task<Ts_LabelFormat> GetLabel()
        {
            // Holds one stored attribute record for each label control on the canvas.
            List<Ts_LabelAttribute> designFile = new List<Ts_LabelAttribute>();

            // Takes the label controls found on _Canvas and orders them by TabIndex, so the
            // records follow the element order.
            List<LabelControl> ctls = _Canvas.Controls.Find<LabelControl>(false);
            ctls = ctls.OrderBy(t => t.TabIndex).ToList();
            foreach (var lbl in ctls)
            {
                // Video elements take their VideoType from the form's lblVideoType checkbox before
                // they are read, so all video elements share one setting.
                if (lbl.LabelType == LTYPE.Video)
                {
                    lbl.VideoType = this.lblVideoType.Checked;
                }
                int CaX = lbl.Location.X;
                int CaY = lbl.Location.Y;
                // Canvas pixels are divided by UI04._multiple and rounded by Convert.ToInt32,
                // which rounds halves to even: with a multiple of 2, a width of 101 gives 50.5 and
                // is stored as 50. TextAlign keeps only three cases: MiddleCenter maps to Center,
                // MiddleLeft to Near, and any other alignment to Far. A DecimalSize of zero or
                // less falls back to the font size.
                Ts_LabelAttribute entity = new Ts_LabelAttribute
                {
                    Height = Convert.ToInt32(lbl.Height / UI04._multiple),
                    Width = Convert.ToInt32(lbl.Width / UI04._multiple),
                    X = Convert.ToInt32(CaX / UI04._multiple),
                    Y = Convert.ToInt32((CaY) / UI04._multiple),
                    FontSize = Convert.ToInt32(lbl.Font.Size / UI04._multiple),
                    FontFamily = lbl.Font.FontFamily.Name,
                    FontStyle = lbl.Font.Style,
                    LabelName = lbl.Text,
                    LabelField = lbl.LabelField,
                    TextAlign = lbl.TextAlign == System.Drawing.ContentAlignment.MiddleCenter ? System.Drawing.StringAlignment.Center : (lbl.TextAlign == System.Drawing.ContentAlignment.MiddleLeft ? System.Drawing.StringAlignment.Near : System.Drawing.StringAlignment.Far),
                    Angle = lbl.Angle,
                    TabIndex = lbl.TabIndex,
                    BarcodeFormat = lbl.BarcodeFormat,
                    DateTimeFormat = lbl.DateTimeFormat,
                    DecimalPoint = lbl.DecimalPoint,
                    DecimalPosition = lbl.DecimalPosition,
                    DecimalSize = Convert.ToInt32(lbl.DecimalSize <= 0 ? (lbl.Font.Size / UI04._multiple) : (lbl.DecimalSize / UI04._multiple)),
                    LabelType = lbl.LabelType,
                    Border = lbl.Border,
                    ResourceId = lbl.ResourceId,
                    ExpirationDateFormat = lbl.ExpirationDateFormat,
                    ExpirationDateType = lbl.ExpirationDateType,
                    BackColor = lbl.BackColor,
                    ForeColor = lbl.ForeColor,
                    Dock = lbl.Dock,
                    ItemLabelId = lbl.ItemLabelId,
                    VideoType = lbl.VideoType,
                    NotPrint = lbl.NotPrint
                };
                designFile.Add(entity);
            }

            // Sorts the records by TabIndex again so the stored list stays in element order.
            designFile.Sort((a, b) => a.TabIndex.CompareTo(b.TabIndex));
            string lblId = _labelID;
            string lblXh = "";
            string lblBm = "";
            // A template already on the server keeps its server ID and Xh. Otherwise the ID stays
            // as _labelID and Xh stays empty.
            Ts_LabelFormat dbModel = await Ts_LabelFormatBLL.Get(lblId);
            if (dbModel != null)
            {
                lblId = dbModel.ID;
                lblXh = dbModel.Xh;
            }
            // Tag, size and direction values default to an empty string when the selector has no
            // value.
            var id_usefl_root = labelTag.Value?.ToString() ?? "";
            var id_usefl = this.labelTagChild.Value?.ToString() ?? "";
            var appsize = this.labelAppSize.Value;
            var labelsize = this.labelSize.Value?.ToString() ?? "";
            var labeldirection = this.labelDirection.Value?.ToString() ?? "";
            // Label size is entered in millimetres, converted to pixels and then divided by the
            // scale, like the element sizes. IdMasterUser is read from the canvas AccessibleName,
            // which SaveLabel fills with the logged-in master user when it is empty.
            var format = new Ts_LabelFormat
            {
                ID = lblId,
                Xh = lblXh,
                Bm = lblBm,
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
                AppSize = appsize,
                Size = labelsize,
                Direction = labeldirection,
                NotPrint = labelNotPrint.Checked
            };
            // Records the current UI language on the template.
            format.Language = LangUtil.Lang.ToWebLang();
            return format;
        }

        /// <summary>
        /// On leaving, asks whether to save only when there is something to save. Choosing not to
        /// save leaves at once. A failed save or an exception keeps the editor open.
        /// </summary>
        private async void Exit_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean needSave = false;
                Ts_LabelFormat labelModel = await GetLabel();
                // Reloads the stored copy by ID so the canvas state can be compared with it.
                Ts_LabelFormat dbLabelModel = await Ts_LabelFormatBLL.Get(string.Format("{0}", labelModel.ID));
                if (dbLabelModel != null)
                {
                    // Copies the stored owner onto the canvas model, so the owner field cannot by
                    // itself count as a change.
                    labelModel.IdMasterUser = dbLabelModel.IdMasterUser;
                }

                // A template not yet on the server is offered for saving only when it has at least
                // one element.
                if (dbLabelModel == null && labelModel.DesignFile.Count > 0)
                {
                    //新增模板
                    using (var m = new Messages(StringExtensions.ToLang("是否保存新增的模板？"), false, false, "保存(Enter)", "不保存(Esc)"))
                    {
                        if (m.ShowDialog(this) != DialogResult.OK)
                        {
                            Exit();
                            return;
                        }
                        else
                            needSave = true;
                    }
                }
                else if (dbLabelModel != null && !ComparisonUtil.DifferenceJson(dbLabelModel, labelModel))
                {
                    // When the display scale is not 1, each stored size is multiplied by the scale
                    // and divided again, with Convert.ToInt32 rounding at each step. With a scale
                    // of 0.5, X = 3 becomes 1.5, rounds to 2, and gives 4. The check is then
                    // repeated on the rounded values.
                    if (UI04._multiple != 1f)
                    {
                        float mu = UI04._multiple;
                        dbLabelModel.Width = Convert.ToInt32(dbLabelModel.Width * mu);
                        dbLabelModel.Height = Convert.ToInt32(dbLabelModel.Height * mu);
                        dbLabelModel.Width = Convert.ToInt32(dbLabelModel.Width / mu);
                        dbLabelModel.Height = Convert.ToInt32(dbLabelModel.Height / mu);
                        foreach (var item in dbLabelModel.DesignFile)
                        {
                            item.FontSize = Convert.ToInt32(item.FontSize * mu);
                            item.DecimalSize = Convert.ToInt32(item.DecimalSize * mu);
                            item.Width = Convert.ToInt32(item.Width * mu);
                            item.Height = Convert.ToInt32(item.Height * mu);
                            item.X = Convert.ToInt32(item.X * mu);
                            item.Y = Convert.ToInt32(item.Y * mu);
                            item.FontSize = Convert.ToInt32(item.FontSize / mu);
                            item.DecimalSize = Convert.ToInt32(item.DecimalSize / mu);
                            item.Width = Convert.ToInt32(item.Width / mu);
                            item.Height = Convert.ToInt32(item.Height / mu);
                            item.X = Convert.ToInt32(item.X / mu);
                            item.Y = Convert.ToInt32(item.Y / mu);
                        }
                    }
                    //修改模板

                    if (!ComparisonUtil.DifferenceJson(dbLabelModel, labelModel))
                    {
                        // Esc or any result other than OK leaves without saving. OK marks the
                        // template for saving below.
                        using (var m = new Messages(StringExtensions.ToLang("是否保存修改的模板？"), false, false, "保存(Enter)", "不保存(Esc)"))
                        {
                            if (m.ShowDialog(this) != DialogResult.OK)
                            {
                                Exit();
                                return;
                            }
                            else
                                needSave = true;
                        }
                    }
                }

                if (needSave)
                {
                    // If SaveLabel reports failure, for example failed validation, the method
                    // returns without calling Exit, so the editor stays open.
                    var saveResult = await SaveLabel();
                    if (!saveResult)
                        return;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and the editor stays open.
                using (var m = new Messages(ex.Message, true, false))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            Exit();
        }

        /// <summary>
        /// 退出操作
        /// </summary>
        public void Exit()
        {
            // Does nothing unless the designer is hosted in FrmMain. Otherwise it clears the
            // linked-template list and shows the form held in FrmBaseExtension._form again in the
            // main container.
            var form = this.ParentForm;
            if (form is FrmMain frmMain)
            {
                _labelList.Clear();
                var fm = FrmBaseExtension._form;
                if (fm != null)
                {
                    if (fm is FrmPopLabelManager v)
                    {
                        // The manager gets a new upper-case GUID and reloads its data with that
                        // GUID before it is shown.
                        var guid = Guid.NewGuid().ToString().ToUpper();
                        v._GUID = guid;
                        v.LoadData(false, guid);
                    }
                    frmMain.ShowForm(frmMain.container, fm, null, false);
                }
            }
        }
        
        /// <summary>
        /// Shows the label manager form, resolved from the container, in the main window's
        /// container.
        /// </summary>
        private void UI030002_Click(object sender, EventArgs e)
        {
            var form = this.ParentForm;
            if (form is FrmMain frmMain)
                frmMain.ShowForm(frmMain.container, AutoFac.Resolve<FrmLabelManager>(), null, false);
        }

        private async void UI030001_Click(object sender, EventArgs e)
        {
            var form = this.ParentForm;
            if (form is FrmMain frmMain)
            {
                // Opens the shared design dialog for a new template (_LabelModel null), passing
                // this form's model as _PriceLabel. The template list is rebound after the modal
                // dialog closes.
                var frm = nav.FrmLabelDesign;
                frm._PriceLabel = this._LabelModel;
                frm._LabelModel = null;
                frm.ShowDialog(frmMain);
                await BindItemLabelTemplate();
            }
        }

        /// <summary>
        /// 复制标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Copy_Click(object sender, EventArgs e)
        {
            // Copies the canvas into a new template that is not saved: it gets a new ID and a
            // numbered name, and is loaded back into the editor.
            var labelModel = await GetLabel();
            Ts_LabelFormat model = labelModel;
            if (model.DesignFile == null)
            {
                new Messages(StringExtensions.ToLang("无法复制空标签")).ShowDialog(this);
                return;
            }
            ++this._copyIndex;
            model.ID = await GetNewId();
            // Only the part after the first '-' is read as a counter. "Price-3" becomes "Price-4",
            // a part that is not a number counts as 0 so "A-B" becomes "A-1", and a name with no
            // '-' gets the per-form copy counter as its suffix.
            string[] name = model.Name.Split('-');
            if (name.Length > 1)
            {
                int _indexName = 0;
                int.TryParse(name[1], out _indexName);
                model.Name = name[0] + "-" + (_indexName + 1).ToString();
            }
            else
            {
                model.Name = model.Name + "-" + _copyIndex.ToString();
            }
            // While a loaded template already has the chosen name, its counter is raised by one.
            // With "Price-4" and "Price-5" both taken, the copy ends as "Price-6". The loop stops
            // early when the matching name has no '-'.
            await Task.Run(() =>
            {
                if (this._all_label != null && this._all_label.Any())
                {
                    while (true)
                    {
                        var tmp = this._all_label.FirstOrDefault(t => t != null && t.Name == model.Name);
                        if (tmp == null)
                            break;

                        var tmp_names = tmp.Name.Split('-');
                        if (tmp_names.Length <= 1)
                            break;

                        int _index_name = 0;
                        int.TryParse(tmp_names[1], out _index_name);
                        model.Name = tmp_names[0] + "-" + (_index_name + 1).ToString();
                    }
                }
            });

            // Setting _labelID makes later GetLabel calls keep the new ID, because no stored
            // template has it yet.
            _labelID = model.ID;
            SetLabel(model);
            using (var m = new Messages(StringExtensions.ToLang("复制成功")))
            {
                m.ShowDialog(this);
            }
        }
        /// <summary>
        /// 获取新标签ID
        /// </summary>
        /// <returns></returns>
        async Task<string> GetNewId()
        {
            // Covers the form with a mask while the server issues the ID, then removes it.
            var mask = new MaskPanel(this);
            var id = await Ts_LabelFormatBLL.GetId();
            mask.Dispose();
            return id;
        }

        /// <summary>
        /// 复制右边的标签到左侧模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UI0207_Click(object sender, EventArgs e)
        {
            if (sender is Label lbl && this.ParentForm is FrmMain frmMain)
            {
                // The template's ID is the Name of the clicked label's grandparent control.
                string id = lbl.Parent.Parent.Name;
                var model = this._all_label.FirstOrDefault(t => t.ID == id);
                if (model != null)
                {
                    // The clone is renamed by the same counter rule as Copy_Click, except that a
                    // name with no '-' always gets "-1".
                    Ts_LabelFormat copyModel = ConvertUtil.CloneModel(model);
                    var frm = nav.FrmLabelDesign;

                    string[] name = copyModel.Name.Split('-');
                    if (name.Length > 1)
                    {
                        int _indexName = 0;
                        int.TryParse(name[1], out _indexName);
                        copyModel.Name = name[0] + "-" + (_indexName + 1).ToString();
                    }
                    else
                    {
                        copyModel.Name = copyModel.Name + "-" + 1.ToString();
                    }

                    // Linked templates are found through XtId. Mode 0 entries are kept as they
                    // are. Mode 1 gets the "_促销" suffix and mode 2 gets "_会员", and each gets a new
                    // ID.
                    // The copy receives its own ID before the linked templates take its XtId.
                    copyModel.ID = await GetNewId();
                    // The linked entries are the same objects held in _all_label, so their new ID,
                    // XtId and Name show there too. The list goes to the design dialog as its
                    // _labelList.
                    var xtModelList = _all_label.Where(t => t != null && t.XtId == model.ID).ToList();
                    if (xtModelList != null && xtModelList.Any())
                    {
                        foreach (var item in xtModelList)
                        {
                            if (item.Mode != (int)GoodsLabelSelfMode.Standard)
                            {
                                item.ID = await GetNewId();
                                item.XtId = copyModel.ID;
                                item.Name = copyModel.Name + (item.Mode == (int)GoodsLabelSelfMode.Promotion ? "_促销" : (item.Mode == (int)GoodsLabelSelfMode.VIP ? "_会员" : ""));
                            }
                        }
                        frm._labelList = xtModelList;
                    }
                    frm._PriceLabel = this._LabelModel;
                    frm._LabelModel = copyModel;
                    frm.ShowDialog(frmMain);
                    await BindItemLabelTemplate();
                }
            }
        }
        /// <summary>
        /// 保存标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private async void Save_Click(object sender, EventArgs e)
        {
            // Runs the canvas click handler first, as a click on the empty canvas would, before
            // the canvas is read.
            this.Canvas_Click(null, null);
            await SaveLabel();
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private async Task<bool> SaveLabel()
        {
            // Validation order: the name must not be blank, the canvas must have controls, every
            // image element needs a ResourceId, and that ResourceId must be in
            // ext_resourceid_list. The first check that fails shows a message and returns false.
            if (string.IsNullOrEmpty(labelName.Value.Trim()))
            {
                using (var m = new Messages(StringExtensions.ToLang("模板名称不能为空")))
                {
                    m.ShowDialog(this);
                }

                return false;
            }

            if (_Canvas.Controls.Count <= 0)
            {
                using (var m = new Messages(StringExtensions.ToLang("模板内容不能为空")))
                {
                    m.ShowDialog(this);
                }

                return false;
            }

            // An empty canvas owner is filled with the logged-in master user before GetLabel reads
            // it into IdMasterUser.
            if (string.IsNullOrEmpty(_Canvas.AccessibleName))
            {
                _Canvas.AccessibleName = LoginInfo_POP.id_masteruser;
            }

            Ts_LabelFormat labelModel = await this.GetLabel();
            // A new template (no id yet) takes one from the server before its first save.
            if (string.IsNullOrEmpty(labelModel.ID)) labelModel.ID = await GetNewId();
            var resourceid_null = labelModel.DesignFile.FirstOrDefault(t => t.LabelType == LTYPE.Image && string.IsNullOrEmpty(t.ResourceId));
            if (resourceid_null != null)
            {
                using (var m = new Messages(StringExtensions.ToLang("请选择资源图片")))
                {
                    m.ShowDialog(this);
                    return false;
                }
            }
            if (labelModel.DesignFile.FirstOrDefault(t => t.LabelType == LTYPE.Image) != null)
            {
                var ext_resourceid = labelModel.DesignFile.FirstOrDefault(t => t.LabelType == LTYPE.Image && (string.IsNullOrEmpty(t.ResourceId) || !ext_resourceid_list.Contains(t.ResourceId)));
                if (ext_resourceid != null)
                {
                    using (var m = new Messages(StringExtensions.ToLang("资源图片不存在请重新选择"), true, false))
                    {
                        m.ShowDialog(this);
                        return false;
                    }
                }
            }
            // When there is no model being edited, or the linked list is empty, the current
            // template is added to _labelList unless an entry with the same ID is already there.
            if (this._LabelModel == null || !_labelList.Any())
            {
                var item = this._labelList?.FirstOrDefault(t => t != null && labelModel != null && t.ID == labelModel.ID);
                if (labelModel != null && _labelList != null && item == null)
                {
                    this._labelList.Add(labelModel);
                }
            }
            var mask = new MaskPanel(this);
            // Sends the single template to the server on a worker thread while the mask covers the
            // form.
            var res = await Task.Run(async () =>
            {
                return await Ts_LabelFormatBLL.Save(new List<Ts_LabelFormat> { labelModel });
            });
            mask.Dispose();
            // _labelID takes the saved ID whether or not the save succeeded, so the next GetLabel
            // reuses the same ID.
            _labelID = labelModel.ID;
            if (res.Success)
            {
                using (var m = new Messages(StringExtensions.ToLang("保存成功")))
                {
                    m.ShowDialog(this);
                }
                mask = new MaskPanel(this, msg: StringExtensions.ToLang("正在刷新"));
                // After a successful save the server list is fetched again behind a "refreshing"
                // mask. The returned list is not used here.
                await Task.Run(async () =>
                {
                    var list = Ts_LabelFormatBLL.GetList(true);
                    return list;
                });
                mask.Dispose();
                return true;
            }
            else
            {
                // Shows the first server message, or a fixed failure text when that message is
                // empty.
                var msg = res.Message.FirstOrDefault();
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "保存失败";
                }
                using (var m = new Messages(msg, true, false))
                {
                    m.ShowDialog(this);
                    return false;
                }
            }
        }
        /// <summary>
        /// 预览按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void View_Click(object sender, EventArgs e)
        {
            // Before previewing, writes the canvas's current elements into the matching entry of
            // _all_label, so the preview shows unsaved edits.
            using (var m = AutoFac.Resolve<FrmLabelPreview>())
            {
                var labelModel = await GetLabel();
                m._label = labelModel;

                foreach (var item in _all_label)
                {
                    if (item.ID == labelModel.ID)
                    {
                        item.DesignFile = labelModel.DesignFile;
                    }
                }
                // The preview gets a mapped list of all templates plus any linked templates in
                // _labelList that are not in _all_label, matched by ID.
                List<Ts_LabelFormat> _labels = EntityUtil.Mapper<Ts_LabelFormat>(_all_label);
                if (_labelList.Any())
                {
                    foreach (var item in _labelList)
                    {
                        var model = _all_label.FirstOrDefault(t => t.ID == item.ID);
                        if (model == null)
                        {
                            _labels.Add(item);
                        }
                    }
                }

                m._labels = _labels;
                // The mode selector value is parsed as an integer. A missing or non-numeric value
                // gives mode 0.
                int.TryParse((this.labelMode.Value?.ToString() ?? ""), out var mode);
                m._mode = mode;
                m.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Import_Click(object sender, EventArgs e)
        {
            // Only existing .xml files can be picked.
            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "模板文件(*.xml)|*.xml",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true
            };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                var path = ofd.FileName;
                // GetLabelForXml returns null when the file cannot be read as a template, and a
                // format error is shown. Otherwise the template is loaded onto the canvas but is
                // not saved.
                _lm = await GetLabelForXml(path);
                if (_lm == null)
                {
                    using (Messages m = new Messages(StringExtensions.ToLang("模板格式错误")))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                else
                {
                    SetLabel(_lm);

                    using (Messages m = new Messages(StringExtensions.ToLang("导入成功")))
                    {
                        m.ShowDialog(this);
                    }
                }
            }
        }
    }
}
