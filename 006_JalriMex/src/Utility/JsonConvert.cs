/*
 * Wraps Newtonsoft.Json behind a class of the same name, so its own calls name the library in
 * full; an unqualified JsonConvert here would resolve to this class. Deserialization turns null or
 * empty input into default(T), and DeserializeObject also turns parse errors into default(T).
 * Serialization applies a fixed date format unless one is given, and the XML helpers pass straight
 * through to the library.
 */
using Newtonsoft.Json;
using System;
using System.Xml;
using System.Xml.Linq;

namespace JalriMex.Utility
{
    public static class JsonConvert
    {
        /// <summary>
        /// 反序列化对象
        /// </summary>
        public static T DeserializeObject<T>(string value)
        {
            if (string.IsNullOrEmpty(value)) return default(T);
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
            }
            catch (Exception ex)
            {
                // The message is read and discarded, so callers see only default(T), for example
                // null for a reference type, and cannot tell bad JSON from empty input.
                _ = ex.Message;
                return default(T);
            }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public static string SerializeObject(object obj, string dateFormatString = "")
        {
            // An empty or omitted format becomes yyyy-MM-dd HH:mm:ss, which is the format
            // XmlUtil's label writing gets.
            if (string.IsNullOrEmpty(dateFormatString))
                dateFormatString = "yyyy-MM-dd HH:mm:ss";
            var settings = new JsonSerializerSettings { DateFormatString = dateFormatString };
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// 转化为XDocument xml类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static XDocument DeserializeXNode(string value, string deserializeRootElementName)
        {
            // The JSON object becomes the children of a new root element with the given name;
            // invalid JSON throws here.
            return Newtonsoft.Json.JsonConvert.DeserializeXNode(value, deserializeRootElementName);
        }

        /// <summary>
        /// 转化为xml字符串
        /// </summary>
        /// <param name="node"></param>
        /// <param name="formatting"></param>
        /// <param name="omitRootObject"></param>
        /// <returns></returns>
        public static string SerializeXmlNode(XmlNode node, Newtonsoft.Json.Formatting formatting = Newtonsoft.Json.Formatting.Indented, bool omitRootObject = true)
        {
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, formatting, omitRootObject);
        }

        /// <summary>
        /// 转化为xml字符串
        /// </summary>
        public static string SerializeXmlNodes(XmlDocument node)
        {
            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.Indented, true);
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T DeserializeAnonymousType<T>(string value, T anonymousTypeObject)
        {
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }
            // Unlike DeserializeObject, parse errors are not caught and reach the caller.
            return Newtonsoft.Json.JsonConvert.DeserializeAnonymousType<T>(value, anonymousTypeObject);
        }
    }
}
