/*
 * Supplies the list of product sources the user can pick and refreshes their definition files from
 * a remote service. GetList returns three fixed entries, then one Product per line of the
 * encrypted Product.rts, then a closing OTHER entry. If a plain Product.txt is present, it is
 * first encrypted into Product.rts and deleted. Refresh downloads a zip of resource files named by
 * the service and unpacks it into RtsDir, which is where GetList and the DSN reader look for .rts
 * files.
 */
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Enums = JalriMex.DBAPI.Model.Enums;

namespace JalriMex.DBAPI.BLL
{
    public class ProductBLL : BaseBLL, IProductBLL
    {
        public List<Product> GetList()
        {
            List<Product> list = new List<Product>();
            var rtspath = DirUtil.RtsDir + "Product.txt";
            var rtspath1 = DirUtil.RtsDir + "Product.rts";
            // The fixed entries come first and last so they appear whatever Product.rts holds.
            list.Add(new Product { NAME = "无", DBTYPE = Enums.DBTYPE.EMPTY.ToString(), CODE = Enums.DBTYPE.EMPTY.ToString() });
            list.Add(new Product { NAME = "读取Excel", DBTYPE = Enums.DBTYPE.EXCEL.ToString(), CODE = Enums.DBTYPE.EXCEL.ToString() });
            list.Add(new Product { NAME = "读取文件", DBTYPE = Enums.DBTYPE.TEXT.ToString(), CODE = Enums.DBTYPE.TEXT.ToString() });
            if (File.Exists(rtspath))
            {
                var content = TextUtil.ReadToFile(rtspath);
                var md5Content = EncryptUtil.MD5Encrypt(content);
                // The plain file is converted once into its encrypted form and then removed, so
                // later calls read only Product.rts; a failed delete is logged and the conversion
                // repeats on the next call.
                TextUtil.WriteToFile(rtspath1, md5Content, true);
                if (File.Exists(rtspath1))
                {
                    try
                    {
                        File.SetAttributes(rtspath, FileAttributes.Normal);
                        File.Delete(rtspath);
                    }
                    catch (Exception ex)
                    {
                        Log.Info("删除" + rtspath + "失败：" + ex.Message);
                    }
                }
            }
            if (File.Exists(rtspath1))
            {
                var contents = EncryptUtil.MD5Decrypt(TextUtil.ReadToFile(rtspath1));
                // Each line is one product with tab-separated fields in a fixed order: NAME, CODE,
                // DBTYPE, SQLPATH, DATABASE, CONDITION, PASSWORD, USERNAME, DBPATH, ENABLEGROUP,
                // VERSION. A line with fewer fields leaves the rest unset, and a blank line still
                // adds a Product with an empty NAME.
                var array = contents.Split('\n').ToArray();
                foreach (var item in array)
                {
                    var ss = item.Split('\t');
                    var prd = new Product();
                    if (ss.Length >= 1)
                    {
                        // Carriage returns are stripped from every field, so CRLF files parse the
                        // same as LF files.
                        prd.NAME = ss[0].Replace("\r", "");
                    }
                    if (ss.Length >= 2)
                    {
                        prd.CODE = ss[1].Replace("\r", "");
                    }
                    if (ss.Length >= 3)
                    {
                        prd.DBTYPE = ss[2].Replace("\r", "");
                        // When DBTYPE is present, some CODE values override it, compared
                        // case-insensitively; e.g. a line with CODE yunposweb and DBTYPE ODBC ends
                        // with DBTYPE CYAPI, and CYSHYJ or LHY become SHYJAPI.
                        string p = prd.CODE?.ToUpper();
                        if (p is "EXCEL")
                        {
                            prd.DBTYPE = p;
                        }
                        else
                        {
                            if (p is "YUNPOSWEB")
                            {
                                prd.DBTYPE = "CYAPI";
                            }
                            else
                            {
                                if (p is "CYSHYJ")
                                {
                                    prd.DBTYPE = "SHYJAPI";
                                }
                                else
                                {
                                    if (p is "LHY")
                                    {
                                        prd.DBTYPE = "SHYJAPI";
                                    }
                                }
                            }
                        }
                    }
                    if (ss.Length >= 4)
                    {
                        prd.SQLPATH = ss[3].Replace("\r", "");
                    }
                    if (ss.Length >= 5)
                    {
                        prd.DATABASE = ss[4].Replace("\r", "");
                    }
                    if (ss.Length >= 6)
                    {
                        prd.CONDITION = ss[5].Replace("\r", "");
                    }
                    if (ss.Length >= 7)
                    {
                        prd.PASSWORD = ss[6].Replace("\r", "");
                    }
                    if (ss.Length >= 8)
                    {
                        prd.USERNAME = ss[7].Replace("\r", "");
                    }
                    if (ss.Length >= 9)
                    {
                        prd.DBPATH = ss[8].Replace("\r", "");
                    }
                    if (ss.Length >= 10)
                    {
                        prd.ENABLEGROUP = ss[9].Replace("\r", "");
                    }
                    if (ss.Length >= 11)
                    {
                        prd.VERSION = ss[10].Replace("\r", "");
                    }
                    list.Add(prd);
                }
            }
            list.Add(new Product { NAME = "其他产品", DBTYPE = Enums.DBTYPE.OTHER.ToString(), CODE = Enums.DBTYPE.OTHER.ToString() });
            return list;
        }

        public BaseResult Refresh()
        {
            BaseResult rt = new BaseResult() { Success = true };
            var value = new Dictionary<string, string>();
            value.Add("id_masteruser", "YOUR_MASTERUSER_ID");
            value.Add("id_shop", "YOUR_SHOP_ID");
            value.Add("version", "");
            // The sign is computed over the three fields before it is added, so it does not cover
            // itself.
            var sign = SignUtil.SignRequest(value, Global.SignKey);
            value.Add("sign", sign);
            rt = DoPost("http://api.pricetag-service.example" + ApiUrl.GetFileList, value, false);
            if (rt.Success)
            {
                var rts = JsonConvert.DeserializeObject<RTS>(rt.Data.ToString());
                // The file name is the URL text after its last slash, e.g. a URL ending in
                // /files/rts.zip is saved as TempDir + rts.zip.
                var filename = rts.Url.Substring(rts.Url.LastIndexOf("/") + 1);
                var filepath = DirUtil.TempDir + filename;
                if (!HttpUtil.DownLoad(rts.Url, filepath))
                {
                    rt.Success = false;
                    rt.Message.Add("下载资源失败：" + rts.Url);
                    return rt;
                }
                else
                {
                    // Extraction writes into RtsDir, where GetList and DSNBLL read their .rts
                    // files.
                    if (!ZipUtil.ExeAllDeComp(filepath, DirUtil.RtsDir, false, true))
                    {
                        rt.Success = false;
                        rt.Message.Add("解压文件失败：" + filepath);
                        return rt;
                    }
                }
                // TempDir is removed with all its contents only after a successful download and
                // unpack; the early returns leave it in place.
                Directory.Delete(DirUtil.TempDir, true);
            }
            // A generic refreshed or failed message is supplied only when DoPost left none.
            if (string.IsNullOrEmpty(rt.Message.FirstOrDefault()))
            {
                rt.Message.Clear();
                rt.Message.Add(rt.Success ? "刷新成功" : "刷新失败");
            }
            return rt;
        }
    }
}
