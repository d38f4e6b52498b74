/*
 * Regenerates the thumbnail backgrounds of product-label controls on the design canvas for the
 * selected label mode. A change of mode reruns the same routine that the tab click runs. That
 * routine reduces the design's placements to one per label ID and resolves each ID to a standard
 * label format. It then picks the format's variant for the mode and renders product records onto
 * every canvas control that carries the format's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using System.Data.SQLite;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmPriceLabelDesign : FrmBase
    {
        /// <summary>
        /// 切换模式（正常/促销价/会员价）后按模式重新生成商品模板缩略图
        /// </summary>
        private void LabelMode_TextValueChanged(object sender, EventArgs e)
        {
            // Reuses the tab handler so that a mode switch rebuilds the thumbnails the same way a
            // tab click does.
            OnOptLabelBuildMultipurposeLabelTab(sender, e);
        }

        /// <summary>
        /// 上线流程标签页点击以后读取商品并生成缩率图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnOptLabelBuildMultipurposeLabelTab(object sender, EventArgs e)
        {
            int mode;
            // The rest of the method runs only after this empty task has been awaited.
            await Task.Run(() => { });
            // Only placements with a non-empty label ID count, and a missing model or design file
            // gives 0, which skips all work.
            int count = _LabelModel?.DesignFile?.Count(t => !string.IsNullOrEmpty(t.ItemLabelId)) ?? 0;
            if (count > 0)
            {
                // If the value does not parse, mode stays 0, which later suppresses the
                // missing-mode warning.
                int.TryParse(labelMode.Value?.ToString() ?? "", out mode);
                //刷新缩略图
                var labelList = Tb_ShopspBLL.GetList(count, _LabelModel.Language);

                // Keeps the first placement for each label ID, so each label is rendered once per
                // pass.
                var grouping = _LabelModel.DesignFile.Where(t => t != null && !string.IsNullOrEmpty(t.ItemLabelId)).GroupBy(item => item.ItemLabelId).Select(item => item.First()).ToList();

                foreach (var placement in grouping)
                {
                    // Starts from the mapped full label list and appends only those extra labels
                    // whose ID is not already in it.
                    var formats = EntityUtil.Mapper<Ts_LabelFormat>(_all_label);
                    if (_labelList.Any())
                    {
                        //merge
                        foreach (var item in _labelList)
                        {
                            var existing = _all_label.FirstOrDefault(t => t.ID == item.ID);
                            if (existing == null)
                            {
                                formats.Add(item);
                            }
                        }
                    }

                    Ts_LabelFormat itemLabel = formats?.FirstOrDefault(t => t != null && t.ID == placement.ItemLabelId);

                    // Only standard-type formats get thumbnails; others are skipped.
                    if (itemLabel != null && itemLabel.Type == Ts_LabelFormat.TYPE.STANDARD)
                    {
                        var controls = _Canvas.Controls.Find(itemLabel.Name, true);
                        if (controls != null)
                        {
                            //查不到促销条码设计重复，就查普通的
                            if (itemLabel.Mode == (int)GoodsLabelSelfMode.Promotion)
                            {
                                // A promotion format is swapped for the standard format with the
                                // same XtId, or kept if there is none.
                                itemLabel = formats?.FirstOrDefault(t => t != null && t.XtId == itemLabel.XtId && t.Mode == (int)GoodsLabelSelfMode.Standard) ?? itemLabel;
                            }
                            // A variant is a format whose XtId points at the base format's ID and
                            // whose Mode equals the selected mode.
                            Ts_LabelFormat variant = formats?.FirstOrDefault(t => t != null && t.XtId == itemLabel.ID && t.Mode == mode);

                            if (variant == null)
                            {
                                if (mode != 0)
                                {
                                    using (Messages msgForm = new Messages($"{"商品模版未设置此模式".ToLang()}\r\n[{itemLabel.Name}]"))
                                    {
                                        msgForm.ShowDialog(this);
                                    }
                                }
                                // Falls back to the base format, after a warning only when a
                                // non-zero mode was asked for.
                                variant = itemLabel;
                            }
                            //以客户自定义的设计为准
                            if (variant != null)
                            {
                                int ix = 0;
                                foreach (var item in controls)
                                {
                                    // The modulo cycles through the fetched products, so with 3
                                    // controls and 2 products they get products 0, 1, 0.
                                    item.BackgroundImage = BuildLabelControls.Build(new List<Tb_Shopsp>() { labelList[ix % labelList.Count] }, new List<Ts_LabelFormat>() { variant }, null, null, 0, 0, null);
                                    item.BackgroundImageLayout = ImageLayout.Stretch;
                                    ix++;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
