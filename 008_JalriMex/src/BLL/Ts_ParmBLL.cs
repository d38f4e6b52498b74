/*
 * Reads system settings and data-permission flags, with fixed results used when no value is found
 * or the query throws.
 */
using System;
using JalriMex.LabelBuild.Model;
using System.Linq;
using JalriMex.IBLL;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model.Create;
using JalriMex.LabelBuild.Utility;
using JalriMex.API.API_Resources;
using JalriMex.LabelBuild.Model.ToPrint;
using JalriMex.DAL;
using JalriMex.API.API_Print;
using JalriMex.LabelBuild.Model.Enums;
using System.Net.WebSockets;
using Save = JalriMex.API.API_Print.Save;
using JalriMex.API.API_FocusSizeMixTags;
using JalriMex.API.API_OpenECard;

namespace JalriMex.BLL {
    public class Ts_ParmBLL : BaseBLL,ITs_ParmBLL {
        /// <summary>
        /// Parses the parmvalue of the matching Ts_Parm row. A missing row, non-numeric text, zero
        /// or a negative number gives 2, so "3" returns 3 and "abc" returns 2.
        /// </summary>
        public int GetDigitValue(string parmcode) {
            try {
                var model = DAL.GetItem<Ts_Parm>(new { parmcode });
                var val = model?.parmvalue;
                int.TryParse(val ?? "", out var digit);
                if(digit <= 0) digit = 2;
                return digit;
            } catch(Exception ex) {
                // Any exception is swallowed here, and the method still returns the default of 2.
                var msg = ex.Message;
            }
            return 2;
        }
        /// <summary>
        /// Returns false when any non-deleted row links one of the id_user member's non-deleted
        /// roles to this flag_lx. It returns true when no row is found or when the query throws.
        /// </summary>
        public bool GetDataAuthen(string flag_lx) {
            try {
                var val = DAL.Get("select flag_lx from tb_role_dataauthority where id_role in (select id_role from tb_user_role where id_user = @id_user and flag_delete = 0) and flag_delete = 0 and flag_lx = @flag_lx", new { id_user, flag_lx });
                if(val != null) {
                    return false;
                }
            } catch(Exception ex) {
                var msg = ex.Message;
            }
            return true;
        }
    }
}
