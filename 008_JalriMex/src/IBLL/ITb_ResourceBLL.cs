/*
 * Contract for Resource records: list, add, edit, delete and batch add, plus GetNetworkList driven
 * by Hashtable parameters.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITb_ResourceBLL
    {
        List<Resource> GetList();
        BaseResult Add(Hashtable ht);
        BaseResult Edit(Hashtable ht);
        BaseResult Delete(Hashtable ht);
        BaseResult BatchAdd(Hashtable ht);
        List<Resource> GetNetworkList(Hashtable ht);
    }
}
