/*
 * Returns Tb_Gys records by passing the Hashtable filters to DAL.QueryList and materializing the
 * results into a list.
 */
using System.Collections.Generic;
using System.Collections;
using JalriMex.LabelBuild.Model;
using System.Linq;
using JalriMex.IBLL;
using System.Windows.Forms;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.BLL {
    public class Tb_GysBLL : BaseBLL, ITb_GysBLL {
        public List<Tb_Gys> GetList(Hashtable ht) {
            return DAL.QueryList<Tb_Gys>(ht).ToList();
        }
    }
}
