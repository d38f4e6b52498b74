using System;
using System.Diagnostics;

namespace JalriMex.LabelBuild.Utility
{
    public class PNameUtil
    {
        /// <summary>
        /// Reads OriginalFilename from the exe's version resource, so renaming the exe changes
        /// nothing. Any failure falls back to the LBL name. Hosted as a library, the host's exe
        /// names it.
        /// </summary>
        public static string GetPName()
        {
            try
            {
                // The program's exe (under Mono the process's main module is mono itself).
                return FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly()?.Location ?? Process.GetCurrentProcess().MainModule.FileName).OriginalFilename.Replace(".exe","");
            }
            catch
            {
            }
            return "JalriMex.LabelTool.LBL";
        }
    }
}
