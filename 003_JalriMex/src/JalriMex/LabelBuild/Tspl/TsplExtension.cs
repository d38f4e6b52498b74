using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using JalriMex.LabelBuild.Model;

namespace JalriMex.LabelBuild
{
    /// <summary>
    /// The string and data-row helpers of BuildBLL's TSPL requests.
    /// </summary>
    public static class TsplExtension
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// 相等 (case ignored)
        /// </summary>
        public static bool IsEq(this string value, string other) => string.Equals(value, other, StringComparison.OrdinalIgnoreCase);

        public static Hashtable Set(this Hashtable ht, object key, object value)
        {
            ht[key] = value;
            return ht;
        }

        /// <summary>
        /// 修正金额/数量: writes each numeric item field of the row (the decimal fields of Tb_Shopsp:
        /// prices, je, sl, …) in the given format; a value that is no number becomes 0 in it.
        /// </summary>
        public static Hashtable DoAutoFixed(this Hashtable ht, string format)
        {
            foreach (var key in NumericKeys(ht))
            {
                decimal.TryParse(string.Format(CultureInfo.InvariantCulture, "{0}", ht[key]), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value);
                ht[key] = value.ToString(format, CultureInfo.InvariantCulture);
            }
            return ht;
        }

        /// <summary>
        /// 封装小数位: rounds each numeric item field of the row that holds a number to digit places.
        /// </summary>
        public static Hashtable DoFixedWithDigit(this Hashtable ht, int? digit)
        {
            int places = Math.Max(0, Math.Min(28, digit ?? 0));
            foreach (var key in NumericKeys(ht))
            {
                if (decimal.TryParse(string.Format(CultureInfo.InvariantCulture, "{0}", ht[key]), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value))
                    ht[key] = Math.Round(value, places, MidpointRounding.AwayFromZero).ToString("F" + places, CultureInfo.InvariantCulture);
            }
            return ht;
        }

        private static object[] NumericKeys(Hashtable ht) => ht.Keys.Cast<object>().Where(k =>
        {
            var type = typeof(Tb_Shopsp).GetProperty(string.Format("{0}", k), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.PropertyType;
            return type == typeof(decimal) || type == typeof(decimal?);
        }).ToArray();
    }
}
