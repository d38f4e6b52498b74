/*
 * Renders label previews onto the design canvas for a sales item's label. When any design-file
 * entry carries an item label ID, it reads the sales mode and fetches item rows. For each distinct
 * label ID, it merges the cached formats with the item-supplied ones and finds the matching base
 * template. It then picks that template's variant for the current mode and draws one preview per
 * canvas control with the template's name.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmPopLabelDesign : FrmBase, IMessageFilter
    {
        #region 销售新增标签
        public async void FrmPopLabelDesign_Load_New(object sender, EventArgs e)
        {
            await Task.Run(() => { });//先等待窗体真正load

            int mode = 0;

            // Counts entries with a non-empty ItemLabelId, so three entries with two set IDs give
            // 2; zero skips all rendering, and the count is what GetList receives.
            int spId = _LabelModel?.DesignFile?.Count(t => !string.IsNullOrEmpty(t.ItemLabelId)) ?? 0;
            if (spId > 0)//如果是编辑,显示该商品的标签
            {
                // On a missing or unparsable value TryParse leaves mode at 0, which selects the
                // base template.
                int.TryParse(labelMode.Value?.ToString() ?? "", out mode);//销售模式，根据此可判断是否预装

                List<Tb_Shopsp> shopspViewModels = Tb_ShopspBLL.GetList(spId);
                // Keeps only the first entry per ItemLabelId, so repeated IDs render once.
                var db = _LabelModel.DesignFile.Where(t => t is not null && !string.IsNullOrEmpty(t.ItemLabelId)).GroupBy(item => item.ItemLabelId).Select(item => item.First()).ToList();
                foreach (var item2 in db)
                {
                    //从缓存获取模板的设计参数（因为此参数会变），找不到则从商品带过来的模版list获取
                    List<Ts_LabelFormat> labelList = EntityUtil.Mapper<Ts_LabelFormat, Ts_LabelFormat>(_all_label);
                    // Only item-supplied formats whose ID is absent from _all_label are appended,
                    // so a cached copy always wins over the item's copy.
                    if (_labelList.Any())
                    {
                        foreach (var item in _labelList)
                        {
                            Ts_LabelFormat exist = _all_label.FirstOrDefault(t => t.ID == item.ID);
                            if (exist is null)
                                labelList.Add(item);
                        }
                    }

                    Ts_LabelFormat item3 = labelList?.FirstOrDefault(t => t is not null && t.ID == item2.ItemLabelId);

                    // Only a base template (Type 0, Mode 0) is rendered; other matches are
                    // skipped.
                    if (item3 is not null && item3.Type == 0 && item3.Mode == 0)
                    {
                        Control[] ff = _Canvas.Controls.Find(item3.Name, true);
                        if (ff is not null)
                        {
                            // A mode variant points back to its base template through XtId and
                            // carries its own Mode.
                            Ts_LabelFormat item4 = labelList?.FirstOrDefault(t => t is not null && t.XtId == item3.ID && t.Mode == mode);

                            if (item4 is null)
                            {
                                if (mode != 0)
                                {
                                    using (Messages msg = new Messages("商品模版未设置此模式".ToLang() + "\r\n[" + item3.Name + "]", true))
                                    {
                                        msg.ShowDialog(this);
                                    }
                                }

                                item4 = item3;//当商品是预装模式时，如模板未设置预装，则以打印模板设置为准
                            }

                            if (item4 is not null)
                            {
                                // The counter pairs the n-th found control with the n-th item row.
                                var i = 0;
                                foreach (var t in ff)
                                {
                                    t.BackgroundImage = BuildLabelControls.Build(
                                        new List<Tb_Shopsp>() { shopspViewModels[i] },
                                        new List<Ts_LabelFormat>() { item4 },
                                        null, null, 0, 0, null, null, false, true, false);
                                    t.BackgroundImageLayout = ImageLayout.Stretch;
                                    i++;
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
