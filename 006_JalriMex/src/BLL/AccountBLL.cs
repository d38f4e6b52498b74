/*
 * Signs a user in against one of several back ends, picked by the global product type PUtil.TYPE.
 * It then copies the returned identity into inherited session fields and the static LoginInfo and
 * LoginInfo_POP holders. Each branch reads username and password from a Hashtable and hashes the
 * password with MD5. It then either takes a ready Account passed under the "model" key or calls a
 * login service through DoPost or DoPostPop. When the master user or store remembered in the ini
 * file differs from the new one, cached item data and label templates are deleted, and in some
 * paths the local database is deleted and rebuilt through DbUpdateBLL. The POS branches also
 * register and check a retail terminal, and the POP-based branches end with a POP login that loads
 * user data and merges component templates into a local file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;
using System.Collections;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.BLL
{
    /// <summary>
    /// 账户相关BLL
    /// </summary>
    public class AccountBLL : BaseBLL, JalriMex.IBLL.IAccountBLL
    {
        /// <summary>
        /// Rebuilds the local database. It is invoked right after the database file is deleted on
        /// an account or store change, so it must be assigned before Login or GetUserData can reach
        /// that path.
        /// </summary>
        public IBLL.IDbUpdateBLL DbUpdateBLL { get; set; }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="ht">用户名密码</param>
        /// <returns></returns>
        public async Task<BaseResult> Login(Hashtable ht)
        {
            // Starts as a failure. Each branch either returns its own result or leaves br for the
            // message clean-up at the end of the method.
            var br = new BaseResult() { Success = false };

            try
            {
                // string.Format turns a missing key (null) into an empty string instead of
                // throwing, so username and password are never null below.
                var username = string.Format("{0}", ht["username"]);
                var password = string.Format("{0}", ht["password"]);
                // The services in this method receive only this MD5 hash, never the plain
                // password; the cached-account check in the LBL branch also compares against it.
                var md5pwd = EncryptUtil.Md5(password);

                // ESL branch: a caller-supplied Account skips the network; otherwise the login
                // service's logininfo object is copied field by field into a new Account.
                if (PUtil.TYPE == PTYPE.ESL)
                {
                    Account account = null;
                    var reg_esl_type = null as string;
                    // The pattern match both checks the type and binds accountModel; a "model"
                    // value of any other type is treated as absent.
                    if (ht.ContainsKey("model") && ht["model"] is Account accountModel)
                    {
                        // A supplied model with no registered tag type is treated as type "2",
                        // which the block below maps to EPD; the domain is taken from its
                        // busin_url.
                        reg_esl_type = accountModel.reg_esl_type ?? "2";
                        domain = accountModel.busin_url;
                        account = accountModel;
                    }
                    else
                    {
                        var parameter = new Dictionary<string, string>()
                        {
                            { "username", username },
                            { "password", md5pwd }
                        };
                        // The result replaces br, so a failed call keeps the service's own
                        // messages for the clean-up at the end.
                        br = await DoPost(ApiUrl.AccountService_Login, parameter, true);
                        if (br.Success)
                        {
                            //登录注册价签类型：1：LCD屏 2：墨水屏
                            account = new Account();
                            // The anonymous object only describes the JSON shape that
                            // DeserializeAnonymousType fills; the login data sits under logininfo,
                            // with the shop name nested in id_shop_info.mc.
                            var resModel = new { logininfo = new { name = "", id_shop = "", reg_esl_type = "", id_masteruser = "", id_user = "", id_shop_info = new { mc = "" }, appid = "", appsecret = "" } };
                            resModel = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), resModel);

                            reg_esl_type = resModel.logininfo.reg_esl_type;
                            account.id_shop = resModel.logininfo.id_shop;
                            account.id_user_master = resModel.logininfo.id_masteruser;
                            account.id_user = resModel.logininfo.id_user;
                            account.mc_shop = resModel.logininfo.id_shop_info.mc;
                            account.mc_user = resModel.logininfo.name;
                            account.appid = resModel.logininfo.appid;
                            account.appsecret = resModel.logininfo.appsecret;
                            resModel = null;
                        }
                    }
                    // Success requires a non-empty id_user; an account without one falls through
                    // to the generic failure message at the end.
                    if (account != null && !string.IsNullOrEmpty(account.id_user))
                    {
                        // On a master user change, cached item data and the label template are
                        // removed. The database is dropped and rebuilt only when the login came
                        // from the service rather than from a supplied model.
                        if (BaseUtil.ini.GetValue(Global.Remember, "ID_MASTERUSER") != account.id_user_master)
                        {
                            //主用户ID发生改变，清零labelbuild.db、标签模板、素材
                            if (File.Exists(DirUtil.ItemData))
                            {
                                File.Delete(DirUtil.ItemData);
                            }
                            if (File.Exists(DirUtil.LabelTemplate))
                            {
                                File.Delete(DirUtil.LabelTemplate);
                            }
                            if (!ht.ContainsKey("model") && File.Exists(DirUtil.DataBase))
                            {
                                File.Delete(DirUtil.DataBase);
                                DbUpdateBLL.Update();
                            }
                        }

                        {
                            //记录当前注册价签类型
                            BaseUtil.ini.SetValue(Global.Remember, "RegEslType", reg_esl_type);
                            // Type "1" selects LCD and "2" selects EPD. Any other value leaves
                            // EditionConfig.STYPE and the stored SType unchanged, although
                            // RegEslType is still written above.
                            if (reg_esl_type == "1")
                            {
                                EditionConfig.STYPE = JalriMex.LabelBuild.Model.Enums.ESLTYPE.LCD;
                                BaseUtil.ini.SetValue(Global.Remember, "SType", EditionConfig.STYPE.ToString());
                                Log.Info("用户注册价签类型：LCD屏");
                            }
                            else if (reg_esl_type == "2")
                            {
                                EditionConfig.STYPE = JalriMex.LabelBuild.Model.Enums.ESLTYPE.EPD;
                                BaseUtil.ini.SetValue(Global.Remember, "SType", EditionConfig.STYPE.ToString());
                                Log.Info("用户注册价签类型：墨水屏");
                            }
                        }
                        // Stored so the next login can compare it for a master user change.
                        BaseUtil.ini.SetValue(Global.Remember, "ID_MasterUser", account.id_user_master);
                        // These inherited fields hold the session identity; AddLszd, GetLszd and
                        // GetUserData read id_shop and id_masteruser from them.
                        id_shop = account.id_shop;
                        id_masteruser = account.id_user_master;
                        id_user = account.id_user;
                        appid = account.appid;
                        appsecret = account.appsecret;

                        LoginInfo.id_masteruser = account.id_user_master;
                        LoginInfo.mc_shop = account.mc_shop;
                        LoginInfo.mc_user = account.mc_user;

                        LoginInfo_POP.id_masteruser = id_masteruser;

                        // br may still hold the service's response here, so its messages are
                        // replaced; Level is set to Warning even on success.
                        br.Success = true;
                        br.Level = ErrorLevel.Warning;
                        br.Message.Clear();
                        br.Message.Add("登录成功");
                        return br;
                    }

                    account = null;
                    reg_esl_type = null;
                }
                else if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYPOP)
                {
                    // A full-width colon typed in the account name is normalised to an ASCII
                    // colon, so the same account typed either way gives the same username.
                    if (username.Contains("："))
                    {
                        username = username.Replace("：", ":");
                    }

                    Account account = null;
                    // A supplied model is adjusted so that data requests go to its busin_url and
                    // the price-tag redirect below stays off (is_label_to_pricetag is 0).
                    if (ht.ContainsKey("model") && ht["model"] is Account accountModel)
                    {
                        //公用平台话术资料维护传递信息
                        accountModel.pricetag_domain = Global.UrlESL;
                        accountModel.is_label_to_pricetag = 0;
                        accountModel.data_url = accountModel.busin_url;
                        account = accountModel;
                    }
                    else if (System.IO.File.Exists(DirUtil.UserData))
                    {
                        // The cached user file is reused only when the current domain, the
                        // username and the password hash all match, and the data URL, user id,
                        // master shop id and service address are all non-empty. Otherwise account
                        // is reset to null and the service is called.
                        var userData = TextUtil.ReadToFile(DirUtil.UserData);
                        account = JsonConvert.DeserializeObject<Account>(string.Format("{0}", userData));
                        if (account != null)
                        {
                            //判断账号信息正确性
                            if (domain == account.appserviceadress && account.username == username && account.password == md5pwd && !string.IsNullOrEmpty(account.data_url) && !string.IsNullOrEmpty(account.id_user) && !string.IsNullOrEmpty(account.id_shop_master) && !string.IsNullOrEmpty(account.appserviceadress))
                            {
                                username = account.username;
                                md5pwd = account.password;
                                // Marks success here because a cache hit skips the service call
                                // that would otherwise set br.
                                br.Success = true;
                            }
                            else
                            {
                                account = null;
                            }
                        }
                        userData = null;
                    }

                    // Reached when no model was supplied, no cache file exists, or the cache check
                    // failed.
                    if (account == null)
                    {
                        //调佣登录接口
                        var parameter = new Dictionary<string, string>()
                        {
                            { "username", username },
                            { "pwd", md5pwd }
                        };
                        // The sign is computed over username and pwd only; bm_soft and rq_version
                        // are added after signing and are not part of it.
                        parameter.Add("sign", SignUtil.SignRequest(parameter, Global.SignKey));
                        parameter.Add("bm_soft", "2");
                        parameter.Add("rq_version", VersionUtil.WinVersion);
                        br = await DoPost(ApiUrl.AccountService_ThirdLogin, parameter);
                        if (br.Success)
                        {
                            // The returned account is saved with the entered username and hash,
                            // which is what the cache check above compares on the next login.
                            account = JsonConvert.DeserializeObject<Account>(string.Format("{0}", br.Data));
                            if (account != null)
                            {
                                //从本地读取替换密码
                                account.username = username;
                                account.password = md5pwd;
                                var userData = JsonConvert.SerializeObject(account, "", false, false);
                                TextUtil.WriteToFile(DirUtil.UserData, userData);
                                userData = null;
                            }
                        }
                        else
                        {
                            // A failed service call returns at once, skipping the message clean-up
                            // at the end.
                            br.Success = false;
                            return br;
                        }
                        parameter = null;
                    }

                    if (account != null && !string.IsNullOrEmpty(account.id_user))
                    {
                        // On a store change, cached item data and templates are cleared; the
                        // database is deleted and rebuilt only when no model was supplied.
                        if (BaseUtil.ini.GetValue(Global.Remember, "STOREID") != account.id_shop)
                        {
                            //门店ID发生改变，清零labelbuild.db、标签模板
                            if (File.Exists(DirUtil.ItemData))
                            {
                                File.Delete(DirUtil.ItemData);
                            }
                            if (File.Exists(DirUtil.LabelTemplate))
                            {
                                File.Delete(DirUtil.LabelTemplate);
                            }
                            if (!ht.ContainsKey("model") && File.Exists(DirUtil.DataBase))
                            {
                                File.Delete(DirUtil.DataBase);
                                DbUpdateBLL.Update();
                            }
                        }

                        // Remembered so the next login can detect a store change.
                        BaseUtil.ini.SetValue(Global.Remember, "StoreID", account.id_shop);
                        id_shop = account.id_shop;
                        id_cyuser = account.id_cyuser;
                        data_url = account.data_url;
                        id_masteruser = account.id_user_master;
                        id_user = account.id_user;
                        domain_esl = account.pricetag_domain;
                        // The current shop counts as the master shop when its id equals
                        // id_shop_master.
                        flag_master_shop = account.id_shop == account.id_shop_master;
                        mc_shop = account.mc_shop;
                        var busin_url = BaseUtil.ini.GetValue(Global.Remember, "BUSIN_URL");
                        // A remembered BUSIN_URL overrides the account's appserviceadress. When
                        // is_label_to_pricetag is 1 and pricetag_domain is non-empty, that domain
                        // overrides both. Example: BUSIN_URL empty, appserviceadress A, flag 1,
                        // pricetag_domain B gives B.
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

                        // Kept so Get can repeat the POP single sign-on later with the same
                        // account and hash.
                        LoginInfo.account = username;
                        LoginInfo.password = md5pwd;

                        BaseUtil.ini.SetValue(Global.Remember, "STORES", account.id_shop);
                        // Terminal registration and the status check run only for logins without a
                        // model that are not redirected to the price-tag domain; GetLszd's result
                        // decides whether login stops here.
                        if (!ht.ContainsKey("model") && account.is_label_to_pricetag != 1)
                        {
                            var res1 = await AddLszd();
                            br = await GetLszd();

                            if (!br.Success)
                            {
                                //终端不可用
                                return br;
                            }
                        }

                        //调POP端登录接口
                        if (PUtil.TYPE == PTYPE.CYPOP)
                        {
                            // CYPOP also needs a POP session. PopSSOLogin reads the LoginInfo
                            // values set just above, so this call must stay after them.
                            br = await PopSSOLogin(username, md5pwd);
                            if (!br.Success)
                            {
                                return br;
                            }
                        }
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add("登录成功");
                        return br;
                    }

                    account = null;
                }
                else if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    ExternalUserInfo externalUser = null;
                    // A supplied model becomes an ExternalUserInfo whose shop list holds one entry
                    // built from the model's own shop code, id and name.
                    if (ht.ContainsKey("model") && ht["model"] is Account accountModel)
                    {
                        //公用平台话术资料维护传递信息
                        accountModel.pricetag_domain = Global.UrlESL;
                        accountModel.is_label_to_pricetag = 0;
                        accountModel.data_url = accountModel.busin_url;
                        externalUser = new ExternalUserInfo()
                        {
                            id_cyuser = accountModel.id_cyuser,
                            id_gsjg = accountModel.id_shop,
                            id_masteruser = accountModel.id_user_master,
                            id_user = accountModel.id_user,
                            mc_user = accountModel.mc_user,
                            shopList = new List<ShopList> { new ShopList() { bm = accountModel.bm_shop, id = accountModel.id_shop, mc = accountModel.mc_shop } }
                        };
                    }

                    if (externalUser == null)
                    {
                        if (username.Contains("："))
                        {
                            username = username.Replace("：", ":");
                        }

                        // For the LHY edition the account must be given in merchant:user form.
                        if (!username.Contains(":") && EditionConfig.NAME == PNAME.LHY)
                        {
                            br.Success = false;
                            br.Message.Clear();
                            br.Message.Add("请输入主用户账号");
                            return br;
                        }

                        var parameter = new Dictionary<string, string>();
                        // Example: "m01:alice" sends merchant "m01" and username "alice", and
                        // keeps "m01" in the inherited merchant field. Only the first two parts of
                        // the split are used.
                        if (username.Contains(":"))
                        {
                            var userList = username.Split(':');
                            merchant = userList[0];
                            username = userList[1];
                            parameter.Add("merchant", merchant);
                        }

                        parameter.Add("username", username);
                        parameter.Add("password", md5pwd);

                        // The sign covers merchant (when present), username and password.
                        parameter.Add("sign", SignUtil.SignRequest(parameter, Global.SignKey));
                        br = await DoPost(ApiUrl.ExternalService_GetUserInfo, parameter);
                        if (br.Success)
                        {
                            externalUser = JsonConvert.DeserializeObject<ExternalUserInfo>(string.Format("{0}", br.Data));
                        }
                    }

                    if (externalUser != null)
                    {
                        id_shop = externalUser.id_gsjg;
                        // The master user id falls back to "1" when the service omits it.
                        id_masteruser = externalUser.id_masteruser ?? "1";
                        id_user = externalUser.id_user;
                        id_cyuser = externalUser.id_cyuser;
                        // The shop list from the response is written to the shop data file.
                        var shoplist = JsonConvert.SerializeObject(externalUser.shopList, "", false, false);
                        TextUtil.WriteToFile(DirUtil.ShopData, shoplist);
                        // The domain comes from the remembered URL setting, not from the response.
                        domain = BaseUtil.ini.GetValue(Global.Remember, "URL");

                        LoginInfo.id_masteruser = id_masteruser;
                        LoginInfo.mc_user = externalUser?.mc_user ?? username;
                        // Shop name and code are looked up in shopList by the current id_shop;
                        // with no match or no list they stay null.
                        LoginInfo.mc_shop = externalUser.shopList?.FirstOrDefault(t => t.id == id_shop)?.mc;
                        LoginInfo.id_cyuser = externalUser.id_cyuser;
                        // The master shop here is the one whose id_gsjg is "1".
                        LoginInfo.flag_master_shop = externalUser.id_gsjg == "1";
                        LoginInfo.bm_shop = externalUser.shopList?.FirstOrDefault(t => t.id == id_shop)?.bm;
                        LoginInfo.account = username;
                        LoginInfo.password = md5pwd;

                        if (PUtil.TYPE == PTYPE.SHPOP)
                        {
                            // SHPOP needs id_cyuser for the POP single sign-on. When it is empty,
                            // login stops with a warning asking for a back-end upgrade.
                            if (string.IsNullOrEmpty(externalUser.id_cyuser))
                            {
                                br.Success = false;
                                br.Message.Clear();
                                br.Message.Add("请升级后台系统到最新版本");
                                br.Level = ErrorLevel.Warning;
                                return br;
                            }

                            br = await PopSSOLogin(username, md5pwd);
                            if (!br.Success)
                            {
                                return br;
                            }
                        }

                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add("登录成功");
                        return br;
                    }
                    // No user info was obtained, so the service result is returned as is, without
                    // the message clean-up at the end.
                    return br;
                }
                else if (PUtil.TYPE == PTYPE.CHST)
                {
                    if (username.Contains("："))
                    {
                        username = username.Replace("：", ":");
                    }

                    // CHST always requires the merchant:user form.
                    if (!username.Contains(":"))
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("请输入主用户账号");
                        return br;
                    }

                    var parameter = new Dictionary<string, string>();
                    if (username.Contains(":"))
                    {
                        var userList = username.Split(':');
                        merchant = userList[0];
                        username = userList[1];
                        // Unlike the previous branch, the merchant is sent under code_merchant.
                        parameter.Add("code_merchant", merchant);
                    }

                    // The hash is lowercased before use, and this lowercase form is also what
                    // LoginInfo.password keeps below.
                    md5pwd = md5pwd.ToLower();

                    parameter.Add("username", username);
                    parameter.Add("password", md5pwd);
                    parameter.Add("sign", SignUtil.SignRequest(parameter, Global.SignKey));

                    br = await DoPost(ApiUrl.ExternalService_GetUserInfo, parameter);

                    if (br.Success)
                    {
                        var res = new { code_merchant = "", bm_cyuser = "", bm_merchant = "", id_cyuser = "", mc_merchant = "", bm_store = "", mc_store = "", mc_user = "", id_store = "", id_merchant = "", id = "" };
                        res = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), res);
                        // Here the remembered STOREID is compared with and set to id_merchant,
                        // while id_shop takes id_store.
                        if (BaseUtil.ini.GetValue(Global.Remember, "STOREID") != res.id_merchant)
                        {
                            //门店ID发生改变，清零labelbuild.db、标签模板
                            if (File.Exists(DirUtil.ItemData))
                            {
                                File.Delete(DirUtil.ItemData);
                            }
                            if (File.Exists(DirUtil.LabelTemplate))
                            {
                                File.Delete(DirUtil.LabelTemplate);
                            }
                            if (!ht.ContainsKey("model") && File.Exists(DirUtil.DataBase))
                            {
                                File.Delete(DirUtil.DataBase);
                                DbUpdateBLL.Update();
                            }
                        }
                        BaseUtil.ini.SetValue(Global.Remember, "STOREID", res.id_merchant);
                        id_shop = res.id_store;
                        // The master user is the merchant id, with "1" as the fallback when it is
                        // absent.
                        id_masteruser = res.id_merchant ?? "1";
                        id_user = res.id;
                        id_cyuser = res.id_cyuser;
                        bm_shop = res?.bm_store;
                        mc_shop = res?.mc_store;
                        domain = BaseUtil.ini.GetValue(Global.Remember, "URL");
                        
                        LoginInfo.id_masteruser = id_masteruser;
                        LoginInfo.mc_user = res?.mc_user ?? username;
                        LoginInfo.mc_shop = res?.mc_store;
                        LoginInfo.id_cyuser = id_cyuser;
                        // The master shop is the one whose id_store is "1".
                        LoginInfo.flag_master_shop = res?.id_store == "1";
                        LoginInfo.bm_shop = res?.bm_store;
                        LoginInfo.account = username;
                        LoginInfo.password = md5pwd;
                        // On this platform the signing key also serves as the session ticket.
                        ticket = Global.SignKey;

                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add("登录成功");
                        return br;
                    }
                    parameter = null;
                }
                else if (PUtil.TYPE == PTYPE.POP)
                {
                    // Pure POP logs in directly; a success is returned unchanged, and a failure
                    // goes through the clean-up below.
                    var res = await PopLogin(username, md5pwd);
                    if (res.Success)
                    {
                        return res;
                    }
                    br = res;
                }
            }
            catch (Exception e)
            {
                // Any exception inside a branch ends the login with the default failure message;
                // only the exception message is logged.
                Log.Error(e.Message ?? "");
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("登录失败");
            }
            // Only the first message is kept, and it is replaced by the default failure text when
            // it is missing or empty. Example: ["x","y"] becomes ["x"]; an empty list becomes the
            // default.
            var title = br.Message.FirstOrDefault();
            br.Message.Clear();
            br.Message.Add(String.IsNullOrEmpty(title) ? "登录失败" : title);
            return br;
        }

        /// <summary>
        /// poC端登录
        /// </summary>
        /// <param name="username">账号</param>
        /// <param name="md5pwd">密码md5加密</param>
        /// <returns></returns>
        private async Task<BaseResult> PopLogin(string username, string md5pwd)
        {
            // Sends the account, the hash and this machine's OS version, MAC, IP and name to the
            // POP login service.
            var br = new BaseResult() { Success = false };

            try
            {
                //调佣登录接口
                var parameter = new Dictionary<string, string>()
                {
                    { "acc", username },
                    { "pwd", md5pwd },
                    { "os", "windows" },
                    { "osversion", osversion },
                    { "mac", mac },
                    { "ip", ip },
                    { "computer", device_name }
                };

                br = await DoPostPop(ApiUrl.POP_AccountService_Login, parameter);
                if (br.Success)
                {
                    var brModel = new { name = "", id_user = "", ticket = "", mc_user = "", id_shop = "", username = "", mc_shop = "", appid = "" };
                    brModel = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), brModel);
                    // ticket_pop and appid_pop are stored before GetUserData runs, because
                    // GetUserData writes appid_pop to the ini file.
                    ticket_pop = brModel.ticket;
                    appid_pop = brModel.appid;

                    // The login response itself is not returned; the caller gets GetUserData's
                    // result.
                    return await GetUserData(brModel.id_user);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message ?? "");
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("登录失败");
            }
            return br;
        }

        /// <summary>
        /// 获取用户数据
        /// </summary>
        /// <param name="id_user"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetUserData(string id_user)
        {
            var br = new BaseResult() { Success = false };

            try
            {
                var parameter = new Dictionary<string, string>()
                {
                    { "id_user", id_user }
                };

                // Loads the full POP user record; its success decides the login outcome.
                br = await DoPostPop(ApiUrl.POP_AccountService_GetUserData, parameter, true, true, true);
                if (br.Success)
                {
                    //设置AppId
                    BaseUtil.ini.SetValue(Global.Remember, "APPID", appid_pop);

                    var userModel = JsonConvert.DeserializeObject<Tb_User_Pop>(string.Format("{0}", br.Data));

                    id_shop_pop = userModel.id_shop;
                    id_masteruser_pop = userModel.id_masteruser;

                    // A master user change here wipes more than Login does: item data, templates,
                    // label resources, categories and the database. The database is rebuilt
                    // whenever its file exists, and the stored Product CODE is also cleared.
                    if (BaseUtil.ini.GetValue(Global.Remember, "MASTERUSER") != id_masteruser_pop)
                    {
                        //主用户ID发生改变，清零labelbuild.db、标签模板
                        if (File.Exists(DirUtil.ItemData))
                        {
                            File.Delete(DirUtil.ItemData);
                        }
                        if (File.Exists(DirUtil.LabelTemplate))
                        {
                            File.Delete(DirUtil.LabelTemplate);
                        }

                        if (File.Exists(DirUtil.LabelResource))
                        {
                            File.Delete(DirUtil.LabelResource);
                        }
                        if (File.Exists(DirUtil.LabelCategory))
                        {
                            File.Delete(DirUtil.LabelCategory);
                        }
                        if (File.Exists(DirUtil.DataBase))
                        {
                            File.Delete(DirUtil.DataBase);
                            DbUpdateBLL.Update();
                        }

                        //清除人卡绑定信息
                        BaseUtil.ini.SetValue("Product", "CODE", null);
                    }
                    // Written after the wipe so the next call compares against this user.
                    BaseUtil.ini.SetValue(Global.Remember, "MASTERUSER", id_masteruser_pop);

                    id_user_pop = userModel.id_user;
                    LoginInfo_POP.id_masteruser = userModel.id_masteruser;
                    LoginInfo_POP.accType = userModel.accType;

                    // Only pure POP adopts the POP user as the main session; other types keep the
                    // identity set in Login and update only the _pop fields.
                    if (PUtil.TYPE == PTYPE.POP)
                    {
                        id_shop = userModel.id_shop;
                        id_masteruser = userModel.id_masteruser;
                        this.id_user = userModel.id_user;
                        LoginInfo.id_masteruser = userModel.id_masteruser;
                        LoginInfo.mc_shop = userModel.mc_shop;
                        LoginInfo.mc_user = userModel.username;
                    }

                    // Serialized before the merge loop below, so the user file keeps the template
                    // items as received.
                    var userData = JsonConvert.SerializeObject(userModel, "", false, false);
                    var coms1 = userModel.moduleTemplate;
                    var coms2 = userModel.moduleValue;

                    // The merge runs only when both the template and value lists are non-empty;
                    // otherwise no component file is written.
                    if (coms1 != null && coms1.Any() && coms2 != null && coms2.Any())
                    {
                        foreach (var item in coms1)
                        {
                            // Matches by name and takes the first value with that name; items with
                            // a null name never match.
                            var m1 = coms2.FirstOrDefault(t => t.name != null && item.name != null && t.name == item.name);
                            if (m1 != null)
                            {
                                // For CYPOP, a shop name, address or phone value that still holds
                                // its fixed sample content is replaced by the local shop record
                                // found by id_shop. A missing shop gives null.
                                if (PUtil.TYPE == PTYPE.CYPOP)
                                {
                                    var shop = DAL.GetItem<Tb_Shop>(m => m.id == id_shop);
                                    if (m1.name == "门店名称" && m1.content == "XXX超市")
                                    {
                                        m1.content = shop?.mc;
                                    }

                                    if (m1.name == "门店地址" && m1.content == "广州市天河区888路888号801")
                                    {
                                        m1.content = shop?.address;
                                    }

                                    if (m1.name == "联系电话" && m1.content == "13800138000")
                                    {
                                        m1.content = shop?.tel;
                                    }
                                }

                                // The matched value's type, picture path and content overwrite the
                                // template item's.
                                item.type = m1.type;
                                item.pic_path = m1.pic_path;
                                item.content = m1.content;
                            }
                            // The icon is cleared on every template item, matched or not, before
                            // the list is saved.
                            item.icon = null;
                        }
                        TextUtil.WriteToFile(DirUtil.ComponentData, JsonConvert.SerializeObject(coms1, "", false, false));
                    }

                    // The user file is written on every successful call, even when no component
                    // file was written.
                    TextUtil.WriteToFile(DirUtil.UserData, userData);
                    br.Level = ErrorLevel.Warning;
                    br.Message.Clear();
                    br.Message.Add("登录成功");
                    return br;
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message ?? "");
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("登录失败");
            }
            return br;
        }

        /// <summary>
        /// pop单点登录
        /// </summary>
        /// <param name="username">账户</param>
        /// <param name="md5pwd">密码md5加密</param>
        /// <returns></returns>
        private async Task<BaseResult> PopSSOLogin(string username, string md5pwd)
        {
            var br = new BaseResult() { Success = false };

            try
            {
                // Only the part after the colon is the POP account: "m01:alice" becomes "alice".
                var acc = username;
                if (acc.Contains(":"))
                {
                    acc = acc.Split(':')[1];
                }

                //调佣登录接口
                var parameter = new Dictionary<string, string>()
                {
                    { "id_cyuser", LoginInfo.id_cyuser },
                    { "username", LoginInfo.mc_user },
                    //1总店；4门店
                    { "shop_type", LoginInfo.flag_master_shop ? "1" : "4" },
                    { "bm_shop", LoginInfo.bm_shop },
                    { "mc_shop", LoginInfo.mc_shop },
                    { "rq_login", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "acc", acc },
                    { "password", md5pwd },
                    { "flag_from", PUtil.TYPE == PTYPE.SHPOP ? "2" : "1" },
                    { "os", "windows" },
                    { "osversion", osversion },
                    { "mac", mac },
                    { "ip", ip },
                    { "computer", device_name }
                };

                // The user fields come from LoginInfo, so Login must fill it first. shop_type is
                // "1" for the master shop and "4" otherwise, and flag_from is "2" for SHPOP and
                // "1" otherwise. The whole set is serialized to JSON, gzipped and sent as the
                // single data field.
                var data = JsonConvert.SerializeObject(parameter, "", false, false);
                string gzipdata = GZipUtil.GZipCompressString(data);
                parameter.Clear();
                parameter.Add("data", gzipdata);

                br = await DoPostPop(ApiUrl.POP_AccountService_AuthLogin, parameter);
                if (br.Success)
                {
                    var brModel = new { name = "", id_user = "", ticket = "", mc_user = "", id_shop = "", username = "", mc_shop = "", appid = "" };
                    brModel = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), brModel);
                    ticket_pop = brModel.ticket;
                    appid_pop = brModel.appid;

                    // As in PopLogin, a successful call continues into GetUserData, and that
                    // result is returned.
                    return await GetUserData(brModel.id_user);
                }
                // A failed call is marked as a warning and returned with the service's own
                // messages.
                br.Level = ErrorLevel.Warning;
            }
            catch (Exception e)
            {
                Log.Error(e.Message ?? "");
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("登录失败");
            }
            return br;
        }

        /// <summary>
        /// poC端获取用户数据
        /// </summary>
        /// <returns></returns>
        public async Task<BaseResult> Get()
        {
            var br = new BaseResult() { Success = false };

            try
            {
                // Repeats the POP single sign-on with the account and hash that the last Login
                // stored in LoginInfo.
                return await PopSSOLogin(LoginInfo.account, LoginInfo.password);
            }
            catch (Exception e)
            {
                Log.Error(e.Message ?? "");
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("登录失败");
            }
            return br;
        }

        /// <summary>
        /// 本地添加零售终端
        /// </summary>
        /// <returns></returns>
        private async Task<BaseResult> AddLszd()
        {
            // Starts as success, so a terminal id already stored locally returns success without
            // any request.
            var br = new BaseResult() { Success = true };

            try
            {
                // A terminal id saved earlier in Ts_Local is reused and only copied into id_lszd.
                var local_id_lszd = DAL.GetItem<Ts_Local>(t => t.bm == "id_lszd")?.value;
                if (!string.IsNullOrEmpty(local_id_lszd))
                {
                    id_lszd = local_id_lszd;
                    return br;
                }

                // Declared dynamic, so the Add call and the signing call below are bound at run
                // time.
                dynamic dic = new Dictionary<string, string>()
                {
                    { "computer", device_name },
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "mac", mac },
                    { "os", "Windows" },
                    { "osversion", osversion },
                    { "app_type", "label_print" }
                };

                // The sign covers every registration field listed above.
                dic.Add("sign", SignUtil.SignRequest(dic, Global.SignKey));
                Log.Info("开始验证零售终端");
                br = await DoPost(ApiUrl.SystemService_LszdRegister, dic);
                if (br.Success)
                {
                    var resModel = new { id = "", discern_no = "" };
                    var model = JsonConvert.DeserializeAnonymousType(br.Data?.ToString() ?? "", resModel);
                    id_lszd = model.id;
                    var localList = new List<Ts_Local>()
                    {
                        new Ts_Local()
                        {
                           bm = "id_lszd",
                           value = model.id
                        },
                        new Ts_Local()
                        {
                           bm = "mac",
                           value = mac
                        },
                        new Ts_Local()
                        {
                           bm = "lszd_discern_no",
                           value = model.discern_no
                        }
                    };
                    // Saves the terminal id, this machine's MAC and the discern number. Later
                    // logins then skip registration, and GetLszd sends the same MAC.
                    DAL.BatchInsert(localList);
                    br.Success = true;
                }
                else
                {
                    // A registration failure adds a terminal-unavailable message to the service's
                    // result.
                    br.Success = false;
                    br.Message.Add("终端不可用，请联系供应商。");
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are caught without logging, and br is returned as it stood.
            return br;
        }

        /// <summary>
        /// 调用POS接口获取零售终端
        /// </summary>
        /// <returns></returns>
        private async Task<BaseResult> GetLszd()
        {
            // Starts as success; only a failed service call or flag_stop 1 makes it fail.
            var br = new BaseResult() { Success = true };

            try
            {
                //Pos前置机提交终端
                var mac = DAL.GetItem<Ts_Local>(t => t.bm == "mac")?.value;
                // Prefers the MAC stored at registration so the check uses the MAC the terminal
                // was registered with, and falls back to the current one.
                if (string.IsNullOrEmpty(mac))
                {
                    mac = this.mac;
                }
                dynamic dic = new Dictionary<string, string>()
                {
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "mac", mac },
                    { "app_type", "label_print" }
                };

                Log.Info("开始获取零售终端");
                // Unlike the registration call, this request carries no sign field.
                br = await DoPost(ApiUrl.SystemService_GetPosLszd, dic, true);
                if (br.Success)
                {
                    var resModel = new { flag_stop = 0 };
                    var model = JsonConvert.DeserializeAnonymousType(br.Data?.ToString() ?? "", resModel);
                    // flag_stop 1 marks the terminal as disabled; login is stopped with a warning.
                    if (model?.flag_stop == 1)
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("终端被停用，请在后台POS管理查看。");
                        br.Level = ErrorLevel.Warning;
                        return br;
                    }
                }
            }
            catch (Exception)
            {
            }
            // As in AddLszd, exceptions are caught without logging, and br is returned.
            return br;
        }
    }
}
