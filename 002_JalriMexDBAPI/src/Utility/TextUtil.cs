using System.IO;
using System.Text;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 文件操作工具包
    /// </summary>
    public class TextUtil
	{
		/// <summary>
		/// 追加文本
		/// </summary>
		/// <param name="fileName">文件名</param>
		/// <param name="content">内容</param>
        /// <param name="isCover">进行覆盖</param>
        /// <param name="encoding">编码方式 参考System.Text.Encoding 默认为UTF8编码</param>
		public static void WriteToFile(string fileName, string content, bool isCover = false, Encoding encoding = null)
		{
			// With isCover, the whole file is replaced by content with no newline added. Otherwise
			// content plus a newline is appended, creating the file if needed. A UTF-8 byte order
			// mark is written only when the file starts empty.
			FileStream fs = null;
            try
		    {
		        if (encoding == null)
		        {
		            encoding = Encoding.UTF8;
		        }

		        if (isCover)
		        {
		            File.WriteAllText(fileName,content,encoding); //此函数会自动关闭句柄，不必调用Close函数 
		        }
		        else
		        {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs, encoding);
                    sw.WriteLine(content);
                    sw.Flush();
                    // Closing the writer also closes fs. The later Close in finally does nothing
                    // more.
                    sw.Close();
                }
                
            }
			finally
			{
				fs?.Close();
			}
        }

        /// <summary>
        /// The default is gb2312, not the writer's UTF-8. A byte order mark still overrides it, so
        /// files written with the default UTF-8 read correctly.
        /// </summary>
        public static string ReadToFile(string fileName, Encoding encoding = null)
        {
             if (encoding == null)
                {
                    encoding = Encoding.GetEncoding("gb2312");
                }
            StreamReader sr = new StreamReader(fileName,encoding);
            var result = sr.ReadToEnd();
            sr.Close();
            return result;
        }

		/// <summary>
		/// 写入文件
		/// </summary>
		/// <param name="pReadByte">写入的流</param>
		/// <param name="fileName">保存的文件名称</param>
		/// <returns>成功OR失败</returns>
		public static bool WriteByteToFile(byte[] pReadByte, string fileName)
		{
			FileStream fs = null;
			try
			{
				// Create truncates an existing file, so shorter data written over a longer file
				// leaves no old tail.
				fs = new FileStream(fileName, FileMode.Create);
				fs.Write(pReadByte, 0, pReadByte.Length);
			}
			catch
			{
				// Any failure returns false, including a null array or a locked file.
				return false;
			}
			finally
			{
				fs?.Close();
			}
			return true;
		}	

	}
}
