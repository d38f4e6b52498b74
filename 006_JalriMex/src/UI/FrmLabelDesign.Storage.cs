using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmLabelDesign : FrmBase, IMessageFilter
    {
        private List<Ts_LabelFormat> GetLabelFormats() => Ts_LabelFormatBLL.GetList(true);

        /// <summary>
        /// Saves the edited template with its variants as one set; the normal template (Mode 0)
        /// must be among them or nothing is stored.
        /// </summary>
        private async Task<BaseResult> SaveLabelFormatsAsync(Ts_LabelFormat labelModel)
        {
            BaseResult result = new BaseResult();
            Ts_LabelFormat existing = await Ts_LabelFormatBLL.Get(labelModel.ID, false);
            if (existing == null)
            {
                labelModel.ID = await Ts_LabelFormatBLL.GetId();
            }

            if (_labelList == null || !_labelList.Any())
            {
                result.Success = false;
                result.Message.Add("模板异常请退出重试");
                return result;
            }

            // Replaces every cached template of the same mode (a copy's list holds its source
            // too); a new mode is simply added.
            _labelList.RemoveAll(t => t.Mode == labelModel.Mode);
            _labelList.Add(labelModel);

            // 模板是否正常
            Ts_LabelFormat normal = _labelList.FirstOrDefault(t => t.Mode == (int)GoodsLabelSelfMode.Standard);
            if (normal == null)
            {
                result.Success = false;
                result.Message.Add("未设置正常模板不允许保存");
                return result;
            }
            // The normal template links to itself, as the canvas links it when opened again (its
            // link was taken before a new template got its server ID above).
            normal.XtId = normal.ID;

            // Variants copy the normal template's name, size and colour, so a variant saved alone
            // always follows the current normal one.
            foreach (Ts_LabelFormat item in _labelList.OrderBy(t => t.Mode))
            {
                if (item.Mode == (int)GoodsLabelSelfMode.Standard)
                {
                    continue;
                }

                item.Name = normal.Name + (item.Mode == (int)GoodsLabelSelfMode.Promotion ? "_促销".ToLang() : item.Mode == (int)GoodsLabelSelfMode.VIP ? "_会员".ToLang() : "");
                // Links the variant to the normal template, whose ID was already settled before
                // this loop.
                item.XtId = normal.ID;
                item.Width = normal.Width;
                item.Height = normal.Height;
                item.EslColor = normal.EslColor;
                item.EslSize = normal.EslSize;

                existing = await Ts_LabelFormatBLL.Get(item.ID, false);
                if (existing == null)
                {
                    item.ID = await Ts_LabelFormatBLL.GetId();
                }
            }

            return await Ts_LabelFormatBLL.Save(_labelList);
        }
    }
}
