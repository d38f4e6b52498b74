/*
 * Contract for label formats: getting by id, generating an id, listing, deleting, saving,
 * uploading, clearing templates, getting and setting defaults, and reading categories, paper, ESL
 * sizes and colours, shop parameters and flags.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ITs_LabelFormatBLL
    {
        /// <summary>
        /// web defaults to false, as init does for GetList.
        /// </summary>
        Task<Ts_LabelFormat> Get(string id, bool web = false);

        Task<string> GetId();

        List<Ts_LabelFormat> GetList(bool init = false);

        Task<BaseResult> Delete(Ts_LabelFormat model);
        Task<BaseResult> Save(List<Ts_LabelFormat> model);
        Task<List<Ts_LabelCategory>> GetCategory();
        Task<BaseResult> Upload();

        List<Tb_Label_Paper> GetPaper();
        Task<BaseResult> UploadPop(Hashtable ht);
        Task<List<Tb_Esl_Type_Epd>> GetEslSize();
        Task<List<Tb_Esl_Type_Epd>> GetEslColor();
        void ClearTemplate();

        Task<BaseResult> GetDefault(string id);
        Task<BaseResult> SetDefault(string id);
        Task<BaseResult> GetShopParam();
        Task<List<Ts_Flag>> GetFlagList();
    }
}
