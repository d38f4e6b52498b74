/*
 * Turns JSON-described label templates and item data into a rendered price-tag image, and also
 * remaps template ids, lists a template's data fields and produces TSPL printer commands. Build is
 * the core path: it checks the Hashtable arguments, deserializes templates, items, resources and
 * unit settings, converts item prices between per-kilogram and per-jin units, renders through
 * BuildLabelControls, optionally crops away the video area, and returns a Bitmap or a base64
 * string. BuildForLabel and BuildSingleLabel wrap Build and flatten its BaseResult into a
 * (success, data, joined messages) tuple. BuildSingleLabel, GetInstructionOfTspl and
 * GetLabelFieldKeys share the same template handling: text starting with "H4s" is decompressed
 * first, and only text framed by braces is deserialized as one Ts_LabelFormat.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using JalriMex.LabelBuild.Model.Enums;
// Newtonsoft's own JsonConvert, not the wrapper of LabelBuild.Utility: a text that is no JSON throws
using JsonConvert = Newtonsoft.Json.JsonConvert;

namespace JalriMex.LabelBuild
{
    public class BuildBLL
    {
        public BaseResult Build(Hashtable ht)
        {
            // Factor between per-kilogram and per-jin prices: prices are divided by it when
            // kilogram items are shown per jin and multiplied by it when jin items are shown per
            // kilogram.
            int digit = 2;

            BaseResult Result = new BaseResult()
            {
                Success = false
            };
            try
            {
                // All five keys must be present, but their values are not checked here; a null
                // value becomes an empty string through string.Format, and the failures that
                // follow end in the catch block below.
                if (!ht.ContainsKey("priceTagId") || !ht.ContainsKey("templateJson") || !ht.ContainsKey("itemsJson") || !ht.ContainsKey("resourceJson") || !ht.ContainsKey("paramJson"))
                {
                    Result.Success = false;
                    Result.Message.Add("参数有误");
                    return Result;
                }

                string priceTagId = string.Format("{0}", ht["priceTagId"]);
                string templateJson = string.Format("{0}", ht["templateJson"]);
                string itemsJson = string.Format("{0}", ht["itemsJson"]);
                string resourceJson = string.Format("{0}", ht["resourceJson"]);
                string paramJson = string.Format("{0}", ht["paramJson"]);
                string flagCrop = "";
                if (ht.ContainsKey("flagCrop"))
                {
                    flagCrop = string.Format("{0}", ht["flagCrop"]);//1：裁剪视频
                }

                string imageType = "";
                if (ht.ContainsKey("imageType"))
                {
                    imageType = string.Format("{0}", ht["imageType"]);//image：返回图片;base64：返回base64格式的字符
                }
                // Used only when the caller passes no priceTagSerialNo; BuildSingleLabel passes an
                // empty one, which replaces this value.
                string priceTagSerialNo = "2C0547C36747";
                if (ht.ContainsKey("priceTagSerialNo"))
                {
                    priceTagSerialNo = string.Format("{0}", ht["priceTagSerialNo"]);
                }
                // Any deserialization or later failure lands in the catch below, so the caller
                // gets Success false and a "Build=>Exception=>" message instead of an exception.
                List<Ts_LabelFormat> templates = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(templateJson);
                List<Tb_Shopsp> items = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(itemsJson);
                List<Resource> sources = JsonConvert.DeserializeObject<List<Resource>>(resourceJson);
                Tb_Dw dw = JsonConvert.DeserializeObject<Tb_Dw>(paramJson);

                // Items are changed in place, so the converted prices and units are what the
                // rendered label shows; items whose unit is not in the matching list keep their
                // values.
                foreach (Tb_Shopsp item in items)
                {
                    //是否是计量商品
                    if (dw.spunit == 2)//计量
                    {
                        //按斤
                        if (dw.spdisplayunit == 4 || dw.spdisplayunit == 3)
                        {
                            //按斤售卖
                            string target = ",千克,kg,公斤,ｋｇ,";
                            // The item unit is upper-cased and trimmed before it is searched for
                            // in the list, so values such as "KG " still match. The check looks
                            // for the whole unit as one entry of the comma-joined list.
                            if (!string.IsNullOrEmpty(item.dw) && target.ToUpper().Contains("," + item.dw.ToUpper().Trim() + ","))
                            {
                                // Kilogram item shown per jin: each price is halved, e.g. dj_ls
                                // 12.00 per kg becomes 6.00, and the result is passed through
                                // Digit(2).
                                item.dj_cx = (item.dj_cx / digit).Digit(2);
                                item.dj_ls = (item.dj_ls / digit).Digit(2);
                                item.dj_hy = (item.dj_hy / digit).Digit(2);
                                item.dj_hy2 = (item.dj_hy2 / digit).Digit(2);
                                item.dj_hy3 = (item.dj_hy3 / digit).Digit(2);
                                item.dj_hy_cx = (item.dj_hy_cx / digit).Digit(2);
                                item.dj_jh = (item.dj_jh / digit).Digit(2);
                                item.dj_pf = (item.dj_pf / digit).Digit(2);
                                // Display unit 3 labels the new unit "500g"; unit 4 labels it "斤".
                                item.dw = dw.spdisplayunit == 3 ? "500g" : "斤";
                            }
                        }
                    }
                    else if (dw.spunit == 4)
                    {
                        //是否是非计量商品
                        if (dw.spdisplayunit == 1 || dw.spdisplayunit == 2)
                        {
                            // The reverse case: jin-priced items are shown per kilogram, and the
                            // list is matched the same way as the kilogram list above.
                            string target = ",斤,500g,５００ｇ,";
                            if (!string.IsNullOrEmpty(item.dw) && target.ToUpper().Contains("," + item.dw.ToUpper().Trim() + ","))
                            {
                                // Each price is doubled, e.g. dj_ls 6.00 per jin becomes 12.00,
                                // and is then passed through Digit(2).
                                item.dj_cx = (item.dj_cx * digit).Digit(2);
                                item.dj_ls = (item.dj_ls * digit).Digit(2);
                                item.dj_hy = (item.dj_hy * digit).Digit(2);
                                item.dj_hy2 = (item.dj_hy2 * digit).Digit(2);
                                item.dj_hy3 = (item.dj_hy3 * digit).Digit(2);
                                item.dj_hy_cx = (item.dj_hy_cx * digit).Digit(2);
                                item.dj_jh = (item.dj_jh * digit).Digit(2);
                                item.dj_pf = (item.dj_pf * digit).Digit(2);
                                // Display unit 1 labels the new unit "kg"; unit 2 labels it "公斤".
                                item.dw = dw.spdisplayunit == 1 ? "kg" : "公斤";
                            }
                        }
                    }
                }

                // A BITMAP-type template is preferred, with the first template as the fallback. If
                // the list is empty, template is null and the DesignFile access below throws into
                // the catch.
                Ts_LabelFormat template = templates.FirstOrDefault(t => t.Type == Ts_LabelFormat.TYPE.BITMAP) ?? templates.FirstOrDefault();

                // The whole template list and the converted items are rendered. The chosen
                // template is used only to find the video area for cropping.
                Bitmap bmp = BuildLabelControls.Build(items, templates, sources, null, 0, 0, null, priceTagSerialNo, false, true, true, null, false, false, false);
                // Only the first Video design is considered for cropping.
                Ts_LabelAttribute design = template.DesignFile.FirstOrDefault(t => t.LabelType == LTYPE.Video);
                if (design != null && flagCrop == "1")
                {
                    int x = 0, y = 0;
                    int width = template.Width, height = template.Height;
                    // Top or None docking removes the top design.Height rows, Left removes the
                    // left design.Width columns, and any other dock keeps the full template size.
                    // Example: a 400x300 template with a 100-high top video gives section
                    // (0,100,400,200).
                    if (design.Dock == System.Windows.Forms.DockStyle.Top || design.Dock == System.Windows.Forms.DockStyle.None)
                    {
                        y = design.Height;
                        height = template.Height - design.Height;
                    }
                    else if (design.Dock == System.Windows.Forms.DockStyle.Left)
                    {
                        x = design.Width;
                        width = template.Width - design.Width;
                    }
                    Rectangle section = new Rectangle(x, y, width, height);
                    // A video as large as the template gives a zero or negative size; in that case
                    // the crop is skipped and the uncropped bitmap is returned.
                    if (section.Height > 0 && section.Width > 0)
                    {
                        Bitmap backImg = new Bitmap(section.Width, section.Height);
                        Graphics gh = Graphics.FromImage(backImg);
                        // Copies the section pixel for pixel into a new bitmap of the same size,
                        // so there is no scaling.
                        gh.DrawImage(bmp, new Rectangle(0, 0, section.Width, section.Height), section, GraphicsUnit.Pixel);
                        bmp = backImg;
                        gh.Dispose();
                    }
                }

                // Only "image" returns the Bitmap object itself, and the caller then owns it. Any
                // other value, including none, returns base64 text.
                if (imageType == "image")
                {
                    Result.Data = bmp;
                    Result.Success = true;
                    Result.Message.Add("生成成功");
                    return Result;
                }
                string base64 = ConvertUtil.ConvertImageToBase64(bmp);
                // The bitmap is disposed only after it has been converted to base64, because it is
                // no longer needed.
                if (bmp != null)
                    bmp.Dispose();
                Result.Data = base64;
                Result.Success = true;
                Result.Message.Clear();
                Result.Message.Add("绑定成功");
            }
            catch (Exception ex)
            {
                Result.Success = false;
                Result.Message.Clear();
                Result.Message.Add(string.Format("Build=>Exception=>{0}", ex.Message));
            }
            return Result;
        }

        public BaseResult Update(Hashtable ht)
        {
            // Remaps the ids in a template list to new ones and returns the template list
            // re-serialized as JSON.
            BaseResult r = new BaseResult();
            try
            {
                if (!ht.ContainsKey("templateJson") || !ht.ContainsKey("infotemplateJson"))
                {
                    r.Success = false;
                    r.Message.Add("参数有误");
                    return r;
                }

                string templateJson = string.Format("{0}", ht["templateJson"]);
                string infotemplateJson = string.Format("{0}", ht["infotemplateJson"]);

                List<Ts_LabelFormat> templates = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(templateJson);
                Tb_Info_TemplateEx template = JsonConvert.DeserializeObject<Tb_Info_TemplateEx>(infotemplateJson);

                // Only the first BITMAP template receives the new template id; other templates
                // keep their own IDs.
                Ts_LabelFormat tmp = templates.FirstOrDefault(t => t.Type == Ts_LabelFormat.TYPE.BITMAP);
                if (tmp != null)
                {
                    tmp.ID = template.new_id;
                }
                foreach (Ts_LabelFormat t in templates)
                {
                    foreach (Ts_LabelAttribute design in t.DesignFile)
                    {
                        // Every design in every template has its ResourceId and ItemLabelId
                        // replaced with the new_id of the first entry whose id matches. Ids with
                        // no matching entry are left unchanged, and a null resource or
                        // childtemplateids list throws into the catch.
                        ResourceEx Resource = template.resource.FirstOrDefault(ta => ta.id == design.ResourceId);
                        if (Resource != null)
                        {
                            design.ResourceId = Resource.new_id;
                        }
                        ChildTemplateIdEx ChildTemplateId = template.childtemplateids.FirstOrDefault(ta => ta.id == design.ItemLabelId);
                        if (ChildTemplateId != null)
                        {
                            design.ItemLabelId = ChildTemplateId.new_id;
                        }
                    }
                }
                // The remapped templates are returned as JSON text in Data, not as objects.
                r.Data = JsonConvert.SerializeObject(templates);
                r.Success = true;
                r.Message.Clear();
                r.Message.Add("更新成功");
            }
            catch (Exception ex)
            {
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("BuildBLL=>Update=>" + ex.Message);
            }
            return r;
        }

        public Tuple<bool, Object, string> BuildForLabel(Hashtable ht)
        {
            string strError = string.Empty;
            // Build never throws, so its outcome arrives here only through Success, Data and
            // Message.
            BaseResult result = Build(ht);
            if (result.Message != null && result.Message.Count > 0)
            {
                // Messages are joined with "|", e.g. ["a","b"] becomes "a|b"; an empty message
                // list leaves the string empty.
                strError = result.Message.Aggregate((a, a1) => a + "|" + a1);
            }
            return new Tuple<bool, Object, string>(result.Success, result.Data, strError);
        }

        /// <summary>
        /// 生成单个测试打印内容
        /// </summary>
        /// <param name="cmd">模板文件、封装小数位及数据提供委托</param>
        public Tuple<bool, Object, string> BuildSingleLabel(LabelCmdData cmd)
        {
            string strError = string.Empty;
            BaseResult result = null;
            string temp = cmd.template;
            // Template text that starts with "H4s" is decompressed before the check for JSON
            // braces.
            if (!temp.IsNullOrEmpty() && temp.StartsWith("H4s"))
            {
                temp = GZipUtil.GZipDecompressString(temp);
            }
            if (!temp.IsNullOrEmpty() && temp.StartsWith("{") && temp.EndsWith("}"))
            {
                string itemsJson = string.Empty;
                // This deserialization is outside any try, so malformed template JSON throws to
                // the caller instead of returning a failure tuple.
                Ts_LabelFormat model = JsonConvert.DeserializeObject<Ts_LabelFormat>(temp);
                // Keys follow DesignFile order and keep duplicates when several designs share a
                // LabelField.
                List<string> keys = model.DesignFile.Where(w => !w.LabelField.IsNullOrEmpty()).Select(s => s.LabelField).ToList();

                Hashtable htResult = new Hashtable();
                Hashtable htPrint = new Hashtable();
                // Auto-fill mode builds sample data from the template alone: each field shows its
                // design's LabelName, or "--" if that is empty, and a barcode field gets a fixed
                // digit string.
                if (cmd.flag_autoFilled == 1)
                {
                    foreach (string key in keys)
                    {
                        // With duplicate keys, the first design with that field supplies the
                        // value, so the duplicates simply overwrite the same entry.
                        Ts_LabelAttribute atemp = model.DesignFile.FirstOrDefault(f => f.LabelField == key);
                        if (atemp != null)
                        {
                            string value = atemp.LabelName.IsNullOrEmpty() ? "--" : atemp.LabelName;
                            if (!atemp.LabelField.IsNullOrEmpty() && atemp.LabelField.IsEq("barcode"))
                            {
                                value = "134567890123";
                            }
                            htPrint[key] = value;
                        }
                    }
                    // Amount/quantity fixing runs before the digit formatting, the same order as
                    // in the provider branch and in GetInstructionOfTspl.
                    if (htPrint != null && cmd.autoFixJeOrSl)
                    {
                        htPrint = htPrint.DoAutoFixed("0.00");
                    }
                    if (htPrint != null && cmd.digit != null)
                    {
                        htPrint = htPrint.DoFixedWithDigit(cmd.digit);
                    }
                    // Build expects a JSON array of items, so the single row is wrapped in
                    // brackets.
                    itemsJson = "[" + JsonConvert.SerializeObject(htPrint) + "]";
                }
                else if (cmd.dataProvider == null)
                {
                    // With no auto-fill and no provider, this failure result skips the Build call
                    // below, because the guard there requires a null or successful result.
                    result = new BaseResult()
                    {
                        Success = false,
                        Message = new List<string> { "未实现数据提供方法" }
                    };
                }
                else
                {
                    // Exceptions from the provider are not caught here and reach the caller.
                    htPrint = cmd.dataProvider(keys);
                    if (htPrint != null && cmd.autoFixJeOrSl)
                    {
                        htPrint = htPrint.DoAutoFixed("0.00");
                    }
                    if (htPrint != null && cmd.digit != null)
                    {
                        htPrint = htPrint.DoFixedWithDigit(cmd.digit);
                    }
                    itemsJson = "[" + JsonConvert.SerializeObject(htPrint) + "]";
                }

                // Reached with result still null on both data branches; only the missing-provider
                // failure skips rendering.
                if (result == null || result.Success == true)
                {
                    // Unit settings spunit 2 and spdisplayunit 4 mean that items whose unit is
                    // kilogram-like are shown per jin at half price.
                    string dw = JsonConvert.SerializeObject(new { spunit = 2, spdisplayunit = 4 });
                    // The single template is wrapped in brackets because Build deserializes a
                    // template list.
                    temp = "[" + temp + "]";
                    // Fills the five keys Build requires plus an empty serial. No imageType or
                    // flagCrop is set, so the result is an uncropped base64 string.
                    htResult.Set("priceTagSerialNo", "").Set("priceTagId", "").Set("resourceJson", "[]").Set("templateJson", temp).Set("itemsJson", itemsJson).Set("paramJson", dw);
                    BaseResult br = Build(htResult);
                    result = new BaseResult()
                    {
                        Success = br.Success,
                        Data = br.Data,
                        Message = br.Message
                    };
                }
            }
            else
            {
                result = new BaseResult()
                {
                    Success = false,
                    Message = new List<string> { "转换失败模板失败" }
                };
            }

            if (result.Message != null && result.Message.Count > 0)
            {
                strError = result.Message.Aggregate((a, a1) => a + "|" + a1);
            }
            return new Tuple<bool, Object, string>(result.Success, result.Data, strError);
        }

        /// <summary>
        /// 获取TSPL指令集
        /// </summary>
        /// <param name="cmd">模板、数据提供委托及封装小数位</param>
        public IList<string> GetInstructionOfTspl(TsplCmdData cmd)
        {
            // Unlike BuildSingleLabel, this method throws on failure instead of returning a
            // failure tuple.
            string temp = cmd.template;
            IList<string> data = new List<string>();
            if (!temp.IsNullOrEmpty() && temp.StartsWith("H4s"))
            {
                temp = GZipUtil.GZipDecompressString(temp);
            }
            if (!temp.IsNullOrEmpty() && temp.StartsWith("{") && temp.EndsWith("}"))
            {
                try
                {
                    Ts_LabelFormat model = JsonConvert.DeserializeObject<Ts_LabelFormat>(temp);
                    // A template with no designs yields an empty command list, and the data
                    // provider is not called.
                    if (model == null || model.DesignFile == null || model.DesignFile.Count == 0)
                    {
                        return new List<string>();
                    }

                    if (cmd.dataProvider == null)
                    {
                        // This is raised inside the try, so the caller receives the
                        // InvalidCastException from the catch below instead.
                        throw new NotImplementedException("未实现数据提供方法");
                    }

                    List<string> keys = model.DesignFile.Where(w => !w.LabelField.IsNullOrEmpty()).Select(s => s.LabelField).ToList();

                    Hashtable htPrint = cmd.dataProvider(keys);
                    if (htPrint != null && cmd.autoFixJeOrSl)
                    {
                        htPrint = htPrint.DoAutoFixed("0.00");
                    }
                    if (htPrint != null && cmd.digit != null)
                    {
                        htPrint = htPrint.DoFixedWithDigit(cmd.digit);
                    }

                    // Commands are built from the template and the fixed data row; their content
                    // comes from TsplPosPrinterBuilder and the cmd settings.
                    TsplPosPrinterBuilder aps = new TsplPosPrinterBuilder(model, htPrint);
                    data = aps.GetPostCommandList(cmd);
                }
                catch
                {
                    throw new InvalidCastException("打印数据转换失败");
                }
            }
            else
            {
                // Thrown for empty text or text not framed by braces after optional decompression.
                // Decompression errors above propagate unchanged.
                throw new InvalidCastException("打印模板转换失败");
            }
            return data;
        }

        /// <summary>
        /// 获得数据健值
        /// </summary>
        public List<string> GetLabelFieldKeys(string template)
        {
            // Non-JSON-looking or empty template text returns this empty list without an error,
            // unlike GetInstructionOfTspl.
            List<string> keys = new List<string>();
            string temp = template;
            if (!temp.IsNullOrEmpty() && temp.StartsWith("H4s"))
            {
                temp = GZipUtil.GZipDecompressString(temp);
            }
            if (!temp.IsNullOrEmpty() && temp.StartsWith("{") && temp.EndsWith("}"))
            {
                try
                {
                    Ts_LabelFormat model = JsonConvert.DeserializeObject<Ts_LabelFormat>(temp);
                    if (model == null || model.DesignFile == null || model.DesignFile.Count == 0)
                    {
                        return new List<string>();
                    }
                    // Fields come in DesignFile order; empty ones are skipped and duplicates are
                    // kept.
                    keys = model.DesignFile.Where(w => !w.LabelField.IsNullOrEmpty()).Select(s => s.LabelField).ToList();
                }
                catch
                {
                    throw new InvalidCastException("打印数据转换失败");
                }
            }
            return keys;
        }
    }
}
