/*
 * Contract returning a Tb_Gys list selected by Hashtable parameters.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITb_GysBLL
    {
        List<Tb_Gys> GetList(Hashtable ht);
    }
}
