using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Utility
{
    public class ReflectUtil
    {
        /// <summary>
        /// The rows of an export: for each item, its shown columns (a Property attribute with a
        /// Name, not hidden, not the tick box) by their caption, in the order of the class.
        /// </summary>
        public static List<Dictionary<string, object>> GetData<T>(List<T> list)
        {
            var props = typeof(T).GetProperties()
                .Select(p => (p, a: p.GetCustomAttribute<PropertyAttribute>()))
                .Where(t => !string.IsNullOrEmpty(t.a?.Name) && t.a.Visible && t.p.PropertyType != typeof(bool))
                .ToList();
            return list.Select(item => props.ToDictionary(t => t.a.Name, t => t.p.GetValue(item))).ToList();
        }
    }
}
