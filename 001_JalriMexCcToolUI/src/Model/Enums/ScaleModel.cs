using System.ComponentModel;

namespace JalriMex.CcTool.Model.Enums
{
    /// <summary>
    /// Scale brands. Each is sent to on its own TCP port: DJ 5001, DH and DHEN 4001, TLDNew 3001.
    /// </summary>
    public enum ScaleModel
    {
        [Description("顶尖")]
        DJ,
        [Description("大华")]
        DH,
        [Description("大华(英文)")]
        DHEN,
        [Description("托利多")]
        TLDNew
    }
}
