using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace JalriMex.CcTool.Utility
{
    public static class ListExtension
    {
        /// <summary>Rounds to n decimal places, halves away from zero.</summary>
        public static decimal Digit(this decimal value, int n = 2) => Math.Round(value, n, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Copies each item into a new TDest, property by property of the same name (any case);
        /// a value that does not convert to the destination's type is left out.
        /// </summary>
        public static List<TDest> Mapper<TDest, TSrc>(this List<TSrc> list) where TDest : new()
        {
            var from = typeof(TSrc).GetProperties().Where(p => p.CanRead).ToDictionary(p => p.Name.ToLower());
            var to = typeof(TDest).GetProperties().Where(p => p.CanWrite && from.ContainsKey(p.Name.ToLower())).ToList();
            return list.Select(item =>
            {
                var model = new TDest();
                foreach (var p in to)
                {
                    Set(model, p, from[p.Name.ToLower()].GetValue(item));
                }
                return model;
            }).ToList();
        }

        /// <summary>One column per property (nullable types by their underlying type), one row per item.</summary>
        public static DataTable ToDataTable<T>(this List<T> list)
        {
            var props = typeof(T).GetProperties();
            var table = new DataTable(typeof(T).Name);
            foreach (var p in props)
            {
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (var item in list)
            {
                table.Rows.Add(props.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return table;
        }

        /// <summary>One T per row, its properties set from the columns of the same name.</summary>
        public static List<T> ToList<T>(this DataTable table) where T : new()
        {
            var props = typeof(T).GetProperties().Where(p => p.CanWrite && table.Columns.Contains(p.Name)).ToList();
            return table.Rows.Cast<DataRow>().Select(row =>
            {
                var model = new T();
                foreach (var p in props)
                {
                    Set(model, p, row[p.Name]);
                }
                return model;
            }).ToList();
        }

        private static void Set(object model, PropertyInfo p, object value)
        {
            if (value == null || value is DBNull)
            {
                return;
            }
            try
            {
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(model, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
            catch
            {
            }
        }
    }
}
