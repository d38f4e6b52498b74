/*
 * Writes language rows to DirUtil.LangExcel and overwrites the file. Reading that path seeds the
 * file first when it is absent.
 */
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Utility
{
    public class FilesUtil
    {
        public static void SaveLangExcel(List<Dictionary<string, object>> excel)
        {
            Log.Info("Update Language");
            MiniExcelLibs.MiniExcel.SaveAs(DirUtil.LangExcel, excel, true, overwriteFile: true);
        }
    }
}
