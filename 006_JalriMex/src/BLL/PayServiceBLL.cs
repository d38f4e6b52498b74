/*
 * Wraps three payment-order calls to the remote API: creating a template purchase order, querying
 * one bill, and paging the order history. Each method starts from a failed result that carries a
 * default message. It then fills a string dictionary with the caller's Hashtable values plus the
 * inherited master-user, user and shop ids, and posts it through DoPost. Create and Query turn the
 * returned JSON into a typed model in Data, while GetList passes the raw data through. Exceptions
 * are caught, and their text replaces the messages and is logged, so failures come back as a
 * result rather than a throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.BLL
{
    public class PayServiceBLL : BaseBLL, JalriMex.IBLL.IPayServiceBLL
    {
        /// <summary>
        /// Missing Hashtable keys become empty strings through string.Format, so they are still
        /// sent as empty parameters rather than failing here.
        /// </summary>
        public async Task<BaseResult> Create(Hashtable ht)
        {
            var br = new BaseResult() { Success = false, Message = new List<string>() { "生成支付订单失败" } };
            try
            {
                string method = string.Format("{0}", ht["method"]);
                string id_template_buy = string.Format("{0}", ht["id_template_buy"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id_masteruser", id_masteruser},
                    {"id_user", id_user},
                    {"id_shop", id_shop},
                    {"method", method},
                    {"id_template_buy", id_template_buy}
                };
                br = await DoPost(ApiUrl.PayService_CreateTemplatePayOrder, parameter, true, true);
                // Data is replaced only on success; on failure it keeps whatever DoPost returned,
                // and the messages are those of DoPost's result.
                if (br.Success && br.Data != null)
                {
                    PayOrderQrcode model = JsonConvert.DeserializeObject<PayOrderQrcode>(br.Data.ToString());
                    br.Data = model;
                }
            }
            catch (Exception ex)
            {
                // The default message is discarded so the caller sees only the exception text,
                // which is also logged at Info level.
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message ?? "");
                Log.Info(br.Message.FirstOrDefault());
            }
            return br;
        }

        public async Task<BaseResult> Query(Hashtable ht)
        {
            var br = new BaseResult() { Success = false, Message = new List<string>() { "查询支付订单失败" } };
            try
            {
                string id_bill = string.Format("{0}", ht["id_bill"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id_masteruser", id_masteruser},
                    {"id_user", id_user},
                    {"id_bill", id_bill}
                };
                br = await DoPost(ApiUrl.PayService_QueryOrder, parameter, true, true);
                if (br.Success && br.Data != null)
                {
                    PayOrderQuery model = JsonConvert.DeserializeObject<PayOrderQuery>(br.Data.ToString());
                    br.Data = model;
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message ?? "");
                Log.Info(br.Message.FirstOrDefault());
            }
            // An empty first message, such as a successful reply with no text or an exception with
            // an empty message, is replaced by the not-found text, so the caller has something to
            // show.
            string msg = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg))
            {
                msg = "未查询到支付订单！";
                br.Message.Clear();
                br.Message.Add(msg);
            }
            return br;
        }

        public async Task<BaseResult> GetList(Hashtable ht)
        {
            var br = new BaseResult() { Success = false, Message = new List<string>() { "查询订单记录失败" } };
            try
            {
                string keyword = string.Format("{0}", ht["keyword"]);
                string page = string.Format("{0}", ht["page"]);
                string pageSize = string.Format("{0}", ht["pageSize"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id_masteruser", id_masteruser},
                    {"id_user", id_user},
                    {"id_shop", id_shop},
                    {"page", page},
                    {"pageSize", pageSize},
                    {"keyword", keyword}
                };
                // Unlike Create and Query, the page data is returned as DoPost produced it, with
                // no typed conversion.
                br = await DoPost(ApiUrl.PayService_GetTemplatePayPageList, parameter, true, true);
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message ?? "");
                Log.Info(br.Message.FirstOrDefault());
            }
            // Same empty-message substitution as Query, applied whether or not the call succeeded.
            string msg = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg))
            {
                msg = "未查询到支付订单！";
                br.Message.Clear();
                br.Message.Add(msg);
            }
            return br;
        }
    }
}
