/*
 * Reuses the price-label add form with IsItemTemplate set to true and its own window caption.
 */
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 新增商品模板
    /// </summary>
    public class FrmLabelAdd : FrmPriceLabelAdd
    {
        public FrmLabelAdd()
        {
            IsItemTemplate = true;
            Text = "新增商品模板";
        }
    }
}
