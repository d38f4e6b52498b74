/*
 * Pulls goods from an HTTP price-tag API and converts them to Items. Connection builds a signed
 * JSON request from the INI SERVER, SHOP and decrypted PASSWORD values, posts it, and deserializes
 * the reply into a KmApiResultModel. It treats ReturnCode 000 as success and hands DataList back
 * in Data. GetList maps that list to Items, keeps only weighed or counted goods, sorts them by
 * barcode and records the fetch time in the INI as NLASTDATE.
 */
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.DBAPI.BLL
{
    public class KMAPIBLL : BaseBLL, IDBAPIBLL
    {
        private BaseResult Connection()
        {
            var rt = new BaseResult();
            try
            {
                var url = IniUtil.GetValue("SERVER");
                var token = IniUtil.GetValue("PASSWORD");
                // One timestamp goes into both the signed parameters and the posted body, so the
                // two agree.
                var dateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                var shop = IniUtil.GetValue("SHOP");
                string decodetoken = string.Empty;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    decodetoken = EncryptUtil.MD5Decrypt(token);
                }
                if (!url.Contains("http"))
                {
                    url = "http://" + url;
                }

                var param = new Dictionary<string, string>();
                param.Add("BranchNo", shop);
                param.Add("BreakPoint", "0");
                param.Add("TimeStamp", dateTime);
                param.Add("GetMode", "1");
                // The signature covers exactly these four fields, whose values must match the
                // posted body below; Sign itself is not part of the signed set.
                var sign = Utility.SignUtil.SignRequestBareSecret(param, decodetoken);
                var postdata = new { BranchNo = shop, GetMode = "1", BreakPoint = "0", TimeStamp = dateTime, Sign = sign };
                var posturl = url + "/api/ElectronicPriceTag/GetData";
                var orderstr = Newtonsoft.Json.JsonConvert.SerializeObject(postdata, Newtonsoft.Json.Formatting.Indented);
                var result = HttpUtil.Post(posturl, orderstr);
                // An empty reply leaves Success at its default and returns with the
                // connection-failure message.
                if (string.IsNullOrEmpty(result))
                {
                    rt.Message.Add("连接失败");
                    return rt;
                }
                var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<KmApiResultModel>(result);
                rt.Message.Clear();
                rt.Success = obj.ReturnCode == "000";
                rt.Data = obj.DataList;
                rt.Message.Add(obj.ReturnMessage);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                rt.Success = false;
                rt.Message.Add(ex.Message);
            }
            return rt;
        }

        public BaseResult GetList()
        {
            var rt = new BaseResult() { Success = true };
            var items = new List<Model.Items>();
            try
            {
                rt = Connection();
                if (!rt.Success)
                {
                    return rt;
                }
                // If Data is not a List<KmApiItems>, the mapping is skipped and the result from
                // Connection is returned unchanged.
                var list = rt.Data as List<KmApiItems>;
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        int tint;
                        // Unparseable numbers leave the TryParse output at 0, so a bad ValidDays
                        // gives yxq 0 and a bad price gives 0.
                        int.TryParse(item.ValidDays, out tint);
                        decimal tdecimal;
                        decimal.TryParse(item.Sale_price, out tdecimal);
                        decimal tdecimal1;
                        // Both dj_ls and dj_ls_old are taken from Sale_price.
                        decimal.TryParse(item.Sale_price, out tdecimal1);
                        decimal tdecimal2;
                        decimal.TryParse(item.Vip_price, out tdecimal2);
                        decimal tdecimal3;
                        decimal.TryParse(item.Spec_price, out tdecimal3);
                        var row = new Items()
                        {
                            barcode = item.Barcode,
                            bm = item.ItemId,
                            mc = item.Name,
                            dw = item.Unit,
                            bm_gys = item.SupcustNo,
                            mc_spfl = item.ClsNo,
                            gg = item.ItemSize,
                            dj_ls = tdecimal,
                            dj_ls_old = tdecimal1,
                            dj_hy = tdecimal2,
                            dj_tj = tdecimal3,
                            zjm = item.PyStr,
                            flag_czfs = item.SaleType == "普通" ? 0 : item.SaleType == "称重" ? 1 : 2,
                            brand = item.BrandName,
                            cd = item.Productarea,
                            yxq = tint,
                            bz = item.Component,
                        };
                        if (!string.IsNullOrEmpty(item.spec_start_date))
                        {
                            // Start and end are joined as date, space, time; a missing time leaves
                            // a trailing space.
                            row.rq_tj_b = item.spec_start_date + " " + item.spec_start_time;
                        }
                        if (!string.IsNullOrEmpty(item.spec_end_date))
                        {
                            row.rq_tj_e = item.spec_end_date + " " + item.spec_end_time;
                        }
                        // SaleType 普通 maps to 0 and is dropped; 称重 gives 1 and any other value
                        // gives 2, so only those two modes are returned.
                        if (row.flag_czfs != 0)
                        {
                            items.Add(row);
                        }
                    }

                    rt.Data = items.OrderBy(t => t.barcode).ToList();
                    rt.Message.Clear();
                    rt.Message.Add(string.Format("获取成功总记录数{0}", items.Count()));
                    // NLASTDATE is written only after the list has been mapped.
                    IniUtil.SetValue("NLASTDATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and rt is returned as it stood when the exception was
                // thrown.
                Log.Info("Exception=>" + ex.Message);
            }
            return rt;
        }
    }
}
