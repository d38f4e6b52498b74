/*
 * Contract for bulk-adding Tb_Sp_Pic_Pop records plus a parameterless Download.
 */
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITb_Sp_PicBLL
    {
        void AddRang(List<Tb_Sp_Pic_Pop> list);
        void Download();
    }
}
