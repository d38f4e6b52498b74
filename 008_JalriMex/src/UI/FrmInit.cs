/*
 * Loads dependent assemblies from embedded resources when the runtime cannot find them. It also
 * offers two entry points, SSOLogin and Print, for callers that use this assembly as a DLL.
 * Constructing an FrmInit hooks the resolver into the current AppDomain, so it must be created
 * before any call that needs those assemblies. Both entry points get their forms through AutoFac.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 第三方DLL初始化引用
    /// </summary>
    public class FrmInit
    {
        public FrmInit()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
        }

        /// <summary>
        /// 实现 AssemblyResolve 事件以自动加载第三方DLL
        /// </summary>
        public static Assembly AssemblyResolve(object o, ResolveEventArgs e)
        {
            //判断资源程序集
            String an = e.Name.Contains(",") ? e.Name.Substring(0, e.Name.IndexOf(',')) : e.Name.Replace(".dll", "");
            // The resource key is the simple assembly name with dots turned into underscores, so
            // "Foo.Bar, Version=..." becomes "Foo_Bar". Names ending in "_resources" are answered
            // with null, so resolution fails for them.
            an = an.Replace(".", "_");
            if (an.EndsWith("_resources"))
            {
                return null;
            }
            //声明二进制数据
            ResourceManager rm = new ResourceManager(MethodBase.GetCurrentMethod().DeclaringType.Namespace + ".Properties.Resources", Assembly.GetExecutingAssembly());
            byte[] data = (byte[])rm.GetObject(an);
            // The SQLite assembly is written to DirUtil.DllDir only when no file exists there, and
            // it is then loaded from that path rather than from bytes. An existing file is reused
            // as it is.
            if (an.Contains("SQLite"))
            {
                string dllFilePath = DirUtil.DllDir + "System.Data.SQLite.dll";
                if (!File.Exists(dllFilePath))
                {
                    File.WriteAllBytes(dllFilePath, Properties.Resources.System_Data_SQLite);
                }
                return Assembly.LoadFile(dllFilePath);
            }
            // When this assembly's resources lack the name, a second lookup uses the resources of
            // JalriMex.CcTool, but only if that DLL is in the base directory.
            if (data == null)
            {
                var file = AppDomain.CurrentDomain.BaseDirectory + "JalriMex.CcTool.dll";
                if (File.Exists(file))
                {
                    var assembly = Assembly.Load("JalriMex.CcTool");
                    ResourceManager rm1 = new ResourceManager("JalriMex.CcTool.UI.Properties.Resources", assembly);
                    data = (byte[])rm1.GetObject(an);
                }
            }
            if (data == null)
            {
                return null;
            }
            // The assembly is loaded from raw bytes, so it has no file location on disk.
            return Assembly.Load(data);
        }

        /// <summary>
        /// 统一收银调用
        /// </summary>
        public Form SSOLogin(Account model, int theme = 0)
        {
            Log.Info("第三方调用");
            Global.IsDll = true;
            try
            {
                // The language is read from Setting.ini before the login form is made. A value of
                // "3" switches to English, and any error while reading is logged and leaves the
                // language unchanged.
                var file = AppDomain.CurrentDomain.BaseDirectory + "Setting.ini";
                var ini = new IniUtil(file);
                var lang = ini.GetValue("Remember", "Lang");
                if (lang == "3")
                {
                    LangUtil.Lang = MultiLang.en_us;
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            var result = AutoFac.Resolve<FrmSSOLogin>().Login(model, theme);
            // Logs "FrmItemManager" whenever a form came back, and "NULL" otherwise.
            Log.Info(result == null ? "NULL" : "FrmItemManager");
            return result;
        }

        public void Print(string id, decimal sl, decimal dj, decimal je, bool convert_unit, string barcode)
        {
            Log.Info("快捷打印=>" + $"id:{id},sl:{sl},dj:{dj},je:{je},convert_unit:{convert_unit},barcode:{barcode}");
            AutoFac.Resolve<FrmLabelPrint>().Print(id, sl, dj, je, convert_unit, barcode);
        }
    }
}
