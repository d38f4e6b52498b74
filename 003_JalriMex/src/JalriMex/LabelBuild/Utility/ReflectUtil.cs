/*
 * Reflection helpers for the label builder: fetch a Form or a simple value from a public property
 * picked by name, and read enum Description attributes. They also turn model lists into printable
 * rows. GetData chains the others. GetModelAttribute picks the properties whose PropertyAttribute
 * has a Name, has Print set, and has a PType that is ALL or covers the current PUtil.TYPE.
 * ToDataTable flattens the list into one column per property. Each row then becomes a dictionary
 * keyed by display Name, holding only the visible columns. GetExcel is GetData under another name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;

// ReSharper disable once CheckNamespace
namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 反射工具类
    /// </summary>
    public class ReflectUtil
    {
        /// <summary>
        /// 根据属性名称获取窗体
        /// </summary>
        /// <param name="t">对象</param>
        /// <param name="objName">属性名</param>
        /// <returns></returns>
        public static Form Create<T>(T t, string objName)
        {
            // A null object yields null rather than an exception.
            if (t == null)
                return null;
            PropertyInfo[] PropertyList = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (PropertyList.Length == 0)
                return null;
            // The name match ignores case. A match whose type is not a value type and not named
            // Frm* or Form* is skipped and the loop goes on. A value-type match passes the test,
            // but `as Form` turns it into null. With no match the result is null.
            foreach (PropertyInfo item in PropertyList)
            {
                // 属性与字段名称一致的进行赋值
                if ((objName ?? "").ToUpper() == (item.Name ?? "").ToUpper())
                {
                    object obj = item.GetValue(t, null);
                    if (item.PropertyType.IsValueType || item.PropertyType.Name.StartsWith("Frm") || item.PropertyType.Name.StartsWith("Form"))
                    {
                        return obj as Form;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 取得枚举描述
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <returns></returns>
        public static string GetDescription<T>(T value)
        {
            Type Type = value.GetType();
            // Enum.GetName returns null for a value with no named member, and the method then
            // returns null. T must be an enum type, or GetName throws.
            string strName = Enum.GetName(Type, value);
            if (strName != null)
            {
                FieldInfo field = Type.GetField(strName);
                if (field != null)
                {
                    DescriptionAttribute enumDescriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute), false);
                    if (enumDescriptionAttribute != null)
                    {
                        return enumDescriptionAttribute.Description;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 按枚举名取得描述: the description of the member of T named name; the name itself when
        /// T has no such member or it has no description.
        /// </summary>
        public static string GetDescriptionByName<T>(string name)
        {
            // A null name becomes "", which matches no field, so the result is the original null.
            var field = typeof(T).GetField(name ?? "");
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute), false);
            return attribute?.Description ?? name;
        }

        /// <summary>
        /// 根据类的属性名字获取值
        /// </summary>
        /// <param name="t">对象</param>
        /// <param name="f">属性名</param>
        /// <returns>属性值</returns>
        public static object GetProperties<T>(T t, string f)
        {
            if (null == t)
                return null;
            PropertyInfo[] PropertyList = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (PropertyList.Length == 0)
                return null;
            // Unlike Create, the name match here is case-sensitive. Every property's getter runs
            // before its name is checked. A property with the right name but a non-value,
            // non-String type is passed over, giving null.
            foreach (PropertyInfo item in PropertyList)
            {
                // 属性的名称
                string name = item.Name;
                // 获取属性的值
                object value = item.GetValue(t, null);
                // 判断该属性是否为值类型或字符串
                if (item.PropertyType.IsValueType || item.PropertyType.Name.StartsWith("String"))
                {
                    if (name.Equals(f))
                    {
                        return value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取枚举值的描述
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Dictionary<string, object> GetEnumDescription<T>()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // The IsEnum test keeps the named members and drops the enum's value__ field, whose
            // type is the underlying integer.
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                if (field.FieldType.IsEnum)
                {
                    // 使用反射获取枚举值描述。
                    var attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    var description = attributes.Length == 0 ? field.Name : ((DescriptionAttribute)attributes[0]).Description;
                    // Keys are descriptions and values are member names. Two members with the same
                    // description make Add throw ArgumentException.
                    dictionary.Add(description, field.Name);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Lists each printable column of T as a pair of a property and one of its
        /// PropertyAttributes. A property with several matching attributes adds one pair per
        /// attribute.
        /// </summary>
        public static List<KeyValuePair<PropertyInfo, Model.PropertyAttribute>> GetModelAttribute<T>()
        {
            var data = new List<KeyValuePair<PropertyInfo, Model.PropertyAttribute>>();
            var properties = typeof(T).GetProperties();
            foreach (var pr in properties)
            {
                var customAttributes = pr.GetCustomAttributes(typeof(Model.PropertyAttribute), false);
                if (customAttributes == null || customAttributes.Length == 0) continue;
                // Only PropertyAttribute instances are fetched, so the cast below holds even if
                // the property carries other attribute types.
                foreach (Model.PropertyAttribute ca in customAttributes)
                {
                    if (string.IsNullOrEmpty(ca.Name) || !ca.Print) continue;
                    // HasFlag is true when every bit of PUtil.TYPE is also set in ca.PType. ALL is
                    // accepted outright whatever the current type.
                    if (ca.PType == PTYPE.ALL || ca.PType.HasFlag(PUtil.TYPE))
                        data.Add(new KeyValuePair<PropertyInfo, Model.PropertyAttribute>(pr, ca));
                }
            }
            return data;
        }

        public static DataTable ToDataTable<T>(IEnumerable<T> array)
        {
            PropertyDescriptorCollection proc = TypeDescriptor.GetProperties(typeof(T));
            DataTable dt = new DataTable();
            for (int i = 0; i < proc.Count; i++)
            {
                PropertyDescriptor prop = proc[i];
                Type colType = prop.PropertyType;
                // DataColumn cannot take Nullable<T>, so for example an int? column is created as
                // int.
                if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                {
                    colType = colType.GetGenericArguments()[0];
                }
                dt.Columns.Add(prop.Name, colType);
            }
            object[] values = new object[proc.Count];
            foreach (T item in array)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = proc[i].GetValue(item);
                }
                dt.Rows.Add(values);
            }
            return dt;
        }

        /// <summary>
        /// The rows of an Excel sheet: GetData's display-name dictionaries.
        /// </summary>
        public static List<Dictionary<string, object>> GetExcel<T>(List<T> list) => GetData(list);

        public static List<Dictionary<string, object>> GetData<T>(List<T> list)
        {
            // Row keys come from the attribute's display Name and cells from the DataTable column
            // named after the property. If Tb_Shopsp_Print.count passes GetModelAttribute, a row
            // holds "打印数" → 1 by default. An empty list gives an empty result.
            var pItems = GetModelAttribute<T>();
            var table = ToDataTable(list);
            var mxScList = new List<Dictionary<string, object>>();
            foreach (DataRow dr in table.Rows)
            {
                var item = new Dictionary<string, object>();
                foreach (var ke in pItems)
                {
                    // Hidden columns such as printed (Visible = false) are left out. Two visible
                    // attributes sharing a Name make Add throw.
                    if (ke.Value.Visible)
                        item.Add(ke.Value.Name, dr[ke.Key.Name]);
                }
                mxScList.Add(item);
            }
            return mxScList;
        }
    }
}
