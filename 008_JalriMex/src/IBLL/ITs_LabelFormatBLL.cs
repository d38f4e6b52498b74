/*
 * Contract for label formats: fetch one by id, optionally from the web, get an id, list, delete,
 * save a batch, read categories and papers, and upload.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITs_LabelFormatBLL
    {
        Ts_LabelFormat Get(string id, bool web = false);
        string GetId();
        List<Ts_LabelFormat> GetList(bool init = false);

        BaseResult Delete(Ts_LabelFormat model);
        BaseResult Save(List<Ts_LabelFormat> model);

        List<Ts_LabelCategory> GetCategory();

        BaseResult Upload();

        List<Tb_Label_Paper> GetPaper();

        BaseResult UploadPop(Hashtable ht);
    }
}
