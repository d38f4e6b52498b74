/*
 * Reads a comma-separated GB2312 product file, whose path comes from the DATABASE setting, into
 * Items wrapped in a BaseResult. Each line becomes one item, with fields picked by position and
 * each taken only if the line has that many columns. Short lines therefore give partly filled
 * items. This layout carries more fields than most, filling lablecode, cd and gg as well, and it
 * writes the weighed unit as 公斤 rather than kg.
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
    public class METTLERTOLEDOBLL : BaseBLL, IDBAPIBLL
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
                    if(strLine.Length > 1)
                    {
                        // Only the last five characters of column 1 become the barcode, e.g.
                        // "2001234" gives "01234"; values of five or fewer characters are kept
                        // whole.
                        if (strLine[1].Length > 5) 
                            model.barcode = strLine[1].Substring(strLine[1].Length - 5);
                        else
                            model.barcode = strLine[1];
                    }

                    if (strLine.Length > 0)
                    {
                        // Column 0 serves as both code and PLU.
                        model.bm = strLine[0];
                        model.plu = strLine[0];
                    }
                    if(strLine.Length > 3)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[3], out dj);
                        // The price in column 3 is used unscaled, with 0 when it does not parse.
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 6)
                    {
                        // Column 6 is copied into lablecode as text.
                        model.lablecode = strLine[6];
                    }
                    if (strLine.Length > 7)
                    {
                        int yxq;
                        int.TryParse(strLine[7], out yxq);
                        model.yxq = yxq;
                    }
                    if (strLine.Length > 10)
                    {
                        // A "0" in column 10 marks weighed goods (flag 1) with unit 公斤, and any
                        // other value is counted with unit 个; both tests read the same raw text,
                        // so flag and unit always agree.
                        model.flag_czfs = strLine[10]=="0" ? 1 : 2;
                        model.dw = strLine[10]=="0" ? "公斤" : "个";
                    }
                    // Name, cd and gg come from columns 13 to 15, so a line needs 16 fields to
                    // fill all three.
                    if (strLine.Length > 13) model.mc = strLine[13];
                    if (strLine.Length > 14) model.cd = strLine[14];
                    if (strLine.Length > 15) model.gg = strLine[15];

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
