/*
 * Reads a comma-separated GB2312 product file, located by the DATABASE setting, into Items wrapped
 * in a BaseResult. Each line is split on commas and its fields are taken by fixed position. Each
 * field is guarded by a column count, so short lines still produce an item and the remaining
 * fields stay as Items initialises them. Besides code, name and price, this layout also fills
 * salesdays and qrcode from later columns.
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
    public class DIGI120BLL : BaseBLL,IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                List<Items> ssList = new List<Items>();

                string filePath = IniUtil.GetValue("DATABASE");
                string basepath = IniUtil.GetValue("MOREINFO");

                if (!File.Exists(filePath)) return rst;
                StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("GB2312"));
                while (!reader.EndOfStream)
                {
                    Model.Items model = new Model.Items();
                    string[] strLine = reader.ReadLine().Split(',');

                    model.id = Guid.NewGuid().ToString();
                    // Column 0 is the PLU, column 1 serves as both code and barcode, and column 2
                    // is the name; columns 3 to 5 are not read.
                    if (strLine.Length > 0) model.plu = strLine[0];
                    if (strLine.Length > 1) { model.bm = strLine[1]; model.barcode = strLine[1];}
                    if (strLine.Length > 2) model.mc = strLine[2];
                    if (strLine.Length > 6)
                    {
                        decimal dj;
                        decimal.TryParse(strLine[6], out dj);
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 7)
                    {
                        // Unlike the layouts that test for "1", here "0" marks a weighed item
                        // (flag 1, kg) and any other value a counted one.
                        model.flag_czfs = strLine[7]=="0" ? 1 : 2;
                        model.dw = model.flag_czfs == 1 ? "kg" : "个";
                    }
                    if (strLine.Length > 10)
                    {
                        int yxq;
                        int.TryParse(strLine[10], out yxq);
                        model.yxq = yxq;
                    }
                    if (strLine.Length > 11)
                    {
                        int sdays;
                        int.TryParse(strLine[11], out sdays);
                        // Column 11 feeds salesdays, with 0 when it does not parse.
                        model.salesdays = sdays;
                    }

                    // The QR code sits at column 25, so a line needs at least 26 fields for it to
                    // be set.
                    if (strLine.Length >25) model.qrcode = strLine[25];

                    model.mc_czfs = model.flag_czfs == 2 ? "计件" : "称重";

                    ssList.Add(model);

                }
                reader.Close();

                rst.Data = ssList;
                rst.Success = true;
                rst.Message.Add(string.Format("读取数据成功{0}条", ssList.Count));
            }
            catch (Exception ex)
            {
                // Field values cannot end up here because every number goes through TryParse and
                // every index is guarded; failures come from opening the file, looking up the
                // encoding or reading.
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
