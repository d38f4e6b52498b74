/*
 * Converts between DataTables and lists of objects by matching column names to public property
 * names through reflection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace JalriMex.DBAPI.Utility
{
    public static class ListUtil
    {
        /// <summary>
        /// Creates one T per row and sets every property whose name matches a column. DBNull cells,
        /// and properties with no matching column, keep the value that new T() gave them. Type
        /// conversion is left to ConvertUtil.ToDestinationType.
        /// </summary>
        public static List<T> ToList<T>(DataTable dt) where T : class, new()
        {
            var list = new List<T>();
            var val = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                var entity = new T();
                var propertyInfos = entity.GetType().GetProperties();
                foreach (var info in propertyInfos)
                {
                    val = info.Name;
                    if (dt.Columns.Contains(val))
                    {
                        var valType = info.PropertyType;  
                        var tmObject = dr[val];
                        if (tmObject != DBNull.Value)
                        {
                            info.SetValue(entity, ConvertUtil.ToDestinationType(valType, tmObject), null);  
                        }
                    }
                }
                list.Add(entity);
            }
            return list;
        }

        // string、datetime、int these base data type is可行的, 
        public static DataTable ToDataTable<T>(this IEnumerable<T> array)
        {
            // One column per property, in descriptor order; a Nullable<int> property becomes an
            // int column, for example.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                Type colType = prop.PropertyType;
                if (colType.IsGenericType && colType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    colType = colType.GetGenericArguments()[0];
                }
                table.Columns.Add(prop.Name, colType);
            }
            // One buffer is reused for every item; Rows.Add copies the values into a new row, so
            // later items do not overwrite earlier rows.
            object[] values = new object[props.Count];
            foreach (T item in array)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = props[i].GetValue(item);
                }
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
