#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// 商户编码
        /// </summary>
        public static string id_masteruser { get; set; }
        /// <summary>
        /// 操作员编码
        /// </summary>
        public static string id_cyuser { get; set; }
        /// <summary>
        /// 是否万店掌平台
        /// </summary>
        public static bool flag_master_shop { get; set; }
        /// <summary>
        /// 行业标记（0=社区店1=商超2=便利店3=美妆店）
        /// </summary>
        public static int flag_industry { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public static string mc_shop { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public static string bm_shop { get; set; }
        /// <summary>
        /// 用户昵称
        /// </summary>
        public static string mc_user { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public static string account { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public static string password { get; set; }
    }
}
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
