/*
 * Contract for listing Tb_Gys records selected by Hashtable input.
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
