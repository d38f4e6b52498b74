/*
 * Wraps Newtonsoft.Json under the same class name: typed and anonymous deserialization,
 * serialization with a default date format, conversion between JSON and XML, and conversion of a
 * JArray of objects into a DataTable of string columns. Because this static class is also named
 * JsonConvert, code in this namespace that means the library type must write
 * Newtonsoft.Json.JsonConvert in full, as the methods here do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;

namespace JalriMex.LabelBuild.Utility
{
    public static class JsonConvert
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string value)
        {

            // Null, empty and unparseable input all return default(T), so a null result does not
            // tell the caller which case occurred.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }
            try
            {
                // NullValueHandling.Ignore skips JSON nulls, so the target member keeps the value
                // the constructed object gave it instead of being set to null.
                JsonSerializerSettings settings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value, settings);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return default(T);
            }
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dateFormatString">日期格式</param>
        /// <param name="format">缩进</param>
        /// <param name="notNull">忽略空值</param>
        /// <returns></returns>
        public static string SerializeObject(this object obj, string dateFormatString = "", bool format = false, bool notNull = false)
        {
            // notNull set to true omits null-valued members; with no format given, dates are
            // written as yyyy-MM-dd HH:mm:ss, on a 24-hour clock with no time zone.
            var settings = new JsonSerializerSettings()
            {
                NullValueHandling=notNull? NullValueHandling.Ignore : NullValueHandling.Include,
                DateFormatString = string.IsNullOrEmpty(dateFormatString) ? "yyyy-MM-dd HH:mm:ss" : dateFormatString,
                Formatting = format ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None,
            };
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, settings);
        }
        /// <summary>
        /// 格式化转换文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static XDocument DeserializeXNode(string value, string deserializeRootElementName)
        {
            // Throws on invalid JSON; the content is wrapped in a root element named
            // deserializeRootElementName.
            return Newtonsoft.Json.JsonConvert.DeserializeXNode(value, deserializeRootElementName);
        }
        /// <summary>
        /// XmlNode转文本
        /// </summary>
        /// <param name="node"></param>
        /// <param name="formatting"></param>
        /// <param name="omitRootObject"></param>
        /// <returns></returns>
        public static string SerializeXmlNode(XmlNode node, Newtonsoft.Json.Formatting formatting = Newtonsoft.Json.Formatting.Indented, bool omitRootObject = true)
        {
            // With omitRootObject true the root element's name is dropped, so <a><b>1</b></a>
            // gives {"b":"1"} rather than {"a":{"b":"1"}}.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, formatting, omitRootObject);
        }
        /// <summary>
        /// XmlDocument转文本
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static string SerializeXmlNodes(XmlDocument node)
        {
            // The same conversion with indentation on and the root always omitted.
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.Indented, true);
        }
        /// <summary>
        /// 动态类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="anonymousTypeObject"></param>
        /// <returns></returns>
        public static T DeserializeAnonymousType<T>(this string value, T anonymousTypeObject)
        {
            // The anonymous object serves only as a type template; unlike DeserializeObject, parse
            // errors here reach the caller.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }
            return Newtonsoft.Json.JsonConvert.DeserializeAnonymousType<T>(value, anonymousTypeObject);
        }
        /// <summary>
        /// JArray转DataTable
        /// </summary>
        /// <param name="dataArr"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(JArray dataArr)
        {
            DataTable table = new DataTable();
            try
            {
                // Returns null for a null or empty array, but if an exception is caught later, the
                // table filled up to the failing row; callers must handle both.
                if (dataArr == null || dataArr.Count <= 0)
                {
                    return null;
                }
                // Columns come only from the first element's properties and are all typed string;
                // a property that appears only in later elements is ignored, and a first element
                // that is not an object makes the cast throw.
                IEnumerable<JProperty> p0 = ((JObject)dataArr.First).Properties();
                List<string> allProperty = new List<string>();//存储表的所有字段名
                if (p0 == null || p0.Count() <= 0)
                {
                    return null;
                }
                foreach (JProperty col in p0)
                {
                    if (!allProperty.Contains(col.Name))
                    {
                        allProperty.Add(col.Name);
                    }
                    table.Columns.Add(col.Name, typeof(string));
                }
                foreach (JObject jo in dataArr)
                {
                    // jemp is a reparsed copy used only to test which properties exist. Missing
                    // ones are added to the original jo as empty strings, so this call modifies
                    // the source JArray. With a first element {a,b} and a second {a}, the second
                    // row gets an empty b and that element gains b:"".
                    JObject jemp = JObject.Parse(jo.ToString());
                    DataRow dr = table.NewRow();
                    foreach (string j in allProperty)
                    {
                        if (jemp.Property(j) == null)
                        {
                            jo.Add(j, "");
                        }
                        // A nested object or array is written into the cell as its JSON text.
                        dr[j] = jo[j].ToString();
                    }
                    table.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, and the partly filled table is returned.
                Log.Info("ToDataTable=>Exception=>" + ex.Message);
            }
            return table;
        }
    }
}
