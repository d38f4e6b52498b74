/*
 * Reads a tab-separated GB2312 product file, whose path comes from the DATABASE setting, into
 * Items wrapped in a BaseResult. Each line becomes one item with PLU, name, code and barcode in
 * the first four columns. Price, unit type and yxq come from later columns, each read only when
 * the line has that column. Prices are stored in hundredths and scaled down, and the unit column
 * decides both the unit and the counting mode.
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
    public class RONGTABLL : BaseBLL,IDBAPIBLL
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
                    // Fields are split on tabs, so commas inside a name stay part of it.
                    string[] strLine = reader.ReadLine().Split('\t');

                    model.id = Guid.NewGuid().ToString();
                    if (strLine.Length > 0) model.plu = strLine[0];
                    if (strLine.Length > 1) model.mc = strLine[1];
                    if (strLine.Length > 2) model.bm = strLine[2];
                    if (strLine.Length > 3) model.barcode = strLine[3];
                    if(strLine.Length > 5)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[5], out dj);
                        // The price is in hundredths, so "1250" becomes 12.50, and unparsable text
                        // gives 0; column 4 is not read.
                        model.dj_ls = dj/100;
                    }
                    if(strLine.Length > 6)
                    {
                        // Only the value "4" means kg, and in that case flag_czfs is left as Items
                        // sets it; any other value sets unit 个 and flag 2.
                        if(strLine[6] == "4")
                        {
                            model.dw = "kg";
                        }
                        else
                        {
                            model.dw = "个";
                            model.flag_czfs = 2;
                        }
                    }
                    if (strLine.Length > 9)
                    {
                        int yxq;
                        int.TryParse(strLine[9], out yxq);
                        // Column 9 gives yxq, with 0 when it does not parse; columns 7 and 8 are
                        // not read.
                        model.yxq = yxq;
                    }

                    // flag_czfs is set to 2 for counted items, so the label follows the unit.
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
                // Any exception discards the list built so far and leaves a single format-error
                // message.
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
