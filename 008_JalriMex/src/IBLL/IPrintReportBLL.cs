/*
 * Contract for listing, updating and deleting print reports from Hashtable parameters.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;

namespace JalriMex.IBLL
{
    public interface IPrintReportBLL
    {
        BaseResult GetList(Hashtable ht);
        BaseResult Update(Hashtable ht);
        BaseResult Delete(Hashtable ht);
    }
}
