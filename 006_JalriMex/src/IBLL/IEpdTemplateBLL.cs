/*
 * Contract for turning a Hashtable of label formats into an e-paper template result.
 */
using System.Collections;
using JalriMex.LabelBuild.Model;

namespace JalriMex.IBLL
{
    public interface IEpdTemplateBLL
    {
        BaseResult Create(Hashtable ht);
    }
}
