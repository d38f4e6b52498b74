/*
 * Reads a comma-separated UTF-8 product export, whose path is under the "Database" setting, into
 * Items wrapped in a BaseResult. The first line is treated as a header and skipped. Every later
 * line becomes an item filled from fixed column positions, each guarded by the column count. Name,
 * code and price sit further right than in the GB2312 layouts, and the name has its double quotes
 * stripped.
 */
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JalriMex.DBAPI.BLL
{
    public class ISHIDABLL : BaseBLL,IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                List<Items> ssList = new List<Items>();

                string filePath = IniUtil.GetValue("Database");
                if (!File.Exists(filePath)) return rst;

                // Unlike the other readers, this one decodes UTF-8.
                StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("UTF-8"));
                bool bFirstLine = false;
                while (!reader.EndOfStream)
                {
                    string strLine = reader.ReadLine();
                    // The flag flips on the first pass, so only line one is skipped; a file
                    // holding just a header gives an empty list and a count of 0.
                    if (!bFirstLine) {
                        bFirstLine = true;
                        continue;
                    }
                    Model.Items model = new Model.Items();
                    string[] strArr = strLine?.Split(',');

                    model.id = Guid.NewGuid().ToString();
                    if (strArr.Length > 0) model.plu = strArr[0];
                    if (strArr.Length > 1)
                    {
                        // Column 1 is trimmed before the comparison, so " 0" still counts as
                        // weighed (flag 1, kg); any other value is counted.
                        model.flag_czfs = strArr[1].Trim() == "0" ? 1 : 2;
                        model.dw = model.flag_czfs == 1 ? "kg" : "个";
                    }
                    if (strArr.Length > 5)
                    {
                        int yxq;
                        int.TryParse(strArr[5], out yxq);
                        // Column 5 gives yxq, or 0 when it does not parse; columns 2 to 4 are not
                        // read.
                        model.yxq = yxq;
                    }
                    if (strArr.Length > 6)
                    {
                        decimal dj;
                        decimal.TryParse(strArr[6], out dj);
                        model.dj_ls = dj;
                    }
                    if (strArr.Length > 7)
                    {
                        // Column 7 is both code and barcode, while column 0 holds the PLU.
                        model.bm = strArr[7];
                        model.barcode = strArr[7];
                    }
                    if (strArr.Length > 11)
                    {
                        // Every double quote is removed from the name, so a quoted field "Apple"
                        // yields Apple; columns 8 to 10 are not read.
                        model.mc = strArr[11].Replace("\"", "").Replace("\"","");
                    }
                    model.mc_czfs = model.flag_czfs == 2 ? "计件" : "称重";

                    ssList.Add(model);
                }
                reader.Close();

                rst.Success = true; rst.Data = ssList;
                rst.Message.Add(string.Format("读取数据成功{0}条", ssList.Count));
            }
            catch (Exception ex)
            {
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
