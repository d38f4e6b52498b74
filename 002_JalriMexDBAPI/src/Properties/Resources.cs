/*
 * Copies the embedded Excel template out of the assembly into a new byte array on every get. The
 * manifest name must match the resource's namespace-qualified path. Otherwise
 * GetManifestResourceStream gives null and CopyTo throws.
 */
using System.IO;

namespace JalriMex.DBAPI.Properties
{
    /// <summary>
    /// 资源：导入模板（Resources/items_template_zh.xlsx，嵌入程序集）
    /// </summary>
    internal class Resources
    {
        internal static byte[] items_template_zh
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("JalriMex.DBAPI.Resources.items_template_zh.xlsx"))
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
    }
}
