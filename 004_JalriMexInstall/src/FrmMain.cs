/*
 * Builds the installer window from the executing assembly's product, title, description and
 * configuration attributes, then derives a default install folder and hands the embedded icon and
 * binary resource to the inherited form before calling its WriteAllBytes.
 */
using System;
using System.IO;
using System.Reflection;
using JalriMex.Install.Core;

namespace JalriMex.Install
{
    public partial class FrmMain : Core.FrmMain
    {
        public FrmMain()
        {
            // If any attribute read throws, the empty catch keeps whatever fields were already set
            // and construction continues.
            try
            {
                var v = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
                var t = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                var d = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));
                var c = (AssemblyConfigurationAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyConfigurationAttribute));

                exeVersion = v.Product;
                // The registered-trademark sign is stripped from the title to form the shortcut
                // name.
                shortcutName = t.Title.Replace("®", "");
                exeName = d.Description;
                // Only the exact configuration string "en" selects English.
                English = c.Configuration == "en";
            }
            catch (Exception)
            {
            }

            // Example: with D:\ present and description "app.exe", the default path becomes
            // "D:\app_exe".
            defaultPath = GetDrive() + exeName.Replace('.', '_');
            
            lblTitle.Text = shortcutName ?? "";
            Text = lblTitle.Text;
            Icon = Properties.Resources.icon;
            bin = Properties.Resources.bin;
            WriteAllBytes();
        }

        /// <summary>
        /// C:\ is returned without checking that it exists.
        /// </summary>
        public static string GetDrive()
        {
            if (Directory.Exists("D:\\"))
            {
                return "D:\\";
            }
            return "C:\\";
        }
    }
}
