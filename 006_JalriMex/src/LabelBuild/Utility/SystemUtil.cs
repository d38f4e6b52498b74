/*
 * Windows helpers for the host machine: installing and loading title fonts, restarting the
 * program, reading adapter and OS details through WMI, setting the clock, registering autostart
 * under the current user's Run key, and opening firewall ports through netsh. The two font getters
 * share one shape: each keeps its own PrivateFontCollection, filled on first use, and unpacks the
 * embedded SysFont archive through ZipUtil when the font file is absent. Opening a port first runs
 * FirewallRuleExists, and both steps go through ExecuteCommand with the rule name passed through
 * SanitizeRuleName. Several methods catch failures and report them as false, "unknown" or an empty
 * string.
 */
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.UI.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    public class SystemUtil
    {
        /// <summary>
        /// Filled by GetYousheTitleFont and GetPangmenTitleFont respectively and kept for the
        /// process lifetime, so each file is added only until a family appears.
        /// </summary>
        private static readonly PrivateFontCollection _yousheFonts = new PrivateFontCollection();
        private static readonly PrivateFontCollection _pangmenFonts = new PrivateFontCollection();

        /// <summary>
        /// 向 Win.ini 文件中指定的节名称写入所指定的字符串。
        /// </summary>
        /// <param name="lpszSection">写入的节名称。</param>
        /// <param name="lpszKeyName">写入的项名称，如果为空，则删除lpszSection指定的节(包括节名，节中的key以及其记录的值)。</param>
        /// <param name="lpszString">指针，指向要写入指定项中的以 null 结尾的字符串。 如果该参数为NULL，会删除lpszKeyName中指定的项(包括其记录的值)。</param>
        /// <returns>返回值 
        /// 如果函数执行成功，返回值为非零值；如果函数执行失败，返回值为零值。
        /// </returns>
        [DllImport("kernel32.dll", EntryPoint = "WriteProfileString", SetLastError = true)]
        //其中ANSI指的就是WriteProfileStringA，UNICODE指的就是是WriteProfileStringW，分别对应于所传递的字符串为CHAR型还是宽字符型
        public static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);

        /// <summary>
        /// Registers a font file with GDI; InstallFont calls it on the copy in the Windows fonts
        /// folder.
        /// </summary>
        [DllImport("gdi32")]
        public static extern int AddFontResource(string lpFileName);

        /// <summary>
        ///  安装字体
        /// </summary>
        /// <param name="fontFilePath">字体路径</param>
        /// <returns></returns>
        public static bool InstallFont(string fontFilePath)
        {
            try
            {
                // Copying into the system fonts folder needs elevation, so a non-admin caller gets
                // false and a log line instead of an exception.
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    Log.Info("当前用户无管理员权限，无法安装字体。");
                    return false;
                }

                // WINDIR is joined with "fonts" and the source file name, so the copy keeps its
                // original name.
                string strFinalDest = Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), "fonts", Path.GetFileName(fontFilePath));
                // An already present destination counts as success: nothing is copied or
                // registered, and true is returned.
                if (!File.Exists(strFinalDest))
                {
                    File.Copy(fontFilePath, strFinalDest);
                    // Registration has to follow the copy because it points at the destination
                    // path; the profile entry is then written under the file name without
                    // extension plus "(TrueType)".
                    AddFontResource(strFinalDest);
                    //写入系统文件  
                    int font_result = WriteProfileString("fonts", Path.GetFileNameWithoutExtension(fontFilePath) + "(TrueType)", Path.GetFileName(fontFilePath));
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing source file or a copy error, is logged and
                // reported as false.
                Log.Error(ex.Message ?? "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重启
        /// </summary>
        public static void Restart(string sso = "sso")
        {
            // Starts a second instance of the same executable from its startup folder with sso as
            // its only argument; the current process is not ended here.
            Process p = new Process();
            p.StartInfo.FileName = Application.ExecutablePath;
            p.StartInfo.WorkingDirectory = Application.StartupPath;
            p.StartInfo.Arguments = sso;
            p.Start();
        }

        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMAC()
        {
            string mac = null;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                // Takes the first adapter with IP enabled, in the order WMI returns them.
                foreach (ManagementObject mo in moc.Cast<ManagementObject>())
                {
                    if (Convert.ToBoolean(mo["IPEnabled"]))
                    {
                        mac = (string)mo["MacAddress"];
                        // Colons become dashes, so AA:BB:CC becomes AA-BB-CC.
                        mac = mac.Replace(':', '-');
                        break;
                    }
                    mo.Dispose();
                }
                // No IP-enabled adapter, or a WMI failure, yields the text "unknown" rather than
                // null.
                if (mac == null)
                {
                    return "unknown";
                }
                return mac;
            }
            catch (Exception)
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 通过网卡获取本机网络地址 
        /// </summary>
        /// <returns></returns>
        public static string GetIPLocal()
        {
            string result = String.Empty;

            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc.Cast<ManagementObject>())
                {
                    if (Convert.ToBoolean(mo["IPEnabled"]))
                    {
                        // This is the first address of the first IP-enabled adapter, and whether
                        // it is IPv4 or IPv6 depends on WMI's order. A missing address array
                        // throws, is caught, and gives an empty string.
                        result = (mo["IPAddress"] as string[])[0];
                        break;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// 获取操作系统版本
        /// </summary>
        /// <returns></returns>
        public static string GetOSVersion()
        {
            var result = "Unknown";
            try
            {
                var obj = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem")
                    .Get()
                    .Cast<ManagementObject>()
                    .Select(x => x.GetPropertyValue("Caption"))
                    .FirstOrDefault();
                // No instance or a null caption leaves "Unknown", as does any WMI exception.
                return obj != null ? obj.ToString() : result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        public static Font GetYousheTitleFont(int fontSize)
        {
            // Each font getter keeps its own collection, so each returns the family it loaded.
            if (_yousheFonts.Families.Length == 0)
            {
                // DllDir is joined by plain concatenation, so it has to end with a path separator.
                var filePath = DirUtil.DllDir + @"优设标题黑.ttf";
                if (!File.Exists(filePath))
                {
                    var path = DirUtil.DllDir;
                    string file = path + @"sysfont.zip";
                    // The embedded archive is written to sysfont.zip and extracted with the zip
                    // deleted afterwards and existing files kept, so fonts unpacked earlier are
                    // not replaced.
                    File.WriteAllBytes(file, Resources.SysFont);
                    if (File.Exists(file))
                    {
                        ZipUtil.ExeAllDeComp(file, path, true, false);
                    }
                }

                // Loading happens only while the collection is empty; once a family is present,
                // later calls go straight to creating the Font.
                _yousheFonts.AddFontFile(filePath);
            }

            if (_yousheFonts.Families.Length != 0)
            {
                // fontSize is taken in pixels because of GraphicsUnit.Pixel.
                return new Font(_yousheFonts.Families[0], fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            // The fallback is a 16-pixel system font that ignores fontSize.
            return new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        public static Font GetPangmenTitleFont(int fontSize)
        {
            // Same loading path as GetYousheTitleFont, with its own collection and font file.
            if (_pangmenFonts.Families.Length == 0)
            {
                var filePath = DirUtil.DllDir + @"庞门正道标题体.ttf";
                if (!File.Exists(filePath))
                {
                    var path = DirUtil.DllDir;
                    string file = path + @"sysfont.zip";
                    File.WriteAllBytes(file, Resources.SysFont);
                    if (File.Exists(file))
                    {
                        ZipUtil.ExeAllDeComp(file, path, true, false);
                    }
                }

                _pangmenFonts.AddFontFile(filePath);
            }

            if (_pangmenFonts.Families.Length != 0)
            {
                return new Font(_pangmenFonts.Families[0], fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            return new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        // 声明SYSTEMTIME数据结构 
        private struct SYSTEMTIME
        {
            /// <summary>
            /// Field order and 16-bit sizes follow the Win32 SYSTEMTIME layout, which SetLocalTime
            /// reads by reference.
            /// </summary>
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        // 声明SetLocalTime Win32 API DateTime转换为SYSTEMTIME结构 
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// 设置系统时间
        /// </summary>
        /// <param name="newTime"></param>
        /// <returns></returns>
        public static bool SetSystemTime(DateTime newTime)
        {
            // wDayOfWeek stays 0, a member SetLocalTime ignores. The Kind of newTime is not
            // consulted, so its fields are applied as local time exactly as given.
            SYSTEMTIME st = new SYSTEMTIME
            {
                wYear = (short)newTime.Year,
                wMonth = (short)newTime.Month,
                wDay = (short)newTime.Day,
                wHour = (short)newTime.Hour,
                wMinute = (short)newTime.Minute,
                wSecond = (short)newTime.Second,
                wMilliseconds = (short)newTime.Millisecond
            };
            // Returns false when Windows refuses the change, for example without the system-time
            // privilege; since SetLastError is on, the reason is available through
            // Marshal.GetLastWin32Error.
            return SetLocalTime(ref st);
        }

        /// <summary>
        /// 设置应用程序开机自启动
        /// </summary>
        public static void SetAutoStart(string arguments = "")
        {
            // The Run value name is the description of the current product type, the same name
            // RemoveAutoStart deletes.
            var progName = ReflectUtil.GetDescription(PUtil.TYPE);
            // An existing value stops here even if it holds a different path or arguments, so
            // changed arguments take effect only after RemoveAutoStart.
            if (IsAutoStartEnabled(progName))
            {
                return;
            }
            string strFilePath = Process.GetCurrentProcess().MainModule.FileName;//获取文件名和路径
            var userRoot = Microsoft.Win32.Registry.CurrentUser;
            var rk = userRoot.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            if (string.IsNullOrEmpty(arguments))
            {
                rk.SetValue(progName, strFilePath);
            }
            else
            {
                // With arguments the path is quoted so that spaces in it do not split the command,
                // giving "<path>" <arguments>.
                rk.SetValue(progName, "\"" + strFilePath + "\" " + arguments);
            }
        }

        /// <summary>
        /// 移出开机自启动
        /// </summary>
        public static void RemoveAutoStart()
        {
            var progName = ReflectUtil.GetDescription(PUtil.TYPE);
            var userRoot = Microsoft.Win32.Registry.CurrentUser;
            var rk = userRoot.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            // Passing false means a missing value is not an error.
            rk.DeleteValue(progName, false);
        }

        /// <summary>
        /// 检查应用程序是否被设置为开机自启动
        /// </summary>
        /// <param name="appName">应用程序名称</param>
        /// <returns>True：已设为开机自启动；False：未设开机自启动</returns>
        private static bool IsAutoStartEnabled(string appName)
        {
            var userRoot = Microsoft.Win32.Registry.CurrentUser;
            // Opened read-only; only the presence of a value under appName is checked, not its
            // contents.
            var rk = userRoot.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", false);
            return rk.GetValue(appName) != null;
        }

        /// <summary>
        /// 开放端口
        /// </summary>
        /// <param name="ruleName">规则名称</param>
        /// <param name="portNumber">端口号</param>
        public static void OpenFirewallPort(string ruleName, int portNumber)
        {
            if (FirewallRuleExists(ruleName))
            {
                return;
            }
            // For rule name Svc and port 8080 this yields: advfirewall firewall add rule
            // name="Svc" dir=in action=allow protocol=tcp localport=8080, an inbound TCP allow
            // rule.
            var commandText = $"advfirewall firewall add rule name=\"{SanitizeRuleName(ruleName)}\" " + string.Format("dir=in action=allow protocol=tcp localport={0}", portNumber);

            ExecuteCommand(commandText);
        }

        private static bool FirewallRuleExists(string ruleName)
        {
            try
            {
                // 查询指定名称的规则
                string output = ExecuteCommand($"advfirewall firewall show rule name=\"{SanitizeRuleName(ruleName)}\"", true);
                // netsh output is matched in both Chinese and English: the rule exists only if no
                // not-found phrase appears and a rule-name header does. Empty output, which
                // ExecuteCommand returns on failure, therefore counts as absent.
                bool isExists = !output.Contains("找不到") &&
                    !output.Contains("No rules match") &&
                    !output.Contains("not found") &&
                    (output.Contains("规则名称:") || output.Contains("Rule Name:"));
                return isExists;
            }
            catch
            {
                // Any exception also counts as absent, which leads OpenFirewallPort to try adding
                // the rule.
                return false;
            }
        }

        /// <summary>
        /// 去除规则名称中会破坏命令参数的字符
        /// </summary>
        /// <param name="ruleName"></param>
        /// <returns></returns>
        private static string SanitizeRuleName(string ruleName)
        {
            // Null becomes empty, quotes, CR and LF are dropped and trailing backslashes trimmed,
            // so a"b\ becomes ab.
            return (ruleName ?? string.Empty).Replace("\"", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).TrimEnd('\\');
        }

        private static string ExecuteCommand(string command, bool getOutput = false)
        {
            try
            {
                Process process = new Process();
                // Runs netsh without a window; output is redirected and decoded as UTF-8 only when
                // the caller asks for it.
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = "netsh",
                    Arguments = command,
                    Verb = "runas",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = getOutput,
                    RedirectStandardError = getOutput,
                    StandardOutputEncoding = getOutput ? Encoding.UTF8 : null,
                    StandardErrorEncoding = getOutput ? Encoding.UTF8 : null
                };

                process.StartInfo = startInfo;
                process.Start();

                if (getOutput)
                {
                    // Both streams are read to the end before waiting for exit and returned
                    // joined, stdout first.
                    string output = process.StandardOutput.ReadToEnd();
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return output + error;
                }

                // Without output the call still blocks until netsh exits, so OpenFirewallPort
                // returns only after the command has finished.
                process.WaitForExit();
            }
            catch
            {
                // 静默失败
            }

            // Reached when no output was asked for or when starting or reading netsh failed; the
            // result is then empty.
            return string.Empty;
        }

    }
}
