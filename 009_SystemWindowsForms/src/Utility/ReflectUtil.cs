using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Model;

namespace System.Windows.Forms.Utility
{
    /// <summary>
    /// 反射工具类
    /// </summary>
    public static class ReflectUtil
    {
        /// <summary>
        /// 根据名称创建类
        /// Creates the class that implements T and is named name, or name followed by the last word
        /// of T's name: for T = IDBAPIBLL and name "MSSQL" that is MSSQLBLL (a name in capitals
        /// alone, as IDBAPIBLL, takes any ending of it that follows name). Case is ignored. The
        /// class is looked for in assembly (loaded by name) or else in T's assembly and then in
        /// every loaded one, and only in nameSpace when it is given. Null when there is none.
        /// </summary>
        public static T Create<T>(string name, string assembly = null, string nameSpace = null) where T : class
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var suffix = new string(typeof(T).Name.Reverse().TakeWhile(char.IsUpper).Reverse().ToArray());
            var assemblies = assembly != null
                ? new[] { Assembly.Load(assembly) }
                : new[] { typeof(T).Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies());
            foreach (var asm in assemblies)
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                var type = types.FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t)
                    && (nameSpace == null || t.Namespace == nameSpace)
                    && (t.Name.Equals(name, StringComparison.OrdinalIgnoreCase) || t.Name.Equals(name + suffix, StringComparison.OrdinalIgnoreCase)
                        || t.Name.Length > name.Length && t.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase) && typeof(T).Name.EndsWith(t.Name.Substring(name.Length), StringComparison.OrdinalIgnoreCase)));
                if (type != null)
                    return (T)Activator.CreateInstance(type);
            }
            return null;
        }

        /// <summary>
        /// 获取枚举值的描述
        /// Description → member name; a member without a Description is keyed by its name.
        /// </summary>
        public static Dictionary<string, object> GetEnumDescription<T>()
        {
            var dictionary = new Dictionary<string, object>();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                dictionary.Add(attribute?.Description ?? field.Name, field.Name);
            }
            return dictionary;
        }

        /// <summary>
        /// 获取模型列属性
        /// The properties of T whose Property attribute has a Name, in declaration order.
        /// </summary>
        public static List<KeyValuePair<PropertyInfo, PropertyAttribute>> GetModelAttribute<T>()
        {
            return typeof(T).GetProperties()
                .Select(p => new KeyValuePair<PropertyInfo, PropertyAttribute>(p, (PropertyAttribute)Attribute.GetCustomAttribute(p, typeof(PropertyAttribute), true)))
                .Where(kv => !string.IsNullOrEmpty(kv.Value?.Name))
                .ToList();
        }
    }
}
