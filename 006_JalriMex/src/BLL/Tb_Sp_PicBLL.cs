/*
 * Stores pending picture records and downloads their files. AddRang replaces rows inside one
 * transaction. Download fetches each record's picture and deletes the record once the file is
 * saved, so the table keeps only downloads still to do.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;
using JalriMex.LabelBuild.Utility;
using JalriMex.DAL;


namespace JalriMex.BLL
{
    public class Tb_Sp_PicBLL : BaseBLL, ITb_Sp_PicBLL
    {
        public void AddRang(List<Tb_Sp_Pic_Pop> list)
        {
            this.DAL.ExecTransaction((conn, trans) =>
            {
                foreach (var item in list)
                {
                    // Deleting each item before the batch insert replaces any row with the same
                    // key instead of duplicating it. The transaction applies all of these changes
                    // or none.
                    conn.Delete(item, transaction: trans);
                }
                conn.BatchInsert(list, transaction: trans);
            });
        }

        public void Download()
        {
            Task.Run(async () =>
            {
                var list = this.DAL.QueryList<Tb_Sp_Pic_Pop>(null);
                string folder = DirUtil.PictureDir;
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.pic_path))
                    {
                        string extension = Path.GetExtension(item.pic_path);
                        // The name is plain concatenation, e.g. folder + "42" + ".jpg". A failed
                        // download keeps its row for the next Download call.
                        string fileName = folder + item.id_sp + extension;

                        bool isSucceed = await DoDownload(item.pic_path, fileName);
                        if (isSucceed)
                        {
                            this.DAL.Delete<Tb_Sp_Pic_Pop>(item);
                        }
                    }
                }
            });
        }
    }
}
