/*
 * Runs ODBC commands over one OdbcConnection that the instance owns and keeps open between calls.
 * Each method opens it when Closed, closes and reopens it when Broken, and otherwise uses it as
 * found. ExecuteDataTable closes the connection on failure so the next call reopens it, and
 * Connection reports open failures as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace JalriMex.DBAPI.DAL
{
    /// <summary>
    /// ODBC数据库访问
    /// </summary>
    public class ODBCDAL
    {
        /// <summary>
        /// Owned by this instance and built from the connection string given to the constructor.
        /// </summary>
        private OdbcConnection connection;

        public ODBCDAL(string conn)
        {
            connection = new OdbcConnection(conn);
        }

        /// <summary>
        /// 执行NonQuery操作
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行状态</returns>
        public int ExecuteNonQuery(string sql, params OdbcParameter[] parameters)
        {
            try
            {
                using (OdbcCommand command = connection.CreateCommand())
                {
                    // Only Closed and Broken are handled; any other state, such as Open, passes
                    // straight to the command.
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    else if (connection.State == ConnectionState.Broken)
                    {
                        // A Broken connection has to be closed before Open can succeed on it
                        // again.
                        connection.Close();
                        connection.Open();
                    }
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);

                    // The connection is not closed afterwards, so it stays open for the next call.
                    return command.ExecuteNonQuery();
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
        public object ExecuteScalar(string sql, params OdbcParameter[] parameters)
        {
            try
            {
                using (OdbcCommand command = connection.CreateCommand())
                {
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    else if (connection.State == ConnectionState.Broken)
                    {
                        connection.Close();
                        connection.Open();
                    }
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);
                    // Returns the first column of the first row, or null when no row comes back;
                    // the connection again stays open.
                    return command.ExecuteScalar();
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
        /// <returns>DataTable类型结果</returns>
        public DataTable ExecuteDataTable(string sql)
        {
            try
            {
                if (connection.State == ConnectionState.Closed) connection.Open();
                else if (connection.State == ConnectionState.Broken)
                {
                    connection.Close();
                    connection.Open();
                }
                DataTable table = new DataTable();
                // This method takes no parameters, so any values have to be written into the SQL
                // text. Fill leaves an already open connection open.
                OdbcDataAdapter dap = new OdbcDataAdapter(sql, connection);
                dap.Fill(table);
                return table;
            }
            catch (Exception ex)
            {
                // Closing after a failure means the next call finds the connection Closed and
                // opens it again.
                connection.Close();
                throw ex;
            }
        }
        /// <summary>
        /// 检测连接
        /// </summary>
        /// <returns></returns>
        public bool Connection()
        {
            try
            {
                // Open only when needed; an already open connection is reused.
                if (connection.State == ConnectionState.Closed) connection.Open();
                else if (connection.State == ConnectionState.Broken)
                {
                    connection.Close();
                    connection.Open();
                }
            }
            catch
            {
                // Any error while opening becomes false, so callers get no exception detail.
                return false;
            }
            // After a successful Open the state is Open; this check also covers a state the
            // branches above left unchanged.
            if (connection.State == ConnectionState.Open)
            { return true; }
            else
            {
                return false;
            }
        }
    }
}
