/*
 * Converts a saved label design into the JSON layout used for an ink-screen (EPD) template and
 * returns that JSON in a BaseResult. The first design with Type 1 is the outer layout. Its direct
 * Image and SerialNo elements become image and QR items. Each element of it that points to another
 * label by ItemLabelId has that label's elements copied in, shifted by the slot's position. Source
 * field codes are mapped to template binding names through ConvertField, and any element whose
 * field has no mapping is logged and left out. Any exception ends the build and its message is
 * returned as a failed result.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace JalriMex.BLL
{
    /// <summary>
    /// Builds EPD template JSON from label designs. Only Create is public, and ConvertField exists
    /// just to name its data bindings.
    /// </summary>
    public class EpdTemplateBLL : BaseBLL, IEpdTemplateBLL
    {
        /// <summary>
        /// Expects the Hashtable to hold "list" (the designs to convert, including the Type 1 outer
        /// layout) and "all_list" (every known label, searched first when resolving nested labels).
        /// On success Data holds the serialized template and Message holds one success line. On
        /// failure Success is false and Message holds the exception text.
        /// </summary>
        public BaseResult Create(Hashtable ht)
        {
            var bRet = new BaseResult();
            try
            {
                // The "as" casts give null when a key is missing or holds another type, so both
                // cases end in the same "参数有误" exception, which the catch block below turns into a
                // failed result.
                var list = ht["list"] as List<Ts_LabelFormat>;
                var allLabelList = ht["all_list"] as List<Ts_LabelFormat>;
                if(list == null || allLabelList == null) {
                    throw new Exception("参数有误");
                }
                // Loads the resource catalog from the file at DirUtil.LabelResource. Image
                // elements look up their resource_path here by ResourceId.
                var resources = JsonConvert.DeserializeObject<List<Resource>>(TextUtil.ReadToFile(DirUtil.LabelResource));
                // The rest of the method reads from the result of CloneModel, not from list
                // itself. Nested label lookups further down still search the original list and
                // allLabelList.
                var newList = list.CloneModel();
                // Only the first design with Type 1 is used as the outer layout; any other Type 1
                // entries are ignored.
                var maxLabel = newList.FirstOrDefault(t => t.Type == 1);
                var labels = newList.Where(t => t.Type != 1);
                if(maxLabel == null || labels == null)
                {
                    throw new Exception("数据有误");
                }
                // itemNum counts slots that name a nested label, before any lookup is done, so a
                // slot whose label is later not found is still counted. For example, three slots
                // with an ItemLabelId and one plain image give 3.
                var count = maxLabel.DesignFile.Count(t => !string.IsNullOrEmpty(t.ItemLabelId));
                var child_list = new List<Child_listItem>();
                // The template size, resolution and content area all come from the outer layout.
                // For example, Width 296 and Height 128 give resolution "296*128". child_list is
                // filled in place by both loops below after this object is built.
                var model = new EpdTemplate
                {
                    name = maxLabel.Name,
                    resolution = $"{maxLabel.Width}*{maxLabel.Height}",
                    type = "cus",
                    itemNum = count,
                    thumbnail = "",
                    width = maxLabel.Width,
                    height = maxLabel.Height,
                    contextWidth = maxLabel.Width,
                    contextHeight = maxLabel.Height,
                    status = 0,
                    child_list = child_list
                };
                //属性
                foreach (var maxlbl in maxLabel.DesignFile)
                {
                    //图片
                    if (maxlbl.LabelType == LTYPE.Image)
                    {
                        // Null-conditional access leaves src null when no resource has a matching
                        // id, so no exception is thrown here.
                        var res = resources.FirstOrDefault(t => t.id == maxlbl.ResourceId)?.resource_path;
                        var litem = new Child_listItem
                        {
                            type = "image",
                            name = "自定义图片",
                            x = maxlbl.X,
                            y = maxlbl.Y,
                            w = maxlbl.Width,
                            h = maxlbl.Height,
                            angle = 0,
                            desc = new Desc
                            {
                                src = res
                            },
                            operation = new Operation(),
                            extension = new Extension
                            {
                                ex_type = "image"
                            },
                            uuid = Guid.NewGuid().ToString()
                        };
                        child_list.Add(litem);
                    }
                    //序号
                    else if (maxlbl.LabelType == LTYPE.SerialNo)
                    {
                        // A SerialNo element becomes a QR image with an empty src and the binding
                        // "$device_info" in its extension, so its content comes from the binding,
                        // not from a file.
                        var litem = new Child_listItem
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
                            operation = new Operation(),
                            extension = new Extension
                            {
                                bind = "$device_info",
                                ex_type = "qr_code"
                            },
                            uuid = Guid.NewGuid().ToString()
                        };
                        child_list.Add(litem);
                    }
                }


                //其他控件
                foreach (var maxlbl in maxLabel.DesignFile)
                {
                    // Only Label slots are expanded here. Elements of any other type were either
                    // handled in the first pass or are dropped.
                    if (maxlbl.LabelType == LTYPE.Label)
                    {
                        // allLabelList is searched before list, so if both hold the same ID, the
                        // entry in allLabelList is used.
                        var lb = allLabelList != null ? allLabelList.FirstOrDefault(t => !string.IsNullOrEmpty(maxlbl.ItemLabelId) && t.ID == maxlbl.ItemLabelId) : null;
                        if (lb == null)
                        {
                            lb = list != null ? list.FirstOrDefault(t => !string.IsNullOrEmpty(maxlbl.ItemLabelId) && t.ID == maxlbl.ItemLabelId) : null;
                        }
                        // A slot whose ItemLabelId matches no label in either list is skipped
                        // without any log entry.
                        if (lb == null) continue;

                        // Nested elements are added in TabIndex order, which sets their order in
                        // child_list.
                        var lbls = lb.DesignFile.OrderBy(t => t.TabIndex).ToList();
                        foreach (var lbl in lbls)
                        {
                            // Resolved for every element, but only the Picture and Image branches
                            // below use it.
                            var res = resources.FirstOrDefault(t => t.id == lbl.ResourceId)?.resource_path;
                            // Near maps to "left" and Center to "center". Any other value, such as
                            // Far, falls through to "right".
                            var textAlign = lbl.TextAlign == StringAlignment.Near ? "left" : lbl.TextAlign == StringAlignment.Center ? "center" : "right";
                            // Only Regular becomes "normal". Every other style, including Italic
                            // alone, is written as "bold".
                            var fontStyle = lbl.FontStyle == FontStyle.Regular ? "normal" : "bold";
                            var foreColor = lbl.ForeColor.ToHex();
                            // Text colors other than exact white, black or red (compared as hex
                            // strings) are forced to black. For example, "#00FF00" becomes
                            // "#000000".
                            if (foreColor != "#FFFFFF" && foreColor != "#000000" && foreColor != "#FF0000")
                            {
                                foreColor = "#000000";
                            }
                            var backColor = lbl.BackColor.ToHex();
                            // Background colors follow the same rule but fall back to white, so a
                            // "#CCCCCC" background is written as "#FFFFFF".
                            if (backColor != "#FFFFFF" && backColor != "#000000" && backColor != "#FF0000")
                            {
                                backColor = "#FFFFFF";
                            }
                            // A Barcode whose Format is not 1 becomes a barcode image bound to
                            // "$bar_item_no". The LabelField it was set to is not used.
                            if (lbl.LabelType == LTYPE.Barcode && lbl.Format != 1)
                            {
                                // Nested positions are relative to their slot, so the slot's
                                // offset is added. For example, a slot at X 100 holding an element
                                // at X 15 gives x 115.
                                var litem = new Child_listItem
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
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "bar_code",
                                        bind = "$bar_item_no"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                            else if (lbl.LabelType == LTYPE.Barcode && lbl.Format == 1)
                            {
                                // A Barcode with Format 1 is written as a text item showing its
                                // bound field, not as a barcode image.
                                var fieldName = ConvertField(lbl.LabelField);
                                // An unmapped field skips only this element; continue moves on to
                                // the label's next element, and the slot's other elements are
                                // still added.
                                if (string.IsNullOrEmpty(fieldName))
                                {
                                    Log.Info("墨水屏模版不存在该字段：" + lbl.LabelField);
                                    continue;
                                }
                                // The shown text is "$" plus the element's LabelName. The data
                                // binding is "$" plus the mapped field name, so the two can
                                // differ, for example "$Price" shown while "$sale_price" is bound.
                                var litem = new Child_listItem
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
                                        text = "$" + lbl.LabelName,
                                        color = foreColor,
                                        fontSize = lbl.FontSize.ToString(),
                                        textAlign = textAlign,
                                        fontWeight = fontStyle,
                                        fontFamily = lbl.FontFamily,
                                        borderRadius = 1,
                                        borderWidth = 0,
                                        bgColor = backColor
                                    },
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "text",
                                        bind = "$" + fieldName
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                            //图片
                            else if (lbl.LabelType == LTYPE.Picture)
                            {
                                // A Picture is bound to "$item_image". Its src is the matching
                                // catalog resource path, or null when none matches.
                                var litem = new Child_listItem
                                {
                                    type = "image",
                                    name = "商品图片",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        src = res
                                    },
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "image",
                                        bind = "$item_image"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                            //图片
                            else if (lbl.LabelType == LTYPE.Image)
                            {
                                // A nested Image has no binding, so it shows only the catalog
                                // resource that matches its ResourceId.
                                var litem = new Child_listItem
                                {
                                    type = "image",
                                    name = "自定义图片",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        src = res
                                    },
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "image"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                            //文字
                            else if (lbl.LabelType == LTYPE.Text)
                            {
                                // Plain Text keeps LabelName as its literal text and has no bind
                                // value, so it is never filled from item data.
                                var litem = new Child_listItem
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
                                        color = foreColor,
                                        fontSize = lbl.FontSize.ToString(),
                                        textAlign = textAlign,
                                        fontWeight = fontStyle,
                                        fontFamily = lbl.FontFamily,
                                        borderRadius = 1,
                                        borderWidth = 0,
                                        bgColor = backColor
                                    },
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "text"
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                            //数字组合
                            else if (lbl.LabelType == LTYPE.Decimal)
                            {
                                // A Decimal element becomes an "html" price item and needs a
                                // mapped field like the text items. Without one it is logged and
                                // skipped.
                                var fieldName = ConvertField(lbl.LabelField);
                                if (string.IsNullOrEmpty(fieldName))
                                {
                                    Log.Info("墨水屏模版不存在该字段：" + lbl.LabelField);
                                    continue;
                                }
                                // The integer part takes FontSize and the decimal part takes
                                // DecimalSize. numFloatStyle is "ct" only when DecimalPosition is
                                // 1 and "cb" for any other value. unit_price is always "kg" here.
                                var litem = new Child_listItem
                                {
                                    type = "html",
                                    name = lbl.LabelName ?? "",
                                    x = lbl.X + maxlbl.X,
                                    y = lbl.Y + maxlbl.Y,
                                    w = lbl.Width,
                                    h = lbl.Height,
                                    angle = 0,
                                    desc = new Desc
                                    {
                                        html = ""
                                    },
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "price",
                                        html = new Html
                                        {
                                            text = "",
                                            color = foreColor,
                                            intFontSize = lbl.FontSize.ToString(),
                                            floatFontSize = (lbl.DecimalSize).ToString(),
                                            fontWeight = fontStyle,
                                            fontFamily = lbl.FontFamily,
                                            textAlign = textAlign,
                                            numFloatStyle = lbl.DecimalPosition == 1 ? "ct" : "cb",
                                            fontStyle = fontStyle,
                                            textDecoration = "none",
                                            bgColor = backColor
                                        },
                                        unit_price = "kg",
                                        bind = "$" + fieldName
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                            //字段
                            else if (lbl.LabelType == LTYPE.Field)
                            {
                                // A Field element is mapped and written exactly like the Format 1
                                // barcode branch: a text item showing "$"+LabelName and bound to
                                // "$"+the mapped field.
                                var fieldName = ConvertField(lbl.LabelField);
                                if (string.IsNullOrEmpty(fieldName))
                                {
                                    Log.Info("墨水屏模版不存在该字段：" + lbl.LabelField);
                                    continue;
                                }
                                var litem = new Child_listItem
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
                                        text = "$" + lbl.LabelName,
                                        color = foreColor,
                                        fontSize = lbl.FontSize.ToString(),
                                        textAlign = textAlign,
                                        fontWeight = fontStyle,
                                        fontFamily = lbl.FontFamily,
                                        borderRadius = 1,
                                        borderWidth = 0,
                                        bgColor = backColor
                                    },
                                    operation = new Operation(),
                                    extension = new Extension
                                    {
                                        ex_type = "text",
                                        bind = "$" + fieldName
                                    },
                                    uuid = Guid.NewGuid().ToString()
                                };
                                child_list.Add(litem);
                            }
                        }
                    }
                }

                // Serialization happens only after both passes, so the JSON holds every child item
                // collected above. The same string is also written to the log below.
                var str = JsonConvert.SerializeObject(model, "", false, true);
                bRet.Success = true;
                bRet.Data = str;
                // Message is cleared before the success line is added, so the result carries
                // exactly one message.
                bRet.Message.Clear();
                bRet.Message.Add("墨水屏模板生成成功");
                Log.Info("墨水屏模版数据：" + str);
            }
            catch (Exception ex)
            {
                // Any exception from validation, file reading, deserialization or building lands
                // here. Data is not set, and the exception text becomes the only message.
                bRet.Success = false;
                bRet.Message.Clear();
                bRet.Message.Add(ex.Message);
            }
            return bRet;
        }
        /// <summary>
        /// Maps a source field code to the template's binding name. A null or unknown code gives an
        /// empty string, which tells the callers above to skip the element.
        /// </summary>
        private string ConvertField(string field)
        {
            // Matching is exact and case-sensitive, so for example "Barcode" does not map to
            // "item_no".
            switch(field) {
                case "barcode": return "item_no";
                case "bm": return "item_subno";
                case "mc": return "item_name";
                case "dj_ls": return "sale_price";
                case "dj_hy": return "vip_price";
                case "dj_cx": return "price";
                case "bz": return "item_rem";
                case "dw": return "item_unit";
                case "cd": return "area_address";
                case "rq_create": return "build_date";
                case "rq_edit": return "modify_date";
                case "gg": return "item_size";
                case "mc_gys": return "sup_name";
                case "bzq": return "shop_exp";
                case "name_shop": return "store_name";
                case "pic_path": return "item_url";
                case "mc_czfs": return "num3";
            }
            return string.Empty;
        }
    }
}
