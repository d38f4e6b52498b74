/*
 * Loads dependency assemblies on demand from embedded resources and gives an outside host entry
 * points for login and label printing. The constructor hooks AssemblyResolve into the current
 * AppDomain, so dlls that are missing from disk are served from this assembly's resources. Names
 * not found there are served from the resources of JalriMex.CcTool. SSOLogin marks the process as
 * hosted through Global.IsDll and picks a language workbook from Setting.ini before resolving the
 * login form through AutoFac. Both Print overloads log their input and pass it unchanged to
 * FrmLabelPrint.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using JalriMex.UI.Properties;

namespace JalriMex.UI
{

    public class FrmInit
    {
        public FrmInit() => AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);

        public static Assembly AssemblyResolve(object o, ResolveEventArgs e)
        {
            // Reduces the full display name to its simple name, e.g. "Foo.Bar, Culture=neutral" or
            // "Foo.Bar.dll" both become "Foo.Bar".
            string name = e.Name.Contains(",") ? e.Name.Substring(0, e.Name.IndexOf(',')) : e.Name.Replace(".dll", "");
            // Resource keys use underscores, so "Foo.Bar" is looked up as "Foo_Bar", matching keys
            // such as System_Data_SQLite.
            name = name.Replace(".", "_");
            // Satellite requests like "X.resources" end here with null, so the runtime falls back
            // to neutral resources instead of looking them up below.
            if (name.EndsWith("_resources")) return null;
            // Base name comes from this method's namespace, giving
            // "JalriMex.UI.Properties.Resources".
            ResourceManager rm = new ResourceManager($"{MethodBase.GetCurrentMethod().DeclaringType.Namespace}.Properties.Resources", Assembly.GetExecutingAssembly());
            byte[] objBytes = (byte[])rm.GetObject(name);
            //SQLite必须硬编码加载程序集获取方式
            if (name.Contains("SQLite"))
            {
                // Writes the embedded copy only when the file is absent, so an existing file on
                // disk is reused as is.
                string sqlitePath = DirUtil.DllDir + "System.Data.SQLite.dll";
                if (!System.IO.File.Exists(sqlitePath))
                    System.IO.File.WriteAllBytes(sqlitePath, Resources.System_Data_SQLite);
                return Assembly.LoadFile(sqlitePath);
            }

            // Names not embedded here are looked up in the resources of JalriMex.CcTool, only when
            // that dll sits next to the application.
            if (objBytes == null)
            {
                string ccPath = AppDomain.CurrentDomain.BaseDirectory + "JalriMex.CcTool.dll";
                if (System.IO.File.Exists(ccPath))
                {
                    // Loads CcTool by name only after confirming the file exists in the base
                    // directory.
                    Assembly assembly = Assembly.Load("JalriMex.CcTool");
                    ResourceManager resourceManager = new ResourceManager($"JalriMex.CcTool.UI.Properties.Resources", assembly);
                    objBytes = (byte[])resourceManager.GetObject(name);
                }
            }

            // Null tells the runtime this handler could not supply the assembly.
            if (objBytes == null) return null;
            return Assembly.Load(objBytes);
        }


        public Form SSOLogin(JalriMex.LabelBuild.Model.Account model, int theme = 0, int ptype = 0)
        {
            Log.Info("第三方调用");
            Global.IsDll = true;
            Form frm;
            try
            {
                string file = System.AppDomain.CurrentDomain.BaseDirectory + "Setting.ini";
                var ini = new JalriMex.LabelBuild.Utility.IniUtil(file);
                var lang = ini.GetValue(Global.Remember, "Lang");
                // Empty or "1" keeps the default language; "3" uses files\lang.xlsx; any other
                // value, e.g. "2", uses files\2.xlsx.
                if (!string.IsNullOrEmpty(lang) && lang != "1")
                {
                    if (lang != "3")
                    {
                        var xlsxPath = LabelBuild.Utility.DirUtil.BaseDir + $"files\\{lang}.xlsx";
                        if (System.IO.File.Exists(xlsxPath))
                        {
                            LabelBuild.Utility.DirUtil.LangExcel = xlsxPath;
                        }
                    }
                    else if(lang == "3")
                    {
                        var xlsxPath = LabelBuild.Utility.DirUtil.BaseDir + $"files\\lang.xlsx";
                        if (System.IO.File.Exists(xlsxPath))
                        {
                            LabelBuild.Utility.DirUtil.LangExcel = xlsxPath;
                        }
                    }
                    // Set for every value other than "1", even when no workbook file was found.
                    LabelBuild.Utility.LangUtil.Lang = LabelBuild.Model.Enums.MultiLang.en_us;
                }
            }
            catch (Exception ex)
            {
                // A failure reading the settings is only logged; login still goes ahead.
                Log.Error(ex.Message ?? "");
            }
            frm = AutoFac.Resolve<FrmSSOLogin>().Login(model, theme, ptype);
            Log.Info(frm == null ? "NULL" : frm.Name);
            return frm;
        }

        public void Print(string id, decimal sl, decimal dj, decimal je, bool convert_unit, string barcode, string label_name = "")
        {
            Log.Info($"快捷打印=>id:{id},sl:{sl},dj:{dj},je:{je},convert_unit:{convert_unit},barcode:{barcode}");
            AutoFac.Resolve<FrmLabelPrint>().Print(id, sl, dj, je, convert_unit, barcode, label_name);
        }

        public void Print(string items_json, string label_name = "")
        {
            Log.Info("快捷打印=>items_json:" + items_json + ",label_name:" + label_name);
            AutoFac.Resolve<FrmLabelPrint>().PrintObj(items_json, label_name);
        }
    }
}
