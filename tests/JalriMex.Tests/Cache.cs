using System;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace JalriMex.Tests
{
    /// <summary>
    /// On Windows the program's cache\ and DBAPI's and CcTool's Cache\ (each BaseDirectory + the name)
    /// are one folder, and so are data\ and Data\, logs\ and Logs\ in it. Here each pair would be two
    /// folders (bin/Debugcache and bin/DebugCache: this test host's base folder has no closing
    /// separator), and Mono's case-blind lookups (MONO_IOMAP) put a new file in either one: before
    /// the first test, the second names become links to the first, as one folder.
    /// </summary>
    static class Cache
    {
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void OneFolder()
        {
            var cache = AppDomain.CurrentDomain.BaseDirectory + "cache";
            Link(AppDomain.CurrentDomain.BaseDirectory + "Cache", cache);
            Link(cache + "/Data", cache + "/data");
            Link(cache + "/Logs", cache + "/logs");
        }

        static void Link(string name, string folder)
        {
            Directory.CreateDirectory(folder);
            // a link, or a folder, of an earlier run
            if (unlink(name) != 0 && Directory.Exists(name)) Directory.Delete(name, true);
            symlink(folder, name);
        }
    }
}
