/*
 * Contracts for the data access layer: schema reading and VACUUM, raw SQL, generic insert, delete,
 * update and count on model classes, querying, paging, and transactions.
 */
using JalriMex.LabelBuild.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace JalriMex.IDAL
{
    public interface IBaseDAL
    {
        DataTable GetSchema();
        int VACUUM();
        IDbConnection GetConnection();

        int Execute(string sql, object param = null);
        int Insert<TModel>(TModel model) where TModel : class, new();
        int BatchInsert<TModel>(IEnumerable<TModel> list) where TModel : class, new();
        bool Delete<TModel>(TModel model) where TModel : class, new();
    
        bool Update<TModel>(TModel model) where TModel : class, new();
        int Count<TModel>(object param = null) where TModel : class, new();

        T GetItem<T>(object param);
        DataTable GetDataTable(string sql);
        object Get(string sql, object param = null);
    
        IEnumerable<TResult> QueryList<TResult>(object param = null);
        IEnumerable<TResult> QueryList<TResult>(string sql);
        /// <summary>
        /// Returns one page of TResult described by the page parameters and a filter object.
        /// </summary>
        PageData<TResult> PageList<TResult>(PageParameters parameters, object param)
           where TResult : class, new();

        /// <summary>
        /// The action receives the connection and its transaction; isolation defaults to
        /// ReadCommitted when omitted.
        /// </summary>
        void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted);
    }

    /// <summary>
    /// Adds a settable DBMain name on top of every IBaseDAL operation.
    /// </summary>
    public interface IMiddleDAL : IBaseDAL
    {
        string DBMain { get; set; }

    }
}
