using JalriMex.LabelBuild.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace JalriMex.IDAL
{
    /// <summary>
    /// Generic data access shared by the DAL classes.
    /// </summary>
    public interface IBaseDAL
    {
        #region 基础数据库操作

        DataTable GetSchema();
        /// <summary>
        /// Rebuilds the database file to reclaim space; returns an int.
        /// </summary>
        int VACUUM();
        /// <summary>
        /// Returns the underlying connection.
        /// </summary>
        IDbConnection GetConnection();

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        int Execute(string sql, object param = null);
        #endregion
        #region Model操作

        /// <summary>
        /// 插入数据到表中
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="model"></param>
        /// <returns> number of rows affected (Or the SCOPE_IDENTITY() if it's available) </returns>
        int Insert<TModel>(TModel model) where TModel : class, new();

        /// <summary>
        /// 批量将数据插入到指定表中
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        int BatchInsert<TModel>(IEnumerable<TModel> list) where TModel : class, new();

        /// <summary>
        /// 根据查询条件删除一条数据
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="model"></param>
        /// <returns> true if the command was successful; othwise false </returns>
        bool Delete<TModel>(TModel model) where TModel : class, new();

        /// <summary>
        /// 根据查询条件更新指定Model
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="model"></param>
        /// <returns> true if the command was successful; othwise false </returns>
        bool Update<TModel>(TModel model) where TModel : class, new();


        /// <summary>
        /// 根据查询条件获取Model数量
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="param">查询条件</param>
        /// <returns> 数量 </returns>
        int Count<TModel>(object param = null) where TModel : class, new();

        /// <summary>
        /// 根据T返回一个Model
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <returns></returns>
        T GetItem<T>(object param);

        /// <summary>
        /// 返回第一个满足条件的Model
        /// </summary>
        T GetItem<T>(Func<T, bool> predicate);

        #endregion

        #region 数据获取

        /// <summary>
        /// 执行SQL获取DataTable对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        DataTable GetDataTable(string sql);

        /// <summary>
        /// Returns a single value from the query, with optional parameters.
        /// </summary>
        object Get(string sql, object param = null);

        /// <summary>
        /// The table is picked from TResult, so no SQL text is passed.
        /// </summary>
        IEnumerable<TResult> QueryList<TResult>(object param = null);

        /// <summary>
        /// Runs the given SQL and maps each row to TResult.
        /// </summary>
        IEnumerable<TResult> QueryList<TResult>(string sql);

        /// <summary>
        /// Returns one page of TResult, as set by the paging parameters and the filter.
        /// </summary>
        PageData<TResult> PageList<TResult>(PageParameters parameters, object param) where TResult : class, new();

        #endregion

        #region 事物操作

        /// <summary>
        /// Runs the action inside one transaction on a shared connection; the default isolation is
        /// ReadCommitted.
        /// </summary>
        void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted);
    #endregion

    /// <summary>
    /// Reports whether columnName exists in tableName.
    /// </summary>
    bool GetColumnExist(string tableName, string columnName);
    }
}
