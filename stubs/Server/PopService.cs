// Stand-in of the POP poster server (not the real service), reached by the POP editions through
// their POPURL (http://HOST/pop): the poster templates (/TemplateService GetNlastData, BatchSave,
// Delete), the template themes (/TemplateUseflService/*, with the category tree
// /TemplateService/GetTemplateUseFLTree), the picture resources with their uploaded files
// (/ResourceService GetNlastData, MediaAdd, MediaUpdate, BatchImport, MediaDelete), the poster
// image a phone downloads (/PosterService/Upload), new ids (/SystemService/GetUniqueID) and the
// shop's common components (/AccountService/SaveModuleComponent). The signed-in account is the one
// whose id_user is the request's appid. Rows of the platform (id_masteruser "0", the accounts of
// accType 99) are the template market and the system resources that every account sees; only the
// platform manages themes. Tables: pop_templates, pop_usefl, pop_resources, pop_components; files
// under files/ (pop_*), downloaded back through this server's address.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        const string Platform = "0";

        void RegisterPop()
        {
            Map("/pop/SystemService/GetUniqueID", r => Reply.Done(Next().ToString()));
            Map("/pop/TemplateService/GetNlastData", r => Pop(r, me => Reply.Done(Newer("pop_templates", r, me))));
            Map("/pop/TemplateService/BatchSave", r => Pop(r, me => SaveTemplates(r, me)));
            Map("/pop/TemplateService/Delete", r => Pop(r, me => DeleteTemplates(r, me)));
            Map("/pop/TemplateService/GetTemplateUseFLTree", r => Reply.Done(Table("pop_usefl").Select(t => new
            {
                id = t["id"], id_father = t["id_father"], mc = t["mc"], flag_delete = t["flag_delete"], flag_stop = t["flag_stop"], sort_id = t["sort_id"],
            })));
            Map("/pop/TemplateUseflService/GetList", r => Pop(r, me => Reply.Done(Themes(r))));
            Map("/pop/TemplateUseflService/Save", r => Admin(r, () => SaveTheme(r)));
            Map("/pop/TemplateUseflService/ChangeState", r => Admin(r, () => ForTheme(r["id"], t => t["flag_stop"] = r["flag_stop"] == "true" ? 1 : 0)));
            Map("/pop/TemplateUseflService/Delete", r => Admin(r, () => Templates(r["id"]) > 0 ? Reply.Fail("存在关联模板，不允许删除！") : ForTheme(r["id"], t => t["flag_delete"] = 1)));
            Map("/pop/TemplateUseflService/SetSort", r => Admin(r, () =>
            {
                var sort = JObject.Parse(r["data"]);
                lock (gate) foreach (var t in Table("pop_usefl").Where(t => sort[$"{t["id"]}"] != null)) t["sort_id"] = sort[$"{t["id"]}"];
                Save("pop_usefl");
                return Reply.Done();
            }));
            Map("/pop/ResourceService/GetNlastData", r => Pop(r, me => Reply.Done(Newer("pop_resources", r, me).Select(t => Shown(t, me)))));
            Map("/pop/ResourceService/MediaAdd", r => Pop(r, me =>
            {
                var file = r.Files.Values.FirstOrDefault();
                var row = AddResource(r, me, r["mc"], file.Data, Path.GetExtension(Uri.UnescapeDataString(file.FileName ?? "")));
                return row == null ? Reply.Fail("请选择图片") : Reply.Done(Shown(row, me));
            }));
            Map("/pop/ResourceService/MediaUpdate", r => Pop(r, me => UpdateResource(r, me)));
            Map("/pop/ResourceService/BatchImport", r => Pop(r, me => ImportResources(r, me)));
            Map("/pop/ResourceService/MediaDelete", r => Pop(r, me =>
            {
                var row = Table("pop_resources").FirstOrDefault(t => $"{t["id"]}" == r["id"] && $"{t["flag_delete"]}" != "1");
                if (row == null) return Reply.Fail("资源不存在");
                if ($"{row["id_masteruser"]}" != Masteruser(me)) return Reply.Fail("系统资源不可删除");
                Touch(row)["flag_delete"] = 1;
                Save("pop_resources");
                return Reply.Done(null, "删除成功");
            }));
            Map("/pop/PosterService/Upload", r => Pop(r, me =>
            {
                var file = r.Files.Values.FirstOrDefault();
                if (file.Data == null) return Reply.Fail("请选择图片");
                var name = $"pop_poster_{Next()}{Path.GetExtension(Uri.UnescapeDataString(file.FileName ?? ""))}";
                File.WriteAllBytes(FilePath(name), file.Data);
                return Reply.Done(new { url = $"{Self(r)}/pop/{name}" });
            }));
            Map("/pop/AccountService/SaveModuleComponent", r => Pop(r, me =>
            {
                Keep("pop_components", "id_masteruser", Masteruser(me), new JObject { ["id_masteruser"] = Masteruser(me), ["data"] = JArray.Parse(r["data"]) });
                return Reply.Done(null, "保存成功");
            }));
        }

        /// <summary>The account signed in to the POP server (its id_user is the appid of the request), or a refusal.</summary>
        Reply Pop(Request r, Func<JObject, Reply> handler)
        {
            var me = Table("accounts").FirstOrDefault(a => r["appid"] != null && $"{a["id_user"]}" == r["appid"]);
            return me == null ? Reply.Fail("请先登录") : handler(me);
        }

        /// <summary>Themes are the platform's: only an account of accType 99 changes them.</summary>
        Reply Admin(Request r, Func<Reply> handler) => Pop(r, me => (int?)me["accType"] == 99 ? handler() : Reply.Fail("无权限操作"));

        static string Masteruser(JObject account) => $"{account["id_masteruser"]}";

        /// <summary>A row gets a new edit time and nlast, so the next GetNlastData hands it on.</summary>
        JObject Touch(JObject row)
        {
            row["rq_edit"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            row["nlast"] = Next();
            return row;
        }

        /// <summary>The rows of the account and of the platform newer than the nlast asked for (deleted ones too, flagged).</summary>
        IEnumerable<JObject> Newer(string table, Request r, JObject me)
        {
            long.TryParse(r["nlast"], out var nlast);
            return Table(table).Where(t => ($"{t["id_masteruser"]}" == Masteruser(me) || $"{t["id_masteruser"]}" == Platform) && (long)t["nlast"] > nlast).ToList();
        }

        Reply SaveTemplates(Request r, JObject me)
        {
            var rows = (JArray)r.Json("data");
            var table = Table("pop_templates");
            if (rows.Any(t => table.Any(x => $"{x["id"]}" == $"{t["id"]}" && $"{x["id_masteruser"]}" != Masteruser(me)))) return Reply.Fail("系统默认模板不可编辑");
            lock (gate)
                foreach (JObject row in rows)
                {
                    table.RemoveAll(x => $"{x["id"]}" == $"{row["id"]}");
                    row["id_masteruser"] = Masteruser(me);
                    row["flag_delete"] = 0;
                    table.Add(Touch(row));
                }
            Save("pop_templates");
            return Reply.Done(null, "保存成功");
        }

        Reply DeleteTemplates(Request r, JObject me)
        {
            var ids = (r["id"] ?? "").Split(',');
            var rows = Table("pop_templates").Where(t => ids.Contains($"{t["id"]}")).ToList();
            if (rows.Count == 0) return Reply.Fail("模板不存在");
            if (rows.Any(t => $"{t["id_masteruser"]}" != Masteruser(me))) return Reply.Fail("系统默认模板不可删除");
            lock (gate) rows.ForEach(t => Touch(t)["flag_delete"] = 1);
            Save("pop_templates");
            return Reply.Done(null, "删除成功");
        }

        /// <summary>The live templates of a theme (as root or as version).</summary>
        int Templates(string theme) => Table("pop_templates").Count(t => $"{t["flag_delete"]}" != "1" && ($"{t["id_usefl_root"]}" == theme || $"{t["id_usefl"]}" == theme));

        List<JObject> Themes(Request r)
        {
            var themes = Table("pop_usefl").Where(t => string.IsNullOrEmpty(r["mc"]) || $"{t["mc"]}".Contains(r["mc"]))
                .Where(t => string.IsNullOrEmpty(r["flag_stop"]) || $"{t["flag_stop"]}" == r["flag_stop"]).Select(t => (JObject)t.DeepClone()).ToList();
            themes.ForEach(t => t["cnt_template"] = Templates($"{t["id"]}"));
            return themes;
        }

        Reply SaveTheme(Request r)
        {
            var data = JObject.Parse(r["data"]);
            var table = Table("pop_usefl");
            var row = table.FirstOrDefault(t => $"{t["id"]}" == $"{data["id"]}" && !string.IsNullOrEmpty($"{data["id"]}"));
            lock (gate)
            {
                if (row == null)
                {
                    var father = string.IsNullOrEmpty($"{data["id_father"]}") ? "0" : $"{data["id_father"]}";
                    table.Add(row = new JObject
                    {
                        ["id"] = Next().ToString(), ["id_father"] = father, ["sort_id"] = table.Count == 0 ? 0 : table.Max(t => (int)t["sort_id"]) + 1,
                        ["flag_stop"] = 0, ["flag_delete"] = 0,
                    });
                }
                row["mc"] = $"{data["mc"]}".Trim();
                row["code"] = data["code"];
            }
            Save("pop_usefl");
            return Reply.Done(null, "保存成功");
        }

        /// <summary>Changes a theme and its second-level themes.</summary>
        Reply ForTheme(string id, Action<JObject> change)
        {
            var rows = Table("pop_usefl").Where(t => $"{t["id"]}" == id || $"{t["id_father"]}" == id).ToList();
            if (rows.Count == 0) return Reply.Fail("主题不存在");
            lock (gate) rows.ForEach(change);
            Save("pop_usefl");
            return Reply.Done();
        }

        /// <summary>A resource row as the account sees it: the platform's are system resources it cannot change.</summary>
        static JObject Shown(JObject row, JObject me)
        {
            var shown = (JObject)row.DeepClone();
            var platform = $"{row["id_masteruser"]}" == Platform;
            shown["from_resource"] = platform ? "系统资源" : "企业资源";
            shown["res_type"] = platform && Masteruser(me) != Platform ? 99 : 0;
            return shown;
        }

        /// <summary>Stores an uploaded picture: the file under files/, its size, MD5 and download address in the row.</summary>
        JObject WriteResource(Request r, JObject row, byte[] data, string extension)
        {
            var name = $"pop_res_{row["id"]}_{Next()}{extension}";
            File.WriteAllBytes(FilePath(name), data);
            using (var image = Image.FromStream(new MemoryStream(data)))
                row["size_resource"] = $"{image.Width}*{image.Height}";
            row["resource_path"] = $"{Self(r)}/pop/{name}";
            row["file_md5"] = BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "").ToLower();
            row["file_size"] = Math.Round(data.Length / 1024m, 2);
            row["file_size_mb_unit"] = $"{Math.Round(data.Length / 1048576m, 2)}MB";
            return Touch(row);
        }

        /// <summary>A new picture resource of the account; null when the data is no picture.</summary>
        JObject AddResource(Request r, JObject me, string mc, byte[] data, string extension)
        {
            var row = new JObject
            {
                ["id"] = Next().ToString(), ["id_masteruser"] = Masteruser(me), ["mc"] = mc, ["resource_type"] = "image",
                ["rq_create"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["flag_delete"] = 0,
            };
            try { WriteResource(r, row, data, extension); }
            catch (Exception) { return null; }
            lock (gate) Table("pop_resources").Add(row);
            Save("pop_resources");
            return row;
        }

        Reply UpdateResource(Request r, JObject me)
        {
            var row = Table("pop_resources").FirstOrDefault(t => $"{t["id"]}" == r["id"] && $"{t["id_masteruser"]}" == Masteruser(me));
            if (row == null) return Reply.Fail("资源不存在");
            var file = r.Files.Values.FirstOrDefault();
            try { lock (gate) { row["mc"] = r["mc"]; WriteResource(r, row, file.Data, Path.GetExtension(Uri.UnescapeDataString(file.FileName ?? ""))); } }
            catch (Exception) { return Reply.Fail("请选择图片"); }
            Save("pop_resources");
            return Reply.Done(Shown(row, me), "保存成功");
        }

        /// <summary>A zip of pictures: each becomes a resource named by its file; a name the account has already is skipped.</summary>
        Reply ImportResources(Request r, JObject me)
        {
            var messages = new List<string>();
            int added = 0, failed = 0;
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(r.Files.Values.First().Data)))
                    foreach (var entry in zip.Entries.Where(e => e.Length > 0))
                    {
                        var mc = Path.GetFileNameWithoutExtension(entry.Name);
                        var extension = Path.GetExtension(entry.Name).ToLower();
                        if (extension != ".jpg" && extension != ".png") { failed++; messages.Add($"{entry.Name}不是jpg、png图片"); continue; }
                        if (Table("pop_resources").Any(t => $"{t["mc"]}" == mc && $"{t["id_masteruser"]}" == Masteruser(me) && $"{t["flag_delete"]}" != "1")) { messages.Add($"{mc}已存在，已跳过"); continue; }
                        var data = new MemoryStream();
                        using (var s = entry.Open()) s.CopyTo(data);
                        if (AddResource(r, me, mc, data.ToArray(), extension) == null) { failed++; messages.Add($"{entry.Name}不是图片"); }
                        else added++;
                    }
            }
            catch (InvalidDataException) { return Reply.Fail("只支持zip文件"); }
            messages.Insert(0, $"成功导入{added}个资源");
            return Reply.Done(new { fail_count = failed, fail_message = messages });
        }
    }
}
