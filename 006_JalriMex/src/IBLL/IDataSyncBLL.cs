/*
 * Contract for syncing label categories, papers, resources, templates, bill titles and EPD sizes
 * and colours, and for downloading resources and languages and uploading language terms. Each is
 * async, returns BaseResult and takes a BackgroundWorker.
 */
using JalriMex.LabelBuild.Model;
using System.ComponentModel;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface IDataSyncBLL
    {
        Task<BaseResult> Get(BackgroundWorker bw);
        Task<BaseResult> SyncLabelCategories(BackgroundWorker bw);
        Task<BaseResult> SyncLabelPapers(BackgroundWorker bw);
        Task<BaseResult> SyncResources(BackgroundWorker bw);
        Task<BaseResult> DownloadResources(BackgroundWorker bw);
        /// <summary>
        /// The worker is optional here and on the two language methods.
        /// </summary>
        Task<BaseResult> SyncLabelTemplates(BackgroundWorker bw = null);
        Task<BaseResult> SyncBillTitles(BackgroundWorker bw);
        Task<BaseResult> SyncEpdSizes(BackgroundWorker bw);
        Task<BaseResult> SyncEpdColors(BackgroundWorker bw);
        Task<BaseResult> DownloadLanguages(BackgroundWorker bw = null);
        Task<BaseResult> UploadLanguageTerms(BackgroundWorker bw = null);
    }
}
