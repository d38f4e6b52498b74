/*
 * Reads a comma-separated GB2312 product file, whose path comes from the DATABASE setting, into
 * Items wrapped in a BaseResult. Price, yxq, weighing flag and name are taken from the same column
 * positions as in METTLERTOLEDOBLL. The barcode and code, however, come unchanged from the first
 * two columns. PLU, lablecode, cd and gg are not set.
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
    public class METTLERTOLEDONEWBLL : BaseBLL, IDBAPIBLL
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
                    string[] strLine = reader.ReadLine().Split(',');

                    model.id = Guid.NewGuid().ToString(); 
                    // Column 0 is kept whole as the barcode, not cut to five characters as in
                    // METTLERTOLEDOBLL; column 1 is the code.
                    if (strLine.Length > 0) model.barcode = strLine[0];
                    if (strLine.Length > 1) model.bm = strLine[1];
                    if (strLine.Length > 3)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[3], out dj);
                        // The price in column 3 is used unscaled, with 0 when it does not parse.
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 7)
                    {
                        int yxq;
                        int.TryParse(strLine[7], out yxq);
                        model.yxq = yxq;
                    }
                    if (strLine.Length > 10)
                    {
                        // A "0" in column 10 means weighed (flag 1, unit 公斤); other values are
                        // counted (flag 2, unit 个).
                        model.flag_czfs = strLine[10] == "0" ? 1 : 2;
                        model.dw = strLine[10] == "0" ? "公斤" : "个";
                    }
                    // The name needs at least 14 columns; shorter lines leave it unset.
                    if (strLine.Length > 13) model.mc = strLine[13];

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
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
