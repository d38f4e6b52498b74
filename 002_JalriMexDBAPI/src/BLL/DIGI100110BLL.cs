/*
 * Reads a comma-separated GB2312 product file, whose path comes from the DATABASE setting, into a
 * list of Items wrapped in a BaseResult. Each line becomes one item with a fresh GUID id. Columns
 * are read by position and only when the line has enough of them, so short lines yield partly
 * filled items instead of errors. Any exception replaces the messages with a single format error.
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
    public class DIGI100110BLL : BaseBLL, IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                List<Items> ssList = new List<Items>();

                string filePath = IniUtil.GetValue("DATABASE");
                if (!File.Exists(filePath)) return rst;

                StreamReader reader = new StreamReader(filePath,Encoding.GetEncoding("GB2312"));
                while (!reader.EndOfStream)
                {
                    Model.Items model = new Model.Items();
                    // Even a blank line splits into one empty field and is added as an item with
                    // an empty barcode.
                    string[] strLine = reader.ReadLine().Split(',');

                    model.id = Guid.NewGuid().ToString();
                    if (strLine.Length > 0) model.barcode = strLine[0];
                    if (strLine.Length > 1) model.mc = strLine[1];
                    if(strLine.Length > 2)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[2], out dj);
                        // The price is taken as written, not scaled; text that fails to parse
                        // leaves 0.
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 3)
                    {
                        // Here "1" means weighed in kg (flag 1) and anything else means counted
                        // (flag 2); column 4 is not read.
                        model.flag_czfs = strLine[3] == "1" ? 1 : 2;
                        model.dw= model.flag_czfs == 1 ? "kg" : "个";
                    }
                    if (strLine.Length > 5)
                    {
                        int yxq;
                        int.TryParse(strLine[5], out yxq);
                        model.yxq = yxq;
                    }
                    // Lines with fewer than four columns keep the flag that Items starts with, so
                    // the label is 计件 only when that value is 2.
                    model.mc_czfs = model.flag_czfs ==2 ? "计件" : "称重";

                    ssList.Add(model);
                }
                reader.Close();

                rst.Data = ssList;
                rst.Success = true;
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
