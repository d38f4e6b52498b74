using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 当前版本配置: the shelf-label screen type (STYPE), the platform name (NAME) and the edition,
    /// set at login and from the settings.
    /// </summary>
    public static class EditionConfig
    {
        public static ESLTYPE STYPE { get; set; }
        public static PNAME NAME { get; set; }
        public static Edition? Edition { get; set; }
    }
}
