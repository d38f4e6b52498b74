// Stand-in of the cloud servers' sign-in (a plain stand-in, not the real service): the accounts of
// accounts.json in the state folder (seeded from data/accounts.json), each with its edition,
// account name and password; a wrong password or an unknown account is refused with a message.
// It answers the sign-in paths of every edition (main /AccountService/Login for ESL,
// /AccountService/ThirdLogin for LBL and CYPOP, /ExternalService/GetUserInfo for CYVIBEX, SHPOP
// and CHST, the POP server's /AccountService/Login, AuthLogin and GetUserData), POP registration
// and password reset (/AccountService/Register, /AccountService/Reset) with the captcha picture
// (/UtilityService/CaptchaCode) and the SMS code (/UtilityService/SendSms: no message is sent; the
// code is kept in sms.json and written to the console). Addresses in the replies point back at
// this server as the program reached it. GetUserInfo lists the merchant's stores (tb_shop) for
// CYVIBEX and SHPOP.
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        const string WrongPassword = "账号或密码错误";

        void RegisterLogin()
        {
            // The main server and the POP server share the path; the POP sign-in sends acc/pwd.
            Map("/AccountService/Login", r => r["acc"] != null ? PopLogin(r, r["acc"], r["pwd"]) : EslLogin(r));
            Map("/AccountService/ThirdLogin", ThirdLogin);
            Map("/ExternalService/GetUserInfo", GetUserInfo);
            Map("/AccountService/AuthLogin", r =>
            {
                var data = (JObject)r.Json("data");
                return PopLogin(r, $"{data?["acc"]}", $"{data?["password"]}");
            });
            Map("/AccountService/GetUserData", GetUserData);
            Map("/UtilityService/CaptchaCode", Captcha);
            Map("/UtilityService/SendSms", SendSms);
            Map("/AccountService/Register", Register);
            Map("/AccountService/Reset", Reset);
        }

        /// <summary>Upper-case hex MD5 of UTF-8 text, as the program sends passwords.</summary>
        public static string LoginMd5(string text) =>
            BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");

        /// <summary>The account of an edition (or of a list of editions) whose name and MD5 password match.</summary>
        JObject Account(string editions, string username, string md5, string merchant = null)
        {
            return Table("accounts").FirstOrDefault(a => editions.Split(',').Contains($"{a["edition"]}")
                && string.Equals($"{a["username"]}", username, StringComparison.OrdinalIgnoreCase)
                && (merchant == null || $"{a["merchant"]}" == merchant)
                && string.Equals(LoginMd5($"{a["password"]}"), md5 ?? "", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>This server's address as the program reached it.</summary>
        static string Self(Request r) => "http://" + (r.Headers["Host"] ?? "127.0.0.1");

        Reply EslLogin(Request r)
        {
            var a = Account("ESL", r["username"], r["password"]);
            if (a == null) return Reply.Fail(WrongPassword);
            return Reply.Done(new
            {
                logininfo = new
                {
                    name = a["mc_user"],
                    id_shop = a["id_shop"],
                    reg_esl_type = a["reg_esl_type"] ?? "1",
                    id_masteruser = a["id_masteruser"],
                    id_user = a["id_user"],
                    id_shop_info = new { mc = a["mc_shop"] },
                    appid = a["id_user"],
                    appsecret = LoginMd5($"{a["id_user"]}{a["password"]}"),
                }
            });
        }

        Reply ThirdLogin(Request r)
        {
            var a = Account("LBL,CYPOP", r["username"], r["pwd"]);
            if (a == null) return Reply.Fail(WrongPassword);
            var self = Self(r);
            return Reply.Done(new
            {
                id_user = a["id_user"],
                id_user_master = a["id_masteruser"],
                id_shop = a["id_shop"],
                id_shop_master = a["id_masteruser"],
                id_cyuser = a["id_user"],
                data_url = "",
                busin_url = self,
                appserviceadress = self,
                pricetag_domain = self + "/esl",
                is_label_to_pricetag = 0,
                mc_shop = a["mc_shop"],
                mc_user = a["mc_user"],
                bm_shop = a["bm_shop"],
                ticket = LoginMd5($"{a["id_user"]}{DateTime.Now.Ticks}"),
                flag_industry = (int?)a["flag_industry"] ?? 0,
            });
        }

        Reply GetUserInfo(Request r)
        {
            if (r["code_merchant"] != null)
            {
                // CHST: "merchant:user", the password's MD5 in lower case.
                var c = Account("CHST", r["username"], r["password"], r["code_merchant"]);
                if (c == null) return Reply.Fail(WrongPassword);
                return Reply.Done(new
                {
                    code_merchant = c["merchant"], bm_cyuser = c["username"], bm_merchant = c["merchant"], id_cyuser = c["id_user"],
                    mc_merchant = c["mc_shop"], bm_store = c["bm_shop"], mc_store = c["mc_shop"], mc_user = c["mc_user"],
                    id_store = c["id_shop"], id_merchant = c["id_masteruser"], id = c["id_user"],
                });
            }
            var a = Account("CYVIBEX,SHPOP", r["username"], r["password"], r["merchant"]);
            if (a == null) return Reply.Fail(WrongPassword);
            return Reply.Done(new
            {
                id_cyuser = a["id_user"],
                id_gsjg = a["id_shop"],
                id_masteruser = a["id_masteruser"],
                id_user = a["id_user"],
                mc_user = a["mc_user"],
                shopList = Rows("tb_shop", $"{a["id_masteruser"]}").Select(s => new { id = s["id"], bm = s["bm"], mc = s["mc"] }),
            });
        }

        Reply PopLogin(Request r, string acc, string md5)
        {
            var a = Account("POP,CYPOP,SHPOP", acc, md5);
            if (a == null) return Reply.Fail(WrongPassword);
            return Reply.Done(new
            {
                name = a["mc_user"], id_user = a["id_user"], ticket = LoginMd5($"{a["id_user"]}{DateTime.Now.Ticks}"), mc_user = a["mc_user"],
                id_shop = a["id_shop"], username = a["username"], mc_shop = a["mc_shop"], appid = a["id_user"],
            });
        }

        Reply GetUserData(Request r)
        {
            var a = Table("accounts").FirstOrDefault(t => $"{t["id_user"]}" == r["id_user"]);
            if (a == null) return Reply.Fail("用户不存在");
            // The shop's common components as SaveModuleComponent kept them (PopService's pop_components).
            var components = Table("pop_components").FirstOrDefault(c => $"{c["id_masteruser"]}" == Masteruser(a))?["data"] ?? new JArray();
            return Reply.Done(new
            {
                id_masteruser = a["id_masteruser"], id_user = a["id_user"], id_shop = a["id_shop"], id_mastershop = a["id_shop"],
                username = a["username"], accType = (int?)a["accType"] ?? 1, mc_shop = a["mc_shop"], accTypeName = "",
                moduleTemplate = components, moduleValue = components,
            });
        }

        #region registration
        /// <summary>A 4-digit code drawn as a picture, kept for the MAC that asked.</summary>
        Reply Captcha(Request r)
        {
            var code = new Random().Next(1000, 10000).ToString();
            Keep("captcha", "mac", r["mac"], new JObject { ["mac"] = r["mac"], ["code"] = code });
            using (var bitmap = new Bitmap(120, 40))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var stream = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.DarkBlue, 20, 6);
                bitmap.Save(stream, ImageFormat.Png);
                return Reply.File(stream.ToArray(), "image/png");
            }
        }

        Reply SendSms(Request r)
        {
            if (Code("captcha", "mac", r["mac"]) != r["captchaCode"]) return Reply.Fail("识别码错误");
            var code = new Random().Next(100000, 1000000).ToString();
            Keep("sms", "phone", r["phone"], new JObject { ["phone"] = r["phone"], ["code"] = code, ["type"] = r["type"] });
            Console.WriteLine($"SMS to {r["phone"]}: {code}");
            return Reply.Done(null, "短信已发送");
        }

        Reply Register(Request r)
        {
            var check = CheckCodes(r);
            if (check != null) return check;
            var accounts = Table("accounts");
            if (accounts.Any(a => $"{a["username"]}" == r["phone"])) return Reply.Fail("该手机号已注册");
            var id = Next().ToString();
            lock (gate) accounts.Add(new JObject
            {
                ["edition"] = "POP", ["username"] = r["phone"], ["password"] = r["pwd"], ["id_user"] = id, ["id_masteruser"] = id,
                ["id_shop"] = id, ["mc_user"] = r["phone"], ["mc_shop"] = r["phone"], ["accType"] = 1,
            });
            Save("accounts");
            return Reply.Done(null, "注册成功");
        }

        Reply Reset(Request r)
        {
            var check = CheckCodes(r);
            if (check != null) return check;
            var a = Table("accounts").FirstOrDefault(t => $"{t["username"]}" == r["phone"]);
            if (a == null) return Reply.Fail("该手机号未注册");
            lock (gate) a["password"] = r["pwd"];
            Save("accounts");
            return Reply.Done(null, "密码已重置");
        }

        /// <summary>Null when the codes and passwords of a registration or reset are right; else the refusal.</summary>
        Reply CheckCodes(Request r)
        {
            if (string.IsNullOrEmpty(r["phone"]) || string.IsNullOrEmpty(r["pwd"])) return Reply.Fail("请输入手机号和密码");
            if (r["pwd"] != r["confirmPwd"]) return Reply.Fail("两次输入密码不一致");
            if (Code("captcha", "mac", r["mac"]) != r["captchaCode"]) return Reply.Fail("识别码错误");
            if (Code("sms", "phone", r["phone"]) != r["validCode"]) return Reply.Fail("短信验证码错误");
            return null;
        }

        /// <summary>Replaces the row of a table whose key field has the value.</summary>
        void Keep(string table, string key, string value, JObject row)
        {
            var t = Table(table);
            lock (gate) { t.RemoveAll(x => $"{x[key]}" == value); t.Add(row); }
            Save(table);
        }

        string Code(string table, string key, string value) => $"{Table(table).FirstOrDefault(x => $"{x[key]}" == value)?["code"]}";
        #endregion
    }
}
