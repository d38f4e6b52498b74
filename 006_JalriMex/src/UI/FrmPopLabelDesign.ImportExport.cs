/*
 * Moves label templates between the designer and XML files, and keeps the canvas and the property
 * panel in step with the selected label control. Import turns a PriceLabelTemplate document into
 * JSON and gives every label a fresh ID. It relinks design attributes and mode variants to those
 * IDs, then replaces _labelList. Export collects the label, the item labels its design attributes
 * reference and their variants, and writes them under the same root. CtlChanged blocks
 * Label_ValueChanged while the form rebuilds or moves controls, and ValChanged blocks
 * Location_NumericValueChanged while Label_ValueChanged fills in the fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Text;
using System.Net.Http;
using System.Data;
using NPOI.HSSF.Util;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using Font = System.Drawing.Font;

namespace JalriMex.UI
{
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter
    {
        #region 变量定义

        #region 标签列表

        /// <summary>
        /// 导入XML模板到标签控件表
        /// </summary>
        /// <param name="fileName"></param>
        private async Task<Ts_LabelFormat> GetLabelForXml(string fileName)
        {
            // Returned as it is, empty, when the file does not exist.
            Ts_LabelFormat model = new Ts_LabelFormat();
            try
            {
                if (File.Exists(fileName))
                {
                    var xml = TextUtil.ReadToFile(fileName);
                    XmlDocument doc = new XmlDocument();
                    // The json namespace and the json:Array attribute make Newtonsoft's
                    // XML-to-JSON conversion turn DesignFile and list into arrays even when the
                    // template holds only one element (a poster with no item label is one list).
                    xml = xml.Replace("<PriceLabelTemplate>", "<PriceLabelTemplate xmlns:json='http://james.newtonking.com/projects/json'>");
                    // Only bare start tags are matched; a DesignFile or list tag that already
                    // carries attributes is left unchanged.
                    xml = xml.Replace("<DesignFile>", "<DesignFile json:Array='true' >");
                    xml = xml.Replace("<list>", "<list json:Array='true' >");
                    doc.LoadXml(xml);
                    var json = JalriMex.LabelBuild.Utility.JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented, true);
                    // Any other root element makes the method return null instead of a label.
                    if (xml.StartsWith("<PriceLabelTemplate"))
                    {
                        var list = new { list = new List<Ts_LabelFormat>() };
                        list = JalriMex.LabelBuild.Utility.JsonConvert.DeserializeAnonymousType(json, list);
                        // Entries with a duplicate ID keep only the first one. single holds the
                        // standard item labels, and their other modes point at them through XtId.
                        var modes = list.list.GroupBy(t => t.ID).Select(t => t.First()).OrderBy(t => t.Mode).ToList();
                        var single = modes.Where(t => t.Mode == (int)GoodsLabelSelfMode.Standard && t.Type == Ts_LabelFormat.TYPE.STANDARD).ToList();
                        List<Ts_LabelFormat> children = null;
                        foreach (var item in single)
                        {
                            var child = modes.Where(t => t.XtId == item.ID);
                            if (child == null) continue;
                            if (children == null)
                            {
                                children = new List<Ts_LabelFormat>();
                            }
                            foreach (var item4 in child)
                            {
                                // Variants are cloned, so the entries added later are the copies;
                                // standard-mode entries pointing at a standard label are left out.
                                Ts_LabelFormat model2 = item4.CloneModel();
                                if (model2.Mode == (int)GoodsLabelSelfMode.Standard) continue;
                                children.Add(model2);
                            }
                            
                        }

                        // The BITMAP entry is the poster itself; if the file has none, setting its
                        // ID throws and the catch returns null.
                        model = modes.FirstOrDefault(t => t.Type == JalriMex.LabelBuild.Model.Ts_LabelFormat.TYPE.BITMAP);

                        model.ID = await GetNewId();
                        foreach (var item in single)
                        {
                            // Both lookups match the old ID, so they must run before the next line
                            // replaces it; the poster's attributes and the variant clones are then
                            // relinked to the new ID.
                            List<Ts_LabelAttribute> designFile = model.DesignFile.Where(t => t != null && t.ItemLabelId == item.ID).ToList();
                            List<Ts_LabelFormat> list3 = children?.Where(t => t != null && t.XtId == item.ID).ToList();
                            item.ID = await GetNewId();
                            if (designFile != null)
                            {
                                foreach (Ts_LabelAttribute item2 in designFile)
                                {
                                    item2.ItemLabelId = item.ID;
                                }
                            }
                            if (list3 != null)
                            {
                                foreach (Ts_LabelFormat item3 in list3)
                                {
                                    item3.ID = await GetNewId();
                                    item3.XtId = item?.ID;
                                    // Variant names follow the parent: a parent named A gives A_促销
                                    // for Promotion mode, A_会员 for VIP mode, and plain A
                                    // otherwise.
                                    item3.Name = item?.Name + ((item3.Mode == (int)GoodsLabelSelfMode.Promotion) ? "_促销" : ((item3.Mode == (int)GoodsLabelSelfMode.VIP) ? "_会员" : ""));
                                }
                            }
                        }
                        if (children != null && children.Any())
                        {
                            single.AddRange(children);
                        }
                        if (_labelList != null)
                        {
                            _labelList.Clear();
                        }
                        // The imported set replaces the previous list: standard labels, then their
                        // variants, with the poster added last.
                        _labelList = single;
                        _labelList.Add(model);
                    }
                    else
                    {
                        model = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any parse or mapping failure is logged and reported to the caller as null.
                JalriMex.LabelBuild.Utility.Log.Info("解析模板错误：" + ex.Message);
                return null;
            }
            return model;
        }
        #endregion

        #endregion

        /// <summary>
        /// 导出模板
        /// </summary>
        private async void Export_Click(object sender, EventArgs e)
        {
            // Nothing is written for a canvas with no controls.
            if (_Canvas.Controls.Count <= 0)
            {
                new Messages("不能导出空白模板".ToLang()).ShowDialog(this);
                return;
            }
            // The label name is offered as the file name with any asterisk removed.
            var sfd = new SaveFileDialog() { FileName = labelName.Value.Replace("*", ""), Filter = "模板文件| *.xml" };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                var fileName = sfd.FileName;
                if (string.IsNullOrEmpty(fileName)) return;
                Ts_LabelFormat entity = await GetLabel();
                // SetLabelToXml catches its own exceptions and reports failure by returning false.
                if (SetLabelToXml(fileName, entity))
                {
                    new Messages("导出成功".ToLang()).ShowDialog(this);
                }
                else
                {
                    new Messages("导出模板出错".ToLang()).ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 模板写入XML
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool SetLabelToXml(string fileName, Ts_LabelFormat item)
        {
            try
            {
                // The exported label is the first entry; each referenced item label and its
                // variants are added after it.
                var xmlmodel = new List<Ts_LabelFormat>() { item };
                var subitems = item.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));

                foreach (var item2 in subitems)
                {
                    // Item labels are looked up in _all_label first and in _labelList only when
                    // missing there; an ID found in neither is skipped.
                    var baseitem = _all_label.FirstOrDefault(t => t.ID == item2.ItemLabelId);
                    if (baseitem == null)
                    {
                        baseitem = _labelList.FirstOrDefault(t => t.ID == item2.ItemLabelId);
                    }
                    if (baseitem == null) continue;
                    // Several attributes can point at the same item label; it is written only
                    // once.
                    if (xmlmodel.FirstOrDefault(t => t.ID == baseitem.ID) != null) continue;
                    xmlmodel.Add(baseitem);

                    // Variants come from _all_label, and from _labelList only when _all_label has
                    // none for this item label.
                    var children = _all_label.Where(t => t.XtId == baseitem.ID);
                    if (children == null || !children.Any())
                    {
                        children = _labelList.Where(t => t.XtId == baseitem.ID);
                    }
                    if (children != null)
                    {
                        xmlmodel.AddRange(children);
                    }
                }


                var list = new { list = xmlmodel };
                var jsonText = JalriMex.LabelBuild.Utility.JsonConvert.SerializeObject(list);

                // The JSON is turned back into XML under the PriceLabelTemplate root that
                // GetLabelForXml checks for. The json:Array markers that import relies on are
                // added when reading, not here.
                var xmlText = JalriMex.LabelBuild.Utility.JsonConvert.DeserializeXNode(jsonText, "PriceLabelTemplate").ToString();
               
                TextUtil.WriteToFile(fileName, xmlText, true);
                return true;
            }
            catch (System.Exception ex)
            {
                JalriMex.LabelBuild.Utility.Log.Info("创建模板出错：" + ex.Message);
                return false;
            }
        }

        #region 切换视图
        private async void UI0402_ValueChanged(object sender, EventArgs e)
        {
            if (_Canvas == null) return;
            // CtlChanged stops Label_ValueChanged from copying control values into the fields
            // while the canvas is rebuilt.
            CtlChanged = true;
            // The design is read before the scale and canvas size change, and is written back by
            // SetLabel afterwards.
            Ts_LabelFormat labelModel = await GetLabel();
            float _multiple;
            // An unparsable value leaves _multiple at 0.
            float.TryParse(string.Format("{0}", UI0401.Value), out _multiple);
            Log.Info(string.Format("切换视图倍数：{0}", _multiple));
            ini.SetValue(Global.Remember, "PRICEMULTIPLE", _multiple.ToString());
            this.UI04._multiple = _multiple;
            // The canvas size comes from the width and height fields in millimetres, at the new
            // scale.
            _Canvas.Width = Convert.ToInt32(MillimeterToPixel(labelWidth.Value));
            _Canvas.Height = Convert.ToInt32(MillimeterToPixel(labelHeight.Value));
            SetLabel(labelModel);
            CtlChanged = false;
        }
        #endregion

        private void Canvas_Click(object sender, EventArgs e)
        {
            // Clicking the bare canvas drops _lc and the selection, and shows the canvas
            // properties instead of the control panels.
            if (_lc != null)
            {
                _lc.Dispose();
                _lc = null;
            }
            UI0503.Visible = true;
            UI0502.Visible = UI0504.Visible = UI0501.Visible = false;
            _Canvas.Focus();
            _Mlc.Remove();
            _Mlc.NotSelect();
            labelBackColor.Back = _Canvas.BackColor;
            this.UI0500.Text = LTYPE.Canvas.ToDescription().ToLang();
            this.UI0402.Height = 89;
        }

        #region 控件位置
        private void Location_ValueChanged(object sender, EventArgs e)
        {
            // Arrow buttons carry their direction as a Keys tag; the move applies to the control
            // highlighted with Global.SelectBackColor.
            if ((sender as Control)?.Tag is Keys key)
            {
                LabelControl lc = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
                if (lc == null)
                {
                    return;
                }
                if (key == Keys.Up)
                {
                    // A Video control is not nudged but docked to that edge; when it comes from a
                    // left or right dock, its height takes the old width so the strip keeps its
                    // thickness.
                    if (lc.LabelType == LTYPE.Video)
                    {
                        if (lc.Dock == DockStyle.Left || lc.Dock == DockStyle.Right)
                        {
                            lc.Height = lc.Width;
                        }
                        lc.Dock = DockStyle.Top;
                        return;
                    }
                    // Other controls move by changing the Y field by one millimetre.
                    lblY.Value = lblY.Value - 1;
                }
                else if (key == Keys.Down)
                {
                    if (lc.LabelType == LTYPE.Video)
                    {
                        if (lc.Dock == DockStyle.Left || lc.Dock == DockStyle.Right)
                        {
                            lc.Height = lc.Width;
                        }
                        lc.Dock = DockStyle.Bottom;
                        return;
                    }
                    lblY.Value = lblY.Value + 1;
                }
                else if (key == Keys.Right)
                {
                    if (lc.LabelType == LTYPE.Video)
                    {
                        if (lc.Dock == DockStyle.Top || lc.Dock == DockStyle.Bottom)
                        {
                            lc.Width = lc.Height;
                        }
                        lc.Dock = DockStyle.Right;
                        return;
                    }
                    lblX.Value = lblX.Value + 1;
                }
                else
                {
                    if (lc.LabelType == LTYPE.Video)
                    {
                        if (lc.Dock == DockStyle.Top || lc.Dock == DockStyle.Bottom)
                        {
                            lc.Width = lc.Height;
                        }
                        lc.Dock = DockStyle.Left;
                        return;
                    }
                    lblX.Value = lblX.Value - 1;
                }
            }
        }

        private void Location_NumericValueChanged(object sender, EventArgs e)
        {
            // Skipped while Label_ValueChanged fills the fields from the control, so filling them
            // does not move it.
            if (ValChanged) return;
            LabelControl lc = _Canvas.Controls.Find<LabelControl>(false).Where(t => t.SelectLabel == Global.SelectBackColor).FirstOrDefault();
            if (lc == null)
            {
                return;
            }
            CtlChanged = true;
            _Mlc.Remove();
            var numeric = sender as NumericBoxEx;
            if (numeric == null)
            {
                return;
            }
            // lblX sets Left; any other NumericBoxEx sends its value to Top.
            if (numeric.Equals(lblX))
            {
                // The value is rounded to whole millimetres before it is converted to pixels.
                lc.Left = MillimeterToPixel(Convert.ToInt32(numeric.Value));
            }
            else
            {
                lc.Top = MillimeterToPixel(Convert.ToInt32(numeric.Value));
            }
            CtlChanged = false;
        }
        #endregion

        #region 控件属性
        private void Label_ValueChanged(object o, EventArgs e)
        {
            // Ignored while the form itself is changing controls.
            if (CtlChanged) return;
            // ValChanged keeps the field updates below from feeding back into the control's
            // position.
            ValChanged = true;
            LabelControl lc = o as LabelControl;
            // Only a mouse event rebuilds the property panel layout; other events just refresh the
            // values.
            if (e is MouseEventArgs)
            {
                _Canvas.Focus();
                UI0503.Visible = false;
                UI0501.Visible = UI0504.Visible = UI0502.Visible = true;
                foreach (Control c in UI0502.Controls)
                {
                    if (c.Equals(UI050201))
                    {
                        continue;
                    }
                    // A property row shows only if its Tag text contains the label type name;
                    // untagged rows are hidden and UI050201 is left as it is.
                    c.Visible = (c.Tag == null) ? false : c.Tag.ToString().Contains(lc.LabelType.ToString());
                }
                // The panel height fits the lowest visible row plus 10; with no row visible it
                // collapses to 0.
                var line = UI0502.Controls.Find<Control>(false).Where(t => t.Visible && !t.Equals(UI050201)).OrderByDescending(t => t.Bottom).FirstOrDefault()?.Bottom ?? 0;
                UI0502.Height = line > 0 ? (line + 10) : line;
                lblName.Visible = UI0504.Visible = (lc.LabelType == LTYPE.Label);
                UI0504.Tag = lc.ItemLabelId;
                lblName.Value = lc.Name;
                UI0501.Height = lblName.Visible ? 280 : 230;
                if (lc.LabelType == LTYPE.Label)
                {
                    UI0402.Height = 132;
                }
                else
                {
                    UI0402.Height = 89;
                }
            }
            if (_lc != null)
            {
                _lc.Dispose();
                _lc = null;
            }
            lblX.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.X));
            lblY.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.Y));
            // Font sizes are held scaled by the view factor, so the field shows the unscaled size:
            // 24 at a factor of 2 shows 12.
            lblFontSize.Value = Convert.ToInt32(lc.Font.Size / UI04._multiple);
            lblBold.Value = lc.Font.Style;
            lblAlignment.Value = lc.TextAlign;
            lblHeight.Value = PixelToMillimeter(Convert.ToInt32(lc.Height));
            lblWidth.Value = PixelToMillimeter(Convert.ToInt32(lc.Width));
            lblFamilyName.Value = lc.Font.FontFamily.Name;
            lblForeColor.Back = lc.ForeColor;
            lblBackColor.Back = lc.BackColor;
            lblVideoType.Checked = lc.VideoType;
            lblNotPrint.Checked = lc.NotPrint;
            lblResource.Value = string.IsNullOrEmpty(lc.ResourceId) ? null : (string)lc.ResourceId;
            // Size fields are disabled for Label controls.
            lblWidth.Enabled = lblHeight.Enabled = !(lc.LabelType == LTYPE.Label);
            if (lc.LabelType == LTYPE.SerialNo)
            {
                // SerialNo controls get a QR code of _SerialNoText, redrawn at their current size
                // and angle.
                lc.BackgroundImage = Builder(BTYPE.QR_CODE, this._SerialNoText, lc.Width, lc.Height, lc.Angle, 1, 3);
                lc.BackgroundImageLayout = ImageLayout.Stretch;
            }
            UI0500.Text = lc.LabelType.ToDescription().ToLang();
            if (lc.LabelType == LTYPE.Label)
            {
                // Each item label's panel in UI03 is named by its ID, which is how it is found and
                // scrolled into view.
                var priceCtl = UI03.Controls.Find<Panel>(false).Where(t => t.Name == lc.ItemLabelId).FirstOrDefault();
                if (priceCtl != null)
                {
                    UI03.ScrollControlIntoView(priceCtl);
                }
            }
            ValChanged = false;
        }
        #endregion

        #region 转换 转像素 转毫米

        /// <summary>
        /// 像素转毫米
        /// </summary>
        /// <param name="Pixel"></param>
        /// <returns></returns>
        private int PixelToMillimeter(float Pixel)
        {
            // Rounds to the nearest whole millimetre, with midpoints going to even: at 4 px per
            // mm, 42 px gives 10.5 and returns 10.
            return Convert.ToInt32(Pixel / UI04._mmtopixels);
        }

        /// <summary>
        /// 毫米转像素
        /// </summary>
        /// <param name="Millimeter"></param>
        /// <returns></returns>
        private int MillimeterToPixel(decimal Millimeter)
        {
            // The millimetre value is rounded to an integer before scaling, so fractions are lost:
            // 12.6 mm becomes 13, which at 4 px per mm gives 52 px.
            return Convert.ToInt32(Convert.ToInt32(Millimeter) * UI04._mmtopixels);
        }
        #endregion
    }
}
