/*
 * Enumerations for data source kinds, scale export formats, UI themes and error levels. SCALETYPE
 * members carry a Description attribute holding a readable name, while the member name itself is
 * the code value. The explicit numbers on Theme and ErrorLevel fix their integer values, so
 * reordering those members keeps what a stored number means.
 */
using System.ComponentModel;

namespace JalriMex.DBAPI.Model.Enums
{
    /// <summary>
    /// 数据源类型，类名为 DBTYPE + "BLL"
    /// </summary>
    public enum DBTYPE
    {
        /// <summary>
        /// EMPTY is the first member, so it is the default value (0) of any DBTYPE that was never
        /// set.
        /// </summary>
        EMPTY,
        EXCEL,
        TEXT,
        FILE,
        OTHER,
        DSN,
        MSSQL,
        SQLITE,
        FIREBIRD,
        ODBC,
        CYAPI,
        SHYJAPI,
        SXAPI,
        KMAPI,
    }

    /// <summary>
    /// 电子秤导出文件格式，类名为 SCALETYPE + "BLL"
    /// </summary>
    public enum SCALETYPE
    {
        [Description("寺冈DIGI 100/110")]
        DIGI100110,
        [Description("寺冈DIGI 120")]
        DIGI120,
        [Description("寺冈DIGI 80/90")]
        DIGI8090,
        [Description("大华")]
        DH,
        [Description("石田")]
        ISHIDA,
        [Description("梅特勒-托利多")]
        METTLERTOLEDO,
        [Description("梅特勒-托利多(新)")]
        METTLERTOLEDONEW,
        [Description("容大")]
        RONGTA,
        [Description("Suhnsh")]
        SUHNSH,
        [Description("太行")]
        TAIHANG,
        [Description("友声")]
        YSSCALE,
    }

    /// <summary>
    /// 主题
    /// </summary>
    public enum Theme
    {
        Default = 0,
        Green = 1,
        Dark = 2,
    }

    /// <summary>
    /// 错误等级
    /// </summary>
    public enum ErrorLevel
    {
        NotLogin = 0,
        Alert = 1,
        Question = 2,
        Warning = 3,
        Error = 4,
        Drump = 5
    }
}
