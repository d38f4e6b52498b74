/*
 * Reads a comma-separated GB2312 product file, whose path comes from the DATABASE setting, into
 * Items wrapped in a BaseResult. Barcode, name, code and price come from the first four columns.
 * The weighing flag and yxq come from columns 7 and 8, and columns 4 to 6 are not read. Each line
 * yields one item however many columns it has.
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
    public class SUHNSHBLL : BaseBLL, IDBAPIBLL
    {
        public BaseResult GetList()
        {
            BaseResult rst = new BaseResult();
            try
            {
                string filePath = IniUtil.GetValue("DATABASE");
                // A missing file returns the result untouched, before any reader or list is
                // created.
                if (!File.Exists(filePath)) return rst;

                StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("GB2312"));
                List<Items> ssList = new List<Items>();
                while (!reader.EndOfStream)
                {
                    Model.Items model = new Model.Items();
                    string[] strLineArr = reader.ReadLine().Split(',');
                    
                    model.id = Guid.NewGuid().ToString();
                    if (strLineArr.Length > 0) model.barcode = strLineArr[0];
                    if (strLineArr.Length > 1) model.mc = strLineArr[1];
                    if (strLineArr.Length > 2) model.bm = strLineArr[2];
                    if (strLineArr.Length > 3)
                    {
                        decimal dj;
                        decimal.TryParse(strLineArr[3], out dj);
                        // The price is used as written, with 0 when it does not parse.
                        model.dj_ls = dj;
                    }
                    if (strLineArr.Length > 7)
                    {
                        // A "0" in column 7 marks weighed goods in kg (flag 1); any other value,
                        // including an empty field, is counted with unit 个.
                        model.flag_czfs = strLineArr[7] == "0" ? 1 : 2;
                        model.dw = model.flag_czfs == 1 ? "kg" : "个";
                    }
                    if (strLineArr.Length > 8)
                    {
                        int yxq;
                        int.TryParse(strLineArr[8], out yxq);
                        // Column 8 gives yxq, or 0 when it does not parse.
                        model.yxq = yxq;
                    }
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
                // Data is only assigned after the loop, so any exception drops the items already
                // read.
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
