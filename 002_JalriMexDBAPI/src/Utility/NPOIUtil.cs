/*
 * Reads the first sheet of a legacy .xls workbook into a DataTable of string columns, using the
 * sheet's first row as the header. ExcelToTable builds one column per header cell and copies the
 * data rows below it, skipping rows that are missing or whose cells are all empty. GetValueType
 * turns each cell into a bool, a number, a string, an error code or formula text. The file is
 * opened for reading while other processes may still write to it, and it is closed in every case.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;


namespace JalriMex.DBAPI.Utility
{
    public class NPOIUtil
    {
        /// <summary>
        /// Excel转换成为Table
        /// </summary>
        /// <param name="file">附件文件</param>
        /// <returns>表体</returns>
        public static System.Data.DataTable ExcelToTable(string file)
        {
            DataTable dt = new DataTable();
            IWorkbook wk;
            String extension = Path.GetExtension(file).ToLower();
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                // Only the .xls extension is handled; any other extension, including .xlsx, makes
                // the method return null rather than a table.
                if (extension == ".xls")
                {
                    wk = new HSSFWorkbook(fs);
                }
                else
                {
                    wk = null;
                }

                if (wk == null)
                {
                    return null;
                }

                //取得第一个sheet页  
                ISheet sheet = wk.GetSheetAt(0);
                //获得表头行对象
                IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                if (headerRow == null)
                {
                    // A sheet with no first row gives an empty table with no columns.
                    return dt;
                }

                // 最后一列的标号  
                int headerLastCell = headerRow.LastCellNum;
                List<int> columns = new List<int>();
                // for循环
                for (int j = 0; j < headerLastCell; j++)// 初始化表头列
                {
                    var obj = GetValueType(headerRow.GetCell(j));
                    if ((obj == null) || ((obj.ToString()) == string.Empty))
                    {
                        //所有的列都从Columns0开始
                        dt.Columns.Add(new DataColumn("Columns" + j.ToString()));
                    }
                    else
                    {
                        // Header text is used as it stands, so two equal header texts make
                        // Columns.Add throw a DuplicateNameException.
                        dt.Columns.Add(new DataColumn(obj.ToString()));
                    }
                    columns.Add(j);
                }

                // Starts below the header row; LastRowNum is the last row index, so the bound is
                // inclusive.
                for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dr = dt.NewRow();
                    bool hasValue = false;
                    foreach (int j in columns)
                    {
                        // The columns were created without a type, so they hold strings and every
                        // value is stored as text: a numeric 3 is stored as "3".
                        dr[j] = GetValueType(row.GetCell(j));
                        //在写入DataTable的时候,空值的问题，DBNull.Value,还有一个就是DateTime类型的问题，
                        //DataTable予以DataSet保存在本地仅支持一下数据类型：
                        //.NET                  XSD
                        //Boolean               boolean
                        //Char                  string (单字符)
                        //SByte                 byte
                        //Int16                 short
                        //Int32                 int
                        //Int64                 long
                        //Byte                  unsignedByte
                        //UInt16                unsignedShort
                        //UInt32                unsignedInt
                        //UInt64                unsignedLong
                        //Single                float
                        //Double                double
                        //Decimal               decimal
                        //DateTime              dateTime
                        //String                string

                        if (dr[j] != null && dr[j].ToString() != string.Empty)
                        {
                            hasValue = true;
                        }

                    }
                    // Rows whose cells are all blank or missing are dropped, so the table can have
                    // fewer rows than the sheet.
                    if (hasValue)
                    {
                        dt.Rows.Add(dr);
                    }
                }
            }
            finally
            {
                fs?.Dispose();
            }
            return dt;
        }


        /// <summary>
        /// 判断单元格数据类型
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <returns>数据类型</returns>
        static object GetValueType(ICell cell)
        {
            // A missing cell is treated like a blank one.
            if ((object)cell == null) return null;
            switch (cell.CellType)
            {
                case CellType.Blank: //BLANK:  
                    return null;
                case CellType.Boolean: //BOOLEAN:  
                    return cell.BooleanCellValue;
                case CellType.Numeric: //NUMERIC:  
                    return cell.NumericCellValue;
                case CellType.String: //STRING:  
                    return cell.StringCellValue;
                case CellType.Error: //ERROR:  
                    // An error cell yields its numeric error code, not the text the spreadsheet
                    // shows.
                    return cell.ErrorCellValue;
                // Every other cell type is treated as a formula and yields "=" plus the formula
                // text, not its computed value.
                default: //FORMULA:  
                    return "=" + cell.CellFormula;
            }
        }
    }
}
