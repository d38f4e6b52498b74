/*
 * Copies values between objects by reflection: for each public property of the source's runtime
 * type, the first destination property with the same name receives its value, and the list
 * overload repeats this for each element.
 */
using System;
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Utility
{
    public class EntityUtil
    {
        /// <summary>
        /// 映射实体
        /// </summary>
        /// <typeparam name="D"></typeparam>
        /// <typeparam name="S"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static D Mapper<D, S>(S s)
        {
            // D needs a public parameterless constructor; a null source yields this fresh instance
            // rather than null.
            D dty = Activator.CreateInstance<D>();
            try
            {
                if (s == null)
                {
                    return dty;
                }
                Type stype = s.GetType();

                Type dtype = typeof(D);
                foreach (var p in stype.GetProperties())
                {
                    foreach (var b in dtype.GetProperties())
                    {
                        // Matching is by name only; if the types differ or the destination
                        // property is read-only, SetValue throws and the catch rethrows it.
                        if (b.Name == p.Name)
                        {
                            b.SetValue(dty, p.GetValue(s, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dty;
        }
        /// <summary>
        /// 映射列表
        /// </summary>
        /// <typeparam name="D"></typeparam>
        /// <typeparam name="S"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static List<D> Mapper<D, S>(List<S> s)
        {
            var lst = new List<D>();
            // A null list throws here; null elements become freshly constructed D instances.
            foreach (var item in s)
            {
                lst.Add(Mapper<D, S>(item));
            }
            return lst;
        }
    }
}
