using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// Sends goods to the scales and to the shelf-label clouds (BSJESL, HANSHOWESL).
    /// </summary>
    public class SendBLL : BaseBLL, ISendBLL
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// The BSJ label cloud. Like every request of the tool, it goes through the system's proxy
        /// (http_proxy) where one is set.
        /// </summary>
        private const string BsjUrl = "http://bsjesl.example/bsjapi/";

        private static Dictionary<string, string> App() => new Dictionary<string, string>
        {
            ["appid"] = ini.GetValue("ESLSETTING", "APPID"),
            ["appsecret"] = ini.GetValue("ESLSETTING", "APPSECRET"),
            ["storescode"] = ini.GetValue("ESLSETTING", "STORESCODE"),
        };

        /// <summary>Logs in with USERCODE and PASSWORD and keeps the app's APPID and APPSECRET.</summary>
        public BaseResult Check()
        {
            var br = Post(BsjUrl + "login", Form(new Dictionary<string, string>
            {
                ["usercode"] = ini.GetValue("ESLSETTING", "USERCODE"),
                ["password"] = EncryptUtil.MD5Decrypt(ini.GetValue("ESLSETTING", "PASSWORD")),
            }));
            if (br.Success && JsonConvert.DeserializeObject<AppIdModel>(br.Data as string) is AppIdModel app)
            {
                ini.SetValue("ESLSETTING", "APPID", app.appid);
                ini.SetValue("ESLSETTING", "APPSECRET", app.appsecret);
                br.Data = app;
            }
            return br;
        }

        public BaseResult CheckShop(AppIdModel app)
        {
            var form = App();
            form["appid"] = app.appid;
            form["appsecret"] = app.appsecret;
            return Post(BsjUrl + "shop", Form(form));
        }

        public BaseResult CheckService() => Post(BsjUrl + "service", Form(App()));

        /// <summary>
        /// The goods waiting for the label cloud go to the brand of the settings: BSJESL with the
        /// app's keys, HANSHOWESL to DOMAIN with the customer code and, when the file exists, the
        /// client certificate (PASSWORD is its key). On success they count as sent.
        /// </summary>
        public BaseResult Async()
        {
            try
            {
                var list = Query<Tb_Shopsp>("select s.* from tb_shopsp s join tb_esl_async a on a.barcode = s.barcode where a.flag_state = 0;");
                if (!list.Any())
                {
                    return new BaseResult { Success = true, Message = { "没有需要同步的商品" } };
                }
                var goods = list.Select(t => new CyESLModel { barcode = t.barcode, bm = t.bm, mc = t.mc, dj_ls = t.dj_ls, dj_tj = t.dj_tj, dj_hy = t.dj_hy }).ToList();
                BaseResult br;
                if (ini.GetValue("ESLSETTING", "BRAND") == "HANSHOWESL")
                {
                    string cert = ini.GetValue("ESLSETTING", "CERTIFICATE");
                    string body = JsonConvert.SerializeObject(new { customer = ini.GetValue("ESLSETTING", "USERCODE"), store = ini.GetValue("ESLSETTING", "STORESCODE"), items = goods });
                    br = Post($"{ini.GetValue("ESLSETTING", "DOMAIN").TrimEnd('/')}/hanshow/goods", body, "application/json",
                        File.Exists(cert) ? new X509Certificate2(cert, EncryptUtil.MD5Decrypt(ini.GetValue("ESLSETTING", "PASSWORD"))) : null);
                }
                else
                {
                    var form = App();
                    form["goods"] = JsonConvert.SerializeObject(goods);
                    br = Post(BsjUrl + "goods", Form(form));
                }
                if (br.Success)
                {
                    Execute("update tb_esl_async set flag_state = 1, rq_create = @rq where barcode = @barcode;", list.Select(t => new { t.barcode, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }).ToList());
                    br.Message.Insert(0, $"同步成功{list.Count}条");
                }
                return br;
            }
            catch (Exception ex)
            {
                Log.Error($"Async=>{ex.Message}");
                return new BaseResult { Message = { ex.Message } };
            }
        }

        /// <summary>
        /// What FrmSend's FastSend does without a form: every weighed good, priced by SENDTJ and
        /// CONVERTTOKG, to every chosen scale of the scale list.
        /// </summary>
        public BaseResult Send()
        {
            var ips = File.Exists(DirUtil.IPConfig) ? JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig)) : null;
            if (ips == null || !ips.Any())
            {
                return new BaseResult { Message = { "请先进行秤设置" } };
            }
            var list = Tb_ShopspBLL.GetItemData(new Hashtable { ["page"] = "0", ["pageSize"] = "9999999" }).Data as List<Tb_Shopsp>;
            if (list == null || !list.Any())
            {
                return new BaseResult { Message = { "未查询到称重商品" } };
            }
            var kilogram = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
            var sendTj = ini.GetValue("REMEMBER", "SENDTJ") == "1";
            foreach (var item in list)
            {
                item.dj_ls = (sendTj && item.dj_tj > 0 ? item.dj_tj : item.dj_yj).Digit(2);
                item.dj_ls = (kilogram && item.flag_czfs == 1 ? item.dj_ls / 2 : item.dj_ls).Digit(2);
            }
            return Send(list, ips, false, "", null);
        }

        /// <summary>
        /// Sends the goods to each ticked scale (of group zh when given) on its port, one TCP
        /// request per scale: the scale identifier DZCBS, the brand, the TLDNew model and the goods
        /// (with their hot keys when the scale takes them; by group, only the goods of its group).
        /// Each scale's answer goes into its info cell of dgv.
        /// </summary>
        public BaseResult Send(List<Tb_Shopsp> list, List<Ts_IpAddress> ips, bool group, string zh, DataGridView dgv)
        {
            string bs = ini.GetValue("PRODUCT", "DZCBS");
            int ok = 0, fail = 0;
            foreach (var ip in ips.Where(t => t.check && (string.IsNullOrEmpty(zh) || t.bm_zh == zh)))
            {
                var items = (group ? list.Where(t => t.spzh == ip.bm_zh) : list)
                    .Select(t => new { t.plu, t.barcode, t.bm, t.mc, t.dj_ls, t.flag_czfs, t.tare, rj = ip.xcrj ? t.rj : null }).ToList();
                string info;
                try
                {
                    string answer = NetworkCommunicator.SendTcp(ip.ip, int.Parse(ip.port), JsonConvert.SerializeObject(new { bs, brand = ip.bm_dzc, type = ip.bm_type, items }));
                    var res = JsonConvert.DeserializeObject<BaseResult>(answer);
                    info = res?.Message.FirstOrDefault() ?? "下传失败";
                    if (res?.Success == true) ok++; else fail++;
                }
                catch (Exception ex)
                {
                    info = $"下传失败：{ex.Message}";
                    fail++;
                }
                Log.Info($"传秤=>{ip.ip}:{ip.port}=>{info}");
                ShowInfo(dgv, ip.ip, info);
            }
            var br = new BaseResult { Success = fail == 0 };
            br.Message.Add(fail == 0 ? $"下传成功{ok}台" : $"下传失败{fail}台，成功{ok}台");
            return br;
        }

        private static void ShowInfo(DataGridView dgv, string ip, string info)
        {
            try
            {
                dgv?.Invoke(new Action(() =>
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if ($"{row.Cells["ip"].Value}" == ip) row.Cells["info"].Value = info;
                    }
                }));
            }
            catch (Exception)
            {
            }
        }

        public BaseResult GetConfig()
        {
            var br = Post(BsjUrl + "scale/get", Form(App()));
            if (br.Success && JsonConvert.DeserializeObject<List<Ts_IpAddress>>(br.Data as string) is List<Ts_IpAddress> list)
            {
                TextUtil.WriteToFile(DirUtil.IPConfig, JsonConvert.SerializeObject(list));
                br.Message = new List<string> { "下载成功" };
            }
            return br;
        }

        public BaseResult SetConfig()
        {
            var form = App();
            form["data"] = File.Exists(DirUtil.IPConfig) ? TextUtil.ReadToFile(DirUtil.IPConfig) : "[]";
            var br = Post(BsjUrl + "scale/set", Form(form));
            if (br.Success)
            {
                br.Message = new List<string> { "上传成功" };
            }
            return br;
        }

        public void DeleteAsyncData()
        {
            int n = Execute("delete from tb_esl_async where flag_state = 1;");
            Log.Info($"清理已同步数据{n}条");
        }
    }
}
