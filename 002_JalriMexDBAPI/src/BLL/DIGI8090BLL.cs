/*
 * Reads a comma-separated GB2312 product file into Items, taking the path from the setting read
 * under the key "Database". Each line yields one item whose fields come from fixed column
 * positions, each read only when the line is long enough. The resulting list goes into the
 * BaseResult together with a count message. On any exception a single format-error message takes
 * the place of both.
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
    public class DIGI8090BLL : BaseBLL,IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                List<Items> ssList = new List<Items>();

                string filePath = IniUtil.GetValue("Database");
                if (!File.Exists(filePath)) return rst;

                StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("GB2312"));
                while (!reader.EndOfStream)
                {
                    Model.Items model = new Model.Items();
                    string[] strLine = reader.ReadLine().Split(',');
                    
                    model.id = Guid.NewGuid().ToString();
                    // Column 0 is the barcode and column 4 the code, so the two can differ in this
                    // layout; no PLU is set.
                    if (strLine.Length > 0) model.barcode = strLine[0];
                    if (strLine.Length > 1) model.mc = strLine[1];
                    if (strLine.Length > 2)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[2], out dj);
                        // The price is used as written; text that fails to parse leaves 0.
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 3)
                    {
                        // A "1" in column 3 means weighed in kg (flag 1); any other text,
                        // including an empty field, means counted with unit 个.
                        model.flag_czfs = strLine[3] == "1" ? 1 : 2;
                        model.dw = model.flag_czfs == 1 ? "kg" : "个";
                    }
                    if (strLine.Length > 4)
                    {
                        model.bm = strLine[4];
                    }
                    if (strLine.Length > 5)
                    {
                        int yxq;
                        int.TryParse(strLine[5], out yxq);
                        model.yxq = yxq;
                    }
                    model.mc_czfs = model.flag_czfs == 2 ? "计件" : "称重";

                    ssList.Add(model);
                }
                reader.Close();

                // Success, Data and the message are set only after the whole file is read, and
                // since every line adds one item the count equals the number of lines.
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
