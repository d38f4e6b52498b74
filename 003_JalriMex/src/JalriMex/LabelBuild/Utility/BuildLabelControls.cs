/*
 * Renders price-label designs for shop items onto GDI+ bitmaps or onto a printer's Graphics. Build
 * draws one design: it picks the main format, prepares a background, adjusts the item's prices for
 * promotion state and unit, and draws each design element by type. It then recurses into nested
 * label elements with ischild set, so only the top-level call disposes, crops and rotates.
 * BuildTemplate lays a design out as a grid of copies on each page, and BuildMaxTemplate draws one
 * page whose nested labels each take an item; both set the page transform and then call Build as a
 * child at an x,y offset. Paging results come back through ref parameters, and the private helpers
 * set smoothing, crop the video strip and turn the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Properties;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// Holds only static methods and no fields; some branches resize the design elements passed in,
    /// and later calls on the same objects see those new sizes.
    /// </summary>
    public class BuildLabelControls
    {
        /// <summary>
        ///     打印标签
        /// </summary>
        public static Bitmap Build(List<Tb_Shopsp> items, List<Ts_LabelFormat> labels,
            List<Resource> resources = null,
            Graphics g = null, int x = 0, int y = 0, Bitmap bitmap = null, string serialno = null,
            bool ischild = false, bool checkpromote = true, bool ext = false,
            List<Tb_Component> coms = null,
            bool showpic = false, bool printer = false,
            bool border = false, bool cut = false, bool antiAlias = true, int rotate = 0)
        {
            // Divisor for prices and multiplier for quantity when a design converts units; see the
            // ConvertUnit step below.
            var printplace = 2;
            // The whole render is inside this try, so any exception ends it with null rather than
            // reaching the caller.
            try
            {
                if (labels.Count <= 0)
                    return null;

                if ((labels == null) || (labels.Count <= 0))
                    return null;

                // The main design is the first BITMAP-type format, or else the first entry; the
                // other entries are only looked up as nested child labels and as their promotion
                // or VIP variants.
                var main = labels.FirstOrDefault(t => (t != null) && (t.Type == Ts_LabelFormat.TYPE.BITMAP)) ?? labels.FirstOrDefault();
                if (main == null)
                    return null;

                var width = Convert.ToInt32(main.Width);
                var height = Convert.ToInt32(main.Height);
                // made is true only when neither a bitmap nor a Graphics was passed; only then is
                // a canvas created here and disposed at the end. With a Graphics but no bitmap, as
                // on a printer page, bitmap stays null and the method returns null after drawing.
                var made = (bitmap == null) && (g == null);
                if (made)
                {
                    // A paper image becomes the background only when ext is off, and it is scaled
                    // to the design's Width × Height.
                    if (!ext && !string.IsNullOrEmpty(main.Paper))
                    {
                        bitmap =
                            new Bitmap(
                                (Image) ConvertUtil.FileToBitmap(FileUtil.GetPaperFile(main.Paper))
                                , width, height);
                    }
                    else
                    {
                        bitmap = new Bitmap(width, height);
                    }
                    
                    g = Graphics.FromImage(bitmap);
                }
                // Children skip this and keep the quality set by the top-level call or by the
                // template method.
                if (!ischild) SetQuality(g, antiAlias);
                // The background is filled only when there is no paper image or ext is set, so a
                // paper image stays visible. When printing a design marked NotPrint, the fill uses
                // a transparent brush instead of BackColor.
                if (string.IsNullOrEmpty(main.Paper) | ext)
                {
                    if (printer && main.NotPrint)
                    {
                        g.FillRectangle(new SolidBrush(Color.Transparent), x, y, width, height);
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(main.BackColor), x, y, width, height);
                    }
                }
                // The light grey outline needs a bitmap, so it is never drawn on a printer
                // Graphics. With lineWidth 1 the half-width offsets are 0 by integer division, so
                // a 300×200 bitmap gets a rectangle at (0,0) of size 299×199, inside the last
                // pixel row and column.
                if (border && string.IsNullOrEmpty(main.Paper) && (bitmap != null))
                {
                    int lineWidth = 1;
                    Pen p = new Pen(Color.Gainsboro, lineWidth);
                    Point point = new Point(lineWidth / 2, lineWidth / 2);
                    Point endPoint = new Point(bitmap.Width - lineWidth / 2, bitmap.Height - lineWidth / 2);
                    g.DrawRectangle(p, point.X, point.Y, endPoint.X - point.X - lineWidth, endPoint.Y - point.Y - lineWidth);
                }
                // Only the first item feeds this design's own fields; nested labels take items by
                // position later. With no items an empty Tb_Shopsp is used, so the bound fields
                // draw blank.
                var item = items.FirstOrDefault();
                if (item == null) item = new Tb_Shopsp();
                // The price changes below are made on model, the result of CloneModel, and the
                // elements read their values from model.
                var model = item.CloneModel();
                var notpromote = false;
                // A promotion start still in the future (checked only when checkpromote is on) or
                // an end already passed zeroes the promotion price. notpromote is then set when
                // that price is missing, zero or equal to retail, and a zero promotion price is
                // replaced by retail. For example, retail 10 with promotion 8 ending yesterday
                // gives promotion 0, notpromote true, then promotion 10.
                if ((model.cx_start.HasValue) && (model.cx_start > DateTime.Now) && checkpromote)
                {
                    model.dj_cx = 0;
                }
                if (model.cx_end.HasValue && (model.cx_end < DateTime.Now))
                {
                    model.dj_cx = 0;
                }
                if (!(model.dj_cx.HasValue && (model.dj_cx != model.dj_ls) && (model.dj_cx > 0)))
                {
                    notpromote = true;
                }
                if (model.dj_cx == 0)
                {
                    model.dj_cx = model.dj_ls;
                }
                // When the design converts units and flag_czfs is 1, each price is divided by
                // printplace (2) and passed through Digit with the place count GetPlaces returns
                // for the retail price. The unit becomes 斤 and quantity is doubled at 3 places.
                // For example, retail 12.80 becomes 6.4 before Digit, and quantity 1.5 becomes 3.
                if (main.ConvertUnit)
                {
                    if (model.flag_czfs == 1)
                    {
                        var cs = IntUtil.GetPlaces(model.dj_ls);
                        model.dj_ls = (model.dj_ls / printplace).Digit(cs);
                        model.dj_cx = (model.dj_cx / printplace).Digit(cs);
                        model.dj_hy = (model.dj_hy / printplace).Digit(cs);
                        model.dj_hy_cx = (model.dj_hy_cx / printplace).Digit(cs);
                        model.dj_hy2 = (model.dj_hy2 / printplace).Digit(cs);
                        model.dj_hy3 = (model.dj_hy3 / printplace).Digit(cs);
                        model.dj_jh = (model.dj_jh / printplace).Digit(cs);
                        model.dj_pf = (model.dj_pf / printplace).Digit(cs);

                        model.dw = "斤";
                        model.sl = (model.sl * printplace).Digit(3);
                    }
                }
                // Missing quantity and amount become 0, so text fields bound to them print 0
                // instead of an empty string.
                if (!model.sl.HasValue)
                {
                    model.sl = 0;
                }
                if (!model.je.HasValue)
                {
                    model.je = 0;
                }
                // On ESL targets every Image element is drawn in this first pass, before all other
                // elements, so images lie beneath text and shapes; the main loop then skips Image
                // elements on ESL. Images hidden when there is no promotion are left out here too.
                if (PUtil.TYPE == PTYPE.ESL)
                {
                    #region
                    foreach (var lbl in main.DesignFile.Where(t => t.LabelType == LTYPE.Image).OrderByDescending(t => t.TabIndex).ToList())
                    {
                        if ((lbl.NotPromoteHide && notpromote))
                            continue;

                        if (!string.IsNullOrEmpty(lbl.ResourceId))
                        {
                            Image image = null;
                            // Without a resource list the image comes from a local file found by
                            // ResourceId; with one, an id that is not in the list skips the
                            // element.
                            if (resources == null)
                            {
                                image = ConvertUtil.FileToBitmap(FileUtil.GetFile(lbl.ResourceId));
                            }
                            else
                            {
                                var re = resources.FirstOrDefault(t => t.id == lbl.ResourceId);
                                if (re == null)
                                    continue;

                                image = ConvertUtil.UrlToBitmap(re.resource_path);
                            }
                            if (image != null)
                            {
                                g.DrawImage(image, lbl.X + x, lbl.Y + y, lbl.Width, lbl.Height);
                            }
                        }
                        else if (!string.IsNullOrEmpty(lbl.ImageFileName) && System.IO.File.Exists(lbl.ImageFileName))
                        {
                            Image image = null;
                            image = ConvertUtil.FileToBitmap(lbl.ImageFileName);
                            if (image != null)
                            {
                                g.DrawImage(image, lbl.X + x, lbl.Y + y, lbl.Width, lbl.Height);
                            }
                        }
                    }
                    #endregion
                }
                // Main pass over all elements except Video and SerialNo, which are drawn after the
                // nested labels. Sorting by TabIndex descending draws higher indexes first, so
                // elements with a lower TabIndex are painted on top.
                foreach (var lbl in main.DesignFile.Where(t => (t.LabelType != LTYPE.Video) && (t.LabelType != LTYPE.SerialNo)).OrderByDescending(t => t.TabIndex).ToList())
                {
                    // When printing, NotPrint elements are left off the paper but still appear in
                    // previews.
                    if (printer && lbl.NotPrint)
                        continue;

                    // NotPromoteHide elements are hidden when no promotion is active, except the
                    // one bound to dj_cx, which then shows the retail price copied into it above.
                    if ((lbl.NotPromoteHide && notpromote) && (lbl.LabelField != "dj_cx"))
                        continue;
                    // A Decimal element with its own decimal font size goes to
                    // GraphicsDrawDecimal; one whose two sizes match falls through to the plain
                    // text branch at the end.
                    if ((lbl.FontSize != lbl.DecimalSize) && lbl.LabelType == LTYPE.Decimal)
                    {
                        var text = string.Format("{0}", ReflectUtil.GetProperties(model, lbl.LabelField));
                        ConvertUtil.GraphicsDrawDecimal(g, lbl, text, x, y);
                    }
                    else if (lbl.LabelType == LTYPE.Image)
                    {
                        #region Image
                        // Images are drawn here only for non-ESL targets; the ResourceId path here
                        // uses GetResourcePath, while the ESL pass uses GetFile.
                        if (PUtil.TYPE != PTYPE.ESL)
                        {
                            if (!string.IsNullOrEmpty(lbl.ResourceId))
                            {
                                Image image = null;
                                if (resources == null)
                                {
                                    image = ConvertUtil.FileToBitmap(FileUtil.GetResourcePath(lbl.ResourceId));
                                }
                                else
                                {
                                    var re = resources.FirstOrDefault(t => t.id == lbl.ResourceId);
                                    if (re == null)
                                        continue;

                                    image = ConvertUtil.UrlToBitmap(re.resource_path);
                                }
                                if (image != null)
                                {
                                    g.DrawImage(image, lbl.X + x, lbl.Y + y, lbl.Width, lbl.Height);
                                }
                            }
                            else if (!string.IsNullOrEmpty(lbl.ImageFileName) && System.IO.File.Exists(lbl.ImageFileName))
                            {
                                Image image = null;
                                image = ConvertUtil.FileToBitmap(lbl.ImageFileName);
                                if (image != null)
                                {
                                    g.DrawImage(image, lbl.X + x, lbl.Y + y, lbl.Width, lbl.Height);
                                }
                            }
                        }
                        #endregion
                    }
                    else if (lbl.LabelType == LTYPE.Border)
                    {
                        #region Border
                        // A zero or negative LineWidth counts as 1. Width and height are reduced
                        // by the pen width, so a 100×40 element with width 2 gets a 98×38
                        // rectangle from its top-left corner.
                        var lineWidth = lbl.LineWidth <= 0 ? 1 : lbl.LineWidth;
                        g.DrawRectangle(new Pen(Color.Black, lineWidth), lbl.X + x, lbl.Y + y, lbl.Width - lineWidth,
                            lbl.Height - lineWidth);
                        #endregion
                    }
                    else if (lbl.LabelType == LTYPE.Line)
                    {
                        #region
                        // A line is a filled black bar LineWidth thick along the top edge of the
                        // element's box: always horizontal, spanning the element's full width.
                        var lineWidth = lbl.LineWidth <= 0 ? 1 : lbl.LineWidth;
                        g.FillRectangle(new SolidBrush(Color.Black), lbl.X + x, lbl.Y + y, lbl.Width, lineWidth);
                        #endregion
                    }
                    else if (lbl.LabelType == LTYPE.StoreInfo)
                    {
                        #region
                        // StoreInfo content comes from the component whose name equals the
                        // element's LabelField. With no component list nothing is drawn, and with
                        // no matching name the text is null.
                        var sinfo = string.Empty;
                        var lme = lbl.LabelField;
                        if (coms != null)
                        {
                            sinfo = coms.FirstOrDefault(t => t.name == lme)?.content;

                            // For a QrCode component the element's own Width and Height are cut to
                            // the smaller side, so the change stays on the design object for later
                            // renders, and the code is drawn from the top-left corner without
                            // centring.
                            if (coms.FirstOrDefault(t => t.name == lme)?.type == "QrCode")
                            {
                                if (lbl.Width > lbl.Height)
                                {
                                    lbl.Width = lbl.Height;
                                }
                                else if (lbl.Height > lbl.Width)
                                {
                                    lbl.Height = lbl.Width;
                                }

                                var rt = BarcodeUtil.Builder(BTYPE.QR_CODE, sinfo, lbl.Width, lbl.Height,
                                    lbl.Angle, 1, 3);
                                if (rt != null)
                                {
                                    g.DrawImage(rt, lbl.X + x, lbl.Y + y, lbl.Width, lbl.Height);
                                }
                            }
                            else
                            {
                                // Wrapped text keeps its font; unwrapped text lets
                                // GraphicsDrawString fit the font to the box.
                                var autoFont = !lbl.WordWrap;
                                ConvertUtil.GraphicsDrawString(g, lbl, sinfo, x, y, autoFont);
                            }
                        }
                        #endregion
                    }
                    else if ((lbl.LabelType == LTYPE.Barcode) && (lbl.Format != 1))
                    {
                        #region parcode
                        // A Barcode element with Format 1 never reaches this branch: it falls
                        // through to the final branch and prints its field as text. The encoded
                        // value is the item's barcode unless LabelField names bm or code.
                        var value = model.barcode;
                        if (lbl.LabelField == "bm")
                        {
                            value = model.bm;
                        }
                        else if (lbl.LabelField == "code")
                        {
                            value = model.code;
                        }
                        // BarcodeFormat is cast directly to BTYPE, the last argument is 0 for
                        // Format 2 and 3 otherwise, and the result is drawn at its own size, not
                        // stretched to the element box.
                        var bitmap1 = BarcodeUtil.Builder((BTYPE)lbl.BarcodeFormat, value, lbl.Width, lbl.Height,
                            lbl.Angle, 1, lbl.Format == 2 ? 0 : 3);
                        if (bitmap1 != null)
                        {
                            g.DrawImage(bitmap1, lbl.X + x, lbl.Y + y);
                        }
                        #endregion
                    }
                    else if (lbl.LabelType == LTYPE.QRcode)
                    {
                        #region
                        var px = 0;
                        var py = 0;
                        var qrwidth = lbl.Width;
                        var qrheight = lbl.Height;
                        // The QR box is squared to its smaller side and centred by offsetting half
                        // the difference. For example, a 100×60 box draws a 60×60 code 20 pixels
                        // to the right. The design itself keeps its size for the next render.
                        if (qrwidth > qrheight)
                        {
                            px = (qrwidth - qrheight) / 2;
                            qrwidth = qrheight;
                        }
                        else if (qrheight > qrwidth)
                        {
                            py = (qrheight - qrwidth) / 2;
                            qrheight = qrwidth;
                        }
                        var rt = BarcodeUtil.Builder(BTYPE.QR_CODE, model.qrcode, qrwidth, qrheight, lbl.Angle,
                            1,
                            3);
                        if (rt != null)
                        {
                            g.DrawImage(rt, lbl.X + x + px, lbl.Y + y + py, qrwidth, qrheight);
                        }
                        #endregion
                    }
                    else if (lbl.LabelType == LTYPE.Picture)
                    {
                        #region
                        // The picture is chosen in this order: a pic_path containing "http" is
                        // downloaded; else, with showpic on and an id present, the local picture
                        // file for that id; else, only when no resource list was passed, the
                        // built-in itemPicture. With a resource list and neither of the first two,
                        // nothing is drawn.
                        Image image = null;
                        if (!string.IsNullOrEmpty(model.pic_path) && model.pic_path.Contains("http"))
                        {
                            image = ConvertUtil.UrlToBitmap(model.pic_path);
                        }
                        else if ((!string.IsNullOrEmpty(model.id)) & showpic)
                        {
                            image = ConvertUtil.FileToBitmap(FileUtil.GetPicture(model.id));
                        }
                        else if (resources == null)
                        {
                            image = Resources.itemPicture;
                        }
                        if (image != null)
                        {
                            g.DrawImage(image, lbl.X + x, lbl.Y + y, lbl.Width, lbl.Height);
                        }
                        #endregion
                    }
                    else
                    {
                        #region
                        var text = string.Empty;
                        if (lbl.LabelType == LTYPE.Text)
                        {
                            // Text elements print their LabelName, except those that still contain
                            // this prompt text, which are not drawn at all.
                            text = lbl.LabelName;
                            if (text.Contains("双击编辑自定义文字"))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Other types read the LabelField property from model by reflection,
                            // with txt_barcode reading the same barcode property; a null value
                            // formats as an empty string.
                            var ff = lbl.LabelField;
                            if (ff == "txt_barcode")
                            {
                                ff = "barcode";
                            }
                            text = string.Format("{0}", ReflectUtil.GetProperties(model, ff));
                            // Expiration type 2 treats the field as a day count from now: 7 prints
                            // today plus 7 days in ExpirationDateFormat, while an empty or
                            // unparsable value counts as 0 and prints today.
                            if ((lbl.LabelType == LTYPE.Expiration) && (lbl.ExpirationDateType == "2"))
                            {
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = "0";
                                }
                                var expint = 0.0;
                                double.TryParse(text, out expint);
                                var expdate = DateTime.Now;
                                expdate = expdate.AddDays(expint);
                                text = expdate.ToString(lbl.ExpirationDateFormat);
                            }
                            else if (lbl.LabelType == LTYPE.DateTime)
                            {
                                // An empty DateTime field prints the current time; otherwise the
                                // text is parsed and reformatted. Text that does not parse prints
                                // DateTime.MinValue, because TryParse overwrites expdate on
                                // failure.
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = DateTime.Now.ToString(lbl.DateTimeFormat);
                                }
                                var expdate = DateTime.Now;
                                DateTime.TryParse(text, out expdate);
                                text = expdate.ToString(lbl.DateTimeFormat);
                            }
                        }
                        // Automatic font fitting is off for CYVIBEX and for wrapped text.
                        var autoFont = PUtil.TYPE != PTYPE.CYVIBEX && !lbl.WordWrap;


                        ConvertUtil.GraphicsDrawString(g, lbl, text, x, y, autoFont);
                        #endregion
                    }
                }
                // Nested label elements are taken in reading order, top to bottom and then left to
                // right, and each consumes the next item. For example, three such elements over
                // two items fill the first two and leave the third empty. An element whose
                // ItemLabelId matches no format consumes no item.
                var querylist =
                    main.DesignFile.Where(t => t.LabelType == LTYPE.Label && !string.IsNullOrEmpty(t.ItemLabelId))
                        .OrderBy(t => t.Y).ThenBy(t => t.X)
                        .ToList();
                var onlyone = 0;
                foreach (var lbl in querylist)
                {
                    {
                        var model1 = labels.FirstOrDefault(t => t.ID == lbl.ItemLabelId);
                        if ((model1 != null) && (items.Count > onlyone))
                        {
                            var item1 = items[onlyone];
                            //打折
                            var ispromote = false;
                            // The promotion and supply-price checks compare against item1's own
                            // retail price. A promotion variant (Mode 1) takes precedence over a
                            // supply variant (Mode 2).
                            if ((item1.dj_cx != item1.dj_ls) && (item1.dj_cx > 0))
                            {
                                // Variants are found in labels by an XtId equal to the child
                                // format's ID, so they must be passed in the same list as the
                                // children.
                                var model2 = labels.FirstOrDefault(t => (t.XtId == model1.ID) && (t.Mode == (int)GoodsLabelSelfMode.Promotion));
                                if (model2 != null)
                                {
                                    ispromote = true;
                                    model1 = model2;
                                }
                            }
                            //货源
                            if ((item1.dj_hy != item1.dj_ls) && (item1.dj_hy > 0) && !ispromote)
                            {
                                var model2 = labels.FirstOrDefault(t => (t.XtId == model1.ID) && (t.Mode == (int)GoodsLabelSelfMode.VIP));
                                if (model2 != null)
                                {
                                    model1 = model2;
                                }
                            }
                            // The recursive call draws on the same Graphics and bitmap, offset by
                            // the element's position, with ischild true, so it neither resets
                            // quality nor disposes, crops or rotates. It gets no serial number and
                            // no component list, and it does check promotion start dates.
                            Build(new List<Tb_Shopsp>() {item1}, new List<Ts_LabelFormat>() {model1}, resources, g,
                                x + lbl.X, y + lbl.Y, bitmap, null, true, true, false, null, showpic, printer);
                            onlyone++;
                        }
                    }
                }
                // Video elements draw the built-in itemvideo picture at the element's own X and Y,
                // with no x or y offset added.
                foreach (var lbl in main.DesignFile.Where(t => t.LabelType == LTYPE.Video))
                {
                    var image = Resources.itemvideo;
                    g.DrawImage(image, lbl.X, lbl.Y, lbl.Width, lbl.Height);
                }
                foreach (var lbl in main.DesignFile.Where(t => t.LabelType == LTYPE.SerialNo))
                {
                    var px = 0;
                    var py = 0;
                    // With no serial number passed, the fixed string below is encoded instead.
                    if (string.IsNullOrEmpty(serialno))
                    {
                        serialno = "2C0547C36747";
                    }
                    // As with the QR element, the box is squared to its smaller side and centred,
                    // but here the element's own size is changed, and the code is inset 1 pixel
                    // from each edge. For example, an 80×60 element gives px 10 and a 60×60 box,
                    // and the 58×58 code is drawn 11 pixels right and 1 down from the element's
                    // position.
                    if (lbl.Width > lbl.Height)
                    {
                        px = (lbl.Width - lbl.Height) / 2;
                        lbl.Width = lbl.Height;
                    }
                    else if (lbl.Height > lbl.Width)
                    {
                        py = (lbl.Height - lbl.Width) / 2;
                        lbl.Height = lbl.Width;
                    }
                    var rt = BarcodeUtil.Builder(BTYPE.QR_CODE, serialno, lbl.Width, lbl.Height, lbl.Angle, 1, 3);
                    if (rt != null)
                    {
                        g.DrawImage(rt, lbl.X + x + px + 1, lbl.Y + y + py + 1, lbl.Width - 2, lbl.Height - 2);
                    }
                }
                // Only the top-level call disposes the Graphics, and only one made here. Nested calls
                // and a printer page's Graphics (which Mono's printing ends the page with) go back
                // to their caller.
                if (!ischild && made)
                {
                    g.Dispose();
                }
                // Cropping and rotation run once, on the finished top-level bitmap. Rotate turns
                // it in place, so for 90 or 270 the returned picture has its width and height
                // swapped.
                if (!ischild && bitmap != null)
                {
                    if (cut) bitmap = CutVideo(bitmap, main);
                    bitmap = Rotate(bitmap, rotate);
                }
                return bitmap;
            }
            catch (Exception ex)
            {
                // Any exception ends the render with null, the same result as an empty format
                // list.
                var d = ex.Message;
                return null;
            }
        }

        /// <summary>
        ///     打印标签预览
        /// </summary>
        public static Bitmap BuildTemplate(ref int _pageindex, ref int _pagesize, ref int _pagetotal, ref int _pagecount, Graphics _g = null,
            bool _verticalprint = false,
            List<Tb_Shopsp> _list = null, Ts_LabelFormat _label = null,
            List<Ts_LabelFormat> _labels = null,
            int _PaperRotate = 0, bool printer = false, bool antiAlias = true)
        {

            // Column and row counts below 1 are treated as 1. For example, 3 columns of 200 with a
            // 10 column spacing between them gives a page width of 620.
            var tempcolnum = _label.ColumnNum < 1 ? 1 : _label.ColumnNum;
            // A page is a grid: pagesize is columns times rows, and pagecount rounds up. For
            // example, 2 columns by 3 rows gives 6 labels a page, 14 items give 3 pages, and page
            // index 2 takes items 12 and 13.
            var temprownum = _label.RowNum < 1 ? 1 : _label.RowNum;
            var pagewidth = _label.Width * tempcolnum + _label.ColumnSpacing * (tempcolnum - 1);
            var pageheight = _label.Height * temprownum + _label.RowSpacing * (temprownum - 1);

            // For 90 or 270 the canvas is the page turned on its side. With the transforms below,
            // rotating 90 after translating by (pageheight, 0) maps a page point (x, y) to
            // (pageheight − y, x), which lands inside a canvas pageheight wide and pagewidth high.
            var canvaswidth = (_PaperRotate == 90) || (_PaperRotate == 270) ? pageheight : pagewidth;
            var canvasheight = (_PaperRotate == 90) || (_PaperRotate == 270) ? pagewidth : pageheight;

            _pagesize = tempcolnum * temprownum;
            _pagetotal = _list.Count();
            _pagecount = (int)Math.Ceiling(_pagetotal / (double)_pagesize);
            var pricelist =
                _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            Bitmap bp = null;
            var _canvasbitmap = true;
            // Without a Graphics a bitmap canvas is made here. With one, as for a printer page,
            // nothing is made, bp stays null, and the method returns null after drawing.
            if (_g == null)
            {
                _canvasbitmap = false;
                bp = new Bitmap(canvaswidth, canvasheight);
                _g = Graphics.FromImage(bp);
            }
            SetQuality(_g, antiAlias);
            if (_PaperRotate == 90)
                _g.TranslateTransform(pageheight, 0);
            else if (_PaperRotate == 180)
                _g.TranslateTransform(pagewidth, pageheight);
            else if (_PaperRotate == 270)
                _g.TranslateTransform(0, pagewidth);
            else
                _g.TranslateTransform(0, 0);
            _g.RotateTransform(_PaperRotate);
            // onlydesign holds the page format at index 0, followed by the formats of its nested
            // label elements, so Build can find the children by ID; the children's Promotion and
            // VIP variants are not added here.
            var onlydesign = new List<Ts_LabelFormat>() {_label};

            var childlist = _label.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
            if (_labels != null)
            {
                foreach (var items in childlist)
                {
                    var model = _labels.FirstOrDefault(t => t.ID == items.ItemLabelId);
                    if (model != null)
                    {
                        onlydesign.Add(model);
                    }
                }
                // A layout with nested labels is drawn once a page, and its children take the
                // page's items, one item each.
                if (childlist.Count() > 0)
                {
                    _pagesize = 1;
                    _pagecount = (int)Math.Ceiling(_pagetotal / (double)childlist.Count());
                    pricelist = _list.Skip(_pageindex * childlist.Count()).Take(childlist.Count()).ToList();
                }
            }
            // Each grid cell takes one item in row-major order, and the loop stops early on a
            // short last page.
            for (var i = 0; i < _pagesize; i++)
            {
                if (i >= pricelist.Count())
                    break;

                var item = pricelist[i];
                var model = item;
                //打折
                var ispromote = false;
                // The cell's format starts as a clone of the page format. It is swapped for a
                // Promotion variant when the item's promotion price differs from retail and is
                // positive, or otherwise for a VIP variant when its dj_hy price does the same;
                // either swap needs a variant whose XtId equals this format's ID.
                var viewfm = _label.CloneModel();
                if ((model.dj_cx != model.dj_ls) && (model.dj_cx > 0) && (_labels != null) && _labels.Any())
                {
                    var model2 = _labels.FirstOrDefault(t => (t.XtId == _label.ID) && (t.Mode == (int)GoodsLabelSelfMode.Promotion));
                    if (model2 != null)
                    {
                        ispromote = true;
                        viewfm = model2;
                    }
                }
                //货源
                if ((model.dj_hy != model.dj_ls) && (model.dj_hy > 0) && !ispromote && (_labels != null) &&
                    _labels.Any())
                {
                    var model2 = _labels.FirstOrDefault(t => (t.XtId == _label.ID) && (t.Mode == (int)GoodsLabelSelfMode.VIP));
                    if (model2 != null)
                    {
                        viewfm = model2;
                    }
                }
                onlydesign[0] = viewfm;
                var onlylist = new List<Tb_Shopsp> {item};
                // With nested labels, the single pass gets the page's whole item list so the
                // children can take one each; otherwise only the cell's own item is passed.
                if (childlist.Count() > 0)
                {
                    onlylist = pricelist;
                }
                // Cell offsets are in page coordinates: with 3 columns, Width 200 and
                // ColumnSpacing 10, cell 4 sits in column 1 at x 210 and in row 1 at y Height +
                // RowSpacing.
                var _pagex = i % tempcolnum * (_label.Width + _label.ColumnSpacing);
                var _pagey = i / tempcolnum * (_label.Height + _label.RowSpacing);
                // The paper image is drawn for each cell only on a canvas made here. Build skips
                // its background fill when Paper is set, so the paper stays visible.
                if (!_canvasbitmap && !string.IsNullOrEmpty(_label.Paper))
                {
                    var pbp =
                        new Bitmap(
                            (Image) ConvertUtil.FileToBitmap(FileUtil.GetPaperFile(_label.Paper))
                            , _label.Width, _label.Height);
                    _g.DrawImage(pbp, _pagex, _pagey, _label.Width, _label.Height);
                }
                // Build runs as a child on the shared Graphics and canvas, with checkpromote off,
                // so a promotion whose start is still ahead keeps its price. It gets no resources,
                // no components and no item pictures.
                Build(onlylist, onlydesign, null, _g, _pagex, _pagey, bp, null, true, false, false, null, false, printer);
            }
            // Only a Graphics made here is disposed; a printer page's Graphics, which Mono reuses
            // for the next page, goes back to the caller with its transform reset.
            if (_canvasbitmap) _g.ResetTransform(); else _g.Dispose();
            _g = null;
            return bp;
        }

        /// <summary>
        ///     打印标签明细预览
        /// </summary>
        public static Bitmap BuildMaxTemplate(List<Tb_Shopsp> items, Ts_LabelFormat label, List<Ts_LabelFormat> labels,
            int pageindex,
            ref int pagesize, ref int pagetotal, ref int pagecount, Graphics g = null, int rotate = 0,
            List<Tb_Component> coms = null, bool showpic = false, float pref = 1, bool printer = false,
            List<Resource> resources = null, bool cut = false, bool antiAlias = true)
        {
            Bitmap canvas = null;
            try
            {
                // A page holds one item for each nested label element, or one item if there are
                // none. For example, 4 nested elements and 10 items give pagecount 3, and page
                // index 2 takes items 8 and 9.
                var childlist = label.DesignFile.Where(t => !string.IsNullOrEmpty(t.ItemLabelId));
                pagesize = childlist.Count();
                if (pagesize <= 0)
                {
                    pagesize = 1;
                }
                pagetotal = items.Count;
                pagecount = (int)Math.Ceiling(pagetotal / (double)pagesize);
                var pricelist = items.Skip(pageindex * pagesize).Take(pagesize).ToList();
                var onlydesign = new List<Ts_LabelFormat>() {label};
                // For each nested element, the child format and all of its non-Standard variants
                // are added to onlydesign, which Build searches for both the children and their
                // Promotion or VIP variants.
                foreach (var child in childlist)
                {
                    var model = labels.FirstOrDefault(t => t.ID == child.ItemLabelId);
                    if (model != null)
                    {
                        onlydesign.Add(model);
                        var explodelabels = labels.Where(t => (t.XtId == model.ID) && (t.Mode != (int)GoodsLabelSelfMode.Standard));
                        if (explodelabels != null)
                        {
                            onlydesign.AddRange(explodelabels);
                        }
                    }
                }

                // For 90 and 270 the canvas swaps width and height as in BuildTemplate, and the
                // same translation keeps the turned page inside it.
                var pageWidth = label.Width;
                var pageHeight = label.Height;
                var canvaswidth = (rotate == 90) || (rotate == 270) ? pageHeight : pageWidth;
                var canvasheight = (rotate == 90) || (rotate == 270) ? pageWidth : pageHeight;
                var _canvasbitmap = true;
                if (g == null)
                {
                    _canvasbitmap = false;
                    canvas = new Bitmap(canvaswidth, canvasheight);
                    g = Graphics.FromImage(canvas);
                }
                SetQuality(g, antiAlias);
                if (rotate == 90)
                    g.TranslateTransform(pageHeight, 0);
                else if (rotate == 180)
                    g.TranslateTransform(pageWidth, pageHeight);
                else if (rotate == 270)
                    g.TranslateTransform(0, pageWidth);
                else
                    g.TranslateTransform(0, 0);
                g.RotateTransform(rotate);
                // Scaling is applied in page coordinates before the rotation. With rotate 0 and
                // pref 0.5, a 400×300 design fills the top-left 200×150 of a 400×300 canvas.
                if (pref != 1)
                {
                    g.ScaleTransform(pref, pref);
                }
                if (!_canvasbitmap && !string.IsNullOrEmpty(label.Paper))
                {
                    var pbp =
                        new Bitmap((Image) ConvertUtil.FileToBitmap(FileUtil.GetPaperFile(label.Paper))
                            , label.Width, label.Height);
                    g.DrawImage(pbp, 0, 0, label.Width, label.Height);
                }
                // Build is called as a child at offset 0, so it neither disposes the Graphics nor
                // crops. This method crops the canvas itself when cut is set, and it does not call
                // Rotate because the transform has already turned the page.
                Build(pricelist, onlydesign, resources, g, 0, 0, canvas, null, true, false, false, coms, showpic, printer);
                // Only a Graphics made here is disposed; a printer page's Graphics, which Mono reuses
                // for the next page, goes back to the caller with its transform reset.
                if (_canvasbitmap) g.ResetTransform(); else g.Dispose();
                g = null;
                if (cut && canvas != null) canvas = CutVideo(canvas, label);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; the finally block still supplies a
                // picture.
                Log.Info($"BuildMaxTemplate=>{ex}");
                Log.Info("BuildMaxTemplate=>StackTrace=>" + ex.StackTrace);
            }
            finally
            {
                // A blank bitmap of the label's size is returned whenever no canvas exists. That
                // includes every call that draws onto a caller's Graphics, where no canvas is ever
                // made.
                if ((canvas == null))
                {
                    int canvaswidth = label.Width;
                    int canvasheight = label.Height;
                    canvas = new Bitmap(canvaswidth, canvasheight);
                }
            }

            return canvas;
        }

        /// <summary>
        /// 抗锯齿: smooth lines and text, or hard pixels (shelf-label screens that show one colour a
        /// dot).
        /// </summary>
        private static void SetQuality(Graphics g, bool antiAlias)
        {
            // A null Graphics is ignored. With antiAlias off, text uses single-bit grid-fitted
            // rendering, so each pixel is either ink or background.
            if (g == null) return;
            g.SmoothingMode = antiAlias ? System.Drawing.Drawing2D.SmoothingMode.AntiAlias : System.Drawing.Drawing2D.SmoothingMode.None;
            g.TextRenderingHint = antiAlias ? System.Drawing.Text.TextRenderingHint.AntiAliasGridFit : System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
        }

        /// <summary>
        /// 裁剪视频区域: the picture without the strip of the template's first video element (the
        /// part a shelf-label screen plays its video in), when that element spans the width or the
        /// height at an edge; otherwise the picture as it is.
        /// </summary>
        private static Bitmap CutVideo(Bitmap bitmap, Ts_LabelFormat label)
        {
            // Only the first Video element decides the crop.
            var video = label?.DesignFile?.FirstOrDefault(t => t.LabelType == LTYPE.Video);
            if (video == null) return bitmap;
            var keep = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Four cases are checked in order: a full-width video at or above the top drops rows
            // from the top, and a full-width one lower down keeps only the rows above its Y;
            // full-height videos do the same for columns. For example, on a 400×300 picture a
            // 400×100 video at Y 0 leaves the 400×200 below it, while the same video at Y 200
            // leaves the 400×200 above it.
            if (video.Width >= bitmap.Width && video.Y <= 0) keep = new Rectangle(0, video.Height, bitmap.Width, bitmap.Height - video.Height);
            else if (video.Width >= bitmap.Width) keep = new Rectangle(0, 0, bitmap.Width, Math.Min(video.Y, bitmap.Height));
            else if (video.Height >= bitmap.Height && video.X <= 0) keep = new Rectangle(video.Width, 0, bitmap.Width - video.Width, bitmap.Height);
            else if (video.Height >= bitmap.Height) keep = new Rectangle(0, 0, Math.Min(video.X, bitmap.Width), bitmap.Height);
            // An empty keep area, or one the size of the whole picture, returns the input;
            // otherwise Clone gives a new bitmap of the kept area in the same pixel format.
            if (keep.Width <= 0 || keep.Height <= 0 || keep.Size == bitmap.Size) return bitmap;
            return bitmap.Clone(keep, bitmap.PixelFormat);
        }

        /// <summary>
        /// The picture turned by 90, 180 or 270 degrees; other angles leave it as it is.
        /// </summary>
        private static Bitmap Rotate(Bitmap bitmap, int rotate)
        {
            // RotateFlip turns the bitmap in place and the same object is returned, so the
            // caller's bitmap is changed too.
            if (rotate == 90) bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
            else if (rotate == 180) bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
            else if (rotate == 270) bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
            return bitmap;
        }
    }
}
