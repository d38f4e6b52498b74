namespace JalriMex.LabelBuild.Model.Enums
{
    /// <summary>
    /// 商品标签模式: Ts_LabelFormat.Mode of a template and its linked variants (0 standard, 1 the
    /// promotion variant, 2 the member variant, as BuildLabelControls picks them).
    /// </summary>
    public enum GoodsLabelSelfMode
    {
        Standard = 0,
        Promotion = 1,
        VIP = 2,
    }

    /// <summary>
    /// 模板模式 of the label designer: the same Mode values under the designer's names.
    /// </summary>
    public enum Ts_LabelFormat_Mode
    {
        Normal = 0,
        Promotion = 1,
        VIPPrice = 2,
    }

    /// <summary>
    /// 显示方式 of an element (Ts_LabelAttribute.ShowType): always, only with a promotion, only
    /// with a non-member promotion, only with a member promotion.
    /// </summary>
    public enum PromoteType
    {
        Promote = 0,
        Promote1 = 1,
        Promote2 = 2,
        Promote3 = 3,
    }

    /// <summary>
    /// 模板类别 (Ts_LabelFormat.Type) that the template lists leave out. No file gives the value
    /// the server uses for a restore copy, so it takes one that no stored template carries.
    /// </summary>
    public enum PMC
    {
        Restore = -1,
    }
}

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// Template types and modes that FrmItemManager's template list leaves out, and the modes of
    /// other systems' templates that FrmLabelDesign keeps apart. No file gives their values, so
    /// they take values that no stored template carries.
    /// </summary>
    public static class PType
    {
        public const int DCL = -1;
    }

    public static class PMode
    {
        public const int ENABLE = -1;
        public const int TEMPLATE = -2;
    }

    public static class ModeType
    {
        public const int 仅运营 = -3;
        public const int 新洲 = -4;
    }

    /// <summary>
    /// 模板集合: the wrapper {"list": …} that a template file holds its template(s) in.
    /// </summary>
    public class TemplateFile<T>
    {
        public TemplateFile(T list)
        {
            this.list = list;
        }

        public T list { get; set; }
    }

    /// <summary>
    /// 单位换算参数 of BuildBLL: the item's unit (spunit 2 by weight, 4 by the jin) and the unit a
    /// price is shown in (spdisplayunit 1–4).
    /// </summary>
    public class Tb_Dw
    {
        public int spunit { get; set; }
        public int spdisplayunit { get; set; }
    }
}
