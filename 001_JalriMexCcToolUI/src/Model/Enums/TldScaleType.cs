using System.ComponentModel;

namespace JalriMex.CcTool.Model.Enums
{
    /// <summary>
    /// Models of the TLDNew scales, chosen per scale in FrmSend and sent with its goods.
    /// </summary>
    public enum TldScaleType
    {
        [Description("台式")]
        Bench,
        [Description("立杆式")]
        Pole,
        [Description("悬挂式")]
        Hanging
    }
}
