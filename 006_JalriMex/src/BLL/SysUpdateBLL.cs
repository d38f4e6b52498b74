/*
 * Checks an update server for a newer version of the program and prepares the settings and file an
 * external updater needs. ExecUpdate first starts two background tasks: one stores the public IP
 * and one may reset the system clock. It then writes app name, URL, executable path, product name,
 * language flag and current version into the Update section of BaseUtil.ini, posts the current
 * version to the server and compares the returned number with it. It returns true only when the
 * server number is larger and the updater file exists.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    public class SysUpdateBLL:BaseBLL,IBLL.ISysUpdateBLL
    {
      
        /// <summary>
        /// bytes is the updater program; when null, an updater file already on disk is used.
        /// </summary>
        public async Task<bool> ExecUpdate(byte[] bytes)
        {
            #region 获取 服务器时间 和 公网 ip   6004
            // Both calls only start fire-and-forget tasks, so their results may be stored after
            // ExecUpdate has returned.
            GetSysTime();
            GetPublicIP();
            #endregion

            var url = "http://update.example/esb.axd/upgrade";

            var name = PNameUtil.GetPName();
            // The program's exe (under Mono the process's main module is the runtime).
            var fileName = System.Windows.Forms.Application.ExecutablePath;
    
            var allowkey = "<ALLOW_KEY>";
            var id = "<APP_ID>";
            // Text is the description of PUtil.TYPE. For the LHY edition, the CYVIBEX name inside
            // it is swapped for the LHY name before it becomes the AppName setting.
            var Text = ReflectUtil.GetDescription<LabelBuild.Model.Enums.PTYPE>(PUtil.TYPE);
            if(EditionConfig.NAME==LabelBuild.Model.Enums.PNAME.LHY)
            {
                var cyvibex = ReflectUtil.GetDescription<LabelBuild.Model.Enums.PNAME>(LabelBuild.Model.Enums.PNAME.CYVIBEX);
                var lhy = ReflectUtil.GetDescription<LabelBuild.Model.Enums.PNAME>(EditionConfig.NAME);
                Text = Text.Replace(cyvibex, lhy);
            }

            BaseUtil.ini.SetValue(Global.Update, "AppName", (Text + "更新").ToLang());
            BaseUtil.ini.SetValue(Global.Update, "URL", url);
            BaseUtil.ini.SetValue(Global.Update, "FileName", fileName);
            BaseUtil.ini.SetValue(Global.Update, "ProductName", name);
            // Stored as "1" only when the interface language is en_us; otherwise "0".
            BaseUtil.ini.SetValue(Global.Update, "English", LangUtil.Lang == LabelBuild.Model.Enums.MultiLang.en_us ? "1" : "0");

            var version = BaseUtil.ini.GetValue(Global.Update, "Version");
            // The stored Version wins. VersionUtil.upversion is used and saved only when no
            // version is recorded yet.
            if(string.IsNullOrEmpty(version))
            {
                version = VersionUtil.upversion;
                BaseUtil.ini.SetValue(Global.Update, "Version", version);
            }

            // obj is a JSON-like string whose Soft value is itself a quoted array, so its inner
            // quotes are backslash-escaped.
            var parameter = new Dictionary<string, string>
            {
                {
                    "obj",
                    "{AllowKey:'" + allowkey + "',ID:'" + id + "',Soft:'[{bm_soft:\\'" + name + "\\',version:\\'" + version + "\\'}]'}"
                }
            };

            var br = await DoPost(url, parameter);
           

            if(!br.Success)
            {
                return false;
            }

            // The first response message is read as an array of version/url pairs, and only its
            // first element is used.
            var result = JsonConvert.DeserializeAnonymousType(br.Message.FirstOrDefault(), new[] { new { version = "", url = "" } });
            var model = result.FirstOrDefault();
            long _version;
            // A version that is not a whole number parses as 0.
            long.TryParse(version, out _version);
            long _version2;
            long.TryParse(model?.version ?? "", out _version2);

            

            // Example: local "105" and server "106" continue to the update. If the server sends no
            // element or a non-numeric version, it counts as 0, and any local version of 0 or more
            // ends here with false.
            if (_version >= _version2)
            {
                Log.Info(string.Format("当前版本：{0}，服务器版本：{1}", _version, _version2));
                return false;
            }

            // Recorded only once a newer version is confirmed.
            BaseUtil.ini.SetValue(Global.Update, "Download", model?.url);

            Log.Info("开始启动升级程序");

            if(bytes!=null)
            {
              // When given, the bytes replace any existing updater file.
              File.WriteAllBytes(DirUtil.AuxiliaryToolUpdate, bytes);
            }
          

            if (!File.Exists(DirUtil.AuxiliaryToolUpdate))
            {
                return false;
            }
         
            return true;
        }

        /// <summary>
        /// 从 web api 获取 本机公网ip
        /// </summary>
        private void GetPublicIP()
        {
            try
            {
                _ = Task.Run(async () =>
                {
                    // Trim removes surrounding whitespace, such as a trailing newline, before the
                    // address is stored under Remember/PublicIP.
                    var result = await GetAsync("https://checkip.amazonaws.com/");
                    if (!string.IsNullOrEmpty(result))
                    {
                      BaseUtil.ini.SetValue(Global.Remember, "PublicIP", result.Trim());
                    }
                });
            }
            catch { }
        }


        /// <summary>
        /// 从 web api 获取 服务器时间
        /// </summary>
        private void GetSysTime()
        {
            try
            {
                _ = Task.Run(async () =>
                         {

                             var parameter = new Dictionary<string, string>
                                        {
                                            {
                                                "mac",
                                                mac
                                            }

                                        };

                             //2024-07-02 7093 当本地时间与服务器时间相差小于2秒，则不修改
                             var startTime = DateTime.Now;
                             // Local time is read right before and after the call so the
                             // round-trip time can be measured.
                             var br = await DoPostPop(ApiUrl.POP_SystemService_GetSystemtime, parameter, true, true, false);
                             var localTime = DateTime.Now;

                             if (br != null && br.Success && br.Data != null)
                             {
                                 var time = new { Time = "" };

                                 time = JsonConvert.DeserializeAnonymousType(br.Data.ToString(), time);


                                 if (!DateTime.TryParse(time.Time, out DateTime webapiTime))
                                 {
                                     return;
                                 }

                                 //--开始--2024-07-02 7093
                                 TimeSpan rtt = localTime - startTime;
                                 // Half the round trip is added as an estimate of the time the
                                 // reply spent in transit. Example: start 10:00:00.000, reply at
                                 // 10:00:00.400, server 10:00:01.000; rtt is 400 ms, so serverTime
                                 // is 10:00:01.200.
                                 DateTime serverTime = webapiTime.AddMilliseconds(rtt.TotalMilliseconds / 2);

                                 // 2. 计算当前本地时间与服务器时间之间的差异
                                 double diff = Math.Abs((localTime - serverTime).TotalSeconds);

                                 // 3. 如果差异小于2秒，则不更改本地时间
                                 if (diff >= 2)
                                 {
                                     // Continuing the example, the difference is 0.8 s, so the
                                     // clock is left alone. A server time of 10:00:03.000 gives
                                     // 10:00:03.200, a 2.8 s difference, and the clock is set.
                                     Log.Info($"当前系统时间与后台系统时间相差{diff}秒，则使用后台系统时间：{serverTime}");
                                     // 4. 如果差异大于或等于2秒，则将本地时间更改为服务器时间
                                     SystemUtil.SetSystemTime(serverTime);
                                 }
                             }

                         });

            }
            catch { }
        }
    }
}
