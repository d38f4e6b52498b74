/*
 * Contract for Tb_Usefl records: list, add, edit, stop, delete and reorder through Sort, each
 * change driven by Hashtable input.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITb_UseflBLL
    {
        List<Tb_Usefl> GetList();
        BaseResult Add(Hashtable ht);
        BaseResult Edit(Hashtable ht);
        BaseResult Stop(Hashtable ht);
        BaseResult Delete(Hashtable ht);
        BaseResult Sort(Hashtable ht);
    }
}
