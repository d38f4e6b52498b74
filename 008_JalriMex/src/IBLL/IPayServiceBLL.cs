/*
 * Contract for creating, querying and listing payments, each from Hashtable input.
 */
using JalriMex.LabelBuild.Model;

namespace JalriMex.IBLL
{
    public interface IPayServiceBLL
    {
        BaseResult Create(System.Collections.Hashtable ht);
        BaseResult Query(System.Collections.Hashtable ht);
        BaseResult GetList(System.Collections.Hashtable ht);
    }
}
