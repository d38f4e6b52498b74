/*
 * Imports goods from a spreadsheet named by the INI DATABASE setting and maps its columns onto
 * Items using the field mapping file at Global.ItemConfig. The sheet is read first with MiniExcel
 * and, if that yields nothing, with NPOIUtil. Each row is then copied into a new table whose
 * columns are the mapping's 字段 names, filled from the sheet column named in 导入字段. That table is
 * turned into Items, and each named item gets a fresh id, trimmed codes, normalized prices and a
 * weighing mode resolved from its mc_czfs text or its unit.
 */
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using MiniExcelLibs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace JalriMex.DBAPI.BLL
{
    public class EXCELBLL : BaseBLL, IDBAPIBLL
    {
        public BaseResult GetList()
        {
            // The failure message is preset so an early exit has text; the success path clears it
            // before adding the count.
            BaseResult rt = new BaseResult() { Success = true, Message = new List<string>() { "获取失败" } };
            var items = new List<Items>();
            try
            {
                var filePath = IniUtil.GetValue("DATABASE");
                var moreinfo = IniUtil.GetValue("MOREINFO");
                // FLAGCZFS0 to FLAGCZFS2 hold the sheet text that marks ordinary, weighed and
                // counted goods; an unset one falls back to its own digit.
                var cz0 = IniUtil.GetValue("FLAGCZFS0");
                var cz1 = IniUtil.GetValue("FLAGCZFS1");
                var cz2 = IniUtil.GetValue("FLAGCZFS2");
                if (string.IsNullOrEmpty(cz0))
                {
                    cz0 = "0";
                }
                if (string.IsNullOrEmpty(cz1))
                {
                    cz1 = "1";
                }
                if (string.IsNullOrEmpty(cz2))
                {
                    cz2 = "2";
                }
                if (!File.Exists(filePath))
                {
                    rt.Success = false;
                    rt.Message.Clear();
                    rt.Message.Add("文件不存在");
                    return rt;
                }
                if (!File.Exists(Global.ItemConfig))
                {
                    rt.Success = false;
                    rt.Message.Clear();
                    rt.Message.Add("请检查数据格式");
                    return rt;
                }
                var dt = new DataTable();
                try
                {
                    var stream = ConvertUtil.FileToStream(filePath);
                    // Errors from either reader are swallowed; only an empty or missing table
                    // leads on to the next reader or to the format message.
                    dt = stream.QueryAsDataTable(useHeaderRow: true);
                }
                catch (Exception)
                {
                }
                // NPOI is tried when MiniExcel threw and left the empty table, or when it returned
                // no rows.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    try
                    {
                        dt = NPOIUtil.ExcelToTable(filePath);
                    }
                    catch (Exception)
                    {
                    }
                }
                var jsondt = JsonConvert.DeserializeObject<DataTable>(TextUtil.ReadToFile(Global.ItemConfig));

                if (dt == null)
                {
                    rt.Success = false;
                    rt.Message.Clear();
                    rt.Message.Add("请检查数据格式");
                    return rt;
                }
                var ndt = new DataTable();
                // The mapping file is a JSON table; each row gives a target field in 字段, and a
                // blank 导入字段 leaves that field unset.
                foreach (DataRow row in jsondt.Rows)
                {
                    ndt.Columns.Add(new DataColumn(row["字段"].ToString(), typeof(string)));
                }
                foreach (DataRow row in dt.Rows)
                {
                    var newrow = ndt.NewRow();
                    foreach (DataRow jsonrow in jsondt.Rows)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(jsonrow["导入字段"]?.ToString()?.Trim()))
                            {
                                // A 导入字段 that names no sheet column throws here, and the whole
                                // import fails with that error rather than skipping the field.
                                newrow[jsonrow["字段"].ToString()] = row[jsonrow["导入字段"].ToString()];
                            }
                        }
                        catch (Exception ex)
                        {
                            rt.Success = false;
                            rt.Message.Clear();
                            rt.Message.Add(ex.Message);
                            return rt;
                        }
                    }
                    ndt.Rows.Add(newrow);
                }
                if (ndt == null)
                {
                    rt.Success = false;
                    rt.Message.Clear();
                    rt.Message.Add("请检查数据格式");
                    return rt;
                }
                else
                {
                    var st = string.Empty;
                    foreach (DataColumn col in ndt.Columns)
                    {
                        st += "," + col.ColumnName;
                    }
                    if (st.Length > 0)
                    {
                        st = st.Remove(0, 1);
                    }
                    // Names from the mapping's second column are added as columns when they are
                    // not found as a substring of the comma-joined existing names, so ToList sees
                    // them even though they stay empty.
                    foreach (DataRow row in jsondt.Rows)
                    {
                        if (!st.Contains(row[1].ToString()))
                        {
                            ndt.Columns.Add(row[1].ToString());
                        }
                    }
                }
                items = ListUtil.ToList<Items>(ndt);
                int index = 0;
                foreach (var item in items)
                {
                    // Rows without a name stay in the returned list and in the count but skip the
                    // id and the normalization below.
                    if (string.IsNullOrEmpty(item.mc))
                    {
                        continue;
                    }
                    index++;
                    item.id = Guid.NewGuid().ToString();
                    // A null bm or barcode throws here, which the outer catch reports as a failed
                    // import.
                    item.bm = item.bm.Trim();
                    item.barcode = item.barcode.Trim();
                    item.dj_hy = item.dj_hy.Digit(2);
                    item.dj_ls = item.dj_ls.Digit(2);
                    item.dj_ls_old = item.dj_ls_old.Digit(2);
                    item.dj_tj = item.dj_tj.Digit(2);
                    // Sheet text is matched exactly against the configured markers; e.g. with the
                    // defaults, mc_czfs "1" gives flag_czfs 1. Unmatched text falls back to the
                    // unit: a unit in Global.WeightUnit means weighed (1) and anything else means
                    // counted (2), so the fallback never yields 0.
                    if (item.mc_czfs == cz0.ToString())
                    {
                        item.flag_czfs = 0;
                    }
                    else
                    if (item.mc_czfs == cz1.ToString())
                    {
                        item.flag_czfs = 1;
                    }
                    else
                    if (item.mc_czfs == cz2.ToString())
                    {
                        item.flag_czfs = 2;
                    }
                    else
                    {
                        if (Global.WeightUnit.Contains(item.dw))
                        {
                            item.flag_czfs = 1;
                        }
                        else
                        {
                            item.flag_czfs = 2;
                        }
                    }

                    // mc_czfs is rewritten to the display label for the resolved mode, replacing
                    // the sheet text.
                    item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                }
            }
            catch (Exception ex)
            {
                rt.Success = false;
                rt.Message.Clear();
                rt.Message.Add(ex.Message);
                return rt;
            }
            rt.Message.Clear();
            rt.Message.Add(string.Format("读取成功{0}条", items.Count));
            rt.Success = true;
            rt.Data = items;
            return rt;
        }

    }
}
