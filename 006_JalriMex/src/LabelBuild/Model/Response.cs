/*
 * Gathers named database parameters in a dictionary and turns them into Dapper's
 * DynamicParameters. Alongside sit small data types, a JSON converter for long values and a page
 * wrapper. Add replaces any entry of the same name, while PushString, PushIn and PushOut keep the
 * first one and, for text values, derive a Size from the UTF-8 byte length. After a query,
 * OutPutParameterNames lists the names whose direction returns data, and SetParamVal writes a
 * returned value into the matching entry. GetParameters hands out this same dictionary, not a
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace JalriMex.LabelBuild.Model
{
    public class DataParameters
    {
        /// <summary>
        /// Keyed by parameter name with the default comparer, so names that differ only in case are
        /// separate entries.
        /// </summary>
        private readonly Dictionary<string, ParamInfo> parameters = new Dictionary<string, ParamInfo>();

        public DataParameters Add(string name, object value, DbType? dbType = null, int? size = null,
            ParameterDirection? direction = null, byte? precision = null, byte? scale = null)
        {
            // The indexer replaces an existing entry of the same name, so the last Add wins; no
            // Size is derived here, and direction falls back to Input.
            parameters[name] = new ParamInfo
            {
                Name = name,
                Value = value,
                ParameterDirection = direction ?? ParameterDirection.Input,
                DbType = dbType,
                Size = size,
                Precision = precision,
                Scale = scale
            };
            // Returning the instance lets calls chain, e.g. Add(...).PushIn(...).PushOut(...).
            return this;
        }


        public DataParameters PushString(string name, object value)
        {
            // A name already present makes the call a no-op, so the first pushed value is kept.
            if (parameters != null && !parameters.ContainsKey(name))
            {
                // DbType is AnsiString even when the value is not a string; such values just get
                // no Size.
                var paramInfo = new ParamInfo { Name = name, Value = value, DbType = DbType.AnsiString, ParameterDirection = ParameterDirection.Input };
                if (value != null && value.GetType() == typeof(string))
                {
                    if (value != null && value.ToString().Length > 0)
                    {
                        // Size is the UTF-8 byte count plus 4: "abc" gives 3 + 4 = 7, and one CJK
                        // character takes 3 bytes and also gives 7. An empty string leaves Size
                        // null.
                        paramInfo.Size = Encoding.UTF8.GetBytes(value.ToString()).Length + 4;
                    }
                }
                parameters.Add(name, paramInfo);
            }
            return this;
        }

        public DataParameters PushIn(string name, object value, DbType? dbType = null, int? size = null)
        {
            if (parameters != null && !parameters.ContainsKey(name))
            {
                var paramInfo = new ParamInfo() { Name = name, Value = value, DbType = dbType, ParameterDirection = ParameterDirection.Input };
                if (dbType == DbType.AnsiString || (value != null && value.GetType() == typeof(string)))
                {
                    if (value != null && value.ToString().Length > 0)
                    {
                        paramInfo.Size = Encoding.UTF8.GetBytes(value.ToString()).Length + 4;
                    }
                }
                // An explicit positive size overrides the derived one; a null size compares false
                // here, and 0 or a negative keeps whatever was derived.
                if (size > 0)
                {
                    paramInfo.Size = size;
                }
                parameters.Add(name, paramInfo);
            }
            return this;
        }

        public DataParameters PushOut(string name, object value, DbType? dbType = null, int? size = null)
        {
            if (parameters != null && !parameters.ContainsKey(name))
            {
                // Works like PushIn except that the entry's direction is Output.
                var paramInfo = new ParamInfo() { Name = name, Value = value, DbType = dbType, ParameterDirection = ParameterDirection.Output };
                if (dbType == DbType.AnsiString || (value != null && value.GetType() == typeof(string)))
                {
                    if (value != null && value.ToString().Length > 0)
                    {
                        paramInfo.Size = Encoding.UTF8.GetBytes(value.ToString()).Length + 4;
                    }
                }
                if (size > 0)
                {
                    paramInfo.Size = size;
                }
                parameters.Add(name, paramInfo);
            }
            return this;
        }

        /// <summary>
        /// Evaluated anew on each enumeration, so it reflects entries added after the property was
        /// read.
        /// </summary>
        public IEnumerable<string> OutPutParameterNames => parameters.Where(p => p.Value.ParameterDirection == ParameterDirection.InputOutput || p.Value.ParameterDirection == ParameterDirection.Output || p.Value.ParameterDirection == ParameterDirection.ReturnValue).Select(p => p.Key);

        public void SetParamVal<T>(string name, T objValue)
        {
            // A null value is ignored and the old one stays; a name never added throws
            // KeyNotFoundException.
            if (objValue != null)
            {
                parameters[name].Value = objValue;
            }
        }

        /// <summary>
        /// The parameters as Dapper's, output directions included.
        /// </summary>
        public Dapper.DynamicParameters ToDynamicParameters(string sql)
        {
            var dp = new Dapper.DynamicParameters();
            foreach (var p in parameters.Values)
            {
                // Every entry is passed on with its direction, size, precision and scale, in the
                // dictionary's enumeration order.
                dp.Add(p.Name, p.Value, p.DbType, p.ParameterDirection, p.Size, p.Precision, p.Scale);
            }
            return dp;
        }

        public Dictionary<string, ParamInfo> GetParameters()
        {
            return parameters;
        }

        public sealed class ParamInfo
        {
            public string Name { get; set; }
            public object Value { get; set; }
            public ParameterDirection ParameterDirection { get; set; }
            public DbType? DbType { get; set; }
            public int? Size { get; set; }
            public byte? Precision { get; set; }
            public byte? Scale { get; set; }
            public string TableTypeParameterName { get; set; }

            /// <summary>
            /// Builds an empty table whose columns depend on the marker the table-type name
            /// contains: "DictTableType" gives string columns k and v, "IdTableType" a single id
            /// column, and anything else no columns. A null TableTypeParameterName throws
            /// NullReferenceException at the first check.
            /// </summary>
            public DataTable GetParameterTab()
            {
                var result = new DataTable();
                if (TableTypeParameterName.IndexOf("DictTableType") != -1)
                {
                    result.Columns.Add(new DataColumn("k", typeof(string)));
                    result.Columns.Add(new DataColumn("v", typeof(string)));
                }
                else if (TableTypeParameterName.IndexOf("IdTableType") != -1)
                {
                    result.Columns.Add(new DataColumn("id", typeof(string)));
                }
                result.AcceptChanges();
                return result;
            }
        }
    }

    public class DataTables
    {
        public string table { get; set; }
        public long nlast { get; set; }
    }
    public class KeyValue
    {
        public string bm { get; set; }
        public string mc { get; set; }
    }

    public class TableInfo
    {
        public int cid { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public int notnull { get; set; }
        public string dflt_value { get; set; }
        public int pk { get; set; }
    }

    public class LongConverter : JsonConverter<long>
    {
        public override long ReadJson(JsonReader reader, Type objectType, long existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // 读取字符串，然后转换为 long
            string base64 = reader.Value.ToString();
            // The token text is read as Base64; invalid Base64 throws FormatException.
            byte[] bytes = Convert.FromBase64String(base64);
            // Reversing treats the bytes as big-endian: 00 00 00 00 00 00 00 01 becomes 01 00 …
            // 00, which BitConverter reads as 1 on a little-endian machine.
            Array.Reverse(bytes);
            // Fewer than eight decoded bytes throw; with more, only the first eight after
            // reversal, which are the last eight decoded bytes, are used.
            long result = BitConverter.ToInt64(bytes, 0);
            return result;
        }

        public override void WriteJson(JsonWriter writer, long value, JsonSerializer serializer)
        {
            // 将 long 转换为字符串
            writer.WriteValue(value.ToString());
        }
    }

    /// <summary>
    /// 分页数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PageNavigate<T>
    {
        public T Data { get; set; }
        public object Total { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
        public int TotalCount { get; set; }
    }
}
