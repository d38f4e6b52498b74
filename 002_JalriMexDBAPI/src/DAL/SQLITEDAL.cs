/*
 * Runs SQLite commands using the public _conn string, which has to be set before any call. Each
 * method creates and disposes its own connection or adapter. The methods take SqlParameter values,
 * which AddParameters copies into SQLite parameters. Exceptions pass up to the caller.
 */
using JalriMex.DBAPI.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace JalriMex.DBAPI.DAL
{
    /// <summary>
    /// SQLITE数据库访问
    /// </summary>
    public class SQLITEDAL
    {
        /// <summary>
        /// No constructor sets this, so it starts null until the caller assigns it; every method
        /// reads it afresh, so a change applies from the next call.
        /// </summary>
        public string _conn { set; get; }
        /// <summary>
        /// 执行NonQuery操作
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行状态</returns>
        public int ExecuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(_conn))
                {
                    using (SQLiteCommand command = connection.CreateCommand())
                    {
                    connection.Open();
                        command.CommandText = sql;
                        // Parameters are copied after CreateCommand and before execution; only the
                        // name and value of each SqlParameter carry over.
                        AddParameters(command.Parameters, parameters);

                    return command.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        /// <summary>
        /// 执行查询语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行状态</returns>
        public object ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(_conn))
                {
                    using (SQLiteCommand command = connection.CreateCommand())
                    {
                    connection.Open();
                    command.CommandText = sql;
                    AddParameters(command.Parameters, parameters);
                    return command.ExecuteScalar();
                }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 执行查询，并返回查询结果
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataTable类型结果</returns>
        public DataTable ExecuteDataTable(string sql, params SqlParameter[] parameters)
        {
            try
            {
                // Because it is built from the connection string, the adapter opens and closes its
                // own connection during Fill.
                using (SQLiteDataAdapter dap = new SQLiteDataAdapter(sql, _conn))
                {
                    DataTable table = new DataTable();
                    AddParameters(dap.SelectCommand.Parameters, parameters);
                    dap.Fill(table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static void AddParameters(SQLiteParameterCollection target, SqlParameter[] parameters)
        {
            foreach (SqlParameter p in parameters)
            {
                target.AddWithValue(p.ParameterName, p.Value);
            }
        }
    }
}
