/*
 * Contract for creating a template from Hashtable input, returning BaseResult.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;

namespace JalriMex.IBLL
{
    public interface IEpdTemplateBLL
    {
        BaseResult Create(Hashtable ht);
    }
}
