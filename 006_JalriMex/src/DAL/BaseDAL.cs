/*
 * Gives the program typed reads and writes on a local SQLite file. CreateConnection resolves the
 * file through the overridable DataBase, seeds a brand-new main file from the embedded script, and
 * returns a closed connection. Run opens that connection, applies one operation and disposes it,
 * so the only connection kept between calls is the one GetConnection caches. Conditions arrive as
 * dictionaries, hashtables or plain objects and are flattened by Where. QueryList pages in memory
 * after the query has run.
 */
using Dapper;
using JalriMex.IDAL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace JalriMex.DAL
{
    /// <summary>
    /// The local SQLite database (DirUtil.DataBase) through SqlMapperExtensions and Dapper. Each call
    /// opens its own connection; a new database file first gets the base tables (dbmain.sql).
    /// </summary>
    public class BaseDAL : IBaseDAL
    {
        private SQLiteConnection _connection;

        /// <summary>
        /// The database file this DAL works on.
        /// </summary>
        protected virtual string DataBase => DirUtil.DataBase;

        /// <summary>
        /// An unopened connection; the base tables are created first when the main file is new.
        /// </summary>
        protected SQLiteConnection CreateConnection()
        {
            // SQLite opens the file itself, so the path must use this system's separators.
            string file = DataBase.Replace('\\', Path.DirectorySeparatorChar);
            // Only the main file is seeded. A derived class whose DataBase points elsewhere
            // (MiddleDAL with DBMain set) gets a new empty file, and an existing file is never run
            // through the script again.
            bool create = !File.Exists(file) && file == DirUtil.DataBase.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var conn = new SQLiteConnection($"Data Source={file};Version=3;Default Timeout=30;");
            if (create)
            {
                // The script is embedded in this assembly under exactly this resource name, so
                // renaming the resource or its namespace stops a new main file from getting its
                // tables.
                using (var stream = typeof(BaseDAL).Assembly.GetManifestResourceStream("JalriMex.DAL.dbmain.sql"))
                using (var reader = new StreamReader(stream))
                {
                    conn.Open();
                    conn.Execute(reader.ReadToEnd());
                    // Closed again so that every caller receives the connection unopened, which is
                    // what Run expects before it calls Open.
                    conn.Close();
                }
            }
            return conn;
        }

        /// <summary>
        /// Each call gets its own connection, disposed as soon as func returns, so func must read
        /// everything it needs before returning. A lazy sequence enumerated later would meet a
        /// closed connection, which is why the list methods call ToList inside.
        /// </summary>
        private T Run<T>(Func<SQLiteConnection, T> func)
        {
            using (var conn = CreateConnection())
            {
                conn.Open();
                return func(conn);
            }
        }

        public DataTable GetSchema() => Run(conn => conn.GetSchema("Tables"));

        public int VACUUM() => Run(conn => conn.Execute("VACUUM"));

        /// <summary>
        /// Unlike the other members, this returns an unopened connection that outlives the call.
        /// The caller opens it, and later calls return that same instance.
        /// </summary>
        public IDbConnection GetConnection() => _connection ?? (_connection = CreateConnection());

        public int Execute(string sql, object param = null) => Run(conn => conn.Execute(sql, param));

        public int Insert<TModel>(TModel model) where TModel : class, new() => Run(conn => conn.Insert(model));

        public int BatchInsert<TModel>(IEnumerable<TModel> list) where TModel : class, new() => Run(conn => conn.BatchInsert(list));

        public bool Delete<TModel>(TModel model) where TModel : class, new() => Run(conn => conn.Delete(model));

        public bool Update<TModel>(TModel model) where TModel : class, new() => Run(conn => SqlMapperExtensions.Update(conn, model));

        public int Count<TModel>(object param = null) where TModel : class, new() => Run(conn => conn.Count<TModel>(param));

        /// <summary>
        /// param goes through Where, so a mark key is dropped. For example, new
        /// ConditionDy&lt;string&gt;("x") becomes the single condition parmcode = "x".
        /// </summary>
        public T GetItem<T>(object param) => Run(conn => conn.QueryModel<T>((object)Where(param)));

        /// <summary>
        /// No conditions are sent; predicate picks the first match in memory, or default(T) when
        /// nothing matches.
        /// </summary>
        public T GetItem<T>(Func<T, bool> predicate) => Run(conn => conn.QueryList<T>((object)null).FirstOrDefault(predicate));

        public DataTable GetDataTable(string sql) => Run(conn => conn.GetDataTable(sql));

        public object Get(string sql, object param = null) => Run(conn => conn.ExecuteScalar(sql, param));

        /// <summary>
        /// The conditions of param; its pageSize/pageNumber (from 1) keys take one page, pageSize 0 all rows.
        /// </summary>
        public IEnumerable<TResult> QueryList<TResult>(object param = null)
        {
            var where = Where(param);
            int pageSize = 0, pageNumber = 1;
            if (where != null && where.ContainsKey("pageSize"))
            {
                where = new Dictionary<string, object>(where);
                // Convert.ToInt32 accepts numbers or numeric strings. Both paging keys are then
                // removed so they are not sent as column conditions.
                pageSize = Convert.ToInt32(where["pageSize"]);
                if (where.ContainsKey("pageNumber")) pageNumber = Convert.ToInt32(where["pageNumber"]);
                where.Remove("pageSize");
                where.Remove("pageNumber");
            }
            var list = Run(conn => conn.QueryList<TResult>((object)where).ToList());
            // Example: pageSize 20 with pageNumber 3 skips 40 rows and keeps rows 41 to 60.
            // pageSize without pageNumber takes the first page, and pageSize 0 keeps every row.
            return pageSize > 0 ? list.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList() : list;
        }

        /// <summary>
        /// param as a dictionary of conditions, without "mark", which callers pass beside the columns.
        /// </summary>
        private static IDictionary<string, object> Where(object param)
        {
            // A dictionary is copied, a Hashtable is converted, and any other object contributes
            // each public property as a name and value. Because of the copy, removing mark never
            // changes the caller's dictionary.
            var where = param == null ? null : new Dictionary<string, object>(param as IDictionary<string, object> ?? (param is System.Collections.Hashtable ht ? ht.ToDictionary()
                : param.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(param, null))));
            where?.Remove("mark");
            return where;
        }

        public IEnumerable<TResult> QueryList<TResult>(string sql) => Run(conn => conn.QueryList<TResult>(sql, null, (IDbTransaction)null).ToList());

        public PageData<TResult> PageList<TResult>(PageParameters parameters, object param) where TResult : class, new()
        {
            return Run(conn =>
            {
                var page = conn.PageList<TResult>(parameters, param);
                // Materialized before Run disposes the connection, so Data stays readable on the
                // returned page.
                page.Data = page.Data.ToList();
                return page;
            });
        }

        public void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            Run(conn =>
            {
                conn.ExecTransaction(action, isolation);
                return 0;
            });
        }

        public bool GetColumnExist(string tableName, string columnName)
        {
            return Run(conn => conn.Query<TableInfo>($"PRAGMA table_info('{tableName.Replace("'", "''")}')").Any(c => string.Equals(c.name, columnName, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
