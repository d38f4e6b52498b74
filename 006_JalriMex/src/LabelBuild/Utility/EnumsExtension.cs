/*
 * Turns an LTYPE value into the text of its Description attribute, using a fixed fallback string.
 */
namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 枚举相关扩展方法的静态类
    /// </summary>
    public static class EnumsExtension
    {
        /// <summary>
        /// 获取Description值
        /// </summary>
        /// <param name="value">枚举</param>
        /// <returns>Description值</returns>
        public static string ToDescription(this Model.Enums.LTYPE value)
        {
            // The fallback is returned for Field, for values with no named member (GetField
            // returns null, e.g. for a cast integer), and when any exception occurs.
            var res = "页面设置";
            try
            {
                if (value == Model.Enums.LTYPE.Field)
                {
                    return res; //字段不显示
                }
                //拿到枚举对应FiledInfo
                System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
                if(field == null)
                {
                    return res;
                }
                //用反射拿到名字为Description的特性集合
                object[] objs = field.GetCustomAttributes(false);
                if(objs.Length == 0)
                {
                    // An enum member without attributes returns its own name.
                    return value.ToString();
                }
                //拿到Description的值
                return (objs[0] as System.ComponentModel.DescriptionAttribute).Description;
            } catch
            {
                return res;
            }
            
        }
    }
}
