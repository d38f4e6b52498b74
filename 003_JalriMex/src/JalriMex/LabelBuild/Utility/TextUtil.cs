/*
 * File helpers that load an image into a Bitmap detached from its file, write or append text, read
 * a whole text file and read a file into bytes. Reading defaults to gb2312 and writing defaults to
 * UTF-8. Text written here and read back without an explicit encoding is therefore decoded with a
 * different encoding.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    public class TextUtil
    {
        /// <summary>
        /// The file is copied into memory and the Bitmap built from that copy, so no handle stays
        /// open and the file can be deleted right away, as BarcodeUtil does. A missing file or a
        /// decoding error returns null.
        /// </summary>
        public static Bitmap ReadBitmapFile(string fileName)
        {
            Bitmap bitmap = null;
            if (!File.Exists(fileName))
            {
                return null;
            }
            
            try
            {
                FileStream fs = File.OpenRead(fileName);
                var bytesLength = 0;
                bytesLength = (int)fs.Length;
                byte[] imgBytesIn = new byte[bytesLength];
                fs.Read(imgBytesIn, 0, bytesLength);
                Image image = Image.FromStream(new MemoryStream(imgBytesIn));
                fs.Close();
                
                return new Bitmap(image);
            }
            catch
            {
                return bitmap;
            }
        }
        /// <summary>
        /// With isCover false, appends the content plus a newline and creates the file if absent.
        /// With isCover true, the default (every caller writes a whole JSON document, which an
        /// appended second copy would leave unreadable), replaces the whole file with no added
        /// newline. Exceptions reach the caller.
        /// </summary>
        public static void WriteToFile(string fileName, string content, bool isCover = true, Encoding encoding = null)
        {
            FileStream fs = null;
            try
            {
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                if (isCover == false)
                {
                    // Append mode creates a missing file, and WriteLine adds the platform newline
                    // after the content.
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs, encoding);
                    sw.WriteLine(content);
                    sw.Flush();
                    sw.Close();
                }
                else
                {
                    File.WriteAllText(fileName, content, encoding);
                }
            }
            finally
            {
                // Closing here also covers the append path when the writer fails before its own
                // Close.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// A missing file gives an empty string, while other I/O errors reach the caller. gb2312 is
        /// the default, the same encoding the log files are written in.
        /// </summary>
        public static string ReadToFile(string fileName, Encoding encoding = null)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }

            if (encoding == null)
            {
                encoding = Encoding.GetEncoding("gb2312");
            }
            StreamReader sr = new StreamReader(fileName, encoding);
            String line = sr.ReadToEnd();

            sr.Close();

            return line;
        }
        /// <summary>
        /// Returns an empty array rather than null when the file cannot be opened or read.
        /// </summary>
        public static byte[] WriteFileToByte(string fileName)
        {
            FileStream fs = null;
            byte[] vsFileByte = new byte[0];
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fs);
                r.BaseStream.Seek(0, SeekOrigin.Begin);    //将文件指针设置到文件开
                vsFileByte = r.ReadBytes((int)r.BaseStream.Length);

                return vsFileByte;
            }
            catch
            {
                return vsFileByte;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
