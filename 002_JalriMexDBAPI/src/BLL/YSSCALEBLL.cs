/*
 * Reads a tab-separated GB2312 product file, whose path comes from the DATABASE setting, into
 * Items wrapped in a BaseResult. Column 0 is ignored. PLU, code, name, price, weighing flag and
 * yxq come from columns 1, 2, 4, 5, 6 and 8, each read only when the line has that column.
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
    public class YSSCALEBLL : BaseBLL, IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                List<Items> ssList = new List<Items>();

                string filePath = IniUtil.GetValue("DATABASE");
                if (!File.Exists(filePath)) return rst;

                StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("GB2312"));
                while (!reader.EndOfStream)
                {
                    Model.Items model = new Model.Items();
                    string[] strLine = reader.ReadLine().Split('\t');

                    model.id = Guid.NewGuid().ToString();
                    if (strLine.Length > 1) model.plu = strLine[1];
                    // Column 2 is both code and barcode; column 3 is not read.
                    if (strLine.Length > 2) { model.bm = strLine[2]; model.barcode = strLine[2]; }
                    if (strLine.Length > 4) model.mc = strLine[4];
                    if (strLine.Length > 5)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[5], out dj);
                        // The price is used as written, with 0 when it does not parse.
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 6)
                    {
                        // A "1" in column 6 means weighed in kg (flag 1); any other value is
                        // counted with unit 个, the same convention as DIGI8090BLL.
                        model.flag_czfs = strLine[6] == "1" ? 1 : 2;
                        model.dw = model.flag_czfs == 1 ? "kg" : "个";
                    }
                    if (strLine.Length > 8)
                    {
                        int yxq;
                        int.TryParse(strLine[8], out yxq);
                        // Column 8 gives yxq, or 0 when it does not parse.
                        model.yxq = yxq;
                    }

                    model.mc_czfs = model.flag_czfs == 2 ? "计件" : "称重";
                    ssList.Add(model);
                }
                reader.Close();

                rst.Success = true;
                rst.Data = ssList;
                rst.Message.Add(string.Format("读取数据成功{0}条", ssList.Count));
            }
            catch (Exception ex)
            {
                // Any exception replaces the messages with the single format error and leaves Data
                // unset.
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
