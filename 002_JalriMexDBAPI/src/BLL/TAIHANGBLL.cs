/*
 * Reads a comma-separated GB2312 product file, whose path comes from the DATABASE setting, into
 * Items wrapped in a BaseResult. Text fields are trimmed of surrounding whitespace. The file has
 * no weighing-mode column, so the mode is filled in after the fields are parsed.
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
    public class TAIHANGBLL : BaseBLL,IDBAPIBLL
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
                    // Column 0 is skipped, and the trimmed column 1 is used as barcode, code and
                    // PLU at once.
                    if (strLine.Length > 1) { model.barcode = strLine[1].Trim(); model.bm = strLine[1].Trim(); model.plu = strLine[1].Trim(); }
                    if (strLine.Length > 2) model.mc = strLine[2].Trim();
                    if(strLine.Length > 3)
                    {
                        decimal dj;
                        // The price is not trimmed first, but the default number style of
                        // decimal.TryParse already allows leading and trailing spaces; failure
                        // leaves 0.
                        decimal.TryParse(strLine[3], out dj);
                        model.dj_ls = dj;
                    }
                    if (strLine.Length > 6)
                    {
                        int yxq;
                        int.TryParse(strLine[6], out yxq);
                        // Column 6 gives yxq, or 0 when it does not parse.
                        model.yxq = yxq;
                    }
                    // Nothing in the loop sets flag_czfs, so a zero flag becomes 1 and the item is
                    // labelled 称重; dw is never set by this reader.
                    if (model.flag_czfs ==0) model.flag_czfs = 1;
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
                rst.Success = false; rst.Message.Clear();
                rst.Message.Add("格式错误");
            }
            return rst;
        }
    }
}
