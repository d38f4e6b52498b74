/*
 * Stores product picture entries and downloads their images. AddRang replaces existing rows, and
 * Download processes the stored rows in the background, removing each one only after its image has
 * been fetched.
 */
using System.Collections.Generic;
using JalriMex.LabelBuild.Model;
using JalriMex.IBLL;
using System.Windows.Forms;
using System.IO;
using JalriMex.LabelBuild.Utility;
using System.Threading.Tasks;

namespace JalriMex.BLL {
    public class Tb_Sp_PicBLL : BaseBLL, ITb_Sp_PicBLL {
        public void AddRang(List<Tb_Sp_Pic_Pop> list) {
            // The deletes and the insert share one transaction, so matching existing rows are
            // replaced by the new list as a single unit of work.
            DAL.ExecTransaction((conn, tran) => {
                foreach(Tb_Sp_Pic_Pop model in list)
                    conn.Delete(model, tran);
                // The whole list is inserted once all deletes have run, with 500 passed as the
                // batch size.
                conn.BatchInsert(list, 500, tran);
            });
        }

        public void Download() {
            // Download returns at once; the work runs on a pool thread and nothing waits for it or
            // watches its errors.
            Task.Run(() => {
                var list = DAL.QueryList<Tb_Sp_Pic_Pop>(null);
                var dir = DirUtil.PictureDir;
                foreach(Tb_Sp_Pic_Pop model in list) {
                    if(!string.IsNullOrEmpty(model.pic_path)) {
                        var ext = Path.GetExtension(model.pic_path);
                        // The file name is id_sp plus the extension of pic_path. For example,
                        // id_sp "A01" and "x/y.jpg" give "A01.jpg" in PictureDir.
                        var path = dir + model.id_sp + ext;
                        if(DoDownload(model.pic_path, path)) {
                            // A row is deleted only when DoDownload returns true, so entries that
                            // fail to download stay stored for a later call.
                            DAL.Delete<Tb_Sp_Pic_Pop>(model);
                        }
                    }
                }
            });
        }
    }
}
