/*
 * Renders a barcode string into a Bitmap for a label. Builder first normalises the request: it
 * swaps width and height for quarter turns and falls back to CODE_128 for unusable types. It then
 * takes one of four paths: a native EAN-13 encoder in a DLL extracted into cache\dll, ZXing EAN-13
 * drawn by CREATEEAN13, a ZXing QR code cropped by RemoveWhiteMargin, or a ZXing one-dimensional
 * writer for CODE_39 and CODE_128. The finished image is rotated in place by the requested angle.
 * Builder catches every exception and returns the image it holds at that moment, which starts as a
 * 1x1 bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using JalriMex.LabelBuild.Model.Enums;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Rendering;

namespace JalriMex.LabelBuild.Utility
{
    public class BarcodeUtil
    {
        /// <summary>
        /// P/Invoke binds the library at the first call, so Builder can write the DLL file just
        /// before it invokes this method.
        /// </summary>
        [DllImport("cache\\dll\\BCEncode.dll", CharSet = CharSet.Ansi)]
        private static extern long MakeBarcodeBmpFile(string lpszFileName, int lDpi, int ntype, string as_barcode, int nNarrow, int nWide, int nHeight, int nRotate, int nReadable, out int err);

        /// <summary>
        /// 彩色条码: as Builder, with the colours of the background and the bars.
        /// </summary>
        public static System.Drawing.Bitmap Builder(Color back, Color fore, BTYPE type, string barcode, int width, int height, int rotate = 0, int narrow = 1, int readable = 3)
            => Builder(type, barcode, width, height, rotate, narrow, readable, true, back, fore);

        /// <summary>
        /// width and height are the final size after rotation. Any failure returns a 1x1 bitmap
        /// instead of throwing.
        /// </summary>
        /// <param name="native">false draws EAN-13 through ZXing in every edition</param>
        /// <param name="back">background of the bars (transparent when not given)</param>
        /// <param name="fore">colour of the bars (black when not given)</param>
        public static System.Drawing.Bitmap Builder(BTYPE type, string barcode, int width, int height, int rotate = 0, int narrow = 1, int readable = 3, bool native = true, Color? back = null, Color? fore = null)
        {
            // This image is returned unchanged when no branch replaces it, or when an exception is
            // thrown before a branch replaces it.
            Bitmap img = new Bitmap(1, 1);
            try
            {
                int w = width;//保存图片的宽度
                int h = height;//保存图片的高度
                BarcodeFormat barcodeFormat = new BarcodeFormat();
                // Generators draw unrotated, so for a quarter turn the drawing size is swapped:
                // width 200 and height 50 at 90 draws 50 wide by 200 tall, and the rotation below
                // turns that back into 200x50.
                if (rotate == 90 || rotate == 270)
                {
                    w = height;
                    h = width;
                }
                // A NONE type, or an EAN-13 value that is not exactly 13 characters, is drawn as
                // CODE_128 instead.
                if (type == BTYPE.NONE || (type == BTYPE.EAN_13 && barcode.Length != 13))//null、long
                {
                    type = BTYPE.CODE_128;
                }
                // Every edition except ESL draws EAN-13 through the native encoder where the
                // program holds it (a Windows DLL); ESL, and a program without it, take the ZXing
                // branch below.
                if (type == BTYPE.EAN_13 && PUtil.TYPE != PTYPE.ESL && native && Properties.Resources.BCEncode != null)
                {
                    // The embedded DLL is written once into cache\dll under the base directory,
                    // and an existing file there is reused as it is.
                    string path = AppDomain.CurrentDomain.BaseDirectory + "cache\\dll\\";
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    string bDll = path + "BCEncode.dll";
                    if (!System.IO.File.Exists(bDll))
                    {
                        System.IO.File.WriteAllBytes(bDll, Properties.Resources.BCEncode);
                    }
                    int err;
                    // Each call writes to a uniquely named file in the same folder, which is read
                    // back and then deleted.
                    string file = path + Guid.NewGuid() + ".jpg";
                    if (narrow <= 0)
                    {
                        narrow = 1;
                    }

                    // Only h is passed as the height and 0 as the rotation, so the width of the
                    // native image follows from the narrow module size rather than from w, and the
                    // switch below applies the rotation. The return value and err are not read;
                    // success is judged only by whether the output file exists.
                    MakeBarcodeBmpFile(file, 36, (int)type, barcode, narrow, 1, h, 0, readable, out err);
                    if (System.IO.File.Exists(file))
                    {
                        img = TextUtil.ReadBitmapFile(file);
                        // ReadBitmapFile copies the bytes into memory first, so the file can be
                        // deleted at once; a failed delete leaves the file behind but keeps the
                        // loaded image.
                        try
                        {
                            System.IO.File.Delete(file);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (type == BTYPE.EAN_13 && barcode.Length == 13)
                {
                    // The 13th (check) digit is dropped and ZXing encodes from the first 12
                    // digits: 6901234567892 is encoded from 690123456789.
                    barcode = barcode.Substring(0, 12);
                    barcodeFormat = BarcodeFormat.EAN_13;
                    var writer = new ZXing.OneD.EAN13Writer();
                    var bitmatrix = writer.encode(barcode, barcodeFormat, w, h);
                    // The text height is one thirteenth of the drawing width in whole pixels, so w
                    // 260 gives 20 px. A w below 13 gives size 0, which the Font constructor
                    // rejects, so Builder then returns the 1x1 image.
                    Font font = new Font("Arial", w / 13, FontStyle.Regular, GraphicsUnit.Pixel);
                    img = CREATEEAN13(bitmatrix, barcodeFormat, barcode, font);
                }
                else if (type == BTYPE.QR_CODE)
                {
                    img = CREATEQRCODE(barcode, w, h);
                }
                else
                {
                    // Only CODE_39 gets its own format here; every other type, including the
                    // CODE_128 fallback, is written as CODE_128.
                    barcodeFormat = type.ToString().ToUpper() == "CODE_39" ? BarcodeFormat.CODE_39 : BarcodeFormat.CODE_128;
                    // The colours from the colour overload take effect only in this branch. A
                    // readable value of 0 sets PureBarcode, which leaves out the human-readable
                    // text under the bars.
                    BarcodeWriter NewBarCodeOne = new BarcodeWriter
                    {
                        Format = barcodeFormat,
                        Options = new QrCodeEncodingOptions
                        {
                            DisableECI = true,
                            CharacterSet = "UTF-8",
                            Width = w,
                            Height = h,
                            Margin = 1,
                            PureBarcode = readable == 0
                        },
                        Renderer = new BitmapRenderer
                        {
                            Background = back ?? Color.Transparent, Foreground = fore ?? Color.Black,
                        }
                    };
                    img = NewBarCodeOne.Write(barcode);
                }

                // Quarter turns bring the swapped drawing back to width x height, and 180 keeps
                // the size. Any other angle leaves the image as it was drawn.
                switch (rotate)
                {
                    case 90:
                        img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 180:
                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 270:
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                    default:
                        img.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        break;
                }
                return img;
            }
            catch (Exception ex)
            {
                // The message is captured but not logged, so callers learn of a failure only from
                // the image they get back.
                string s = ex.Message;
                return img;
            }
        }

        /// <summary>
        /// 生成QRCODE
        /// </summary>
        /// <param name="content">内容</param>
        private static Bitmap CREATEQRCODE(string content, int w, int h)
        {
            // Low error correction and a zero margin give the largest modules for the size. ZXing
            // still scales the matrix to w x h and may pad it, which RemoveWhiteMargin crops
            // afterwards.
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>
            {
                [EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.L,
                [EncodeHintType.MARGIN] = 0,
                [EncodeHintType.PURE_BARCODE] = true
            };

            MultiFormatWriter writer = new MultiFormatWriter();
            BitMatrix bm = writer.encode(content, BarcodeFormat.QR_CODE, w, h, hints);//生成二维码 
            BarcodeWriter barcodeWriter = new BarcodeWriter();
            return RemoveWhiteMargin(bm, barcodeWriter.Write(bm));
        }

        private static Bitmap RemoveWhiteMargin(BitMatrix bitMatrix, Bitmap bitmap)
        {
            // getEnclosingRectangle gives the left, top, width and height of the set modules. Only
            // that region of the rendered bitmap is copied, so the QR code can end up smaller than
            // w x h.
            int[] rec = bitMatrix.getEnclosingRectangle();
            int resWidth = rec[2];
            int resHeight = rec[3];
            Bitmap resBitmap = new Bitmap(resWidth, resHeight);
            using (Graphics gra = Graphics.FromImage(resBitmap))
            {
                gra.DrawImage(bitmap, 0, 0, new Rectangle(rec[0], rec[1], resWidth, resHeight), GraphicsUnit.Pixel);
            }
            return resBitmap;
        }

        /// <summary>
        /// 生成EAN13码
        /// </summary>
        private static Bitmap CREATEEAN13(BitMatrix bitmatrix, BarcodeFormat barcodeFormat, string barcode, Font font)
        {
            // AlternateBitmapRenderer draws the bars and the text in the given font.
            try
            {
                BitmapRenderer render = new AlternateBitmapRenderer();
                render.TextFont = font;
                return render.Render(bitmatrix, barcodeFormat, barcode);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                // On any rendering exception the method retries one font unit smaller. When the
                // size reaches zero or below, the Font constructor throws inside this catch, which
                // ends the recursion and passes the exception up to Builder's catch.
                font = new Font(font.FontFamily, font.Size - 1, font.Style, font.Unit);
                return CREATEEAN13(bitmatrix, barcodeFormat, barcode, font);
            }
        }
    }
}
