/*
 * Wraps three remote pay-order calls: create, query and a paged list. Each call copies selected
 * Hashtable entries into a string dictionary, adds the inherited id_masteruser and id_user (and
 * id_shop for create and list), posts it through the inherited DoPost and returns the BaseResult.
 * Every method starts from a failed result with a default message. If an exception is thrown, the
 * result is marked failed, its message is replaced by the method name and the exception text, and
 * that text is logged at info level. Create and Query parse the returned Data into typed models,
 * while GetList returns it unparsed.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace JalriMex.BLL
{
    public class PayServiceBLL : BaseBLL, IPayServiceBLL
    {
        public BaseResult Create(Hashtable ht)
        {
            var br = new BaseResult() { Success = false, Message = new List<string>() { "生成支付订单失败" } };
            try
            {
                // Interpolating the entries turns a missing key into an empty string rather than
                // null, so every dictionary entry gets a value.
                var method = $"{ht["method"]}";
                var id_template_buy = $"{ht["id_template_buy"]}";
                var dic = new Dictionary<string, string>();
                dic.Add("id_masteruser", id_masteruser);
                dic.Add("id_user", id_user);
                dic.Add("id_shop", id_shop);
                dic.Add("method", method);
                dic.Add("id_template_buy", id_template_buy);
                // DoPost replaces br entirely, so the default failure message only survives if an
                // exception is thrown before this call returns.
                br = DoPost(ApiUrl.PayService_CreateTemplatePayOrder, dic, true, true);
                if (br.Success && br.Data != null)
                {
                    // Data is reparsed from its string form into PayOrderQrcode, and a parse
                    // exception lands in the catch, marking the call failed even though the server
                    // reported success.
                    var payOrderQrcode = JsonConvert.DeserializeObject<PayOrderQrcode>(br.Data.ToString());
                    br.Data = payOrderQrcode;
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add($"PayServiceBLL=>Create=>Exception=>{exc.Message}");
                Log.Info(br.Message.FirstOrDefault());
            }
            return br;
        }

        public BaseResult Query(Hashtable ht)
        {
            var br = new BaseResult() { Success = false, Message = new List<string>() { "查询支付订单失败" } };
            try
            {
                var id_bill = $"{ht["id_bill"]}";
                var dic = new Dictionary<string, string>();
                dic.Add("id_masteruser", id_masteruser);
                dic.Add("id_user", id_user);
                dic.Add("id_bill", id_bill);
                br = DoPost(ApiUrl.PayService_QueryOrder, dic, true, true);
                if (br.Success && br.Data != null)
                {
                    var data = JsonConvert.DeserializeObject<PayOrderQuery>(br.Data.ToString());
                    br.Data = data;
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add($"PayServiceBLL=>Query=>Exception=>{exc.Message}");
                Log.Info(br.Message.FirstOrDefault());
            }
            // When the message list is empty or its first entry is empty, a fixed not-found
            // message takes its place, so callers get a non-empty first message to show.
            var msg = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg))
            {
                msg = "未查询到支付订单！";
                br.Message.Clear();
                br.Message.Add(msg);
            }
            return br;
        }

        public BaseResult GetList(Hashtable ht)
        {
            var br = new BaseResult() { Success = false, Message = new List<string>() { "查询订单记录失败" } };
            try
            {
                var keyword = $"{ht["keyword"]}";
                var page = $"{ht["page"]}";
                var pageSize = $"{ht["pageSize"]}";
                var dic = new Dictionary<string, string>();
                dic.Add("id_masteruser", id_masteruser);
                dic.Add("id_user", id_user);
                dic.Add("id_shop", id_shop);
                dic.Add("page", page);
                dic.Add("pageSize", pageSize);
                dic.Add("keyword", keyword);
                // The page and size strings are forwarded as given, with no numeric check here,
                // and Data comes back unparsed.
                br = DoPost(ApiUrl.PayService_GetTemplatePayPageList, dic, true, true);
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add($"PayServiceBLL=>GetList=>Exception=>{exc.Message}");
                Log.Info(br.Message.FirstOrDefault());
            }
            var msg = br.Message.FirstOrDefault();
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
