/*
 * Toolbar actions of the price label designer: copying a label, opening a clone of an item
 * template in the label designer, saving, previewing, XML import and export, and changing the zoom
 * multiple. The handlers get the current label model from GetLabel and load a model into the
 * designer with SetLabel, and they share _all_label, _labelList and _labelID. _labelList holds the
 * templates saved together with the price tag: item templates that design entries reference by
 * ItemLabelId, and variants that point back at those templates by XtId. Copy, clone and import
 * draw fresh IDs one call at a time through GetNewId and rewrite those links. Export writes them
 * as a list under a PriceLabelTemplate root, and import reads that layout back.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using LabelEx = System.Windows.Forms.Label;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelDesign : FrmBase
    {
        /// <summary>
        /// Duplicates the current label as a template with a new ID and a name that matches no
        /// entry of _all_label, then loads it into the designer; no save call is made here.
        /// </summary>
        private async void Copy_Click(object sender, EventArgs e)
        {
            var labelModel = await GetLabel();
            if (labelModel.DesignFile == null)
            {
                new Messages("无法复制空标签".ToLang(), true) { }.ShowDialog(this);
                return;
            }

            // _copyIndex counts the copies made in this form and is only used as the suffix when
            // the name has no dash.
            _copyIndex++;
            var newId = await GetNewId();
            // Only the first two dash-separated parts count: "Tag-2" becomes "Tag-3", and a second
            // part that is not a number parses to 0, so "Tag-x" becomes "Tag-1". A name with no
            // dash gets "-" plus _copyIndex, e.g. "Tag-1" on the first copy.
            var name = labelModel.Name.Split('-');
            if (name.Length > 1)
            {
                int _indexName;
                int.TryParse(name[1], out _indexName);
                labelModel.Name = name[0] + "-" + (_indexName + 1);
            }
            else
            {
                labelModel.Name = labelModel.Name + "-" + _copyIndex;
            }

            labelModel.ID = newId;

            //异步到线程获取最大的模板名称
            var mask = new MaskPanel(this, 30, true);
            try
            {
                await Task.Run(() =>
                {
                    if (_all_label != null && _all_label.Any())
                    {
                        // Each pass looks for an existing label with the candidate name and, if
                        // one is found, bumps the suffix of that name. With "Tag-3" and "Tag-4"
                        // taken, the candidate "Tag-3" goes to "Tag-4" and then to "Tag-5". The
                        // loop ends when no match is found or the match has no dash to bump.
                        while (true)
                        {
                            var existModel = _all_label.FirstOrDefault(t => t != null && t.Name == labelModel.Name);
                            if (existModel != null)
                            {
                                var names = existModel.Name.Split('-');
                                if (names.Length > 1)
                                {
                                    int _indexName;
                                    int.TryParse(names[1], out _indexName);
                                    labelModel.Name = names[0] + "-" + (_indexName + 1);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                });
            }
            finally
            {
                // The finally removes the mask even when the name search throws.
                mask.Dispose();
            }

            _labelID = labelModel.ID;
            SetLabel(labelModel);

            using (Messages m = new Messages("复制成功".ToLang(), true) { })
            {
                m.ShowDialog(this);
            }
        }

        /// <summary>
        /// 获取新Id
        /// </summary>
        /// <returns></returns>
        private async Task<string> GetNewId()
        {
            // A mask covers the form while the ID is awaited. Each call yields one ID, so callers
            // that relink several templates call this once per template.
            var mask = new MaskPanel(this, 30, true);
            var id = String.Empty;
            id = await Ts_LabelFormatBLL.GetId();
            mask.Dispose();
            return id;
        }

        /// <summary>
        /// Handles a click on a label whose grandparent control is named with a template ID. It
        /// clones that template under a new ID and name, moves the template's non-standard variants
        /// over to the clone, and opens the clone in the label designer. Nothing happens unless the
        /// form sits inside FrmMain and the ID is found.
        /// </summary>
        private async void UI0207_Click(object sender, EventArgs e)
        {
            if (sender is LabelEx && this.ParentForm is FrmMain frmMain)
            {
                var id = ((LabelEx)sender).Parent.Parent.Name;

                var model = _all_label.FirstOrDefault(t => t.ID == id);
                if (model == null)
                {
                    return;
                }

                var copyModel = model.CloneModel();

                var frm = nav.FrmLabelDesign;

                // Unlike Copy_Click, no check is made against other names: "Tag" becomes "Tag-1"
                // and "Tag-2" becomes "Tag-3".
                var name = copyModel.Name.Split('-');
                if (name.Length > 1)
                {
                    int _indexName;
                    int.TryParse(name[1], out _indexName);
                    copyModel.Name = name[0] + "-" + (_indexName + 1);
                }
                else
                {
                    copyModel.Name = copyModel.Name + "-" + 1;
                }

                // The copy gets its new ID first; the variants linked to the original are then
                // relinked to it further down.
                copyModel.ID = await GetNewId();
                // Variants are the templates whose XtId points at the original. Standard-mode
                // variants keep their IDs and names. Each other variant gets a fresh ID, is linked
                // to the copy and is named after it, with a suffix chosen by its mode; modes other
                // than promotion and VIP get no suffix.
                var xtModelList = _all_label.Where(t => t != null && t.XtId == model.ID).ToList();

                if (xtModelList != null && xtModelList.Any())
                {
                    foreach (var item in xtModelList)
                    {
                        if (item.Mode != (int)GoodsLabelSelfMode.Standard)
                        {
                            item.ID = await GetNewId();
                            item.XtId = copyModel.ID;
                            item.Name = copyModel.Name + (item.Mode == (int)GoodsLabelSelfMode.Promotion ? "_促销" : item.Mode == (int)GoodsLabelSelfMode.VIP ? "_会员" : "");
                        }
                    }
                    // The designer receives the variant list only when there is at least one
                    // variant; otherwise its _labelList is left as it was.
                    frm._labelList = xtModelList;
                }
                // The designer gets both the price label edited here and the cloned template.
                // After the modal dialog closes, the item templates are bound again.
                frm._PriceLabel = _LabelModel;
                frm._LabelModel = copyModel;
                frm.ShowDialog(frmMain);
                await BindItemLabelTemplate();
            }
        }

        private async void Save_Click(object sender, EventArgs e)
        {
            // Canvas_Click runs first with null arguments, as a click on the empty canvas would,
            // before SaveLabel reads the label.
            Canvas_Click(null, null);
            await SaveLabel();
        }

        /// <summary>
        /// Validates the label, then sends _labelList with the edited label to
        /// Ts_LabelFormatBLL.Save on a worker thread. On success it reloads the label from the
        /// store into the designer. It shows a message and returns false for a blank name, an empty
        /// canvas, an image without a resource, an image whose resource is not in the resource
        /// list, or a failed save.
        /// </summary>
        private async Task<bool> SaveLabel()
        {
            if (String.IsNullOrEmpty(labelName.Value.Trim()))
            {
                using (Messages m = new Messages("模板名称不能为空".ToLang(), true))
                {
                    m.ShowDialog(this);
                    return false;
                }
            }
            if (_Canvas.Controls.Count <= 0)
            {
                using (Messages m = new Messages("模板内容不能为空".ToLang(), true))
                {
                    m.ShowDialog(this);
                    return false;
                }
            }

            // An empty AccessibleName on the canvas is filled with the logged-in master user's id
            // before the label is read.
            if (String.IsNullOrEmpty(_Canvas.AccessibleName))
            {
                _Canvas.AccessibleName = LoginInfo.id_masteruser;
            }

            //先获取模板

            var labelModel = await GetLabel();

            // Every image entry must carry a ResourceId; the first entry without one stops the
            // save.
            var resourceidIsNull = labelModel.DesignFile.FirstOrDefault(t => t.LabelType == JalriMex.LabelBuild.Model.Enums.LTYPE.Image && String.IsNullOrEmpty(t.ResourceId));
            if (resourceidIsNull != null)
            {
                using (Messages m = new Messages("请选择资源图片".ToLang(), true))
                {
                    m.ShowDialog(this);
                    return false;
                }
            }

            if (labelModel.DesignFile.FirstOrDefault(t => t.LabelType == JalriMex.LabelBuild.Model.Enums.LTYPE.Image) != null)
            {
                // Every image entry's ResourceId must match an id in Tb_ResourceBLL.GetList(). The
                // list is fetched inside the predicate, so it is fetched once per image entry
                // checked.
                var ext_resourceid = labelModel.DesignFile.FirstOrDefault(t => t.LabelType == JalriMex.LabelBuild.Model.Enums.LTYPE.Image && !Tb_ResourceBLL.GetList().Any(r => r.id == t.ResourceId));

                if (ext_resourceid != null)
                {
                    using (Messages m = new Messages("资源图片不存在请重新选择".ToLang(), true, false))
                    {
                        m.ShowDialog(this);
                        return false;
                    }
                }
            }

            // A new template gets its id from the server, as the label designer's save does.
            if (string.IsNullOrEmpty(labelModel.ID))
            {
                labelModel.ID = await GetNewId();
            }
            // The edited label takes the place of the entry with its ID (the template as it was
            // opened), so the save sends what was edited.
            _labelList.RemoveAll(t => t.ID == labelModel.ID);
            _labelList.Add(labelModel);

            //保存到本地
            var mask = new MaskPanel(this, 30, true);

            var res = await Task.Run(() => Ts_LabelFormatBLL.Save(_labelList));
            mask.Dispose();

            // _labelID takes the label's ID whether or not the save succeeds.
            _labelID = labelModel.ID;
            if (res.Success)
            {
                using (Messages m = new Messages("保存成功".ToLang(), true))
                {
                    m.ShowDialog(this);
                }

                mask = new MaskPanel(this, 30, true, "正在刷新".ToLang());
                // The list is reloaded with GetList(true) and the saved label is fetched back by
                // its ID. That fetched model, not the edited one, is then set on the canvas.
                await Task.Run(() => Ts_LabelFormatBLL.GetList(true));
                var dbLabelModel = await Ts_LabelFormatBLL.Get($"{labelModel.ID}", false);

                SetLabel(dbLabelModel);
                mask.Dispose();
                return true;
            }
            else
            {
                // The first message from the result is shown. An empty one falls back to a fixed
                // text that, unlike the other texts here, does not go through ToLang.
                string msg = res.Message.FirstOrDefault();
                if (String.IsNullOrEmpty(msg))
                {
                    msg = "保存失败";
                }
                using (Messages m = new Messages(msg, true, false))
                {
                    m.ShowDialog(this);
                }
                return false;
            }
        }

        /// <summary>
        /// Opens the preview with the current label, the mode chosen in labelMode, and the set of
        /// templates known to this form.
        /// </summary>
        private async void View_Click(object sender, EventArgs e)
        {
            using (FrmLabelPreview m = AutoFac.Resolve<FrmLabelPreview>())
            {
                var labelModel = await GetLabel();
                m._label = labelModel;
                // The current design is copied onto the matching entry of _all_label, so the
                // preview gets the unsaved edits for this template.
                foreach (var item in _all_label)
                {
                    if (item.ID == labelModel.ID)
                    {
                        item.DesignFile = labelModel.DesignFile;
                    }
                }
                var labels = EntityUtil.Mapper<Ts_LabelFormat>(_all_label);
                // Templates held only in _labelList, such as those an import has just given new
                // IDs, are added so the preview's list also holds them.
                if (_labelList.Any())
                {
                    foreach (var item in _labelList)
                    {
                        var model = _all_label.FirstOrDefault(t => t.ID == item.ID);
                        if (model == null)
                        {
                            labels.Add(item);
                        }
                    }
                }
                m._labels = labels;
                int mode;
                // A null or non-numeric mode parses to 0.
                int.TryParse(labelMode.Value?.ToString() ?? "", out mode);
                m._mode = mode;
                m.ShowDialog(this);
            }
        }

        /// <summary>
        /// Lets the user pick an XML file, rebuilds its templates through GetLabelForXml and loads
        /// the price tag into the designer. A null result shows a format error instead.
        /// </summary>
        private async void Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "模板文件(*.xml)|*.xml",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true
            };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                var fileName = ofd.FileName;
                //加载模板
                _lm = await GetLabelForXml(fileName);
                if (_lm == null)
                {
                    using (Messages m = new Messages("模板格式错误".ToLang(), true) { })
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                SetLabel(_lm);
                using (Messages m = new Messages("导入成功".ToLang(), true) { })
                {
                    m.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Reads an exported PriceLabelTemplate file and gives the price tag, each item template
        /// and each variant a new ID, rewriting the links between them. It stores the templates in
        /// _labelList and returns the price tag. It returns null when the root is not
        /// PriceLabelTemplate or anything throws. A path that does not exist yields the new empty
        /// Ts_LabelFormat instead of null.
        /// </summary>
        private async Task<Ts_LabelFormat> GetLabelForXml(string fileName)
        {
            var label = new Ts_LabelFormat();
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    string xml = TextUtil.ReadToFile(fileName);
                    // XmlResolver is null, so no external resource is resolved while the document
                    // loads.
                    var doc = new XmlDocument { XmlResolver = null };

                    // Newtonsoft's XML-to-JSON conversion turns an element that appears once into
                    // a single object, not an array. Tagging each DesignFile and list with
                    // json:Array='true' keeps them arrays even when a file holds one design entry
                    // or one template (a price tag with no item template). The namespace is
                    // declared on the root so that the attribute prefix resolves. The
                    // replacements only match the exact tags that SetLabelToXml writes, with no
                    // attributes or whitespace.
                    xml = xml.Replace("<PriceLabelTemplate>", "<PriceLabelTemplate xmlns:json='http://james.newtonking.com/projects/json'>");
                    xml = xml.Replace("<DesignFile>", "<DesignFile json:Array='true' >");
                    xml = xml.Replace("<list>", "<list json:Array='true' >");

                    doc.LoadXml(xml);
                    var json = JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented, true);
                    // The check runs on the modified text, so a file that begins with anything
                    // else, such as an XML declaration or whitespace, gives a null result.
                    if (xml.StartsWith("<PriceLabelTemplate"))
                    {
                        var m = new { list = new List<Ts_LabelFormat>() };
                        m = JsonConvert.DeserializeAnonymousType(json, m);
                        // Duplicate IDs keep their first entry. list2 holds the item templates,
                        // those with standard mode and STANDARD type.
                        var list = m.list.GroupBy(t => t.ID).Select(t => t.First()).OrderBy(t => t.Mode).ToList();
                        var list2 = list.Where(t => t.Mode == (int)GoodsLabelSelfMode.Standard && t.Type == Ts_LabelFormat.TYPE.STANDARD).ToList();
                        List<Ts_LabelFormat> list3 = null;
                        // list3 gathers clones of the non-standard variants whose XtId names an
                        // item template. Variants that are not linked to any item template are
                        // dropped.
                        foreach (var item in list2)
                        {
                            var list4 = list.Where(t => t.XtId == item.ID);
                            if (list4 != null)
                            {
                                if (list3 == null)
                                {
                                    list3 = new List<Ts_LabelFormat>();
                                }
                                foreach (var item4 in list4)
                                {
                                    var c_item4 = item4.CloneModel();
                                    if (c_item4.Mode != (int)GoodsLabelSelfMode.Standard)
                                    {
                                        list3.Add(c_item4);
                                    }
                                }
                            }
                        }
                        // The price tag is the first BITMAP entry. If there is none, label is null
                        // and the next line throws, which the catch turns into a null result.
                        label = list.FirstOrDefault(t => t.Type == Ts_LabelFormat.TYPE.BITMAP);

                        label.ID = await GetNewId();

                        // The design entries and variants that point at an item template are
                        // collected under its old ID before that ID is replaced, and are then
                        // repointed. For example, template "a" gets new ID X, and every price tag
                        // entry with ItemLabelId "a" gets X. Its promotion variant gets its own
                        // new ID, XtId X, and the template's name plus the promotion suffix.
                        foreach (var item in list2)
                        {
                            var list2_2 = label.DesignFile.Where(t => t != null && t.ItemLabelId == item.ID).ToList();
                            var list3_3 = list3?.Where(t => t != null && t.XtId == item.ID).ToList();
                            item.ID = await GetNewId();
                            if (list2_2 != null)
                            {
                                foreach (var item2_2 in list2_2)
                                {
                                    item2_2.ItemLabelId = item.ID;
                                }
                            }
                            if (list3_3 != null)
                            {
                                foreach (var item3_3 in list3_3)
                                {
                                    item3_3.ID = await GetNewId();
                                    item3_3.XtId = item?.ID;
                                    item3_3.Name = item?.Name + (item3_3.Mode == (int)GoodsLabelSelfMode.Promotion ? "_促销" : item3_3.Mode == (int)GoodsLabelSelfMode.VIP ? "_会员" : "");
                                }
                            }
                        }
                        // _labelList ends as the item templates, then their variants, then the
                        // price tag. The old list object is emptied before being replaced.
                        if (list3 != null && list3.Any())
                        {
                            list2.AddRange(list3);
                        }
                        if (_labelList != null)
                        {
                            _labelList.Clear();
                        }
                        _labelList = list2;
                        _labelList.Add(label);
                    }
                    else
                    {
                        label = null;
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure in reading, parsing, mapping or fetching an ID is logged and
                // reported as null.
                Log.Info("解析模板错误：" + err.Message);
                return null;
            }
            return label;
        }

        /// <summary>
        /// Writes the current label and the templates it references to the chosen XML file. An
        /// empty canvas is refused, and "*" is removed from the suggested file name.
        /// </summary>
        private async void Export_Click(object sender, EventArgs e)
        {
            if (_Canvas.Controls.Count <= 0)
            {
                new Messages("不能导出空白模板".ToLang(), true) { }.ShowDialog(this);
                return;
            }

            var sfd = new SaveFileDialog { FileName = labelName.Value.Replace("*", ""), Filter = "模板文件| *.xml" };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                var fileName = sfd.FileName;
                if (String.IsNullOrEmpty(fileName)) return;

                var entity = await GetLabel();

                if (SetLabelToXml(fileName, entity))
                {
                    new Messages("导出成功".ToLang(), true).ShowDialog(this);
                }
                else
                {
                    new Messages("导出模板出错".ToLang(), true).ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 导出模板到xml文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>成功返回true失败返回false</returns>
        public bool SetLabelToXml(string fileName, Ts_LabelFormat item)
        {
            try
            {
                // The list starts with the price tag. Each referenced item template follows once,
                // each followed by its variants.
                var list = new List<Ts_LabelFormat> { item };
                var list2 = item.DesignFile.Where(t => !String.IsNullOrEmpty(t.ItemLabelId));
                foreach (var item2 in list2)
                {
                    // A referenced template is looked up in _all_label and then in _labelList.
                    // Unknown IDs and IDs already added are skipped, so several entries pointing
                    // at one template export it once.
                    var model2 = _all_label.FirstOrDefault(t => t.ID == item2.ItemLabelId);
                    if (model2 == null)
                    {
                        model2 = _labelList.FirstOrDefault(t => t.ID == item2.ItemLabelId);
                    }
                    if (model2 == null)
                    {
                        continue;
                    }
                    if (list.FirstOrDefault(t => t.ID == model2.ID) != null)
                    {
                        continue;
                    }
                    list.Add(model2);
                    // Variants come from _all_label when it has any for this template; otherwise
                    // they come from _labelList.
                    var list3 = _all_label.Where(t => t.XtId == model2.ID);
                    if (list3 == null || !list3.Any())
                    {
                        list3 = _labelList.Where(t => t.XtId == model2.ID);
                    }
                    if (list3 != null)
                    {
                        list.AddRange(list3);
                    }
                }
                var m = new
                {
                    list
                };
                var json = JsonConvert.SerializeObject(m, "", false, false);
                // The object with its single list property becomes XML under a PriceLabelTemplate
                // root, the layout GetLabelForXml reads.
                var xml = JsonConvert.DeserializeXNode(json, "PriceLabelTemplate").ToString();

                TextUtil.WriteToFile(fileName, xml, true);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and returned as false.
                Log.Info("创建模板出错：" + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Applies a new zoom multiple. It stores the value of UI0401 in the ini file and on UI04,
        /// resizes the canvas from the label size in millimetres, and sets the label again.
        /// CtlChanged stays true for the whole run.
        /// </summary>
        private async void UI0402_ValueChanged(object sender, EventArgs e)
        {
            if (_Canvas == null) return;

            CtlChanged = true;

            // The label is read before the canvas is resized, and SetLabel loads it back
            // afterwards onto the resized canvas.
            var labelModel = await GetLabel();
            float _multiple;
            // A value that does not parse leaves the multiple at 0, and that 0 is still stored and
            // applied.
            float.TryParse($"{UI0401.Value}", out _multiple);
            Log.Info($"切换视图倍数：{_multiple}");
            ini.SetValue(Global.Remember, "PRICEMULTIPLE", _multiple.ToString());
            UI04._multiple = _multiple;
            _Canvas.Width = Convert.ToInt32(MillimeterToPixel(labelWidth.Value));
            _Canvas.Height = Convert.ToInt32(MillimeterToPixel(labelHeight.Value));
            SetLabel(labelModel);
            CtlChanged = false;
        }
    }
}
