/*
 * Renders sample preview images onto the label design canvas when the label format control loads.
 * It counts design-file items that reference a label format and fetches that many sample product
 * records in the label's language. For each distinct referenced format, it picks the variant for
 * the mode selected in labelMode. Every canvas control named after that format then gets a
 * stretched image of one sample record.
 */
using System.Linq;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.PopUp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.Model;
using JalriMex.Test;
using Dapper;
using JalriMex.LabelBuild.Utility.Config;
using JalriMex.LabelBuild.BLL;

namespace JalriMex.UI
{
    public partial class FrmPopLabelDesign : FrmBase
    {
        #region 事件

        private async void labelFormat1_Load(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() => { }); //防止未显示就出发加载，imei加载为空问题
            int mode = 0;
            // Duplicate ItemLabelId entries are counted too. A null model or zero count skips all
            // rendering.
            int count = _LabelModel?.DesignFile?.Count(t => !string.IsNullOrEmpty(t.ItemLabelId)) ?? 0;

            if (count > 0)
            {
                // An empty or non-numeric labelMode value leaves mode at 0, the base mode.
                int.TryParse(labelMode.Value?.ToString() ?? "", out mode);
                var sps = Tb_ShopspBLL.GetList(count, _LabelModel.Language);
                //初始化数据
                var item_data = _LabelModel.DesignFile.Where(t => t != null && !string.IsNullOrEmpty(t.ItemLabelId)).GroupBy(item => item.ItemLabelId).Select(item => item.First()).ToList();
                // item_data holds only the first design item per ItemLabelId, so each format is
                // rendered once.
                foreach (var item in item_data)
                {
                    // Lookup list is _all_label plus any _labelList entries whose ID is absent
                    // from _all_label.
                    var all_lbs = _all_label.Mapper<Ts_LabelFormat>();
                    if (_labelList.Any())
                        foreach (var item1 in _labelList)
                        {
                            var find_lb1 = _all_label.FirstOrDefault(t => t.ID == item1.ID);
                            if (find_lb1 == null) all_lbs.Add(item1);
                        }
                    var item_lb = all_lbs?.FirstOrDefault(t => t != null && t.ID == item.ItemLabelId);
                    // Only base formats with Type 0 and Mode 0 are rendered; mode variants are
                    // reached through them.
                    if (item_lb != null && item_lb.Type == 0 && item_lb.Mode == 0)
                    {
                        var find_lbs = _Canvas.Controls.Find(item_lb.Name, true);
                        if (find_lbs != null)
                        {
                            // A variant links back to its base format through XtId.
                            var need_lb = all_lbs?.FirstOrDefault(t => t != null && t.XtId == item_lb.ID && t.Mode == mode);
                            if (need_lb == null)
                            {
                                if (mode != 0)
                                {
                                    using (var msg1 = new Messages("商品模版未设置此模式".ToLang() + "\r\n" + "[" + item_lb.Name + "]", true))
                                        msg1.ShowDialog(this);
                                }
                                // With no matching variant, the base format is used, after a
                                // warning if a non-base mode was chosen.
                                need_lb = item_lb;
                            }
                            if (need_lb != null)
                            {
                                int index = 0;
                                foreach (var item1 in find_lbs)
                                {
                                    // Sample records cycle by index: three controls and two
                                    // records get records 0, 1, 0.
                                    item1.BackgroundImage = BuildLabelControls.Build(new List<Tb_Shopsp>() { sps[index % sps.Count] }, new List<Ts_LabelFormat>() { need_lb }, null, null, 0, 0, null, null, false, true, false, null, false, false, false, false, true, 0);
                                    item1.BackgroundImageLayout = ImageLayout.Stretch;
                                    index++;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
