/*
 * Loads image files into bitmaps and keeps them in a process-wide static dictionary keyed by file
 * name. Later Get calls for the same name return the same Bitmap instance until Remove drops the
 * entry. This class never disposes the cached bitmaps.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace JalriMex.LabelBuild.Utility
{
    public class BitmapCache
    {
        private static readonly Dictionary<string, Bitmap> _cache = new Dictionary<string, Bitmap>();

        public static Bitmap Get(string fileName)
        {
            // A cache hit never touches the file, so changes on disk are not seen until Remove is
            // called for that name.
            if (_cache.TryGetValue(fileName, out Bitmap cachedBitmap))
            {
                return cachedBitmap;
            }

            // The FileStream is created outside the try, so a missing or locked file throws to the
            // caller. Decoding errors inside the try return null and are not cached.
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true))
            {
                try
                {
                    if (VerifyUtil.IsWebP(fs))
                    {
                        using (var webpBitmap = ConvertUtil.WebPToBitmap(fs))
                        {
                            var bitmap = new Bitmap(webpBitmap); // 创建流无关的新 Bitmap
                            _cache[fileName] = bitmap;
                            return bitmap;
                        }
                    }
                    else
                    {
                        using (var image = Image.FromStream(fs))
                        {
                            var bitmap = new Bitmap(image); // 创建流无关的新 Bitmap
                            _cache[fileName] = bitmap;
                            return bitmap;
                        }
                    }
                }
                catch
                {
                    return null;
                }
            }
        }
        public static void Remove(string key)
        {
            if (_cache.ContainsKey(key))
            {
                // This only forgets the entry and does not dispose the Bitmap.
                _cache.Remove(key);
            }
        }
    }
}
