/*
 * Derives display version strings from the executing assembly's Product attribute. The attribute
 * is read once per instance, and WinVersion and upversion cache their results in static fields.
 */
using System;
using System.Reflection;

namespace JalriMex.LabelBuild.Utility
{
    public class VersionUtil
    {
        private string _version = null;
        private string Version
        {
            get
            {
                if (_version == null)
                {
                    var assemblyProduct = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute)) as AssemblyProductAttribute;
                    _version = assemblyProduct.Product;
                }
                return _version;
            }
        }

        private static string _winversion = null;
        public static string WinVersion
        {
            get
            {
                if (_winversion == null)
                {
                    // Product is expected to start with eight digits read as year, month and day;
                    // the result is V(year − 2019).month.day with leading zeros lost, so month
                    // digits 03 give 3. A Product shorter than eight characters throws, and
                    // non-digit parts become 0.
                    var curversion = new VersionUtil().Version;
                    int start = 2019;
                    int.TryParse(curversion.Substring(0, 4), out int wyear);
                    int diffyear = wyear - start;
                    int.TryParse(curversion.Substring(4, 2), out int wmonth);
                    int.TryParse(curversion.Substring(6, 2), out int wday);
                    _winversion = string.Format("V{0}.{1}.{2}", diffyear, wmonth, wday);
                }
                return _winversion;
            }
        }

        private static string _upversion = null;
        public static string upversion
        {
            get
            {
                if (_upversion == null)
                {
                    // The raw Product text, or empty when it is null.
                    _upversion = new VersionUtil().Version ?? "";
                }
                return _upversion;
            }
        }
    }
}
