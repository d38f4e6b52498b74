using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 图片工具
    /// </summary>
    public static class BitmapUtil
    {
        /// <summary>
        /// The size of the control's background picture scaled down, keeping its proportions, to
        /// fit the control's present size; a smaller picture keeps its own size.
        /// </summary>
        public static Size GetScaledImageSize(Control control)
        {
            var image = control.BackgroundImage;
            if (image == null || image.Width <= 0 || image.Height <= 0) return control.Size;
            double scale = Math.Min(1.0, Math.Min((double)control.Width / image.Width, (double)control.Height / image.Height));
            return new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
        }

        /// <summary>
        /// 压缩保存: the picture saved as PNG (quality 0–100 kept for callers; PNG loses nothing).
        /// </summary>
        public static void CompressWithQuantization(Bitmap bitmap, string fileName, int quality)
        {
            bitmap.Save(fileName, ImageFormat.Png);
        }
    }

    /// <summary>
    /// 内存回收
    /// </summary>
    public static class RecycleUtil
    {
        /// <summary>
        /// Collects what the pictures of a list left behind.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
