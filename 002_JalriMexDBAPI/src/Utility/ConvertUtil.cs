/*
 * Helpers for tabular data: loading a file into memory, turning a list into a DataTable and back,
 * and coercing one cell to a property type. ToDestinationType is forgiving: blank or unconvertible
 * values give null or the type's default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 转换
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// 读入内存，文件被其他程序（如 Excel）打开时也可读
        /// </summary>
        public static Stream FileToStream(string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The MemoryStream outlives the using block; the caller owns it and must dispose
                // it.
                var ms = new MemoryStream();
                fs.CopyTo(ms);
                // Rewinds the stream so the caller reads from the start; otherwise it would sit at
                // its end and read nothing.
                ms.Position = 0;
                return ms;
            }
        }

        /// <summary>
        /// 列为 T 的属性，按声明顺序
        /// </summary>
        public static DataTable ConvertToDataTable<T>(List<T> list)
        {
            var props = typeof(T).GetProperties();
            var dt = new DataTable(typeof(T).Name);
            foreach (var p in props)
            {
                // A Nullable<T> property gets a column of T, because DataTable columns cannot be
                // nullable types. Missing values are carried by DBNull instead.
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (var item in list)
            {
                var row = dt.NewRow();
                foreach (var p in props)
                {
                    // A null property value is stored as DBNull.Value, the DataTable marker for an
                    // empty cell.
                    row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        public static List<T> ToList<T>(DataTable dt) where T : class, new()
        {
            return ListUtil.ToList<T>(dt);
        }

        /// <summary>
        /// 单元格值转为属性类型；空值和无法转换的值取类型默认值
        /// </summary>
        public static object ToDestinationType(Type type, object value)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            // nullable is true for reference types and Nullable<T>. For int it is false, so a
            // blank cell becomes 0 rather than null.
            bool nullable = !type.IsValueType || target != type;
            // Whitespace-only text counts as empty for every non-string target: " " gives null for
            // decimal? and 0 for int. A string target keeps the whitespace as it is.
            if (value == null || value == DBNull.Value || (target != typeof(string) && string.IsNullOrWhiteSpace(value.ToString())))
            {
                return nullable ? null : Activator.CreateInstance(type);
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target == typeof(string))
            {
                // A DateTime is written in a fixed format down to milliseconds. Other values use
                // the invariant culture, so 1.5 stays "1.5" even where the comma is the decimal
                // mark.
                return value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm:ss.fff") : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            try
            {
                // Convert.ChangeType rejects "1" as a bool, so text is handled here. "1" or "true"
                // in any case gives true; anything else gives false.
                if (target == typeof(bool) && value is string s)
                {
                    return s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                }
                // Text is trimmed and parsed with the invariant culture, so " 12.50 " becomes
                // 12.50m for a decimal. A failed parse falls through to the catch.
                return Convert.ChangeType(value is string text ? text.Trim() : value, target, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return nullable ? null : Activator.CreateInstance(type);
            }
        }
    }
}
