using System;
using System.Diagnostics;

namespace JalriMex.CcTool.Utility
{
    public class CmdUtil
    {
        /// <summary>
        /// Runs a batch file (or, when file is null, the command cmd) through cmd.exe in dir and
        /// returns what it printed; a failure to start is logged and returned as its message.
        /// </summary>
        public static string Execute(string cmd, string dir, string file)
        {
            try
            {
                using Process p = Process.Start(new ProcessStartInfo("cmd.exe", file != null ? $"/c \"{file}\"" : $"/c {cmd}")
                {
                    WorkingDirectory = dir,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                });
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Log.Info($"CmdUtil=>{file ?? cmd}=>{output}");
                return output;
            }
            catch (Exception ex)
            {
                Log.Error($"CmdUtil=>{file ?? cmd}=>{ex.Message}");
                return ex.Message;
            }
        }
    }
}
