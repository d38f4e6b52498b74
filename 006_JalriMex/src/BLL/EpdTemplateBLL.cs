/*
 * Converts a label layout into the JSON template for e-paper (ink-screen) displays. Create takes
 * the first bitmap-type format from the supplied list as the screen and walks its design items in
 * stored order. Image and serial-number items become child elements directly. Items that reference
 * another format pull in that format's items, shifted by the referencing item's position. Bound
 * text and price elements get their field code renamed through ConvertField, and elements whose
 * code has no mapping are logged and dropped. The finished EpdTemplate is serialized into a
 * BaseResult, and any exception along the way becomes a failed result carrying its message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.IBLL;

namespace JalriMex.BLL
{
    /// <summary>
    /// Holds no fields of its own; each Create call builds its output only from its Hashtable
    /// argument and the resource file.
    /// </summary>
    public class EpdTemplateBLL : BaseBLL, IEpdTemplateBLL
    {
        /// <summary>
        /// Expects ht["list"] to hold the formats to convert and ht["all_list"] to hold every known
        /// format for resolving references, both as List&lt;Ts_LabelFormat&gt;. Returns Success
        /// true with the template JSON in Data, or Success false with the exception message in
        /// Message; failures inside the try are reported through the result, not thrown.
        /// </summary>
        public BaseResult Create(Hashtable ht)
        {
            // Success and Message are set on both outcomes below, while Data is set only on
            // success.
            BaseResult result = new BaseResult();
            try
            {
                List<Ts_LabelFormat> list, all_list;
                // A missing key, a null value or a value of another type all make the as-cast
                // yield null, so each of them ends in the parameter error.
                if ((list = ht["list"] as List<Ts_LabelFormat>) == null || (all_list = ht["all_list"] as List<Ts_LabelFormat>) == null)
                {
                    throw new Exception("参数有误");
                }

                // Resource entries pair an id with a resource_path; they are read from disk on
                // every call and searched one by one for each image element.
                var resList = JsonConvert.DeserializeObject<List<Resource>>(TextUtil.ReadToFile(DirUtil.LabelResource, null));
                // The screen format is picked from the result of ConvertUtil.CloneModel, while the
                // reference fallback further down still searches list itself.
                var labels = ConvertUtil.CloneModel(list);

                // Only the first BITMAP-type format is converted; any further BITMAP formats in
                // the list are ignored.
                var epd_model = labels.FirstOrDefault(t => t.Type == Ts_LabelFormat.TYPE.BITMAP);
                var other_modals = labels.Where(t => !(t.Type == Ts_LabelFormat.TYPE.BITMAP));

                // Where does not return null, so this throws only when no BITMAP format was found.
                if (epd_model == null || other_modals == null)
                {
                    throw new Exception("数据有误");
                }

                // Counts the screen's design items with a non-empty ItemLabelId, whatever their
                // type; three referencing items plus one plain image give 3.
                var itemNum = epd_model.DesignFile.Count(t => !string.IsNullOrEmpty(t.ItemLabelId));

                List<Child_listItem> childList = new List<Child_listItem>();
                // The screen size fills both canvas and content fields; a 296 by 128 bitmap gives
                // resolution "296*128". childList is attached here and filled afterwards, so
                // everything the loop adds is part of the serialized output.
                var epdTemplate = new EpdTemplate
                {
                    name = epd_model.Name,
                    resolution = $"{epd_model.Width}*{epd_model.Height}",
                    type = "cus",
                    itemNum = itemNum,
                    thumbnail = "",
                    width = epd_model.Width,
                    height = epd_model.Height,
                    contextWidth = epd_model.Width,
                    contextHeight = epd_model.Height,
                    status = 1,
                    child_list = childList
                };

                // Design items are visited in stored order, which becomes the order of child_list;
                // items whose type is not Image, SerialNo or Label add nothing.
                foreach (var maxlbl in epd_model.DesignFile)
                {
                    // Top-level image: position and size are copied unchanged, and src is the
                    // matching resource path, or null when no resource has that id.
                    if (maxlbl.LabelType == LTYPE.Image)
                    {
                        //--- 临时图像类型
                        var maxlblResource = resList.FirstOrDefault(t => t.id == maxlbl.ResourceId)?.resource_path;

                        var maxlblItem = new Child_listItem
                        {
                            type = "image",
                            name = "自定义图片",
                            x = maxlbl.X,
                            y = maxlbl.Y,
                            w = maxlbl.Width,
                            h = maxlbl.Height,
                            angle = 0,
                            desc = new Desc { src = maxlblResource },
                            extension = new Extension { ex_type = "image" },
                            uuid = Guid.NewGuid().ToString()
                        };
                        childList.Add(maxlblItem);
                        continue;
                    }
                    // A serial-number item becomes a QR-code image with an empty src, bound to
                    // $device_info instead of carrying image data.
                    if (maxlbl.LabelType == LTYPE.SerialNo)
                    {//--- 单据二维码
                        var maxlblItem = new Child_listItem
                        {
                            type = "image",
                            name = "二维码",
                            x = maxlbl.X,
                            y = maxlbl.Y,
                            w = maxlbl.Width,
                            h = maxlbl.Height,
                            angle = 0,
                            desc = new Desc
                            {
                                src = ""
                            },
                            extension = new Extension
                            {
                                bind = "$device_info",
                                ex_type = "qr_code"
                            },
                            uuid = Guid.NewGuid().ToString()
                        };
                        childList.Add(maxlblItem);
                        continue;
                    }
                    //--- 引用其它模版
                    if (maxlbl.LabelType == LTYPE.Label)
                    {
                        //--- 为空则 使用老模板数据
                        var lbl_obj = (all_list != null ? all_list.FirstOrDefault(t => !string.IsNullOrEmpty(maxlbl.ItemLabelId) && t.ID == maxlbl.ItemLabelId) : null) ??
                            list.FirstOrDefault(t => !string.IsNullOrEmpty(maxlbl.ItemLabelId) && t.ID == maxlbl.ItemLabelId);
                        // The referenced format is looked up by ItemLabelId first in all_list and,
                        // only when absent there, in list; an item with an empty ItemLabelId or an
                        // id found in neither adds nothing.
                        if (lbl_obj == null)
                        {
                            continue;
                        }
                        // Child items of the referenced format are emitted in TabIndex order, each
                        // offset by the referencing item's position: a child at (5, 5) inside an
                        // item at (10, 20) lands at (15, 25). Width and height are kept unscaled.
                        var all_label = lbl_obj.DesignFile.OrderBy(t => t.TabIndex).ToList();
                        foreach (var lbl in all_label)
                        {
                            // Looked up for every child but used only by the Picture and Image
                            // branches; null when the resource id is unknown.
                            var lblResource = resList.FirstOrDefault(t => t.id == lbl.ResourceId)?.resource_path;
                            // Near maps to left, Center to center, and every other value, such as
                            // Far, to right.
                            var textAlign = (lbl.TextAlign == StringAlignment.Near ? "left" : lbl.TextAlign == StringAlignment.Center ? "center" : "right");
                            // Any style other than Regular, including italic or underline alone,
                            // is written as bold.
                            var fontStyle = lbl.FontStyle == System.Drawing.FontStyle.Regular ? "normal" : "bold";
                            // HTML color string shared by the text and price elements below.
                            string htmlcolor = ColorTranslator.ToHtml(lbl.ForeColor);
                            // A barcode with any Format other than 1 becomes a bar_code image
                            // bound to $bar_item_no; ConvertField is not consulted, so its
                            // LabelField plays no part.
                            if (lbl.LabelType == LTYPE.Barcode && lbl.Format != 1)//--- 条形码
                            {
                                var barcodeItem = new Child_listItem
                                {
                                    type = "image",
                                    name = "条形码",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        src = ""
                                    },
                                    extension = new Extension
                                    {
                                        ex_type = "bar_code",
                                        bind = "$bar_item_no"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(barcodeItem);
                            }
                            else if (lbl.LabelType == LTYPE.Barcode && lbl.Format == 1)//--- 二维码
                            {
                                // A barcode with Format 1 is emitted as bound text, not an image:
                                // its field code is renamed through ConvertField and the element
                                // is dropped when there is no mapping.
                                var field = ConvertField(lbl.LabelField);
                                if (string.IsNullOrEmpty(field))
                                {
                                    Log.Info("墨水屏模版不存在该字段：" + lbl.LabelField);
                                    // This continue moves on to the next child of the same
                                    // referenced format, not to the next top-level item.
                                    continue;
                                }
                                // The display text is the label name prefixed with $, e.g.
                                // LabelName "Name" gives "$Name", while bind carries the renamed
                                // field, e.g. LabelField "mc" gives "$item_name".
                                var qrCodeItem = new Child_listItem
                                {
                                    type = "text",
                                    name = lbl.LabelName ?? "",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        text = $"${lbl.LabelName}",
                                        color = htmlcolor,
                                        fontSize = $"{lbl.FontSize}",
                                        textAlign = textAlign,
                                        fontWeight = fontStyle,
                                        fontFamily = lbl.FontFamily,
                                        borderRadius = 0,
                                        borderWidth = 0
                                    },
                                    extension = new Extension
                                    {
                                        ex_type = "text",
                                        bind = "$" + field
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(qrCodeItem);
                            }
                            else if (lbl.LabelType == LTYPE.Picture)//--- 商品图片
                            {
                                // Product picture: src comes from the resource file and bind is
                                // fixed to $item_image.
                                var picItem = new Child_listItem
                                {
                                    type = "image",
                                    name = "商品图片",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc { src = lblResource },
                                    extension = new Extension
                                    {
                                        ex_type = "image",
                                        bind = "$item_image"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(picItem);
                            }
                            else if (lbl.LabelType == LTYPE.Image)//--- 临时图片
                            {
                                // Free image: the same as the top-level image case, but offset by
                                // the parent position and still without a bind.
                                var tempPicItem = new Child_listItem
                                {
                                    type = "image",
                                    name = "自定义图片",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc { src = lblResource },
                                    extension = new Extension
                                    {
                                        ex_type = "image"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(tempPicItem);
                            }
                            else if (lbl.LabelType == LTYPE.Text)
                            {
                                // Static text: LabelName is the literal text shown, and there is
                                // no bind.
                                var txtItem = new Child_listItem
                                {
                                    type = "text",
                                    name = "文本",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        text = lbl.LabelName,
                                        color = htmlcolor,
                                        fontSize = $"{lbl.FontSize}",
                                        textAlign = textAlign,
                                        fontWeight = fontStyle,
                                        fontFamily = lbl.FontFamily,
                                        borderRadius = 0,
                                        borderWidth = 0
                                    },
                                    extension = new Extension
                                    {
                                        ex_type = "text"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(txtItem);
                            }
                            else if (lbl.LabelType == LTYPE.Decimal)//--- 小数价格
                            {
                                // Decimal prices become an html element of ex_type price; unmapped
                                // field codes are logged and skipped as in the other bound
                                // branches.
                                var field = ConvertField(lbl.LabelField);
                                if (string.IsNullOrEmpty(field))
                                {
                                    Log.Info("墨水屏模版不存在该字段：" + lbl.LabelField);
                                    continue;
                                }
                                // FontSize styles the integer part and DecimalSize the fractional
                                // part; numFloatStyle is "ct" when DecimalPosition is 1 and "cb"
                                // for any other value, and unit_price is fixed to kg.
                                var decimalItem = new Child_listItem
                                {
                                    type = "html",
                                    name = lbl.LabelName ?? "",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc { html = "" },
                                    extension = new Extension
                                    {
                                        ex_type = "price",
                                        html = new Html
                                        {
                                            text = "",
                                            color = htmlcolor,
                                            intFontSize = $"{lbl.FontSize}",
                                            floatFontSize = $"{lbl.DecimalSize}",
                                            fontWeight = fontStyle,
                                            fontFamily = lbl.FontFamily,
                                            textAlign = textAlign,
                                            numFloatStyle = lbl.DecimalPosition == 1 ? "ct" : "cb",
                                            fontStyle = fontStyle,
                                            textDecoration = "none",
                                            bgColor = ""
                                        },
                                        unit_price = "kg",
                                        bind = "$" + field
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(decimalItem);
                            }
                            else if (lbl.LabelType == LTYPE.Field)//--- 其它字段
                            {
                                // General data field: renamed through ConvertField, logged and
                                // dropped when unmapped, otherwise emitted as text bound to the
                                // renamed field.
                                var lblField = ConvertField(lbl.LabelField);
                                if (string.IsNullOrEmpty(lblField))
                                {
                                    Log.Info("墨水屏模版不存在该字段：" + lbl.LabelField);
                                    continue;
                                }
                                // Built with the same shape as the Format 1 barcode element above.
                                var lblItem = new Child_listItem
                                {
                                    type = "text",
                                    name = lbl.LabelName ?? "",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        text = $"${lbl.LabelName}",
                                        color = htmlcolor,
                                        fontSize = $"{lbl.FontSize}",
                                        textAlign = textAlign,
                                        fontWeight = fontStyle,
                                        fontFamily = lbl.FontFamily,
                                        borderRadius = 0,
                                        borderWidth = 0
                                    },
                                    extension = new Extension
                                    {
                                        ex_type = "text",
                                        bind = "$" + lblField
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                childList.Add(lblItem);
                            }
                        }
                    }
                }

                // Data holds the serialized JSON string, not the EpdTemplate object; every element
                // gets a fresh Guid, so two runs on the same input differ in their uuid values.
                var returnStr = JsonConvert.SerializeObject(epdTemplate, "", false, true);
                result.Success = true;
                result.Data = returnStr;
                // Cleared first so only the success text remains, whatever BaseResult held before.
                result.Message.Clear();
                result.Message.Add("墨水屏模板生成成功");
                // Logging runs after the result is filled, so an exception here would still turn
                // the finished conversion into a failed result through the catch below.
                Log.Info("墨水屏模版数据：" + returnStr);
            }
            catch (Exception ex)
            {
                // Every exception from the try ends here, including file or JSON errors and the
                // two explicit checks; only its message is kept.
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 数据转换，避免字段名称不一样
        /// </summary>
        /// <returns></returns>
        private string ConvertField(string field)
        {
            // Maps source label field codes to the field names bound in the template, e.g. "dj_ls"
            // becomes "sale_price" and "barcode" becomes "item_no". Matching is exact and
            // case-sensitive.
            switch (field)
            {
                case "barcode":
                    return "item_no";
                case "bm":
                    return "item_subno";
                case "mc":
                    return "item_name";
                case "dj_ls":
                    return "sale_price";
                case "dj_hy":
                    return "vip_price";
                case "dj_cx":
                    return "price";
                case "zjm":
                    return "item_rem";
                case "dw":
                    return "unit_no";
                case "cd":
                    return "product_area";
                case "rq_create":
                    return "build_date";
                case "rq_edit":
                    return "modify_date";
                case "gg":
                    return "item_size";
            }
            // Unknown codes and null both reach this line; callers treat the empty string as "no
            // such field" and skip the element.
            return string.Empty;
        }
    }
}
