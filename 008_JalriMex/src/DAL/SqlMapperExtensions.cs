/*
 * Extension methods on IDbConnection that build SQL text from entity types and filter objects and
 * run it through Dapper. Insert, Update and Delete get column, table and key names by reflection
 * over attributes, and cache them in static dictionaries shared by every call. The query, count
 * and paging methods first turn a filter object, dictionary or Hashtable into condition values
 * with PackingObjToDict. BuildConditionSql then writes the WHERE clause and swaps the original
 * keys for generated parameter names in that same dictionary, so the dictionary must be bound only
 * after the clause is built. Paging emits a page query plus a count query for SQLite or SQL
 * Server, and the transaction helpers commit or roll back around a delegate.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Dapper;
using System.Dynamic;
using System.Data.Common;
using System.Linq;


namespace JalriMex.DAL
{
    /// <summary>
    /// All caches here are static and keyed by type, so once a type is first used, its table,
    /// column and key names stay fixed for the life of the process.
    /// </summary>
    public static class SqlMapperExtensions
    {

        /// <summary>
        /// 插入一行数据
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="entityToInsert">数据实体</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>影响的行数</returns>
        public static int Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null, int? commandTimeout = null)
        where T : class
        {
            var type = typeof(T);
            // Flag 0 selects the insert column list, which leaves out IsInc properties and those
            // ignored for insert, so the database fills those columns itself; each remaining
            // column binds to the entity property of the same name.
            var names = GetPropertyNames(type, 0);
            var allNames = string.Join(",", names.ToArray());
            var paramNames = string.Join(",", names.Select(p => "@" + p).ToArray());
            // For a type Order with an IsInc Id and a Name property, this gives 'insert into Order
            // (Name) values (@Name);'. The table name comes from TableAttribute when present, and
            // the result is the affected row count.
            var sql = "insert into " + GetTableName(type) + " (" + allNames + ") values (" + paramNames + ");";
            return connection.Execute(sql, entityToInsert, transaction, commandTimeout);
        }

        /// <summary>
        /// Inserts in pages of ps entities. Dapper runs the single-row statement once for each
        /// element of a sequence parameter, and the affected counts of all pages are summed.
        /// </summary>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> entitysToInsert, int ps = 500, IDbTransaction transaction = null, int? commandTimeout = null)
        where T : class
        {
            var type = typeof(T);
            var names = GetPropertyNames(type, 0);
            string allNames = string.Join(",", names.ToArray());
            string paramNames = string.Join(",", names.Select(p => "@" + p).ToArray());
            string sql = "insert into " + GetTableName(type) + " (" + allNames + ") values (" + paramNames + ");";

            int pi = 1;
            // Page count, rounded up: 1201 entities with ps 500 give 3 pages of 500, 500 and 201.
            // The source is counted here and enumerated again by Skip for every page, so it has to
            // yield the same items each time it is read.
            double total = Math.Ceiling(entitysToInsert.Count() * 1.0d / ps);
            int ei = 0;
            for (int i = 0; i < total; i++)
            {
                // pi starts at 1, so the first page skips nothing; pi advances in step with i.
                var toInsert = entitysToInsert.Skip((pi - 1) * ps).Take(ps);

                ei += connection.Execute(sql, toInsert, transaction, commandTimeout);
                pi++;
            }

            return ei;
        }

        /// <summary>
        /// 根据主键删除数据行
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="entityToDelete">数据实体</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>返回是否成功</returns>
        public static bool Delete<T>(this IDbConnection connection, T entityToDelete, IDbTransaction transaction = null, int? commandTimeout = null)
        where T : class
        {
            var type = typeof(T);

            // GetPrimaryKey throws when no property has IsPKey. Only the key value is read from
            // entityToDelete, through its property of that name.
            string pKeyName = GetPrimaryKey(type);

            string deleteSql = "delete from " + GetTableName(type) + " where " + pKeyName + " = @" + pKeyName;
            // A key matching no row gives false, not an exception.
            return connection.Execute(deleteSql, entityToDelete, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 根据主键标识更新单个数据行
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="entityToUpdate">数据实体</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>返回是否成功</returns>
        public static bool Update<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null, int? commandTimeout = null)
        where T : class
        {
            var type = typeof(T);
            // Flag 1 uses the separately cached update list, which leaves out IsInc properties and
            // those ignored for update. A key property without such settings stays in the SET list
            // and is written back with its own value.
            var names = GetPropertyNames(type, 1); //获得更新的字段

            var sb = new StringBuilder(); //拼接更新语句
            sb.Append("update ").Append(GetTableName(type)).Append(" set ");
            sb.Append(string.Join(",", names.Select(p => p + "= @" + p).ToArray()));

            string pKeyName = GetPrimaryKey(type); //获取主键
            // With an IsInc key Id and properties Name and Qty, the statement is 'update T set
            // Name= @Name,Qty= @Qty where Id = @Id'.
            sb.Append(" where " + pKeyName + " = @" + pKeyName);

            return connection.Execute(sb.ToString(), entityToUpdate, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据集合</returns>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var type = typeof(T);
            // A 'select * from <table>' prefix is added only when the text starts with a lowercase
            // 'where'; any other text runs as given. param goes to Dapper unchanged, with no
            // condition packing, and the true argument makes Dapper buffer every row before
            // returning.
            sql = BuildSqlStart(type, sql);
            return connection.Query<T>(sql, param, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据集合</returns>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, object param, string sort = null, string fields = "*", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var type = typeof(T);
            IDictionary<string, object> dictPar = null;
            StringBuilder sb = new StringBuilder();
            if (param != null) dictPar = PackingObjToDict(param);
            // The table name is lowercased here, while Insert, Update and Delete use it as
            // declared. fields and sort are inserted into the text verbatim.
            sb.Append("select " + fields + " from " + GetTableName(type).ToLower() + " ");
            if (dictPar != null && dictPar.Any())
                sb.Append(BuildConditionSql(dictPar, dictPar.Keys));
            if (!string.IsNullOrEmpty(sort))
                sb.Append(" order by " + sort);

            return connection.Query<T>(sb.ToString(), dictPar, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据集合</returns>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, string sort = "", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var sb = new StringBuilder();
            // PackingObjToDict also runs for a null param and then returns null, so no clause is
            // added. When there is a clause it goes straight after sql, so sql cannot already
            // contain its own WHERE.
            var dictPar = PackingObjToDict(param);
            sb.Append(sql);
            if (dictPar != null && dictPar.Any())
                sb.Append(BuildConditionSql(dictPar, dictPar.Keys));
            if (!string.IsNullOrEmpty(sort))
                sb.Append(" order by " + sort);
            return connection.Query<T>(sb.ToString(), dictPar, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 查询单个
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据类型</returns>
        public static T QueryModel<T>(this IDbConnection connection, object param = null, string sort = "", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var type = typeof(T);
            IDictionary<string, object> dictPar = null;
            StringBuilder sb = new StringBuilder();
            if (param != null) dictPar = PackingObjToDict(param);
            // This builds the same query as the object overload of QueryList, with no row limit in
            // the SQL. All matching rows are buffered, and the first one, or default(T) when none
            // match, is returned.
            sb.Append("select * from " + GetTableName(type).ToLower() + " ");
            if (dictPar != null && dictPar.Any())
                sb.Append(BuildConditionSql(dictPar, dictPar.Keys));
            if (!string.IsNullOrEmpty(sort))
                sb.Append(" order by " + sort);

            var rList = connection.Query<T>(sb.ToString(), dictPar, transaction, true, commandTimeout);
            return rList.FirstOrDefault();
        }

        /// <summary>
        /// 查询单个
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据类型</returns>
        public static T QueryModel<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var type = typeof(T);
            // Flag 1 prefixes a leading 'where' with 'select top 1 * from <table>', which is SQL
            // Server syntax. Other text runs unchanged, and FirstOrDefault takes the first row.
            sql = BuildSqlStart(type, sql, 1);
            var rList = connection.Query<T>(sql, param, transaction, true, commandTimeout);
            return rList.FirstOrDefault();
        }

        /// <summary>
        /// 查询指定列
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据</returns>
        public static object ExecuteScalar(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // The call goes through the SqlMapper class rather than extension syntax. Extension
            // syntax would resolve back to this method, which sits in the nearer namespace and
            // needs no default commandType argument.
            return SqlMapper.ExecuteScalar(connection, sql.ToString(), param, transaction, commandTimeout);
        }

        /// <summary>
        /// 返回DataTable表
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>DataTable</returns>
        public static DataTable GetDataTable(this IDbConnection connection, string sql, int? commandTimeout = null)
        {
            // The 'as' cast yields null for any connection that is not SQLite, so this method
            // works only on SQLite connections.
            var cmd = connection.CreateCommand() as SQLiteCommand;
            cmd.CommandText = sql;
            // A null timeout becomes 180 seconds, and no transaction is attached to the command.
            cmd.CommandTimeout = commandTimeout ?? 180;
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
            DataTable dt = new DataTable();
            // As with any DbDataAdapter, Fill opens a closed connection itself and closes it again
            // when done.
            adapter.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 返回分页
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="page">分页参数</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>分页集合</returns>
        public static PageData<T> PageList<T>(this IDbConnection connection, PageParameters page, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
       where T : class, new()
        {
            // A dictionary param is copied before the page SQL is built from it, because packing
            // returns the same dictionary instance and rewrites it; the line below still needs the
            // unrewritten keys. Other param kinds are read by reflection and need no copy.
            string pageSql = CreatePageSql<T>(connection, typeof(T), page, param is IDictionary<string, object> ? new Dictionary<string, object>((IDictionary<string, object>)param) : param);
            var dictPar = PackingObjToDict(param);
            // The returned clause is discarded. The call is made only to replace dictPar's keys
            // with the __Param__N names used in the page SQL. Both builds start at __Param__1 and
            // walk the keys in the same order, so their names match. A caller's own dictionary
            // passed as param is rewritten here too.
            if (param != null) BuildConditionSql(dictPar, dictPar.Keys);
            // The page SQL holds two statements, read below in order: first the page rows, then
            // the total count.
            var reader = connection.QueryMultiple(pageSql, dictPar, transaction);
            PageData<T> p = new PageData<T>
            {
                Data = reader.Read<T>(),
                DataCount = reader.Read<long>().Single(),
                PageIndex = page.PageIndex,
                PageSize = page.PageSize
            };
            // Rounded up: 45 matching rows at PageSize 10 give 5 pages.
            p.PageCount = (int)Math.Ceiling(p.DataCount * 1.0 / p.PageSize);
            return p;
        }

        /// <summary>
        /// 根据不同的SqlConnection创建对应的分页语句
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="type">类型</param>
        /// <param name="page">分页参数</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>分页语句</returns>
        private static string CreatePageSql<T>(this IDbConnection connection, Type type, PageParameters page, object param, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            string result;
            // Only SQLite and SqlClient connections are handled. Any other type throws
            // NotImplementedException before any SQL runs.
            if (connection is SQLiteConnection)
            {
                result = CreatePageBySQLITE(type, page, param);
            }
            else if (connection is System.Data.SqlClient.SqlConnection)
            {
                // This builder takes its conditions from page.Where and not from param.
                result = CreatePageByMSSQL(type, page);
            }
            else
                throw new NotImplementedException("未实现该数据库操作");
            return result;
        }

        /// <summary>
        /// 创建SQLITE的分页语句
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="page">分页参数</param>
        /// <param name="param">参数</param>
        /// <returns>语句</returns>
        private static string CreatePageBySQLITE(Type type, PageParameters page, object param)
        {
            var cSql = new StringBuilder();
            // A fresh condition dictionary is built from param. When param is a dictionary, this
            // is the copy made in PageList.
            IDictionary<string, object> dictPar = PackingObjToDict(param);
            string whereSql = string.Empty;
            if (dictPar != null && dictPar.Any())
            {
                whereSql = BuildConditionSql(dictPar, dictPar.Keys);
            }
            // The PageParameters object itself is changed: an empty OrderBy takes KeyFiled.
            // TableName and ShowField are filled in the same way below, so the caller sees these
            // values afterwards.
            if (string.IsNullOrEmpty(page.OrderBy)) page.OrderBy = page.KeyFiled;
            if (!string.IsNullOrEmpty(page.Sql))
            {//自定义查询语句
                // page.Sql is placed after FROM, so it must be a table name or a parenthesised
                // subquery. ShowField gets no default in this branch. PageIndex is zero-based:
                // PageIndex 2 with PageSize 10 gives LIMIT 10 OFFSET 20, which is rows 21 to 30.
                return string.Format("SELECT {0} FROM {1} {2} ORDER BY {3} LIMIT {4} OFFSET {5}; ", page.ShowField, page.Sql, whereSql, page.OrderBy, page.PageSize, page.PageSize * page.PageIndex)
                    + "SELECT COUNT(0) AS DATACOUNT FROM (SELECT " + page.ShowField + " FROM " + page.Sql + " " + whereSql + " ORDER BY " + page.OrderBy + ") AS COUNTTB;";
            }
            else
            {
                if (string.IsNullOrEmpty(page.TableName)) page.TableName = GetTableName(type);
                page.ShowField = string.IsNullOrEmpty(page.ShowField) ? "*" : page.ShowField;
                cSql.Append("SELECT " + page.ShowField + " FROM " + page.TableName + " " + whereSql);
                if (!string.IsNullOrEmpty(page.OrderBy))
                    cSql.Append(" ORDER BY " + page.OrderBy);
                cSql.Append(string.Format("  LIMIT {0} OFFSET {1};", page.PageSize, page.PageSize * page.PageIndex));
                // The count reuses the same WHERE text and parameters without LIMIT, so it totals
                // every matching row. whereSql, when not empty, starts with ' where ', which
                // separates it from the table name.
                cSql.Append(" SELECT COUNT(0) AS DATACOUNT FROM " + page.TableName + whereSql + " ");
                return cSql.ToString();
            }
        }

        /// <summary>
        /// 创建MSSQL的分页语句
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="page">分页参数</param>
        private static string CreatePageByMSSQL(Type type, PageParameters page)
        {
            string whereSql = string.Empty;
            if (page.IsWhereTwo) //where认为已字典，根据where构建成where条件，并返回
            {
                var dict = PackingObjToDict(page.Where);
                if (dict != null && dict.Any()) //构建限定条件
                    whereSql = BuildConditionSql(dict, dict.Keys);
                // page.Where is replaced by the packed and rewritten dictionary, whose __Param__N
                // keys match whereSql.
                page.Where = dict;
            }
            else
            {//where认为 字符串
                // Otherwise Where is taken as a ready clause string that includes the WHERE
                // keyword. A non-string gives null, which concatenates as empty text.
                whereSql = page.Where as string;
            }

            // Pages are one-based here: PageIndex 2 with PageSize 10 selects ROW_NUMBER 11 to 20.
            int rowNumberS = (page.PageIndex - 1) * page.PageSize + 1; //开始编码
            int rowNumberE = page.PageIndex * page.PageSize; //结束编码

            page.ShowField = string.IsNullOrEmpty(page.ShowField) ? "*" : page.ShowField;
            if (!string.IsNullOrEmpty(page.Sql))
            { //自定义查询语句
                // page.Sql follows 'ROW_NUMBER, ' and the count's SELECT, so it must start with a
                // column list and carry its own FROM. Rows are numbered in KeyFiled order.
                return "SELECT " + page.ShowField + " FROM ( SELECT ROW_NUMBER() OVER(ORDER BY " + page.KeyFiled + ") AS ROW_NUMBER, "
                    + string.Format(" {0}  {1} ) AS Tab WHERE ROW_NUMBER BETWEEN {2} AND {3}; ", page.Sql, whereSql, rowNumberS, rowNumberE)
                    + " SELECT COUNT(0) AS DataCount FROM (SELECT " + page.Sql + " " + whereSql + ") AS CountTb;";
            }
            else
            {
                if (string.IsNullOrEmpty(page.TableName)) page.TableName = GetTableName(type);
                if (string.IsNullOrEmpty(page.OrderBy)) page.OrderBy = page.KeyFiled;
                // Rows are numbered by KeyFiled and the page is cut by ROW_NUMBER, so OrderBy only
                // sorts the rows already inside that page.
                return "SELECT " + page.ShowField + " FROM (SELECT ROW_NUMBER() OVER(ORDER BY " + page.KeyFiled + "  ) AS ROW_NUMBER,"
                    + page.ShowField + " FROM " + page.TableName + " " + whereSql + " "
                    + string.Format(" ) Tab WHERE ROW_NUMBER BETWEEN {0} AND {1} ORDER BY {2};", rowNumberS, rowNumberE, page.OrderBy)
                    + " SELECT COUNT(0) AS DataCount FROM " + page.TableName + " " + whereSql + ";";
            }
        }

        /// <summary>
        /// 查询数据量
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据量</returns>
        public static int Count<T>(this IDbConnection connection, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
            where T : class
        {
            var type = typeof(T);
            IDictionary<string, object> dictPar = null;
            StringBuilder sb = new StringBuilder();
            if (param != null) dictPar = PackingObjToDict(param);
            // The table name is wrapped in square brackets, a form of identifier quoting that both
            // SQL Server and SQLite accept.
            sb.Append("SELECT COUNT(0) FROM [" + GetTableName(type) + "]");
            if (dictPar != null && dictPar.Any())
                sb.Append(BuildConditionSql(dictPar, dictPar.Keys));

            // Convert.ToInt32 takes the Int64 that SQLite returns for COUNT as well as SQL
            // Server's Int32, and throws OverflowException above Int32.MaxValue.
            return Convert.ToInt32(connection.ExecuteScalar(sb.ToString(), dictPar, transaction, commandTimeout));
        }

        /// <summary>
        /// 查询数据量
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">执行语句</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>数据量</returns>
        public static int Count(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            IDictionary<string, object> dictPar = null;
            StringBuilder sb = new StringBuilder();
            // As in the sql overload of QueryList, the clause is appended directly after sql.
            if (param != null) dictPar = PackingObjToDict(param);
            sb.Append(sql);
            if (dictPar != null && dictPar.Any())
                sb.Append(BuildConditionSql(dictPar, dictPar.Keys));
            return Convert.ToInt32(connection.ExecuteScalar(sb.ToString(), dictPar, transaction, commandTimeout));
        }

        /// <summary>
        /// 求和
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <typeparam name="TResult">求和结果的类型</typeparam>
        /// <param name="connection">数据连接</param>
        /// <param name="fields">求和队列</param>
        /// <param name="conditions">条件</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>求和结果</returns>
        public static TResult Sum<T, TResult>(this IDbConnection connection, string fields, string conditions, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
           where T : class
        {
            var type = typeof(T);
            // fields goes into SUM(...) as text, so it can be a column or an expression.
            // conditions is raw SQL, and param is passed without packing, so its names must match
            // the placeholders in conditions.
            StringBuilder sb = new StringBuilder("SELECT SUM(" + fields + ") FROM [" + GetTableName(type) + "]");
            if (!string.IsNullOrEmpty(conditions))
                sb.Append(" where " + conditions + ";");
            // The raw scalar is cast, so TResult must be exactly the type the provider returns for
            // SUM. When no rows match, SUM gives NULL (null here), and the sum is TResult's zero.
            var sum = connection.ExecuteScalar(sb.ToString(), param, transaction, commandTimeout);
            return sum == null ? default(TResult) : (TResult)sum;
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="sql">SQL语句</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns></returns>
        public static int Execute(this IDbConnection connection, string sql, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // This binds to Dapper's Execute, not to this overload, because an IDbConnection
            // argument cannot convert to IDbTransaction.
            return connection.Execute(sql, connection, transaction, commandTimeout);
        }

        /// <summary>
        /// 数据事务
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="action">自定义事务处理</param>
        /// <param name="isolation">数据隔离级别</param>
        public static void ExecTransaction(this IDbConnection connection, Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // The connection must be a DbConnection and already open. The 'as' cast gives null for
            // other types, and BeginTransaction throws on a closed connection.
            DbTransaction transaction = (connection as DbConnection).BeginTransaction(isolation);
            try
            {
                action(connection, transaction);
                if (transaction != null)
                {
                    transaction.Commit();
                    // Setting the transaction to null after Commit means the catch rolls back only
                    // when the action or Commit itself failed.
                    transaction = null;
                }
            }
            catch (Exception e)
            {
                if (transaction != null)
                {
                    // Any exception from the action undoes all work done through this transaction
                    // and is then thrown again to the caller.
                    transaction.Rollback();
                }
                throw e;
            }
        }

        /// <summary>
        /// 数据事务
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="func">自定义事务处理</param>
        /// <param name="isolation">数据隔离级别</param>
        public static T ExecTransaction<T>(this IDbConnection connection, Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            DbTransaction transaction = (connection as DbConnection).BeginTransaction(isolation);
            try
            {

                // The same commit and rollback rules apply, and the result is returned only after
                // a successful commit.
                T result = func(connection, transaction);
                if (transaction != null)
                {
                    transaction.Commit();
                    transaction = null;
                }
                return result;

            }
            catch (Exception e)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw e;
            }
        }

        /// <summary>
        /// 查询多显示集
        /// </summary>
        /// <param name="connection">数据连接</param>
        /// <param name="proceName">存储过程名称</param>
        /// <param name="param">参数</param>
        /// <param name="transaction">事务</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <returns>多个集合</returns>
        public static dynamic QueryMultipleProcedure(this IDbConnection connection, string proceName, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // A DataParameters value becomes DynamicParameters so its output values can be read
            // back at the end. A Hashtable becomes a dictionary, and anything else is passed on
            // unchanged.
            var adapterParams = AdapterParams(param);
            dynamic outVal = new ExpandoObject();
            using (var multi = connection.QueryMultiple(proceName, adapterParams, transaction, commandTimeout, CommandType.StoredProcedure))
            {
                int i = 1;
                while (!multi.IsConsumed)
                {
                    try
                    {
                        // Each result set is read as dynamic rows and stored on the ExpandoObject
                        // as List1, List2 and so on, in the order the procedure returns them.
                        dynamic ui = multi.Read();
                        ((IDictionary<string, Object>)outVal).Add(string.Format("List{0}", i), ui);
                        i++;
                    }
                    catch (Exception)
                    { //捕获存储过程中的错误,如果不捕获，会弹出类似这样的错误： 使用基础连接已关闭: 发送时发生错误
                        break;
                    }
                }
            }
            // Output values are read after the using block, once the grid reader is disposed, and
            // are copied back into the caller's DataParameters through SetParamVal.
            var dparams = param as DataParameters;
            if (dparams != null && adapterParams is DynamicParameters)
            {
                DynamicParameters dp = adapterParams as DynamicParameters;
                foreach (var key in dparams.OutPutParameterNames) //获得存储过程返回值
                {
                    dynamic value = dp.Get<object>(key);
                    dparams.SetParamVal(key, value);
                }
            }
            return outVal;
        }

        /// <summary>
        /// 对象转字典
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>字典</returns>
        private static IDictionary<string, object> ToDictionary(object obj)
        {
            if (obj == null) return null;
            IDictionary<string, object> result = new Dictionary<string, object>();
            // An IDictionary<string, object> is returned as the same instance, not a copy, so
            // later packing and BuildSqlPart change the caller's dictionary.
            if (obj is IDictionary<string, object>)
                result = (IDictionary<string, object>)obj;
            else if (obj is Hashtable)
            {
                foreach (DictionaryEntry item in (Hashtable)obj)
                {
                    // Hashtable keys are turned into strings; two keys with the same ToString text
                    // make Add throw.
                    result.Add(item.Key.ToString(), item.Value);
                }
            }
            else
            {
                // Other objects, such as anonymous types, give one entry per public property with
                // its current value.
                var ps = obj.GetType().GetProperties();
                foreach (var item in ps)
                {
                    result.Add(item.Name, item.GetValue(obj, null));
                }
            }
            return result;
        }

        /// <summary>
        /// 将对象转换为字典
        /// </summary>
        /// <param name="obj">不符合命名要求的对象</param>
        /// <returns>字典</returns>
        private static IDictionary<string, object> PackingObjToDict(object obj)
        {
            var dict = ToDictionary(obj);
            if (dict == null) return null;
            // Values are replaced by index while the keys stay the same, so the count does not
            // change during the loop.
            for (int i = 0; i < dict.Count; i++)
            {
                var item = dict.ElementAt(i);
                // Values that are already conditions are kept, as are keys starting with
                // upset_prefix. Those raw values get no clause in BuildConditionSql and remain in
                // the dictionary as ordinary parameters.
                if (item.Key.StartsWith(upset_prefix) || item.Value is SqlBaseCondition || item.Value is SqlBaseCondition[])
                    continue;
                // For new { Id = new[] { 1, 2 }, Name = "a" }, Id becomes SCBuild.In(array) and
                // Name becomes SCBuild.Equal("a"); strings count as single values.
                if (IsAssemble(item.Value))
                    dict[item.Key] = SCBuild.In(item.Value);
                else
                    dict[item.Key] = SCBuild.Equal(item.Value);
            }
            return dict;
        }

        /// <summary>
        /// 根据条件字段数据创建sqlwhere条件语句
        /// </summary>
        /// <param name="dictPar">参数</param>
        /// <param name="whereFields">条件语句需要用到的字段</param>
        /// <returns>条件sql</returns>
        private static string BuildConditionSql(IDictionary<string, object> dictPar, IEnumerable<string> whereFields)
        {
            // The keys are copied to an array first because BuildSqlPart adds and removes
            // dictionary entries while this loop runs.
            var objs = whereFields.ToArray();
            if (dictPar.Count <= 0 || objs.Length == 0)
                return string.Empty;
            // fieldIndex is shared by all parts, so each generated name is unique within one
            // clause.
            int fieldIndex = 0;
            var where = " where ";
            for (var i = 0; i < objs.Length; i++)
            {
                var field = objs.ElementAt(i);
                var val = dictPar[field];
                // Only condition values produce SQL; any other value is left in place untouched.
                if (val is SqlBaseCondition)
                {
                    where += BuildSqlPart(dictPar, (SqlBaseCondition)val, field, ref fieldIndex);
                }
                else if (val is SqlBaseCondition[])
                {
                    foreach (SqlBaseCondition scond in val as SqlBaseCondition[])
                    {
                        where += BuildSqlPart(dictPar, scond, field, ref fieldIndex);
                    }
                }
            }
            where = where.Remove(where.Length - 3, 3);
            // Each part ends in ' and', and the three-character removal just above drops the final
            // 'and': ' where  Name <op> :__Param__1 and' becomes ' where  Name <op> :__Param__1 '.
            return where;
        }

        /// <summary>
        /// 单个条件实体sql
        /// </summary>
        /// <param name="dictPar">字典条件队列</param>
        /// <param name="baseCond">条件实体</param>
        /// <param name="field">条件字段</param>
        /// <param name="index">条件值键</param>
        /// <returns>条件语句</returns>
        private static string BuildSqlPart(IDictionary<string, object> dictPar, SqlBaseCondition baseCond, string field, ref int index)
        {
            // The ':' prefix appears only in the SQL text; the dictionary keys carry none.
            const char paramPrefix = ':';
            string sqlPart = string.Empty;
            string conditionKey = string.Empty;
            // Text conditions get no generated key and do not advance index. Every other kind
            // advances it first, so the first key in a clause is __Param__1.
            if (!(baseCond is SqlTextCondition))
                conditionKey = string.Format("{0}{1}", sqlParamPrefix, ++index);

            if (baseCond is SqlBasicCondition)
            {
                // This gives ' Name <op> :__Param__1 and', with the condition's value stored under
                // __Param__1.
                sqlPart = string.Format(" {0} {1} {2}{3} and", field, baseCond.SqlOpt, paramPrefix, conditionKey);
                dictPar.Add(conditionKey, (baseCond as SqlBasicCondition).Value);
            }
            else if (baseCond is SqlInCondition)
            {
                sqlPart = string.Format(" {0} {1} {2}{3} and", field, baseCond.SqlOpt, paramPrefix, conditionKey);
                // The whole collection is stored as one parameter value under the single key.
                dictPar.Add(conditionKey, (baseCond as SqlInCondition).Value);
            }
            else if (baseCond is SqlLikeCondition)
            {
                sqlPart = string.Format(" {0} {1} {2}{3} and", field, baseCond.SqlOpt, paramPrefix, conditionKey);
                // The value is wrapped as %value%, so it matches anywhere within the column text.
                dictPar.Add(conditionKey, string.Format("%{0}%", (baseCond as SqlLikeCondition).Value));
            }
            else if (baseCond is SqlBtCondition)
            {
                SqlBtCondition btCond = baseCond as SqlBtCondition;
                // Two keys come from one index. With index 3 the part is ' Age <op> :__Param__3__1
                // and :__Param__3__2 and', binding Value1 and Value2.
                sqlPart = string.Format(" {0} {1} {2}{3}__1 and {4}{5}__2 and", field, btCond.SqlOpt, paramPrefix, conditionKey, paramPrefix, conditionKey);
                dictPar.Add(conditionKey + "__1", btCond.Value1);
                dictPar.Add(conditionKey + "__2", btCond.Value2);
            }
            else if (baseCond is SqlTextCondition)
            {
                SqlTextCondition textCond = baseCond as SqlTextCondition;
                // The raw SQL is used as written, and its own parameters are merged in under their
                // own names. A name already in the dictionary makes Add throw.
                sqlPart = " " + textCond.SqlWhere + " and";
                if (textCond.Parameters != null)
                {
                    foreach (var item in ToDictionary(textCond.Parameters))
                    {
                        dictPar.Add(item.Key, item.Value);
                    }
                }
            }
            // The original field entry is removed, so only generated or text parameters remain for
            // binding. With an array of conditions, the later removals find nothing and do
            // nothing.
            dictPar.Remove(field);
            return sqlPart;
        }

        //判断类型是集合
        /// <summary>
        /// 判断对象是否为集合
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>True为数组</returns>
        private static bool IsAssemble(object obj)
        {
            // Strings are excluded because they are enumerable as characters. Arrays, lists and
            // other sequences all count as collections.
            return obj is IEnumerable && !(obj is string);
        }

        /// <summary>
        /// Column lists per type, keyed by full type name plus _Ins or _Ups so that insert and
        /// update lists are cached separately.
        /// </summary>
        private readonly static Dictionary<string, List<string>> paramNameCache = new Dictionary<string, List<string>>();
        /// <summary>
        /// Table name per type, taken from TableAttribute or else the type name.
        /// </summary>
        private readonly static Dictionary<Type, string> tableNameMap = new Dictionary<Type, string>();
        /// <summary>
        /// Primary key property name per type, filled only as a side effect of GetPropertyNames.
        /// </summary>
        private readonly static Dictionary<Type, string> pKeyNameMap = new Dictionary<Type, string>();
        /// <summary>
        /// Stem of the generated parameter names, which BuildSqlPart numbers from 1 within each
        /// clause.
        /// </summary>
        private readonly static string sqlParamPrefix = "__Param__";
        /// <summary>
        /// PackingObjToDict leaves keys with this prefix unwrapped.
        /// </summary>
        private readonly static string upset_prefix = "renew_";

        /// <summary>
        /// 查询对象属性并缓存
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="flag">通知识别标识,0为insert,1位update,默认0</param>
        /// <returns>属性队列</returns>
        private static List<string> GetPropertyNames(Type type, int flag = 0)
        {
            var t = type;
            string key = flag == 0 ? t.FullName + "_Ins" : t.FullName + "_Ups";
            List<string> paramNames;
            if (!paramNameCache.TryGetValue(key, out paramNames))
            {
                paramNames = new List<string>();
                // Only public instance properties with a public getter are considered.
                var props = t.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                    .Where(p => p.GetGetMethod(false) != null);
                foreach (var p in props)
                {
                    // Only the first PropertyAttribute counts; a property without one is always
                    // included.
                    var attr = p.GetCustomAttributes(typeof(PropertyAttribute), true);
                    var attribute = attr.FirstOrDefault() as PropertyAttribute;
                    if (flag == 0)
                    {
                        // IsInc excludes a property from both lists, whatever its Ignore setting.
                        if (attribute == null || (attribute.Ignore != DbIgnore.Insert && attribute.Ignore != DbIgnore.InsertAndUpdate && !attribute.IsInc))
                            paramNames.Add(p.Name);
                    }
                    else
                    {
                        if (attribute == null || (attribute.Ignore != DbIgnore.Update && attribute.Ignore != DbIgnore.InsertAndUpdate && !attribute.IsInc))
                            paramNames.Add(p.Name);
                    }

                    // Key detection runs for every property, included or not, so an IsInc key is
                    // still found. When several properties have IsPKey, the last one read wins.
                    if (attribute != null && attribute.IsPKey)
                    {
                        pKeyNameMap[t] = p.Name;
                    }
                }
                // The list is cached only after it is fully built.
                paramNameCache[key] = paramNames;
            }
            return paramNames;
        }

        /// <summary>
        /// 构建查询语句SQL
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="sql">判断是否WHERE开头</param>
        /// <returns>sql语句</returns>
        private static string BuildSqlStart(Type type, string sql, int falg = 0)
        {
            // Only spaces are trimmed, so a leading tab or newline stops the match, and the
            // untrimmed sql is what gets appended.
            var tsql = sql.Trim(new char[] { ' ' });
            // The check is case-sensitive, so text starting with 'WHERE' or 'Where' is returned
            // without the select prefix.
            if (tsql.StartsWith("where".ToLower()))
            {
                // Any nonzero falg adds ' top 1 '.
                string top = falg == 0 ? "" : " top 1 ";
                return "select " + top + " * from " + GetTableName(type) + " " + sql;
            }
            else
                return sql;
        }

        /// <summary>
        /// 查询类型对应的表名称
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>表名称</returns>
        private static string GetTableName(Type type)
        {
            var key = string.Empty;
            if (!tableNameMap.TryGetValue(type, out key))
            {
                var attrs = type.GetCustomAttributes(typeof(TableAttribute), true);
                var attr = attrs.FirstOrDefault() as TableAttribute;
                // Without TableAttribute the class name is used as it stands, and either result is
                // cached for good.
                if (attr == null)
                    key = type.Name;
                else
                    key = attr.TableName;
                tableNameMap[type] = key;
            }
            return key;
        }

        /// <summary>
        /// 查询主键
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>主键名</returns>
        private static string GetPrimaryKey(Type type)
        {
            // The key map is filled only by GetPropertyNames, so the first request for a type
            // scans its properties here.
            if (!pKeyNameMap.ContainsKey(type))
                GetPropertyNames(type);
            // With no IsPKey property the map stays empty for the type, and the call fails naming
            // the type.
            if (!pKeyNameMap.ContainsKey(type))
                throw new Exception("[" + type.Name + "]未设置主键");
            return pKeyNameMap[type];
        }

        /// <summary>
        /// 判断类型转换
        /// </summary>
        /// <param name="obj">类型</param>
        /// <param name="sql">SQL</param>
        /// <returns>基础类型</returns>
        private static object AdapterParams(object obj, string sql = "")
        {
            // DataParameters go through ToDynamicParameters and a Hashtable through its
            // ToDictionary extension. Any other object, or a null conversion result, falls back to
            // obj itself.
            object o = null;
            DataParameters dps = obj as DataParameters;
            if (dps != null)
                o = dps.ToDynamicParameters(sql);
            else
            {
                Hashtable hs = obj as Hashtable;
                if (hs != null)
                    o = hs.ToDictionary();
            }
            return o ?? obj;
        }
    }
}
