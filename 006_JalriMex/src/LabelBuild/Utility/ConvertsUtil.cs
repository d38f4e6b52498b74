using System;
using System.Collections.Generic;
using System.ComponentModel;
using JalriMex.LabelBuild.Model;

namespace JalriMex.LabelBuild.Utility
{
    public static class ConvertsUtil
    {
        /// <summary>
        /// A stored text value as the given type (enum, nullable and the like); the type's default
        /// when the text is empty.
        /// </summary>
        public static object ToDestinationType(Type type, object value)
        {
            if (value == null || value is string s && s.Length == 0)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            return TypeDescriptor.GetConverter(type).ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, value.ToString());
        }

        /// <summary>
        /// Base64转图片; null when the text is empty or no picture.
        /// </summary>
        public static System.Drawing.Image ConvertBase64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64)) return null;
            try
            {
                using (var stream = new System.IO.MemoryStream(Convert.FromBase64String(base64)))
                using (var image = System.Drawing.Image.FromStream(stream))
                    return new System.Drawing.Bitmap(image);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public static class ConfigUtil
    {
        /// <summary>
        /// 币种及小数位 from the server (Ts_LabelFormatBLL.GetShopParam).
        /// </summary>
        public static List<CurrencyDigitModel> CurrencyDigit { get; set; } = new List<CurrencyDigitModel>();
    }
}
