/*
 * Contract for the data sync steps; each receives the BackgroundWorker running it, so an
 * implementation can report progress or honour cancellation, and returns a BaseResult.
 */
using JalriMex.LabelBuild.Model;
using System.ComponentModel;

namespace JalriMex.IBLL
{
    public interface IDataSyncBLL
    {
        BaseResult Get(BackgroundWorker bw);
        BaseResult SyncLabelCategories(BackgroundWorker bw);
        BaseResult SyncLabelPapers(BackgroundWorker bw);
        BaseResult SyncResources(BackgroundWorker bw);
        BaseResult DownloadResources(BackgroundWorker bw);
        BaseResult SyncLabelTemplates(BackgroundWorker bw);
        BaseResult SyncBillTitles(BackgroundWorker bw);
    }
}
