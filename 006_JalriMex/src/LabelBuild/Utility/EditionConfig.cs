using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 当前版本配置: the shelf-label screen type (STYPE), the platform name (NAME) and the edition,
    /// set at login and from the settings. The screen type starts as the settings keep it (STYPE,
    /// written by the login's choice and by the price-tag manager's switch, which then restarts the
    /// program).
    /// </summary>
    public static class EditionConfig
    {
        public static ESLTYPE STYPE { get; set; } = System.Enum.TryParse(BaseUtil.ini.GetValue(Global.Remember, "STYPE"), out ESLTYPE stype) ? stype : default;
        public static PNAME NAME { get; set; }
        public static Edition? Edition { get; set; }
    }
}
