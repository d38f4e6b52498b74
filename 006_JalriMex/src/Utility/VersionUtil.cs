/*
 * Derives display version strings from the executing assembly's product attribute, each computed
 * once and cached in a static field.
 */
using System;
using System.Reflection;

namespace JalriMex.Utility
{
    public class VersionUtil
    {
        private string _version;
        private string Version
        {
            get
            {
                if (_version == null)
                {
                    // Reads AssemblyProductAttribute.Product and caches it per instance; each
                    // static property builds one instance for this.
                    var aca = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
                    _version = aca.Product;
                }
                return _version;
            }
        }

        private static string _winversion;
        public static string WinVersion
        {
            get
            {
                if (_winversion == null)
                {
                    // 版本号规则 20220405
                    string Version = new VersionUtil().Version;

                    int diff = 2022;
                    // Expects the product to start with eight characters in yyyyMMdd form. Fewer
                    // characters make Substring throw, and non-digit parts parse as 0.
                    int.TryParse(Version.Substring(0, 4), out int year);
                    int.TryParse(Version.Substring(4, 2), out int month);
                    int.TryParse(Version.Substring(6, 2), out int day);

                    year = year - diff;
                    // Example: 20220405 gives year 0 and so V0.4.5, while 20240917 gives V2.9.17.
                    _winversion = $"V{year}.{month}.{day}";
                }
                return _winversion;
            }
        }

        private static string _upversion;
        public static string upversion
        {
            get
            {
                if (_upversion == null)
                {
                    _upversion = new VersionUtil().Version;
                    // A null product becomes an empty string, so this property never returns null.
                    if (_upversion == null)
                    {
                        _upversion = "";
                    }
                }
                return _upversion;
            }
        }
    }
}
