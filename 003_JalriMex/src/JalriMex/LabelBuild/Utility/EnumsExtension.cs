/*
 * Turns an LTYPE value into the text of its first custom attribute, read as a
 * DescriptionAttribute. It falls back to the member name when the member has no attributes, and to
 * the fixed caption in error for 事件, for unnamed values and for any failure.
 */
using System.ComponentModel;
using JalriMex.LabelBuild.Model;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 枚举扩展
    /// </summary>
    public static class EnumsExtension
    {
        /// <summary>
        /// 扩展字符串的转化方法
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <returns>描述</returns>
        public static string ToDescription(this Enums.LTYPE value)
        {
            var error = "页面设置";
            try
            {
                if (Enums.LTYPE.事件 == value) return error;
                // A value with no named member prints as a number, so GetField finds nothing and
                // the fallback caption is returned.
                var en = value.GetType().GetField(value.ToString());
                if (en == null) return error;
                var attributes = en.GetCustomAttributes(false);//获取该字段自定义特性集合
                if (attributes == null || attributes.Length == 0) return value.ToString();
                return (attributes[0] as DescriptionAttribute).Description;
            }
            catch
            {
                // Reached when the first attribute is not a DescriptionAttribute: the as-cast
                // gives null and reading Description throws.
                return error;
            }
        }
    }
}
