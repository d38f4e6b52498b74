/*
 * Client side of registration and password recovery against the POP web service. Each method
 * copies fields from the caller's Hashtable into a string dictionary, adds the inherited mac
 * value, and sends it through BaseBLL helpers. GetVaildCode fetches the image captcha as a Bitmap,
 * GetPhoneCode requests an SMS code, and Register and ResetPwd submit those codes with the
 * password. Exceptions become a failed result carrying the message, except in GetVaildCode.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace JalriMex.BLL
{
    public class RegisterBLL : BaseBLL, JalriMex.IBLL.IRegisterBLL
    {
        /// <summary>
        /// 获取验证手机验证码
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetPhoneCode(Hashtable ht)
        {
            var rt = new BaseResult() { Success = true };
            try
            {
                Log.Info("获取手机验证码");
                // string.Format turns a missing key's null into an empty string, so absent fields
                // are sent as empty values instead of throwing.
                var phone = string.Format("{0}", ht["vaildphone"]);
                var code = string.Format("{0}", ht["vaildcode"]);
                var type = string.Format("{0}", ht["type"]);
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "phone", phone },
                    { "captchaCode", code },
                    { "mac", mac },
                    { "type", type }
                };
                // The whole result is replaced by the service reply, including its Success flag
                // and messages.
                rt = WebDoPost(ApiUrl.POP_UtilityService_SendSms, dic);
                var msg = rt.Message.FirstOrDefault();
                // A failure that arrives without a message gets a generic text so the caller still
                // has a reason to show.
                if (!rt.Success && string.IsNullOrEmpty(msg))
                {
                    rt.Message.Clear();
                    rt.Message.Add("短信发送失败");
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                rt = new BaseResult() { Success = false };
                rt.Message.Add(msg);
            }
            return rt;
        }

        /// <summary>
        /// 获取图形验证码
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetVaildCode(Hashtable ht)
        {
            var rt = new BaseResult() { Success = true };
            try
            {
                Log.Info("获取识别码");
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "mac", mac }
                };
                // The signature is computed before sign is added, so it covers only the mac entry.
                dic.Add("sign", SignUtil.SignRequest(dic, Global.POP_SignKey));
                var url = Global.UrlPOP + ApiUrl.POP_UtilityService_CaptchaCode;
                Stream resp = GetStream(url, dic);
                if (resp != null)
                {
                    // The stream is left open because a Bitmap built from a stream needs that
                    // stream for the Bitmap's lifetime.
                    rt.Data = new Bitmap(resp);
                }
            }
            catch (Exception ex)
            {
                // The exception is not reported: the result keeps Success = true with Data unset,
                // so callers must test Data for null.
                var msg = ex.Message;
            }
            return rt;
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Register(Hashtable ht)
        {
            var rt = new BaseResult() { Success = true };
            try
            {
                Log.Info("用户注册");
                var phone = string.Format("{0}", ht["phone"]);
                var pwd = string.Format("{0}", ht["password"]);
                var icvalidcode = string.Format("{0}", ht["img_code"]);
                var phonevaildcode = string.Format("{0}", ht["phonevaildcode"]);
                // The password is also sent as its own confirmation, so the two fields always
                // match.
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "phone", phone },
                    { "pwd", pwd },
                    { "confirmPwd", pwd },
                    { "captchaCode", icvalidcode },
                    { "validCode", phonevaildcode },
                    { "mac", mac }
                };
                rt = WebDoPost(ApiUrl.POP_AccountService_Register, dic);
                // A successful reply is marked with Warning level; its messages are kept as
                // returned.
                if (rt.Success)
                {
                    rt.Level = LabelBuild.Model.Enums.ErrorLevel.Warning;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                rt = new BaseResult() { Success = false };
                rt.Message.Add(msg);
            }
            return rt;
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult ResetPwd(Hashtable ht)
        {
            var rt = new BaseResult() { Success = true };
            try
            {
                Log.Info("用户找回密码");
                var phone = string.Format("{0}", ht["phone"]);
                var pwd = string.Format("{0}", ht["password"]);
                var pwd2 = string.Format("{0}", ht["password2"]);
                var icvalidcode = string.Format("{0}", ht["img_code"]);
                var phonevaildcode = string.Format("{0}", ht["phonevaildcode"]);
                // Unlike Register, the confirmation comes from the separate password2 field, so
                // the two values can differ.
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "phone", phone },
                    { "pwd", pwd },
                    { "confirmPwd", pwd2 },
                    { "captchaCode", icvalidcode },
                    { "validCode", phonevaildcode },
                    { "mac", mac }
                };
                rt = WebDoPost(ApiUrl.POP_AccountService_Reset, dic);
                if (rt.Success)
                {
                    rt.Level = LabelBuild.Model.Enums.ErrorLevel.Warning;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                rt = new BaseResult() { Success = false };
                rt.Message.Add(msg);
            }
            return rt;
        }
    }
}
