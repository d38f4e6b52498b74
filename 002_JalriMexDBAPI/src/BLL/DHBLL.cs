/*
 * Turns the fixed-width product file named by the DATABASE setting into a list of Items returned
 * inside a BaseResult. GetList reads the file line by line in GB2312 and cuts each long enough
 * line at fixed character offsets. Those slices give the codes, price, weighing mode and unit. Any
 * exception clears the messages and reports a single format error instead of partial data.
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
    /// <summary>
    /// Reads a fixed-width GB2312 file where each line of at least 30 characters becomes one item
    /// and shorter lines are skipped.
    /// </summary>
    public class DHBLL : BaseBLL, IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                List<Items> ssList = new List<Items>();

                string filePath = IniUtil.GetValue("DATABASE");
                // A missing file returns the freshly built result with no Data and no message
                // added.
                if (!File.Exists(filePath)) return rst;

                StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("GB2312"));
                while (!reader.EndOfStream)
                {
                    Model.Items model = new Model.Items();
                    string strLine = reader.ReadLine();

                    model.id = Guid.NewGuid().ToString();
                    // The last slice starts at offset 27 and is 3 characters long, which needs a
                    // length of 30, so shorter lines are skipped rather than throwing.
                    if (strLine.Length >= 30)
                    {
                        // The name is everything after the first "##" with any "####" runs
                        // removed; with no "##", IndexOf gives -1 and the name starts at index 1.
                        model.mc = strLine.Substring(strLine.IndexOf("##") + 2).Replace("####","");
                        // Characters 9 to 13 serve as barcode, PLU and code alike.
                        model.barcode = strLine.Substring(9, 5);
                        model.plu = model.barcode;
                        model.bm = model.barcode;
                        decimal dj;
                        // Characters 15 to 19 hold the price in hundredths, e.g. "01250" parses to
                        // 1250 and the division gives 12.50 before Digit(2); unparsable text
                        // leaves 0.
                        decimal.TryParse(strLine.Substring(15, 5), out dj);
                        model.dj_ls = (dj / 100).Digit(2);

                        int yxq;
                        // Characters 27 to 29 give yxq, or 0 when they do not parse.
                        int.TryParse (strLine.Substring(27, 3), out yxq);
                        model.yxq = yxq;
                        int czfs;
                        // A 1 at character 20 marks a counted item (flag 2, unit 个); any other
                        // digit, or a non-digit that parses to 0, gives flag 1, weighed in kg.
                        int.TryParse(strLine.Substring(20, 1), out czfs);
                        czfs = czfs == 1 ? 2 : 1;
                        model.flag_czfs = czfs;
                        model.mc_czfs = model.flag_czfs == 2 ? "计件" : "称重";
                        model.dw = model.flag_czfs == 1 ? "kg" : "个";

                        if (model.bm.Length < 5) model.bm = model.bm.PadLeft(5, '0');
                        if (model.barcode.Length < 5) model.barcode = model.barcode.PadLeft(5, '0');
                        ssList.Add(model);
                    }
                }
                reader.Close();

                rst.Data = ssList;
                rst.Success = true;
                rst.Message.Add(string.Format("读取数据成功{0}条", ssList.Count));

            }
            catch (Exception ex)
            {
                // Data is only assigned after the loop, so items read before the error are
                // dropped.
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
