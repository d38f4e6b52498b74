/*
 * Holds a login name and password together with user, shop, ticket, service-address and app
 * settings as plain settable properties, with no checks or logic of its own.
 */
namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 这个类作用于账号的接收，登录，密码修改等等操作的时候，作为参数使用
    /// </summary>
    public class Account
    {
        public string password { get; set; }
        public string username { get; set; }

        public string id_user_master { get; set; }
        public string id_shop_master { get; set; }
        public string id_user { get; set; }
        public string id_shop { get; set; }
        public string id_cyuser { get; set; }
        public string bm_shop { get; set; }
        public string mc_shop { get; set; }
        public string mc_user { get; set; }

        public string ticket { get; set; }

        /// <summary>
        /// flag_industry and is_label_to_pricetag are plain ints with no range checks here, and
        /// every other property is a string that may be null.
        /// </summary>
        public int flag_industry { get; set; }

        public string busin_url { get; set; }
        public string appserviceadress { get; set; }
        public string pricetag_domain { get; set; }
        public int is_label_to_pricetag { get; set; }
        public string data_url { get; set; }
        public string appid { get; set; }
        public string appsecret { get; set; }
        public string reg_esl_type { get; set; }
    }
}
