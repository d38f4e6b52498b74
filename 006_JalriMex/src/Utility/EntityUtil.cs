/*
 * Copies property values, matched by name, from a source object into a new instance of a
 * destination type, for one object or for each element of a list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalriMex.Utility
{
    /// <summary>
    /// 实体映射
    /// </summary>
    public class EntityUtil
    {
        /// <summary>
        /// 实体映射
        /// </summary>
        public static D Mapper<D, S>(S s)
        {
            // D needs a public parameterless constructor; a null source yields this empty
            // instance.
            D d = Activator.CreateInstance<D>();
            try
            {
                if (s == null)
                    return d;
                Type stype = s.GetType();
                Type dtype = typeof(D);

                PropertyInfo[] spropertys = stype.GetProperties();
                foreach (PropertyInfo sp in spropertys)
                {
                    PropertyInfo[] dpropertys = dtype.GetProperties();
                    foreach (PropertyInfo dp in dpropertys)
                    {
                        // Names match case-sensitively with no type check. A same-named property
                        // of a different type, or a destination property without a setter, makes
                        // SetValue throw, and the exception propagates.
                        if (dp.Name == sp.Name)
                        {
                            dp.SetValue(d, sp.GetValue(s, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return d;
        }

        /// <summary>
        /// 实体映射
        /// </summary>
        public static List<D> Mapper<D, S>(List<S> s)
        {
            List<D> list = new List<D>();
            // A null list throws; null elements map to empty destination instances.
            foreach (S s1 in s)
            {
                list.Add(Mapper<D, S>(s1));
            }

            return list;
        }
    }
}
