/*
 * Decides whether two objects hold equal data by comparing their Json.NET serializations as
 * strings.
 */
namespace JalriMex.Utility
{
    public class ComparisonUtil
    {
        /// <summary>
        /// 判断两个对象是否同一对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="source">参照对象</param>
        /// <param name="current">当前对象</param>
        public static bool DifferenceJson<T>(T source, T current)
        {
            // Either argument being null gives false, even when both are null, so null never
            // counts as equal.
            if (source == null || current == null)
            {
                return false;
            }
            string jSource = Newtonsoft.Json.JsonConvert.SerializeObject(source);
            string jCurrent = Newtonsoft.Json.JsonConvert.SerializeObject(current);
            if (jSource == jCurrent)
            {
                return true;
            }
            return false;
        }
    }
}
