/*
 * Reads a numeric precision setting and checks a user's data-authority flag.
 */
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Linq;

namespace JalriMex.BLL
{
    public class Ts_ParmBLL : BaseBLL, ITs_ParmBLL
    {

        /// <summary>
        /// 数字精确
        /// </summary>
        /// <param name="parmcode">参数编号</param>
        public int GetDigitValue(string parmcode)
        {
            try
            {
                string parmvalue = this.DAL.GetItem<Ts_Parm>(new ConditionDy<string>(parmcode))?.parmvalue;
                // Missing, non-numeric, zero or negative values fall back to 2, e.g. "4" gives 4
                // and "abc" gives 2; a query error also returns 2.
                int.TryParse(parmvalue ?? "", out int digit);
                if (digit <= 0)
                {
                    digit = 2;
                }
                return digit;
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
            }

            return 2;
        }

        /// <summary>
        /// 用户是否授权打印、补打
        /// </summary>
        public bool GetDataAuthen(string flag_lx)
        {
            try
            {
                // Returns false when any undeleted role of id_user has an undeleted authority row
                // with this flag_lx. It returns true when no such row is found or when the query
                // throws.
                var dr = this.DAL.Get(@"select flag_lx from tb_role_dataauthority where id_role in (select id_role from tb_user_role where id_user = @id_user and flag_delete = 0) and flag_delete = 0 and flag_lx =@flag_lx", new { id_user, flag_lx });
                if (dr != null)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
            }
            return true;
        }
    }
}
