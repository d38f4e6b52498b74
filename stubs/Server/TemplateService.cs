// Stand-in of the cloud server's template services (a plain stand-in, not the real service); it keeps
// what the program saves and answers it back.
// - Price-tag templates of the ESL edition: /TemplateService/* for the LCD screens and
//   /EpdTemplateService/* for the ink screens (the program renames the service for EPD), kept in
//   lcd_templates.json and epd_templates.json: GetPageList (the rows changed since nlast, the
//   company's own and the market's, owned by "0"), GetCompleteData, Save, Delete, GetDefault/SetDefault
//   (one default template per company, screen size and colour), the scene tree GetTemplateUseFLTree
//   (template_categories.json), the screen sizes and colours (lcd_sizes.json, epd_sizes.json,
//   epd_colors.json), the pictures (ResourceService/GetPageList, resources.json, each with a drawn
//   picture) and the ids
//   (Home/GetUniqueID).
// - Label templates of the LBL edition: /LabelService/List, Add, Delete (label_templates.json, one
//   row a template); the shared library is asked at the price-tag server's address
//   (pricetag_domain + /LabelService/List: label_library.json); label papers (GetPaper,
//   label_papers.json) with a picture of each paper drawn on the first request.
// - The shop's currency symbol and digits, and the industry list (SystemService/GetShopParam,
//   GetCurrencyDigit, GetFlagList: shop_params.json, currency_digits.json, industries.json).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterTemplate()
        {
            foreach (var service in new[] { "TemplateService", "EpdTemplateService" })
            {
                var table = service == "TemplateService" ? "lcd_templates" : "epd_templates";
                Map($"/{service}/GetPageList", r => TemplatePage(r, table));
                Map($"/{service}/GetCompleteData", r => Reply.Done(Table(table).Where(t => $"{t["id"]}" == r["id"]).Select(TemplateRow)));
                Map($"/{service}/Save", r => SaveTemplates(r, table));
                Map($"/{service}/Delete", r => DeleteTemplates(r, table));
                Map($"/{service}/GetDefault", r => GetDefault(r, table));
                Map($"/{service}/SetDefault", r => SetDefault(r, table));
                Map($"/{service}/GetTemplateUseFLTree", r => Reply.Done(Gzip(new JArray(Table("template_categories")).ToString(Formatting.None))));
            }
            Map("/TemplateService/GetEslType", r => Reply.Done(Table("lcd_sizes")));
            Map("/EpdTemplateService/GetEslEpdSize", r => Reply.Done(Table("epd_sizes")));
            Map("/EpdTemplateService/GetEslEpdColor", r => Reply.Done(Table("epd_colors")));
            Map("/Home/GetUniqueID", r => Reply.Done(Next().ToString()));
            foreach (var service in new[] { "ResourceService", "EpdResourceService" })
                Map($"/{service}/GetPageList", r => Reply.Done(Gzip(JsonConvert.SerializeObject(new
                {
                    Data = Table("resources").Where(t => Nlast(t["nlast"]) > Nlast(r["nlast"])).Select(t =>
                    {
                        var resource = (JObject)t.DeepClone();
                        resource["resource_path"] = $"{Self(r)}/{ResourcePicture(t)}";
                        // the server's row version: 8 bytes, high byte first, in base64
                        resource["nlast"] = Convert.ToBase64String(BitConverter.GetBytes(Nlast(t["nlast"])).Reverse().ToArray());
                        return resource;
                    }),
                    TotalCount = Table("resources").Count,
                }))));
            Map("/SystemService/GetShopParam", r => Reply.Done(Table("shop_params").FirstOrDefault(p => $"{p["parmcode"]}" == r["parmcode"])));
            Map("/SystemService/GetCurrencyDigit", r => Reply.Done(Table("currency_digits")));
            Map("/SystemService/GetFlagList", r => Reply.Done(Table("industries").Where(t => $"{t["listcode"]}" == r["listcode"])));

            Map("/LabelService/List", r => Reply.Done(Table("label_templates").Where(t => $"{t["id_masteruser"]}" == r["id_masteruser"])));
            Map("/esl/LabelService/List", r => Reply.Done(Table("label_library")));
            Map("/LabelService/Add", r =>
            {
                var label = JObject.Parse(Gunzip(r["json_param"]));
                Keep("label_templates", new JObject
                {
                    ["id"] = label["id"], ["id_shop"] = label["id_shop"], ["id_masteruser"] = label["id_masteruser"], ["id_user"] = label["id_create"],
                    ["label_mc"] = label["label_mc"], ["label_data"] = label["label_data"], ["id_create"] = label["id_create"], ["flag_delete"] = 0,
                }, "id");
                return Reply.Done(null, "保存成功");
            });
            Map("/LabelService/Delete", r =>
            {
                var rows = Table("label_templates");
                int n;
                lock (gate) n = rows.RemoveAll(t => $"{t["id"]}" == r["label_mc"] && $"{t["id_masteruser"]}" == r["id_masteruser"]);
                Save("label_templates");
                return n > 0 ? Reply.Done(null, "删除成功") : Reply.Fail("模板不存在");
            });
            Map("/LabelService/GetPaper", r => Reply.Done(Table("label_papers").Select(p =>
            {
                var paper = (JObject)p.DeepClone();
                paper["File_path"] = $"{Self(r)}/{PaperPicture(p)}";
                return paper;
            })));
        }

        static long Nlast(JToken value) => long.TryParse($"{value}", out var n) ? n : 0;

        /// <summary>A template row as the program reads it: its design (content) is JSON text.</summary>
        static JObject TemplateRow(JObject row)
        {
            var copy = (JObject)row.DeepClone();
            if (copy["content"] is JObject content) copy["content"] = content.ToString(Formatting.None);
            return copy;
        }

        /// <summary>The company's own templates and the market's (owner "0") changed after nlast, gzip-packed.</summary>
        Reply TemplatePage(Request r, string table)
        {
            var rows = Table(table).Where(t => ($"{t["id_masteruser"]}" == r["id_masteruser"] || $"{t["id_masteruser"]}" == "0") && Nlast(t["nlast_long"]) > Nlast(r["nlast"]))
                .OrderBy(t => Nlast(t["nlast_long"])).Select(TemplateRow).ToList();
            return Reply.Done(Gzip(JsonConvert.SerializeObject(new { Data = rows, TotalCount = rows.Count })));
        }

        /// <summary>Keeps each posted template (a new version with a new nlast_long) under its id.</summary>
        Reply SaveTemplates(Request r, string table)
        {
            var posted = JArray.Parse(Gunzip(r["data"]) ?? "[]").Cast<JObject>().ToList();
            if (posted.Any(t => string.IsNullOrEmpty($"{t["id"]}"))) return Reply.Fail("模板编号不能为空");
            foreach (var t in posted)
            {
                var old = Table(table).FirstOrDefault(x => $"{x["id"]}" == $"{t["id"]}");
                t["esl_color"] = int.TryParse($"{t["esl_color"]}", out var color) ? (JToken)color : null;
                t["je_buy"] = old?["je_buy"] ?? 0;
                t["flag_default"] = (int?)old?["flag_default"] ?? 0; // the default is SetDefault's
                t["video_type"] = (int?)old?["video_type"] ?? 0;
                t["rq_create"] = old?["rq_create"] ?? DateTime.Now;
                t["rq_edit"] = DateTime.Now;
                t["flag_delete"] = 0;
                t["nlast_long"] = Next();
                Keep(table, t, "id");
            }
            return Reply.Done(null, "保存成功");
        }

        /// <summary>Marks the templates of the comma-separated ids deleted, so the next GetPageList hands the mark on.</summary>
        Reply DeleteTemplates(Request r, string table)
        {
            var ids = (r["id"] ?? "").Split(',');
            var rows = Table(table).Where(t => ids.Contains($"{t["id"]}") && $"{t["id_masteruser"]}" == r["id_masteruser"]).ToList();
            if (!rows.Any()) return Reply.Fail("模板不存在");
            lock (gate) foreach (var t in rows) { t["flag_delete"] = 1; t["nlast_long"] = Next(); }
            Save(table);
            return Reply.Done(null, "删除成功");
        }

        /// <summary>The company's templates that share the screen size and colour of the template id.</summary>
        System.Collections.Generic.List<JObject> SameScreen(Request r, string table, out JObject template)
        {
            var t = template = Table(table).FirstOrDefault(x => $"{x["id"]}" == r["id"] && $"{x["id_masteruser"]}" == r["id_masteruser"]);
            return t == null ? null : Table(table).Where(x => $"{x["id_masteruser"]}" == r["id_masteruser"] && (int?)x["flag_delete"] != 1
                && $"{x["esl_size"]}" == $"{t["esl_size"]}" && $"{x["esl_color"]}" == $"{t["esl_color"]}").ToList();
        }

        /// <summary>A warning when another template is the default of the same screen already.</summary>
        Reply GetDefault(Request r, string table)
        {
            var same = SameScreen(r, table, out var template);
            if (template == null) return Reply.Fail("模板不存在");
            var other = same.FirstOrDefault(x => (int?)x["flag_default"] == 1 && x != template);
            return other == null ? Reply.Done() : Reply.Fail($"【{other["mc"]}】已是默认模板", 3);
        }

        /// <summary>Makes the template the default of its screen, or no longer the default when it was.</summary>
        Reply SetDefault(Request r, string table)
        {
            var same = SameScreen(r, table, out var template);
            if (template == null) return Reply.Fail("模板不存在");
            bool set = (int?)template["flag_default"] != 1;
            lock (gate)
                foreach (var x in same.Where(x => x == template || (set && (int?)x["flag_default"] == 1)))
                {
                    x["flag_default"] = x == template && set ? 1 : 0;
                    x["nlast_long"] = Next();
                }
            Save(table);
            return Reply.Done(null, set ? "设置成功" : "已取消默认");
        }

        /// <summary>The picture of a resource (a coloured square with its name).</summary>
        string ResourcePicture(JObject resource) => Picture($"res_{resource["id"]}.png", 200, 200, g =>
        {
            g.Clear(Color.Orange);
            using (var font = new Font(FontFamily.GenericSansSerif, 24))
                g.DrawString($"{resource["mc"]}", font, Brushes.White, 10, 80);
        });

        /// <summary>The picture of a label paper (its outline at 4 pixels a millimetre).</summary>
        string PaperPicture(JObject paper)
        {
            int w = (int)((decimal)paper["Width"] * 4), h = (int)((decimal)paper["Height"] * 4);
            return Picture($"paper_{paper["Id"]}.png", w, h, g =>
            {
                g.Clear(Color.White);
                using (var pen = new Pen(Color.Gray, 2))
                    g.DrawRectangle(pen, 1, 1, w - 3, h - 3);
            });
        }

        /// <summary>A picture of the files, drawn once.</summary>
        string Picture(string name, int width, int height, Action<Graphics> draw)
        {
            var file = FilePath(name);
            if (File.Exists(file)) return name;
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap)) draw(g);
                bitmap.Save(file, ImageFormat.Png);
            }
            return name;
        }
    }
}
