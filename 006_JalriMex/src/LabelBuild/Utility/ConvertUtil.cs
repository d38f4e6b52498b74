using JalriMex.LabelBuild.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// 文件转图片: a copy in memory, so the file stays free; null when there is no such file or
        /// it is no picture.
        /// </summary>
        public static Bitmap FileToBitmap(this string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return null;
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(fileName)))
                using (var image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
            catch (Exception ex)
            {
                Log.Info("FileToBitmap=>" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 网络图片: the picture at an address (a local path is read as a file); null when it can't
        /// be had.
        /// </summary>
        public static Bitmap UrlToBitmap(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase)) return url.FileToBitmap();
            try
            {
                using (var client = new System.Net.WebClient())
                using (var stream = new MemoryStream(client.DownloadData(url)))
                using (var image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
            catch (Exception ex)
            {
                Log.Info("UrlToBitmap=>" + url + "=>" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 图片转Base64 (PNG); empty for no picture.
        /// </summary>
        public static string ConvertImageToBase64(Image image)
        {
            if (image == null) return string.Empty;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// WebP图片: libgdiplus reads no WebP here, so the picture is decoded by the image readers
        /// the system has; they throw when they can't, as BitmapCache expects.
        /// </summary>
        public static Bitmap WebPToBitmap(Stream stream)
        {
            stream.Position = 0;
            using (var image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        /// <summary>
        /// 合并图片: the pictures one under the other, as wide as the widest; null for none.
        /// </summary>
        public static Bitmap CombineBitmaps(this List<Bitmap> bitmaps)
        {
            var list = bitmaps?.Where(t => t != null).ToList();
            if (list == null || list.Count == 0) return null;
            var combined = new Bitmap(list.Max(t => t.Width), list.Sum(t => t.Height));
            using (var g = Graphics.FromImage(combined))
            {
                g.Clear(Color.White);
                int y = 0;
                foreach (var bitmap in list)
                {
                    g.DrawImage(bitmap, 0, y, bitmap.Width, bitmap.Height);
                    y += bitmap.Height;
                }
            }
            return combined;
        }

        /// <summary>
        /// 绘制文本: the text of an element in its box (x, y the offset of the template on the
        /// page), in its font, colour, alignment and angle. autoFont shrinks the font until the text
        /// fits on one line; otherwise it wraps within the box.
        /// </summary>
        public static void GraphicsDrawString(Graphics g, Ts_LabelAttribute lbl, string text, int x, int y, bool autoFont)
        {
            if (g == null || lbl == null || string.IsNullOrEmpty(text)) return;
            var size = lbl.FontSize <= 0 ? 12F : lbl.FontSize;
            var rect = Box(lbl);
            using (var format = new StringFormat { Alignment = lbl.TextAlign, LineAlignment = StringAlignment.Center })
            {
                if (autoFont) format.FormatFlags |= StringFormatFlags.NoWrap;
                var font = NewFont(lbl.FontFamily, size, lbl.FontStyle);
                while (autoFont && size > 4 && g.MeasureString(text, font, int.MaxValue, format).Width > rect.Width)
                {
                    font.Dispose();
                    size -= 1;
                    font = NewFont(lbl.FontFamily, size, lbl.FontStyle);
                }
                using (font)
                using (var brush = new SolidBrush(lbl.ForeColor))
                {
                    var state = g.Save();
                    g.TranslateTransform(lbl.X + x, lbl.Y + y);
                    g.RotateTransform(lbl.Angle);
                    g.DrawString(text, font, brush, rect, format);
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// 绘制价格: the whole part in the element's font size and the decimals in DecimalSize,
        /// side by side and aligned as the element; DecimalPoint decimals are shown (the text's own
        /// when it has none set), and DecimalPosition 1 sets the decimals at the top of the box,
        /// else at the bottom like the whole part.
        /// </summary>
        public static void GraphicsDrawDecimal(Graphics g, Ts_LabelAttribute lbl, string text, int x, int y)
        {
            if (g == null || lbl == null || string.IsNullOrEmpty(text)) return;
            if (lbl.DecimalPoint > 0 && decimal.TryParse(text, out var value))
                text = value.ToString("F" + lbl.DecimalPoint);
            int dot = text.IndexOf('.');
            string whole = dot < 0 ? text : text.Substring(0, dot);
            string part = dot < 0 ? "" : text.Substring(dot);
            using (var font1 = NewFont(lbl.FontFamily, lbl.FontSize <= 0 ? 12F : lbl.FontSize, lbl.FontStyle))
            using (var font2 = NewFont(lbl.FontFamily, lbl.DecimalSize <= 0 ? 12F : lbl.DecimalSize, lbl.FontStyle))
            using (var brush = new SolidBrush(lbl.ForeColor))
            using (var format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.NoWrap })
            {
                var size1 = g.MeasureString(whole, font1, int.MaxValue, format);
                var size2 = g.MeasureString(part, font2, int.MaxValue, format);
                var rect = Box(lbl);
                float width = size1.Width + size2.Width;
                float left = lbl.TextAlign == StringAlignment.Near ? 0 : lbl.TextAlign == StringAlignment.Far ? rect.Width - width : (rect.Width - width) / 2;
                float top1 = (rect.Height - size1.Height) / 2;
                float top2 = lbl.DecimalPosition == 1 ? top1 : top1 + size1.Height - size2.Height;
                var state = g.Save();
                g.TranslateTransform(lbl.X + x, lbl.Y + y);
                g.RotateTransform(lbl.Angle);
                g.TranslateTransform(rect.X, rect.Y);
                g.DrawString(whole, font1, brush, left, top1, format);
                g.DrawString(part, font2, brush, left + size1.Width, top2, format);
                g.Restore(state);
            }
        }

        /// <summary>
        /// The element's box in its own turned coordinates, as LabelControl lays out its text.
        /// </summary>
        private static RectangleF Box(Ts_LabelAttribute lbl)
        {
            switch (lbl.Angle)
            {
                case 90: return new RectangleF(0, -lbl.Width, lbl.Height, lbl.Width);
                case 180: return new RectangleF(-lbl.Width, -lbl.Height, lbl.Width, lbl.Height);
                case 270: return new RectangleF(-lbl.Height, 0, lbl.Height, lbl.Width);
                default: return new RectangleF(0, 0, lbl.Width, lbl.Height);
            }
        }

        private static Font NewFont(string family, float size, FontStyle style)
        {
            return new Font(string.IsNullOrEmpty(family) ? Global.DefaultFontName : family, size, style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 比较: true when both serialize to the same JSON, i.e. nothing changed.
        /// </summary>
        public static bool DifferenceJson<T>(this T model, T other)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(model) == Newtonsoft.Json.JsonConvert.SerializeObject(other);
        }

        /// <summary>
        /// 文件MD5 (lower-case hex) of a file's content; empty when there is no such file.
        /// </summary>
        public static string CalculateMD5(this string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return string.Empty;
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = File.OpenRead(fileName))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }
    }
}
