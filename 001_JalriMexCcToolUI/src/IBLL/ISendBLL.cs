using JalriMex.CcTool.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.CcTool.IBLL
{
    public interface ISendBLL
    {
        /// <summary>Logs in to the BSJ label cloud; Data is the AppIdModel.</summary>
        BaseResult Check();

        /// <summary>Asks the BSJ label cloud whether the store of the settings is the app's.</summary>
        BaseResult CheckShop(AppIdModel app);

        /// <summary>Sends the goods waiting for the label cloud of the chosen brand.</summary>
        BaseResult Async();

        /// <summary>Asks the BSJ label cloud whether the local label service may run.</summary>
        BaseResult CheckService();

        /// <summary>Sends every weighed good to every scale of the scale list.</summary>
        BaseResult Send();

        BaseResult Send(List<Tb_Shopsp> list, List<Ts_IpAddress> ips, bool group, string zh, DataGridView dgv);

        /// <summary>Downloads the scale list from the label cloud into DirUtil.IPConfig.</summary>
        BaseResult GetConfig();

        /// <summary>Uploads DirUtil.IPConfig to the label cloud.</summary>
        BaseResult SetConfig();

        /// <summary>The daily clean-up of the goods already sent to the label cloud.</summary>
        void DeleteAsyncData();
    }
}
