/*
 * Runs SQL Server commands from one connection string. Each method opens its own SqlConnection,
 * attaches the caller's parameters, runs one command and disposes the connection, so nothing stays
 * open between calls. Exceptions pass up to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace JalriMex.DBAPI.DAL
{
    /// <summary>
    /// MSSQL数据库访问
    /// </summary>
    public class MSSQLDAL
    {
        /// <summary>
        /// Static, so every MSSQLDAL shares one value; constructing another instance with a
        /// different string changes the target of all existing instances.
        /// </summary>
        private static string _conn { set; get; }

        public MSSQLDAL(string conn)
        {
            _conn = conn;
        }
        /// <summary>
        /// 检测数据库连接
        /// </summary>
        /// <returns></returns>
        public bool Connection()
        {
            // Opening is the actual test: a failed Open throws instead of returning false, and
            // disposing the connection at the end closes it again.
            using (SqlConnection connection = new SqlConnection(_conn))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                if (connection.State == ConnectionState.Open)
                { return true; }
                else
                {
                    return false;
                }
            }
        }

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
                using (SqlConnection connection = new SqlConnection(_conn))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        command.CommandText = sql;
                        command.Parameters.AddRange(parameters);

                        // Returns the affected row count; ADO.NET reports -1 for statements such
                        // as SELECT.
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
                using (SqlConnection connection = new SqlConnection(_conn))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();
                        command.CommandText = sql;
                        command.Parameters.AddRange(parameters);
                        // Returns the first column of the first row, null when there are no rows,
                        // and DBNull.Value when that cell is SQL NULL.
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
                // The adapter gets the connection string, so Fill opens and closes its own
                // connection; with no parameters passed, params yields an empty array and AddRange
                // adds nothing.
                using (SqlDataAdapter dap = new SqlDataAdapter(sql, _conn))
                {
                    DataTable table = new DataTable();
                    dap.SelectCommand.Parameters.AddRange(parameters);
                    dap.Fill(table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
