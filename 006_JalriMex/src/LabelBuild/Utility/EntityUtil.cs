/*
 * Copies same-named properties from any object into a new D by reflection. The list overloads
 * apply the single-object mapper to each item, and every overload returns a new object or list
 * rather than null.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.LabelBuild.Utility
{
    public class EntityUtil
    {
        /// <summary>
        /// 映射
        /// </summary>
        public static D Mapper<D>(object s) where D : new()
        {
            // A null source yields a default-constructed D, never null.
            if (s == null) return new D();
            var sources = s.GetType();
            var targets = typeof(D);
            var target = new D();
            foreach (var source in sources.GetProperties())
            {
                foreach (var target_ in targets.GetProperties())
                {
                    if (target_.Name == source.Name && target_.CanWrite)
                    {
                        // A value is copied only when the target type can hold the source type.
                        // For example, string to object is copied, but int to long is skipped. The
                        // break stops the search at the first writable property with a matching
                        // name, even when its type does not match.
                        if (target_.PropertyType.IsAssignableFrom(source.PropertyType))
                        {
                            target_.SetValue(target, source.GetValue(s));
                        }
                        break;
                    }
                }
            }
            return target;
        }



        /// <summary>
        /// 映射 a typed list (source S) to a list of D.
        /// </summary>
        public static List<D> Mapper<D, S>(IEnumerable<S> s) where D : new() => Mapper<D>(s?.Cast<object>());

        /// <summary
        /// 映射
        /// </summary
        public static List<D> Mapper<D>(IEnumerable<object> s) where D : new()
        {
            // A null list maps to an empty list. Null items inside a list map to default D
            // instances.
            var r = (s == null) ? null : s.Select(item => Mapper<D>(item)).ToList();
            if (r == null)
            {
                r = new List<D>();
            }
            return r;
        }
    }
}
