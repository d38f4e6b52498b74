using Cyotek.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// Unlike ToDictionary, duplicate keys do not throw: the first element for each key is kept and
    /// later ones are skipped.
    /// </summary>
    public static class ToDictionaryExtention
    {
        /// <summary>
        /// 定制字典转换
        /// </summary>
        /// <typeparam name="TElement"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="source"></param>
        /// <param name="keyGetter"></param>
        /// <param name="valueGetter"></param>
        /// <returns></returns>
        public static Dictionary<TKey, TValue> ToDictionaryEx<TElement, TKey, TValue>(this IEnumerable<TElement> source, Func<TElement, TKey> keyGetter, Func<TElement, TValue> valueGetter)
        {
            Dictionary<TKey, TValue> newDic = new Dictionary<TKey, TValue>();
            foreach (TElement item in source)
            {
                TKey key = keyGetter(item);
                // A null key makes ContainsKey throw ArgumentNullException.
                if (newDic.ContainsKey(key)) continue;
                newDic.Add(key, valueGetter(item));
            }
            return newDic;
        }

        /// <summary>
        /// Hashtable as a dictionary with string keys (Dapper parameters).
        /// </summary>
        public static Dictionary<string, object> ToDictionary(this System.Collections.Hashtable ht)
        {
            var dic = new Dictionary<string, object>();
            foreach (System.Collections.DictionaryEntry item in ht)
            {
                dic[item.Key.ToString()] = item.Value;
            }
            return dic;
        }
        /// <summary>
        /// Adds the entry unless the key is there already; false when it was (the framework's own
        /// TryAdd, which .NET Framework lacks).
        /// </summary>
        public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key)) return false;
            dictionary.Add(key, value);
            return true;
        }
    }
}
