using JalriMex.LabelBuild.Model;
using System.ComponentModel;

namespace JalriMex.IBLL
{
    /// <summary>
    /// Each step receives the BackgroundWorker it runs on and returns a BaseResult.
    /// </summary>
    public interface IDataSyncBLL
    {
        BaseResult Get(BackgroundWorker bw);
        BaseResult Get2(BackgroundWorker bw);
        BaseResult Get3(BackgroundWorker bw);
        BaseResult Get4(BackgroundWorker bw);
        BaseResult Get5(BackgroundWorker bw);
        BaseResult Get6(BackgroundWorker bw);
        BaseResult Get7(BackgroundWorker bw);
    }
}
