/*
 * Reads goods records from an ODBC data source named by a DSN and returns them as Items in a
 * BaseResult. The static ODBCDAL property builds one shared connection object from INI settings.
 * Connection clears that object first, so each call picks up the current settings, and then
 * prepares the data: for any CODE other than YUNPOS it runs a decrypted script that recreates the
 * v_ai_receive_goods view. GetList must go through Connection before it queries, and then selects
 * from that view or, for YUNPOS or an empty CODE, straight from tb_shopsp.
 */
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace JalriMex.DBAPI.BLL
{
    public class DSNBLL : BaseBLL, IDBAPIBLL
    {
        /// <summary>
        /// Shared across all instances; null means the next read of ODBCDAL builds a new one.
        /// </summary>
        private static DAL.ODBCDAL _ODBCDAL;
        private static DAL.ODBCDAL ODBCDAL
        {
            get
            {
                if (_ODBCDAL == null)
                {
                    string CODE = IniUtil.GetValue("CODE");
                    string username = string.Empty, password = string.Empty, dataSource = string.Empty, connectionString = string.Empty;
                    // CODE is compared case-insensitively, so yunpos, YunPos and YUNPOS all take
                    // the fixed-login branch, as does a missing or empty CODE.
                    if (!string.IsNullOrEmpty(CODE) && !CODE.ToUpper().Equals("YUNPOS"))
                    {
                        string DATABASE = IniUtil.GetValue("DATABASE");
                        string USERNAME = IniUtil.GetValue("USERNAME");
                        string PASSWORD = IniUtil.GetValue("PASSWORD");
                        string deCodePassword = string.Empty;
                        if (!string.IsNullOrEmpty(PASSWORD))
                        {
                            // The INI holds the password in the form EncryptUtil.MD5Encrypt
                            // produces; an empty value leaves the password empty rather than being
                            // decrypted.
                            deCodePassword = EncryptUtil.MD5Decrypt(PASSWORD);
                        }
                        dataSource = DATABASE;
                        password = deCodePassword;
                        username = USERNAME;
                    }
                    else
                    {
                        dataSource = "yunpos";
                        password = "<DB_PASSWORD>";
                        username = "dba";
                    }
                    // DATABASE goes into the DSN slot, so it must name a configured ODBC data
                    // source, e.g. DSN=shopdb with Uid and Pwd taken from the INI.
                    connectionString = string.Format("Uid={0};Pwd={1};DSN={2}", username, password, dataSource);
                    _ODBCDAL = new DAL.ODBCDAL(connectionString);
                }
                return _ODBCDAL;
            }
        }

        private BaseResult Connection()
        {
            BaseResult rt = new BaseResult() { Success = true };
            // Dropping the cached object forces the property to rebuild it from the INI, so
            // changed settings take effect on the next connect.
            _ODBCDAL = null;
            if (!ODBCDAL.Connection())
            {
                rt.Message.Add("连接失败");
                rt.Success = false;
                return rt;
            }
            else
            {
                string CODE = IniUtil.GetValue("CODE");
                if (!string.IsNullOrEmpty(CODE) && !CODE.ToUpper().Equals("YUNPOS"))
                {
                    // The INI Path names a .sql file, but its encrypted .rts counterpart in RtsDir
                    // is read instead, e.g. Path goods.sql becomes RtsDir + goods.rts.
                    string path = DirUtil.RtsDir + IniUtil.GetValue("Path").Replace(".sql", ".rts");
                    if (!File.Exists(path))
                    {
                        rt.Success = false;
                        rt.Message.Add("接口文件不存在");
                        return rt;
                    }
                    try { ODBCDAL.ExecuteNonQuery("drop view v_ai_receive_goods"); } catch (Exception ex) { Log.Info(ex); } // a new database has no view yet
                    var ansiSql = TextUtil.ReadToFile(path);
                    var deCodeSql = EncryptUtil.MD5Decrypt(ansiSql);
                    // The decrypted script is expected to create v_ai_receive_goods; an error here
                    // is not caught in this method.
                    ODBCDAL.ExecuteNonQuery(deCodeSql);
                    // ExecuteScalar yields null when sysobjects has no such row, and
                    // Convert.ToInt32(null) is 0, so a missing view takes the failure branch.
                    int exitsView = Convert.ToInt32(ODBCDAL.ExecuteScalar("select 1 from sysobjects where name='v_ai_receive_goods'"));
                    if (exitsView == 0)
                    {
                        rt.Success = false;
                        rt.Message.Add("连接成功，但无法读取数据");
                        Log.Info("创建视图失败");
                        return rt;
                    }
                    else
                    {
                        rt.Success = true;
                        rt.Message.Add("保存成功");
                    }
                }
                rt.Message.Add("保存成功");
            }
            return rt;
        }

        public BaseResult GetList()
        {
            var rt = new BaseResult() { Success = true };
            rt = Connection();
            if (!rt.Success)
            {
                return rt;
            }
            var code = IniUtil.GetValue("CODE");
            List<Model.Items> items = new List<Model.Items>();
            DataTable dt = null;
            long nlast = 0;
            if (!string.IsNullOrEmpty(code) && !code.ToUpper().Equals("YUNPOS"))
            {
                try
                {
                    var SQL = "select * from v_ai_receive_goods  ";
                    Log.Info("执行查询：" + SQL);
                    dt = ODBCDAL.ExecuteDataTable(SQL);
                }
                catch (Exception ex)
                {
                    Log.Info(ex);
                    rt.Success = false;
                    // Messages from Connection are discarded so the caller sees only the query
                    // error.
                    rt.Message.Clear();
                    rt.Message.Add(ex.Message);
                    return rt;
                }
            }
            else
            {
                // nlast is 0, so the filter reads nlast>0 or nlast=0 and keeps every row whose
                // flag_czfs is 1 or 2.
                dt = ODBCDAL.ExecuteDataTable($"select id,mc,barcode,dj_ls,flag_czfs,yxq,zjm,bm,bm as plu,nlast,id_spfl,id_kcsp,id_shop,id_sp,gg,dw,cd,zhl,flag_state,flag_delete from tb_shopsp where flag_czfs in (1, 2) and (nlast>{nlast} or nlast=0)");
            }
            // No rows leave an empty list, which is still returned as a success with a count of 0.
            if (dt != null && dt.Rows.Count > 0)
            {
                items = ListUtil.ToList<Items>(dt);
            }
            rt.Data = items;
            rt.Message.Add($"读取数据成功{items.Count}条");

            return rt;
        }

    }
}
