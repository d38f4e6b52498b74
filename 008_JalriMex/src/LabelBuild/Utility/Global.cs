/*
 * Holds process-wide settings as static fields: UI font and colours, screen size, service base
 * URLs with their signing keys, INI section names such as Remember, and flags such as LeftMenu and
 * IsDll that callers change at run time.
 */
namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 临时变量
        /// </summary>
        public static object TempData = null;
        //全局字体样式
        public static string DefaultFontName = "微软雅黑";
        public static float DefaultFontSize = 12F;
        /// <summary>
        /// "#333" is the short HTML form, which ColorTranslator expands to RGB 51,51,51.
        /// </summary>
        public static System.Drawing.Color DefaultForeColor = System.Drawing.ColorTranslator.FromHtml("#333");
        public static System.Drawing.Color SelectBackColor = System.Drawing.Color.GhostWhite;
        //屏幕宽高
        public static int ScreenHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
        public static int ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

        public static readonly string SignKey = "YOUR_SIGN_KEY";
        /// <summary>
        /// Stored as one comma-separated string of weight unit names, so consumers split it on
        /// commas.
        /// </summary>
        public static readonly string WeightUnit = "kg,千克,公斤,g,500g,斤,KG,500G,G";

        /// <summary>
        /// 是否隐藏左侧菜单
        /// </summary>
        public static bool LeftMenu = false;

        /// <summary>
        /// ESL
        /// </summary>
        public static readonly string UrlESL = "http://shelf-label.example";
        public static string ESL_SignKey = "YOUR_ESL_SIGN_KEY";
        /// <summary>
        /// LBL
        /// </summary>
        public static readonly string UrlLBL = "http://label-app.example";

        /// <summary>
        /// 记住
        /// </summary>
        public static readonly string Remember = "REMEMBER";
        public static readonly string Update = "UPDATE";

        //颜色
        public static readonly System.Drawing.Color ColorSelect = System.Drawing.Color.FromArgb(101, 133, 243);
        public static readonly System.Drawing.Color ColorDefault = System.Drawing.Color.FromArgb(49, 50, 71);
        /// <summary>
        /// POP
        /// </summary>
        public static readonly string UrlPOP = "http://poster.example";
        public static string POP_SignKey = "YOUR_POP_SIGN_KEY";

        /// <summary>
        /// 多语言版(DLL)
        /// </summary>
        public static bool IsDll = false;
    }
}
