using System;
using System.Diagnostics;

namespace JalriMex.LabelBuild.Utility
{
    public class PNameUtil
    {
        /// <summary>
        /// Reads OriginalFilename from the exe's version resource, so renaming the exe changes
        /// nothing. Any failure falls back to the LBL name.
        /// </summary>
        public static string GetPName()
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName).OriginalFilename.Replace(".exe","");
            }
            catch
            {
            }
            return "JalriMex.LabelTool.LBL";
        }
    }
}
