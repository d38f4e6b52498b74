using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 转换工具
    /// </summary>
    public static partial class ConvertUtil
    {
        /// <summary>
        /// 深拷贝 of a [Serializable] model or list.
        /// </summary>
        public static System.Data.DataTable ToDataTable<T>(this System.Collections.Generic.IEnumerable<T> list) => ReflectUtil.ToDataTable(list);

        public static T CloneModel<T>(this T model)
        {
            if (model == null) return default(T);
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, model);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
