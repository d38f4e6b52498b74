/*
 * Client side of registration, password reset and the two verification codes they need. Each
 * public method turns Hashtable input into a parameter dictionary, adds the inherited mac field,
 * and sends it to a POP endpoint through the inherited DoPostPop or GetStream. Values are read
 * with string interpolation, so a missing key becomes an empty string rather than an exception.
 * Thrown exceptions become a failed BaseResult, except in GetVaildCode, where they are caught and
 * dropped.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    public class RegisterBLL : BaseBLL, IRegisterBLL
    {
        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> GetPhoneCode(Hashtable ht)
        {
            // This starts as success but is replaced wholesale by the server result, so the catch
            // below may be editing either object.
            var result = new BaseResult
            {
                Success = true
            };
            try
            {
                Log.Info("获取手机验证码");
                string vaildphone = $"{ht["vaildphone"]}";
                string vaildcode = $"{ht["vaildcode"]}";
                string type = $"{ht["type"]}";
                Dictionary<string, string> parameter = new Dictionary<string, string>
                {
                    { "phone", vaildphone},
                    { "captchaCode", vaildcode},
                    { "mac",mac},
                    { "type",type},
                };
                result = await DoPostPop(ApiUrl.POP_UtilityService_SendSms, parameter,true);
                string msg = result.Message.FirstOrDefault();
                // A failed call that carries no server message gets a generic fallback, so a
                // failure here always has text to show.
                if (!result.Success && string.IsNullOrEmpty(msg))
                {
                    result.Message.Clear();
                    result.Message.Add("短信发送失败");
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                result.Success = false;
                result.Message.Add(msg);
            }
            return result;
        }

        /// <summary>
        /// 获取图片验证码
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> GetVaildCode(Hashtable ht)
        {
            Stream image = default;
            var result = new BaseResult
            {
                Success = true
            };
            try
            {
                Log.Info("获取识别码");
                Dictionary<string, string> parameter = new Dictionary<string, string>
                {
                    { "mac",mac}
                };
                // The sign is computed over the parameters as they stand, mac only, and added
                // afterwards, so it never signs itself.
                parameter.Add("sign", SignUtil.SignRequest(parameter, Global.SignKeyPOP));
                var url = $"{ApiUrl.POP_UtilityService_CaptchaCode}";
                // The pattern test leaves image null when GetStream returns null or a non-Stream
                // value; Data then stays unset.
                if(await GetStream(url,parameter) is Stream res)
                {
                    image = res;
                }
                if (image != null)
                {
                    // The stream is not disposed here; a GDI+ Bitmap built from a stream needs
                    // that stream open for the bitmap's whole life.
                    result.Data = new Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                // The exception is not reported: the result still says Success with no Data, so a
                // caller can only detect the failure by Data being null.
                var msg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// POP用户注册
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> Register(Hashtable ht)
        {
            var result = new BaseResult
            {
                Success = true
            };
            try
            {
                Log.Info("用户注册");
                string phone = $"{ht["phone"]}";
                string password = $"{ht["password"]}";
                string img_code = $"{ht["img_code"]}";
                string phonevaildcode = $"{ht["phonevaildcode"]}";
                // The single password fills both pwd and confirmPwd, so the two fields in this
                // request always match.
                Dictionary<string, string> parameter = new Dictionary<string, string>
                {
                    { "phone", phone},
                    { "pwd", password},
                    { "confirmPwd", password},
                    { "captchaCode",img_code},
                    { "validCode",phonevaildcode},
                    { "mac",mac}
                };
                result = await DoPostPop(ApiUrl.POP_AccountService_Register, parameter, true);
                if (result.Success)
                {
                    // A successful registration is tagged ErrorLevel.Warning, so Success, not
                    // Level, tells success from failure here.
                    result.Level = ErrorLevel.Warning;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                result.Success = false;
                result.Message.Add(msg);
            }
            return result;
        }

        /// <summary>
        /// POP密码找回
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> ResetPwd(Hashtable ht)
        {
            var result = new BaseResult
            {
                Success = true
            };
            try
            {
                Log.Info("用户找回密码");
                string phone = $"{ht["phone"]}";
                string password = $"{ht["password"]}";
                string password2 = $"{ht["password2"]}";
                string img_code = $"{ht["img_code"]}";
                string phonevaildcode = $"{ht["phonevaildcode"]}";
                // Unlike Register, the confirmation comes from its own key, password2, so the two
                // values can differ in the request.
                Dictionary<string, string> parameter = new Dictionary<string, string>
                {
                    { "phone", phone},
                    { "pwd", password},
                    { "confirmPwd", password2},
                    { "captchaCode", img_code},
                    { "validCode",phonevaildcode},
                    { "mac",mac}
                };
                result = await DoPostPop(ApiUrl.POP_AccountService_Reset, parameter, true);
                if (result.Success)
                {
                    // Tagged Warning on success, as in Register.
                    result.Level = ErrorLevel.Warning;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                result.Success = false;
                result.Message.Add(msg);
            }
            return result;
        }
    }
}
