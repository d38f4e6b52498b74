using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace JalriMex.Tests.DBAPI
{
    /// <summary>DBAPI keeps its settings in one file, Cache\Setting.ini [PRODUCT]: its tests run one at a time.</summary>
    [CollectionDefinition("Setting.ini", DisableParallelization = true)]
    public class SettingIni { }

    static class Dbapi
    {
        public static string Dir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Starts [PRODUCT] afresh with the given keys, written by the program's own IniUtil.</summary>
        public static void Settings(params (string Key, string Value)[] values)
        {
            File.Delete(Path.Combine(JalriMex.DBAPI.DirUtil.CacheDir, "Setting.ini"));
            foreach (var (key, value) in values) IniUtil.SetValue(key, value);
        }

        /// <summary>The reader named by DBTYPE, created by name as FrmMain, FrmPopItemManager and CcTool do.</summary>
        public static IDBAPIBLL Create(string dbtype) => System.Windows.Forms.Utility.ReflectUtil.Create<IDBAPIBLL>(dbtype, null, null);

        public static List<Items> Read(string dbtype)
        {
            var result = Create(dbtype).GetList();
            Assert.True(result.Success, string.Join(";", result.Message));
            return Assert.IsType<List<Items>>(result.Data);
        }
    }
}
