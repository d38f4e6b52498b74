/*
 * Builds a SQL Server data layer from INI settings, makes sure the helper SQL functions and the
 * receive-goods stored procedure exist in the target database by running decrypted script files
 * from the script directory, then calls that procedure to fetch item rows. GetList is the entry
 * point: it calls Connection, which calls Init, so every GetList call rebuilds the DAL and may
 * redeploy scripts before reading. The ini key "maxdate" is state shared between runs: GetList
 * passes it as the lower bound for incremental reads and writes back the newest rq_create when
 * rows come back. SPTYPE and BMS are used for one read and then cleared, and every outcome travels
 * back as a BaseResult carrying Success, Message and Data.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using JalriMex.DBAPI.DAL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;

namespace JalriMex.DBAPI.BLL
{
    public class MSSQLBLL : BaseBLL, IBLL.IDBAPIBLL
    {
        /// <summary>
        /// Assigned only by Init, which Connection runs on every call; it stays null until then, so
        /// no DAL call may come before Connection.
        /// </summary>
        MSSQLDAL DAL;

        /// <summary>
        /// Joins SERVER, DATABASE, USERNAME and the password into the connection string as they
        /// stand; the stored PASSWORD goes through EncryptUtil.MD5Decrypt, and a blank one is left
        /// out of the decryption step.
        /// </summary>
        void Init()
        {
            var server = IniUtil.GetValue("SERVER");
            var database = IniUtil.GetValue("DATABASE");
            var username = IniUtil.GetValue("USERNAME");
            var password = IniUtil.GetValue("PASSWORD");

            var _password = string.Empty;

            if (!string.IsNullOrWhiteSpace(password))
            {
                _password = EncryptUtil.MD5Decrypt(password);
            }

            string connString = "Data Source = " + server + ";Initial Catalog = " + database + ";User Id = " + username + ";Password = " + _password + ";";

            this.DAL = new MSSQLDAL(connString);
        }

        /// <summary>
        /// Makes sure the helper functions and p_ai_receive_goods exist before any read. Success is
        /// false on a failed connection, a missing procedure in OTHER mode, a missing script file,
        /// a procedure that is absent after its script has run, or any exception.
        /// </summary>
        BaseResult Connection()
        {
            Init();
            BaseResult result = new BaseResult()
            {
                Success = true
            };

            // If the connection fails, no script is checked or run and the caller gets the failure
            // at once.
            bool isConn = this.DAL.Connection();
            if (!isConn)
            {
                result.Success = false;
                result.Message.Add("数据库连接失败");
                return result;
            }

            try
            {
                #region 扩展函数

                //扩展函数 加密文件
                var scriptfile_StrArrayLength = $@"{DirUtil.RtsDir}f_Get_StrArrayLength.rts";
                //扩展函数 加密文件
                var scriptfile_StrArrayStrOfIndex = $@"{DirUtil.RtsDir}f_Get_StrArrayStrOfIndex.rts";
                //扩展函数 加密文件
                var scriptfile_GetStr = $@"{DirUtil.RtsDir}f_table_get_strtostr.rts";

                //读取文件内容解密
                if (File.Exists(scriptfile_StrArrayLength))
                {
                    // ExecuteScalar returns null when sysobjects has no such row, so the script
                    // runs only when the function is absent; the drop just before the create only
                    // guards against a leftover object.
                    object obj = this.DAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayLength'");
                    if (obj == null)
                    {
                        //删除函数脚本
                        this.DAL.ExecuteNonQuery("if exists (select * from sysobjects where name='f_Get_StrArrayLength') drop function f_Get_StrArrayLength");

                        //文件内容
                        var fileText = TextUtil.ReadToFile(scriptfile_StrArrayLength);

                        //解密
                        var decryptText = EncryptUtil.MD5Decrypt(fileText);

                        //执行创建sql
                        this.DAL.ExecuteNonQuery(decryptText);
                    }
                }

                // This block and the next one act only once f_Get_StrArrayLength exists, so the
                // block above must run first. If that create failed, both are skipped on this call
                // and tried again on the next Connection.
                if (File.Exists(scriptfile_StrArrayStrOfIndex))
                {
                    //优先创建f_Get_StrArrayLength函数
                    object objLen = this.DAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayLength'");
                    object obj = this.DAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayStrOfIndex'");

                    if (objLen != null && obj == null)
                    {
                        //删除函数脚本
                        this.DAL.ExecuteNonQuery("if exists (select * from sysobjects where name='f_Get_StrArrayStrOfIndex') drop function f_Get_StrArrayStrOfIndex");

                        //文件内容
                        var fileText = TextUtil.ReadToFile(scriptfile_StrArrayStrOfIndex);

                        //解密
                        var decryptText = EncryptUtil.MD5Decrypt(fileText);

                        //执行创建sql
                        this.DAL.ExecuteNonQuery(decryptText);
                    }
                }

                if (File.Exists(scriptfile_GetStr))
                {
                    //应优先创建f_Get_StrArrayLength函数
                    object objLen = this.DAL.ExecuteScalar("select 1 from sysobjects where name='f_Get_StrArrayLength'");
                    object obj = this.DAL.ExecuteScalar("select 1 from sysobjects where name='f_table_get_strtostr'");

                    if (objLen != null && obj == null)
                    {
                        //删除函数脚本
                        this.DAL.ExecuteNonQuery("if exists (select * from sysobjects where name='f_table_get_strtostr') drop function f_table_get_strtostr");

                        //文件内容
                        var fileText = TextUtil.ReadToFile(scriptfile_GetStr);

                        //解密
                        var decryptText = EncryptUtil.MD5Decrypt(fileText);

                        //执行创建sql
                        this.DAL.ExecuteNonQuery(decryptText);
                    }
                }

                #endregion

                //文件时间检查
                string fullName = $@"{DirUtil.RtsDir}{IniUtil.GetValue("PATH").Replace(".sql", ".rts")}";

                //定制版本直接执行
                if (IniUtil.GetValue("CODE").ToUpper() == "OTHER")
                {
                    // In CODE OTHER mode nothing is deployed from file; the call succeeds only if
                    // the procedure already exists in the database.
                    object objp = this.DAL.ExecuteScalar("select 1 from sysobjects where name='p_ai_receive_goods'");
                    if (objp == null)
                    {
                        result.Success = false;
                        result.Message.Add("接口未联通");
                        return result;
                    }
                    else
                    {
                        result.Success = true;
                        result.Message.Add("保存成功");
                        return result;
                    }
                }
                else
                {
                    // fullName is PATH with ".sql" swapped for ".rts" under RtsDir, so PATH
                    // "recv.sql" gives "{RtsDir}recv.rts". A missing file fails the call even when
                    // the procedure already exists.
                    if (!File.Exists(fullName))
                    {
                        result.Success = false;
                        result.Message.Add("接口文件不存在");
                        return result;
                    }
                    else
                    {
                        //已存在，且文件时间比服务器时间早，不执行
                        if (this.DAL.ExecuteScalar("select 1 from sysobjects where name='p_ai_receive_goods';") != null)
                        {
                            //2000 不执行
                            object objN = this.DAL.ExecuteScalar("SELECT cast (SERVERPROPERTY('productversion') as varchar);");
                            // A product version that starts with "8." marks SQL Server 2000, which
                            // has no sys.objects, so there the date check is skipped and the
                            // procedure is rebuilt every time. A null version becomes "" and takes
                            // the date path.
                            string local = objN?.ToString() ?? "";
                            if (local.StartsWith("8."))
                            {
                                Log.Info("数据库版本为2000，过程每次执行覆盖");
                            }
                            else
                            {
                                //日期
                                object obj = this.DAL.ExecuteScalar("select modify_date from sys.objects where name='p_ai_receive_goods';");
                                string server = obj?.ToString() ?? "";

                                // If parsing fails, serverDT stays DateTime.MinValue, the local
                                // file counts as newer, and the procedure is redeployed; the
                                // string round trip depends on the current culture.
                                DateTime.TryParse(server, out DateTime serverDT);
                                //文件比较时间
                                FileInfo fileInfo = new FileInfo(fullName);
                                DateTime localDT = fileInfo.LastWriteTime;

                                Log.Info($@"服务器过程编辑日期：{serverDT}，本地文件编辑日期：{localDT}");

                                // Only a strictly later server date skips deployment; equal times
                                // still drop and recreate the procedure.
                                if (serverDT > localDT)
                                {
                                    Log.Info("服务器端过程比本地新，不执行本地文件");

                                    result.Success = true;
                                    result.Message.Add("保存成功");
                                    return result;
                                }
                            }
                        }

                        //删除过程脚本
                        this.DAL.ExecuteNonQuery("if exists (select * from sysobjects where name='p_ai_receive_goods') drop procedure p_ai_receive_goods");

                        //文件内容
                        string fileText = TextUtil.ReadToFile(fullName);

                        //解密
                        var decryptText = EncryptUtil.MD5Decrypt(fileText);

                        //执行创建sql
                        this.DAL.ExecuteNonQuery(decryptText);

                        // A script that runs without error but does not create the procedure ends
                        // here; errors raised by the script go to the catch below.
                        object obj22 = this.DAL.ExecuteScalar("select 1 from sysobjects where name='p_ai_receive_goods'");
                        if (obj22 == null)
                        {
                            Log.Info("创建过程失败");

                            result.Success = false;
                            result.Message.Add("连接成功，但无法读取数据");
                            return result;
                        }

                        result.Success = true;
                        result.Message.Add("保存成功");
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from file reads, decryption or SQL all end in one generic failure,
                // and functions already created earlier in this call are kept.
                Log.Info(ex);

                result.Success = false;
                result.Message.Add("执行过程失败");
                return result;
            }
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        public BaseResult GetList()
        {
            BaseResult result = new BaseResult
            {
                Success = true
            };

            // Replaces the initial result, so Success and Message now come from Connection.
            result = Connection();
            if (!result.Success)
            {
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }

            // rkrq_fromlong is 0 in both modes; only tmpmaxdate differs. READTYPE "0" blanks it
            // for a full read, and any other value keeps the saved maxdate as the incremental
            // bound.
            long rkrq_fromlong = 0;

            var tmpmaxdate = IniUtil.GetValue("maxdate");

            var readtype = IniUtil.GetValue("READTYPE");

            DataTable sourceData;

            if (readtype == "0")
            {
                Log.Info("全部更新");
                rkrq_fromlong = 0;
                tmpmaxdate = "";
            }
            else
            {
                Log.Info("增量更新");
            }

            try
            {
                var shop = IniUtil.GetValue("SHOP");
                var group = IniUtil.GetValue("GROUP");
                // ytj is "1" only when UPDATE_SP_TJ is exactly "1"; any other value, including
                // empty, gives "0".
                var ytj = IniUtil.GetValue("UPDATE_SP_TJ") == "1" ? "1" : "0";

                //替换分号(；)为（;）以及（，）为（;）以及（|）为（;）
                if (!string.IsNullOrEmpty(group))
                {
                    // Example: "A,B|C；D" becomes "A;B;C;D", so group adds no ASCII comma to the
                    // comma-separated parameter built below.
                    group = group.Replace("；", ";").Replace(",", ";").Replace("|", ";");
                }

                var sptype = IniUtil.GetValue("SPTYPE");
                var bms = IniUtil.GetValue("BMS");

                // One positional string sent as a single parameter. A full read with SHOP "S1",
                // GROUP "G1;G2", ytj "0" and empty SPTYPE and BMS gives
                // "0,,S1,G1;G2,0,,0,,0,esl,,".
                var para = $@"{rkrq_fromlong},{tmpmaxdate},{shop},{group},0,,0,,{ytj},esl,{sptype},{bms}";
                var sql = "exec p_ai_receive_goods @para";

                //清除2个参数(商品筛选、报名输入)
                IniUtil.SetValue("SPTYPE",null);
                IniUtil.SetValue("BMS",null);

                Log.Info($@"调用存储过程：{sql} '{para}'");

                //执行SQL
                sourceData = DAL.ExecuteDataTable(sql, new[] { new SqlParameter("@para", para) });
            }
            catch (Exception ex)
            {
                // A failed read returns the exception message and leaves maxdate untouched, so the
                // next incremental run uses the same bound.
                result.Success = false;
                result.Message.Add(ex.Message);
                return result;
            }

            // An empty result counts as success, and maxdate is not changed.
            if (sourceData == null || sourceData.Rows.Count <= 0)
            {
                result.Success = true;
                result.Message.Add("没有需要同步的商品数据");
                return result;
            }

            var list = ListUtil.ToList<Items>(sourceData);

            foreach (var t in list)
            {
                // Every row gets a new GUID on every call, so id is not stable between runs; id_sp
                // falls back to it when empty.
                t.id = Guid.NewGuid().ToString();

                if (string.IsNullOrEmpty(t.id_sp))
                {
                    t.id_sp = t.id;
                }

                // All four prices are passed through DecimalExtension.Digit with 2 digits.
                t.dj_hy = DecimalExtension.Digit(t.dj_hy, 2);
                t.dj_ls = DecimalExtension.Digit(t.dj_ls, 2);
                t.dj_ls_old = DecimalExtension.Digit(t.dj_ls_old, 2);
                t.dj_tj = DecimalExtension.Digit(t.dj_tj, 2);
            }

            result.Data = list;
            result.Message.Add("获取数据成功共" + list.Count + "条");

            //取最大时间并写入到配置中
            var sortByDesc = list.OrderByDescending(t => t.rq_create).FirstOrDefault();

            var date = sortByDesc?.rq_create;
            IniUtil.SetValue("maxdate", date);

            return result;
        }
    }
}
