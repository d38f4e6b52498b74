using JalriMex.LabelBuild.Model;
using System.ComponentModel;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    /// <summary>
    /// Sync steps that each report progress through the given BackgroundWorker.
    /// </summary>
    public interface IDataSyncBLL
    {
        Task<BaseResult> Get(BackgroundWorker bw);
        Task<BaseResult> Get2(BackgroundWorker bw);
        Task<BaseResult> Get3(BackgroundWorker bw);
        Task<BaseResult> Get4(BackgroundWorker bw);
        Task<BaseResult> Get5(BackgroundWorker bw);
        Task<BaseResult> Get6(BackgroundWorker bw = null);
        Task<BaseResult> Get7(BackgroundWorker bw);
        Task<BaseResult> Get8(BackgroundWorker bw);
        Task<BaseResult> Get9(BackgroundWorker bw);
        Task<BaseResult> Get10(BackgroundWorker bw = null);
        Task<BaseResult> Set10(BackgroundWorker bw = null);
    }
}
