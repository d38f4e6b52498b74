/*
 * Logs a user in against one of several back ends, chosen by PUtil.TYPE, and records the ids it
 * gets back. Those ids go into the inherited session fields (id_shop, id_masteruser, id_user,
 * domain, ticket and others) and into LoginInfo or LoginInfo_POP for the rest of the program. Each
 * branch posts the username and the EncryptUtil.Md5 value of the password, some of them signed
 * with Global.SignKey, and turns the reply into a BaseResult that ends with one user-facing
 * message. When the account, store or merchant key saved in the ini differs from the one just
 * received, cached item, template and database files are deleted. The POP paths go through
 * PopSSOLogin or PopLogin, which both end in GetUserData; the LBL path may also register and check
 * this machine as a terminal through AddLszd and GetLszd.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace JalriMex.BLL
{
    /// <summary>
    /// Session values such as id_shop, domain, mac, ip, device_name and osversion come from
    /// BaseBLL. Login writes several of them and the private helpers read them; for example,
    /// AddLszd and GetLszd use the id_shop and id_masteruser that Login has just set.
    /// </summary>
    public class AccountBLL : BaseBLL, IAccountBLL
    {
        #region 注入

        /// <summary>
        /// Used only right after the database file is deleted: Login and GetUserData call its
        /// Update immediately after File.Delete on DirUtil.DataBase.
        /// </summary>
        public IDbUpdateBLL DbUpdateBLL { get; set; }

        #endregion


        #region 登录

        /// <summary>
        /// Reads "username", "password" and an optional "model" (an Account) from ht. Each
        /// successful branch returns from inside itself. A branch that does not succeed falls
        /// through to the shared ending at the bottom. Exceptions are logged and reported as a
        /// plain failure.
        /// </summary>
        public BaseResult Login(Hashtable ht)
        {
            Account account = null;

            // Starts as a failure, so a branch that never posts successfully, or a PTYPE that
            // matches no branch, ends with the failure message at the bottom.
            BaseResult r = new BaseResult() { Success = false };
            try
            {
                // Interpolation turns a missing or null entry into an empty string, so the later
                // Contains, Replace and Split calls get a string rather than null.
                string username = $"{ht["username"]}";
                string pwd = $"{ht["password"]}";
                // md5pwd is what every back end receives and what is cached in DirUtil.UserData;
                // the plain password is not used after this line.
                string md5pwd = EncryptUtil.Md5(pwd);
                if (PUtil.TYPE == PTYPE.ESL)
                {
                    Dictionary<string, string> d = new Dictionary<string, string>
                    {
                        { "username", username},
                        { "password",md5pwd}
                    };

                    // When the ini key LOGINTYPE under Global.Remember is WXAPP, the login path on
                    // ApiUrl is replaced before the post and an extra loginType field is sent.
                    if (BaseUtil.ini.GetValue(Global.Remember, "LOGINTYPE") == "WXAPP")
                    {
                        ApiUrl.AccountService_Login = "/AccountService/LoginWithloginType";
                        d.Add("loginType", "wxapp");
                    }


                    r = DoPost(ApiUrl.AccountService_Login, d, true, true);
                    if (r.Success)
                    {
                        // Anonymous instance that only gives DeserializeAnonymousType the shape of
                        // the expected JSON; the parsed values replace its empty strings.
                        var loginData = new { logininfo = new { id = "", id_masteruser = "", id_shop = "", id_user = "", name = "", id_shop_info = new { id = "", bm = "", mc = "" } } };
                        loginData = JsonConvert.DeserializeAnonymousType($"{r.Data}", loginData);

                        //登录时保存主用户用于CLI检测用
                        if (BaseUtil.ini.GetValue(Global.Remember, "ID_MASTERUSER") != loginData.logininfo.id_masteruser)
                        {
                            //移除商品数据文件
                            if (File.Exists(DirUtil.ItemData))
                            {
                                // Reached only when the ID_MASTERUSER saved in the ini differs
                                // from the one just returned. The cached item and template files
                                // are removed in that case.
                                File.Delete(DirUtil.ItemData);
                            }
                            //移除模板数据文件
                            if (File.Exists(DirUtil.LabelTemplate))
                            {
                                File.Delete(DirUtil.LabelTemplate);
                            }

                            // The database is kept when the caller passed a "model" entry;
                            // otherwise it is deleted and DbUpdateBLL.Update runs immediately
                            // afterwards.
                            if(!ht.ContainsKey("model") && File.Exists(DirUtil.DataBase))
                            {
                                File.Delete(DirUtil.DataBase);//移除数据库
                                DbUpdateBLL.Update();
                            }
                        }
                        // Saved after the comparison above, so the next login compares against
                        // this account's master user.
                        BaseUtil.ini.SetValue(Global.Remember, "ID_MASTERUSER",loginData.logininfo.id_masteruser);

                        id_shop = loginData.logininfo.id_shop;
                        id_masteruser = loginData.logininfo.id_masteruser;
                        id_user = loginData.logininfo.id_user;
                        LoginInfo.id_masteruser = loginData.logininfo.id_masteruser;
                        LoginInfo.mc_shop = loginData.logininfo.id_shop_info.mc;
                        LoginInfo.mc_user = loginData.logininfo.name;
                        LoginInfo_POP.id_masteruser = id_masteruser;

                        // On success r.Success stays as DoPost set it; only the level and the
                        // message are replaced.
                        r.Level = ErrorLevel.Warning;
                        r.Message.Clear();
                        r.Message.Add("登录成功");

                        return r;
                    }

                }
                else if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYPOP)
                {
                    // A full-width colon is turned into an ASCII colon. Example: "shop1：cashier"
                    // becomes "shop1:cashier", which PopSSOLogin later splits.
                    if (username.Contains("："))
                    {
                        username = username.Replace("：", ":");
                    }
                    // A caller-supplied Account skips both the cache and the server. Its
                    // pricetag_domain is forced to Global.UrlESL, is_label_to_pricetag to 0 and
                    // data_url to busin_url. r.Success stays false here, but the account block
                    // further down still completes the login.
                    if (ht.ContainsKey("model") && (account = ht["model"] as Account) != null)
                    {
                        account.pricetag_domain = Global.UrlESL;
                        account.is_label_to_pricetag = 0;
                        account.data_url = account.busin_url;
                    }
                    else if (File.Exists(DirUtil.UserData))
                    {
                        // Account cached by an earlier successful ThirdLogin in this branch, with
                        // username and md5 password stored on it.
                        string s = TextUtil.ReadToFile(DirUtil.UserData);
                        account = JsonConvert.DeserializeObject<Account>($"{s}");
                        if (account != null)
                        {
                            // The cache is reused only under all of these conditions: same
                            // username and md5 password, appserviceadress equal to the current
                            // domain field, and all four required ids non-empty. Any mismatch sets
                            // account to null, so the server is asked again.
                            if (domain != account.appserviceadress ||
                                account.username != username ||
                                account.password != md5pwd ||
                                string.IsNullOrEmpty(account.data_url) ||
                                string.IsNullOrEmpty(account.id_user) ||
                                string.IsNullOrEmpty(account.id_shop_master) ||
                                string.IsNullOrEmpty(account.appserviceadress)
                                )
                            {
                                account = null;
                            }
                            else
                            {
                                username = account.username;
                                md5pwd = account.password;
                                // A cache hit needs no network call; the final result is still set
                                // at the end of the account block.
                                r.Success = true;
                            }
                        }
                    }

                    if (account == null)
                    {
                        //这里读取SAAS端SSO的登录接口
                        Dictionary<string, string> d = new Dictionary<string, string>
                       {
                           { "username", username},
                           { "pwd",md5pwd}
                       };
                        // The signature covers only username and pwd; bm_soft and rq_version are
                        // added after signing and travel unsigned.
                        var sign = SignUtil.SignRequest(d, Global.SignKey);
                        d.Add("sign", sign);
                        d.Add("bm_soft", "2");
                        d.Add("rq_version", VersionUtil.WinVersion);
                        r = DoPost(ApiUrl.AccountService_ThirdLogin, d, false, true);
                        if (r.Success)
                        {
                            // username and md5pwd are stored on the account before it is written,
                            // and the cache check above compares them on the next login.
                            account = JsonConvert.DeserializeObject<Account>($"{r.Data}");
                            if (account != null)
                            {
                                account.username = username;
                                account.password = md5pwd;
                                var model = JsonConvert.SerializeObject(account, "", false, false);
                                TextUtil.WriteToFile(DirUtil.UserData, model);
                            }
                        }
                        else
                        {
                            // A failed ThirdLogin returns the server's result as is, with its own
                            // messages.
                            r.Success = false;
                            return r;
                        }
                    }


                    // Entered for a model, a cache hit or a fresh server account. An account
                    // without id_user falls through to the shared ending at the bottom.
                    if (account != null && !string.IsNullOrEmpty(account.id_user))
                    {
                        //登录时保存门店ID用于CLI检测用
                        if (BaseUtil.ini.GetValue(Global.Remember, "STOREID") != account.id_shop)
                        {
                            //移除商品数据文件
                            if (File.Exists(DirUtil.ItemData))
                            {
                                // Same clearing rule as the ESL branch, but keyed on STOREID
                                // against account.id_shop. Switching store under the same master
                                // user therefore also clears the cached files.
                                File.Delete(DirUtil.ItemData);
                            }
                            //移除模板数据文件
                            if (File.Exists(DirUtil.LabelTemplate))
                            {
                                File.Delete(DirUtil.LabelTemplate);
                            }

                            if (!ht.ContainsKey("model") && File.Exists(DirUtil.DataBase))
                            {
                                File.Delete(DirUtil.DataBase);//移除数据库
                                DbUpdateBLL.Update();
                            }
                        }
                        BaseUtil.ini.SetValue(Global.Remember, "STOREID", account.id_shop);

                        id_shop = account.id_shop;
                        id_cyuser = account.id_cyuser;
                        data_url = account.data_url;
                        id_masteruser = account.id_user_master;
                        id_user = account.id_user;
                        esl_domain = account.pricetag_domain;
                        // A shop counts as the master shop when its id equals id_shop_master.
                        flag_master_shop = account.id_shop == account.id_shop_master;
                        mc_shop = account.mc_shop;
                        var busin_url = BaseUtil.ini.GetValue(Global.Remember, "BUSIN_URL");
                        // Order of precedence for domain: a non-empty BUSIN_URL in the ini wins
                        // over appserviceadress, and pricetag_domain wins over both when
                        // is_label_to_pricetag is 1. Example: with BUSIN_URL empty,
                        // appserviceadress A, is_label_to_pricetag 1 and pricetag_domain P, domain
                        // is P. With is_label_to_pricetag 0 it is A.
                        domain = string.IsNullOrEmpty(busin_url) ? account.appserviceadress : busin_url;
                        if (account.is_label_to_pricetag == 1 && !string.IsNullOrEmpty(account.pricetag_domain))
                        {
                            domain = account.pricetag_domain;
                        }
                        ticket = account.ticket;

                        LoginInfo.id_cyuser = account.id_cyuser;
                        LoginInfo.id_masteruser = account.id_user_master;
                        LoginInfo.flag_master_shop = account.id_shop == account.id_shop_master;
                        LoginInfo.mc_user = account.mc_user;
                        LoginInfo.mc_shop = account.mc_shop;
                        LoginInfo.bm_shop = account.bm_shop;
                        LoginInfo.flag_industry = account.flag_industry;
                        LoginInfo.account = username;
                        LoginInfo.password = md5pwd;

                        // STORES is set to the single shop id of this login.
                        BaseUtil.ini.SetValue(Global.Remember, "STORES", account.id_shop);

                        // Terminal registration runs only for a login without a model and when
                        // is_label_to_pricetag is not 1. Only GetLszd's result decides whether the
                        // login stops here; it fails, for example, when the terminal is stopped.
                        if (!ht.ContainsKey("model") && account.is_label_to_pricetag!=1)
                        {
                            AddLszd();
                            r = GetLszd();
                            if (!r.Success)
                            {
                                return r;
                            }
                        }

                        // CYPOP also signs in to the POP service. PopSSOLogin reads the LoginInfo
                        // fields set just above, so it must run after them.
                        if (PUtil.TYPE == PTYPE.CYPOP)
                        {
                            r = PopSSOLogin(username, md5pwd);
                            if (!r.Success)
                            {
                                return r;
                            }
                        }

                        // At this point r may be the GetLszd or PopSSOLogin result. Success and
                        // the message are overwritten, while its Data and Level are kept.
                        r.Success = true;
                        r.Message.Clear();
                        r.Message.Add("登录成功");
                        return r;
                    }
                }
                else if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    if (username.Contains("："))
                    {
                        username = username.Replace("：", ":");
                    }
                    // For the LHY edition a merchant prefix is required. Other editions may log in
                    // with a bare username, and then no merchant field is sent.
                    if (!username.Contains(":") && EditionConfig.NAME == PNAME.LHY)
                    {
                        r.Success = false;
                        r.Message.Clear();
                        r.Message.Add("请输入主用户账号");
                        return r;
                    }
                    Dictionary<string, string> d = new Dictionary<string, string>();

                    // Splits merchant and user at the colon. Example: "m01:admin" gives merchant
                    // "m01" and username "admin". Only the first two parts are used, so "a:b:c"
                    // sends username "b".
                    if (username.Contains(":"))
                    {
                        string[] arr = username.Split(':');
                        merchant = arr[0];
                        username = arr[1];
                        d.Add("merchant", merchant);
                    }
                    d.Add("username", username);
                    d.Add("password", md5pwd);

                    // Signed over merchant (when present), username and password.
                    var sign = SignUtil.SignRequest(d, Global.SignKey);
                    d.Add("sign", sign);

                    r = DoPost(ApiUrl.ExternalService_GetUserInfo, d, false, true);

                    if (r.Success)
                    {
                        var rqdata = new
                        {
                            id_masteruser = "1",
                            id_user = "",
                            id_cyuser = "",
                            id_gsjg = "",
                            mc_user = "",
                            shopList = new[] { new { id = "", bm = "", mc = "" } }
                        };

                        rqdata = JsonConvert.DeserializeAnonymousType($"{r.Data}", rqdata);

                        id_shop = rqdata.id_gsjg;
                        // The ?? maps a null id_masteruser in the reply to "1".
                        id_masteruser = rqdata.id_masteruser ?? "1";
                        id_user = rqdata.id_user;
                        id_cyuser = rqdata.id_cyuser;

                        // The whole shop list is written to DirUtil.ShopData. The current shop's
                        // name and code are then looked up in it by id_gsjg and are null when no
                        // shop matches.
                        var shopdata = JsonConvert.SerializeObject(rqdata.shopList, "", false, false);
                        TextUtil.WriteToFile(DirUtil.ShopData, shopdata);


                        // Unlike the LBL branch, domain here comes only from the ini key URL.
                        domain = BaseUtil.ini.GetValue(Global.Remember, "URL");

                        LoginInfo.id_masteruser = id_masteruser;
                        LoginInfo.mc_user = rqdata?.mc_user ?? username;
                        LoginInfo.mc_shop = rqdata?.shopList?.FirstOrDefault(t => t.id == id_shop)?.mc;
                        LoginInfo.id_cyuser = rqdata.id_cyuser;
                        // The master-shop flag is true only when id_gsjg is exactly "1".
                        LoginInfo.flag_master_shop = rqdata.id_gsjg == "1";
                        LoginInfo.bm_shop = rqdata?.shopList?.FirstOrDefault(t => t.id == id_shop)?.bm;
                        LoginInfo.account = username;
                        LoginInfo.password = md5pwd;

                        //这里是POP
                        if (PUtil.TYPE == PTYPE.SHPOP)
                        {
                            // SHPOP needs id_cyuser from the server for PopSSOLogin. Without it
                            // the login stops with a warning asking for a back-end upgrade.
                            if (string.IsNullOrEmpty(rqdata.id_cyuser))
                            {
                                r.Success = false;
                                r.Message.Clear();
                                r.Message.Add("请升级后台系统到最新版本");
                                r.Level = ErrorLevel.Warning;
                                return r;
                            }
                            r = PopSSOLogin(username, md5pwd);
                            if (!r.Success)
                            {
                                return r;
                            }
                        }
                        r.Level = ErrorLevel.Warning;
                        r.Success = true;
                        r.Message.Clear();
                        r.Message.Add("登录成功");
                        return r;
                    }
                }
                else if (PUtil.TYPE == PTYPE.CHST)
                {
                    if (username.Contains("："))
                    {
                        username = username.Replace("：", ":");
                    }
                    // CHST always requires the merchant:user form, so the Contains check below is
                    // always true when it is reached.
                    if (!username.Contains(":"))
                    {
                        r.Success = false;
                        r.Message.Clear();
                        r.Message.Add("请输入主用户账号");
                        return r;
                    }
                    Dictionary<string, string> d = new Dictionary<string, string>();

                    if (username.Contains(":"))
                    {
                        string[] arr = username.Split(':');
                        merchant = arr[0];
                        username = arr[1];
                        d.Add("code_merchant", merchant);
                    }
                    // The hash is lower-cased before signing. This lower-cased form is what is
                    // sent and what is kept in LoginInfo.password.
                    md5pwd = md5pwd.ToLower();
                    d.Add("username", username);
                    d.Add("password", md5pwd);

                    var sign = SignUtil.SignRequest(d, Global.SignKey);
                    d.Add("sign", sign);

                    r = DoPost(ApiUrl.ExternalService_GetUserInfo, d, false, true);

                    if (r.Success)
                    {
                        var rqdata = new
                        {
                            bm_store = "",
                            id_merchant = "",
                            id_store = "",
                            id = "",
                            id_cyuser = "",
                            mc_store = "",
                            mc_user = ""
                        };

                        rqdata = JsonConvert.DeserializeAnonymousType($"{r.Data}", rqdata);

                        //登录时保存主用户用于CLI检测用
                        if (BaseUtil.ini.GetValue(Global.Remember, "STOREID") != rqdata.id_merchant)
                        {
                            //移除商品数据文件
                            if (File.Exists(DirUtil.ItemData))
                            {
                                // Keyed on STOREID compared with id_merchant, so in this branch a
                                // change of merchant, not of store, clears the cached files.
                                File.Delete(DirUtil.ItemData);
                            }
                            //移除模板数据文件
                            if (File.Exists(DirUtil.LabelTemplate))
                            {
                                File.Delete(DirUtil.LabelTemplate);
                            }

                            if (!ht.ContainsKey("model") && File.Exists(DirUtil.DataBase))
                            {
                                File.Delete(DirUtil.DataBase);//移除数据库
                                DbUpdateBLL.Update();
                            }
                        }
                        BaseUtil.ini.SetValue(Global.Remember, "STOREID", rqdata.id_merchant);

                        id_shop = rqdata.id_store;
                        // id_masteruser is the merchant id, or "1" when the reply has none.
                        id_masteruser = rqdata.id_merchant ?? "1";
                        id_user = rqdata.id;
                        id_cyuser = rqdata.id_cyuser;
                        bm_shop = rqdata?.bm_store;
                        mc_shop = rqdata?.mc_store;

                        domain = BaseUtil.ini.GetValue(Global.Remember, "URL");

                        LoginInfo.id_masteruser = id_masteruser;
                        LoginInfo.mc_user = rqdata?.mc_user ?? username;
                        LoginInfo.mc_shop = rqdata?.mc_store;
                        LoginInfo.id_cyuser = id_cyuser;
                        LoginInfo.flag_master_shop = rqdata?.id_store == "1";
                        LoginInfo.bm_shop = rqdata?.bm_store;
                        LoginInfo.account = username;
                        LoginInfo.password = md5pwd;
                        // ticket is set to Global.SignKey, not to a value from the reply.
                        ticket = Global.SignKey;
                        r.Level = ErrorLevel.Warning;
                        r.Success = true;
                        r.Message.Clear();
                        r.Message.Add("登录成功");
                        return r;
                    }
                }
                else if (PUtil.TYPE == PTYPE.POP)
                {
                    // POP logs in through PopLogin and GetUserData, which set the POP session
                    // fields and, for this type, the main ones as well.
                    r = PopLogin(username, md5pwd);
                    if (r.Success)
                    {
                        return r;
                    }
                }
                // Shared failure ending: the first message from the last failed call is kept on
                // its own, or the generic failure text is used when there is none.
                var msg = r.Message.FirstOrDefault();
                r.Message.Clear();
                r.Message.Add(string.IsNullOrEmpty(msg) ? "登录失败" : msg);
                return r;
            }
            catch (Exception ex)
            {
                Log.Info("AccountBLL=>Exception=>" + ex.Message);
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("登录失败");
                return r;
            }

        }
        #endregion


        /// <summary>
        /// 用于UI读取账号等信息。
        /// </summary>
        /// <returns></returns>
        public BaseResult Get()
        {
            BaseResult r = new BaseResult() { Success = false };
            try
            {
                // Repeats the POP SSO login with the account and hash that LoginInfo holds from
                // the last Login, so it only works after Login has filled LoginInfo. The user data
                // is reloaded through GetUserData.
                return PopSSOLogin(LoginInfo.account, LoginInfo.password);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("登录失败");
                return r;
            }

        }


        /// <summary>
        /// Direct POP login that also sends the inherited osversion, mac, ip and device_name. On
        /// success the POP ticket and appid are stored before GetUserData runs, because GetUserData
        /// saves appid_pop to the ini. A failed post returns the post's own result.
        /// </summary>
        private BaseResult PopLogin(string username, string md5pwd)
        {
            BaseResult r = new BaseResult() { Success = false };
            try
            {
                Dictionary<string, string> d = new Dictionary<string, string>
                       {
                           { "acc", username},
                           { "pwd",md5pwd},
                           { "os","windows"},
                           { "osversion",osversion},
                           { "mac",mac},
                           { "ip",ip},
                           { "computer",device_name}
                       };
                r = WebDoPost(ApiUrl.POP_AccountService_Login, d, true, true, false);
                if (r.Success)
                {
                    var data = new
                    {
                        access_token = "",
                        appid = "",
                        id_shop = "",
                        id_user = "",
                        realname = "",
                        ticket = ""
                    };
                    data = JsonConvert.DeserializeAnonymousType($"{r.Data}", data);
                    ticket_pop = data.ticket;
                    appid_pop = data.appid;
                    return GetUserData(data.id_user);
                }
            }
            catch (Exception ex)
            {
                Log.Info($"Exception=>" + ex.Message);
                r.Success = false;
                r.Message.Clear();
                r.Message.Add($"登录失败");
            }

            return r;
        }

        /// <summary>
        /// Loads the POP user record for id_user and saves it to DirUtil.UserData. When the record
        /// carries both moduleTemplate and moduleValue, it also merges them into
        /// DirUtil.ComponentData.
        /// </summary>
        private BaseResult GetUserData(string id_user)
        {
            BaseResult r = new BaseResult() { Success = false };
            try
            {
                var d = new Dictionary<string, string>
                {
                    { "id_user", id_user}
                };
                r = WebDoPost(ApiUrl.POP_AccountService_GetUserData, d, true, true, true);
                if (r.Success)
                {
                    // Needs appid_pop to have been set already by PopLogin or PopSSOLogin.
                    BaseUtil.ini.SetValue(Global.Remember, "APPID", appid_pop);
                    var data = JsonConvert.DeserializeObject<Tb_User_Pop>($"{r.Data}");
                    //保存获取到的门店ID
                    id_shop_pop = data.id_shop;
                    //POP只有一个机构
                    id_masteruser_pop = data.id_masteruser;

                    //登录时保存机构
                    if (BaseUtil.ini.GetValue(Global.Remember, "MASTERUSER") != id_masteruser_pop)
                    {
                        //移除商品数据文件
                        if (File.Exists(DirUtil.ItemData))
                        {
                            // Same clearing rule as Login, but keyed on MASTERUSER. It also
                            // removes label resources and categories, and deletes the database
                            // even when Login received a model. The Product/CODE ini value is set
                            // to null as well.
                            File.Delete(DirUtil.ItemData);
                        }
                        //移除模板数据文件
                        if (File.Exists(DirUtil.LabelTemplate))
                        {
                            File.Delete(DirUtil.LabelTemplate);
                        }
                        if (File.Exists(DirUtil.LabelResource))
                        {
                            File.Delete(DirUtil.LabelResource);
                        }
                        //移除商品分类文件
                        if (File.Exists(DirUtil.LabelCategory))
                        {
                            File.Delete(DirUtil.LabelCategory);
                        }

                        if (File.Exists(DirUtil.DataBase))
                        {
                            File.Delete(DirUtil.DataBase);//移除数据库
                            DbUpdateBLL.Update();
                        }

                        BaseUtil.ini.SetValue("Product", "CODE", null);
                    }
                    // Saved after the comparison, so the next login compares against this master
                    // user.
                    BaseUtil.ini.SetValue(Global.Remember, "MASTERUSER", id_masteruser_pop);

                    id_user_pop = data.id_user;
                    LoginInfo_POP.id_masteruser = data.id_masteruser;
                    LoginInfo_POP.accType = data.accType;

                    // Only the POP type copies the POP ids into the main session fields and
                    // LoginInfo; CYPOP and SHPOP keep the ids from their own branch.
                    if (PUtil.TYPE == PTYPE.POP)
                    {
                        id_shop = data.id_shop;//换回零售后台的Id_shop
                        id_masteruser = data.id_masteruser;
                        this.id_user = data.id_user;
                        LoginInfo.id_masteruser = data.id_masteruser;
                        LoginInfo.mc_shop = data.mc_shop;
                        LoginInfo.mc_user = data.username;
                    }

                    // Serialised before the module merge below, so DirUtil.UserData holds the
                    // record as received; the merged templates go only to ComponentData.
                    var userData = JsonConvert.SerializeObject(data, "", false, false);

                    var moduleTemplate = data.moduleTemplate;
                    var moduleValue = data.moduleValue;
                    if (moduleTemplate != null
                        && moduleTemplate.Any()
                        && moduleValue != null
                        && moduleValue.Any())

                    {
                        foreach (var item in moduleTemplate)
                        {
                            // Each template item takes the first value entry with the same
                            // non-null name and copies its type, pic_path and content. Example: a
                            // template item named X takes those three values from the value entry
                            // named X. Items without a match keep their own values.
                            var code = moduleValue.FirstOrDefault(t => t.name != null && item.name != null && t.name == item.name);
                            if (code != null)
                            {
                                if (PUtil.TYPE == PTYPE.CYPOP)
                                {
                                    // For CYPOP, the local shop row for id_shop is read once per
                                    // matched item. Three fixed content strings (shop name,
                                    // address and phone fields) are replaced with the row's mc,
                                    // address and tel. A missing row gives null content.
                                    Tb_Shop shop = DAL.GetItem<Tb_Shop>(new { id = id_shop });
                                    if (code.name == "门店名称" && code.content == "XXX超市")
                                    {
                                        code.content = shop?.mc;
                                    }

                                    if (code.name == "门店地址" && code.content == "广州市天河区888路888号801")
                                    {
                                        code.content = shop?.address;
                                    }

                                    if (code.name == "联系电话" && code.content == "13800138000")
                                    {
                                        code.content = shop?.tel;
                                    }
                                }
                                item.type = code.type;
                                item.pic_path = code.pic_path;
                                item.content = code.content;
                            }
                            // icon is cleared on every template item, matched or not, before the
                            // list is written.
                            item.icon = null;
                        }
                        // ComponentData is written only when both lists are non-empty; otherwise
                        // the existing file stays unchanged.
                        TextUtil.WriteToFile(DirUtil.ComponentData, JsonConvert.SerializeObject(moduleTemplate, "", false, false));
                    }
                    TextUtil.WriteToFile(DirUtil.UserData, userData);
                    r.Level = ErrorLevel.Warning;
                    r.Message.Clear();
                    r.Message.Add("登录成功");
                    return r;
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("登录失败");
            }
            return r;
        }


        /// <summary>
        /// POP single sign-on for accounts from the other back ends. The request body is built from
        /// LoginInfo, so callers must fill LoginInfo first. The JSON is compressed by GZipUtil and
        /// sent as the single "data" field.
        /// </summary>
        private BaseResult PopSSOLogin(string username, string md5pwd)
        {         
            BaseResult r = new BaseResult() { Success = false };
            try
            {
                string acc = username;
                if(acc.Contains(":"))
                {
                    // Drops the merchant prefix: "m01:admin" is sent as acc "admin".
                    acc = acc.Split(':')[1];
                }
               
                var data = new Dictionary<string, string>
                {
                    { "id_cyuser", LoginInfo.id_cyuser },
                    { "username", LoginInfo.mc_user },
                    { "shop_type", LoginInfo.flag_master_shop?"1":"4" },
                    { "bm_shop", LoginInfo.bm_shop },
                    { "mc_shop", LoginInfo.mc_shop},
                    { "rq_login", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    { "acc", acc},
                    { "password", md5pwd},
                    { "flag_from","2"},//来源平台： 1-终端 2-客户端 3-小程序
                    { "os","windows"},
                    { "osversion", osversion},
                    { "mac", mac},
                    { "ip", ip},
                    { "computer", device_name}
                };

                var j = JsonConvert.SerializeObject(data, "", false, false);
                var z = GZipUtil.GZipCompressString(j);
                // The dictionary is reused: its fields are replaced by the one compressed payload.
                data.Clear();
                data.Add("data", z);
                r = WebDoPost(ApiUrl.POP_AccountService_AuthLogin, data, true, true, false);
                if (r.Success)
                {
                    var data2 = new
                    {
                        access_token = "",
                        appid = "",
                        id_shop = "",
                        id_user = "",
                        realname = "",
                        ticket = ""
                    };
                    data2 = JsonConvert.DeserializeAnonymousType($"{r.Data}", data2);
                    ticket_pop = data2.ticket;
                    appid_pop = data2.appid;
                    return GetUserData(data2.id_user);
                }
                else
                {
                    // A rejected SSO login is reported as a warning and keeps the server's
                    // message.
                    r.Level = ErrorLevel.Warning;
                }
            }
            catch (Exception ex)
            {
                Log.Info($"Exception=>" + ex.Message);
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("登录失败");
            }

            return r;
        }

        /// <summary>
        /// Registers this machine as a terminal once. If an id_lszd is already stored in Ts_Local,
        /// it is reused without any request. Otherwise a signed registration is posted, and the
        /// returned id, the current mac and discern_no are stored so the next call finds them.
        /// </summary>
        private BaseResult AddLszd()
        {
            BaseResult result = new BaseResult() { Success = true };
            try
            {
                //数据层查询id_lszd
                string value = DAL.GetItem<Ts_Local>(new { bm = "id_lszd" })?.value;
                //说明数据库有此Id_lszd的参数
                if (!string.IsNullOrEmpty(value))
                {
                    id_lszd = value;
                    return result;
                }
                var d = new Dictionary<string, string> 
                { 
                    { "computer", device_name },//电脑名称
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "mac", mac },
                    { "os", "Windows" },
                    { "osversion", SystemUtil.GetOSVersion() },
                    { "app_type", "label_print" }
                };
                string sign = SignUtil.SignRequest(d, Global.SignKey);
                d.Add("sign", sign);
                
                Log.Info("开始验证零售终端");
                // Returns DoPost's result, with an extra message added when registration is
                // refused.
                result = DoPost(ApiUrl.SystemService_LszdRegister, d, false, true);
                if (result.Success)
                {
                    var model = new { id = "", discern_no = "" };
                    var j = JsonConvert.DeserializeAnonymousType(result.Data?.ToString() ?? "", model);
                    id_lszd = j.id;

                    List<Ts_Local> lis = new List<Ts_Local>() 
                    { 
                        new Ts_Local(){bm = "id_lszd", value = j.id },
                        new Ts_Local(){bm = "mac", value = mac },
                        new Ts_Local(){bm = "lszd_discern_no", value = j.discern_no }
                    };

                    DAL.BatchInsert(lis);
                    result.Success = true;
                }
                else
                {
                    result.Success = false;
                    result.Message.Add("终端不可用，请联系供应商。");
                }
            }
            catch (Exception)
            {

            }

            return result;
        }

        /// <summary>
        /// Asks the server whether this terminal is stopped. The mac stored by AddLszd is preferred
        /// over the current one, so the lookup matches the registered terminal.
        /// </summary>
        private BaseResult GetLszd()
        {
            BaseResult result = new BaseResult() { Success = true};
            
            try
            {
                string value = DAL.GetItem<Ts_Local>(new { bm = "mac" })?.value;
                if(string.IsNullOrEmpty(value))
                {
                    value = mac;
                }

                var d = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "mac", value },
                    { "app_type", "label_print" }
                };

                Log.Info("开始获取零售终端");
                result = DoPost(ApiUrl.SystemService_GetPosLszd, d, true, true);
                if (result.Success)
                {
                    var model = new { flag_stop = 0};
                    var j = JsonConvert.DeserializeAnonymousType(result.Data?.ToString() ?? "", model);
                    
                    // flag_stop 1 turns the result into a warning failure; any other reply passes
                    // DoPost's result through unchanged.
                    if(j.flag_stop == 1)
                    {
                        result.Success = false;
                        result.Message.Clear();
                        result.Message.Add("终端被停用，请在后台POS管理查看。");
                        result.Level = ErrorLevel.Warning;
                        return result;
                    }
                }

            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
