/*
 * Installs a font for the whole machine and restarts the application. InstallFont needs
 * administrator rights: it copies the file into the Windows fonts folder, loads it with
 * AddFontResource and registers it in the fonts section through WriteProfileString. Restart
 * launches a new instance with the argument sso.
 */
using JalriMex.Model;
using System;
using System.Runtime.InteropServices;

namespace JalriMex.Utility
{
    public class SystemUtil
    {
        // 字体安装

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);
        [DllImport("gdi32")]
        public static extern int AddFontResource(string lpFileName);

        public static bool InstallFont(string fontFilePath)
        {
            try
            {
                var principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
                if (!principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
                {
                    Log.Info("当前用户无管理员权限，无法安装字体。");
                    return false;
                }

                var filename = System.IO.Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), @"fonts", System.IO.Path.GetFileName(fontFilePath));
                // A font file with the same name already in the fonts folder is left alone, and
                // the method still returns true.
                if (!System.IO.File.Exists(filename))
                {
                    System.IO.File.Copy(fontFilePath, filename);
                    AddFontResource(filename);
                    // The entry name is the file name without extension plus (TrueType), so a.ttf
                    // is registered as a(TrueType) mapped to a.ttf.
                    WriteProfileString("fonts", System.IO.Path.GetFileNameWithoutExtension(fontFilePath) + "(TrueType)", System.IO.Path.GetFileName(fontFilePath));
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                return false;
            }
            return true;
        }
        public static void Restart()
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
            proc.StartInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
            proc.StartInfo.Arguments = "sso";
            // Only starts the new process; the current one keeps running unless the caller ends
            // it.
            proc.Start();
        }
    }
}
