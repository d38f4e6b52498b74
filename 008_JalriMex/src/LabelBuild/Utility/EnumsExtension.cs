/*
 * Turns an LTYPE value into display text taken from the first attribute on its enum field, which
 * is read as a DescriptionAttribute.
 */
using JalriMex.LabelBuild.Model;
using System.ComponentModel;
using System.Reflection;

namespace JalriMex.LabelBuild.Utility
{
    public static class EnumsExtension
    {
        public static string ToDescription(this Enums.LTYPE value)
        {
            string str = "页面设置";
            try
            {
                // Field, values with no matching enum field, and any exception all return the
                // fixed text in str; a field with no attributes returns its own name.
                if (value == Enums.LTYPE.Field)
                {
                    return str;
                }
                FieldInfo fieldinfo = value.GetType().GetField(value.ToString());
                if (fieldinfo == null)
                {
                    return str;
                }
                var objs = fieldinfo.GetCustomAttributes(false);
                if (objs.Length == 0)
                {
                    return value.ToString();
                }
                else
                {
                    // If the first attribute is not a DescriptionAttribute, the as-cast gives
                    // null, the resulting exception is caught, and str is returned.
                    return (objs[0] as DescriptionAttribute).Description;
                }
            }
            catch
            {
                return str;
            }
        }
    }
}
