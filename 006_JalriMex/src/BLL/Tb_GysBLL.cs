/*
 * Passes the hashtable conditions to the data layer's QueryList for Tb_Gys rows and returns them
 * as a list.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.BLL
{
    public class Tb_GysBLL : BaseBLL, ITb_GysBLL
    {
        public List<Tb_Gys> GetList(System.Collections.Hashtable ht)
        {
            var list = this.DAL.QueryList<Tb_Gys>(ht);
            return list.ToList();
        }
    }
}
