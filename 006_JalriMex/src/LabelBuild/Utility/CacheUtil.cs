using System.Collections.Concurrent;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// 内存缓存: values handed from a BLL to the screen that shows them.
    /// </summary>
    public static class CacheUtil
    {
        private static readonly ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>();

        public static void AddCache(string key, object value) => _cache[key] = value;

        public static object GetCache(string key) => _cache.TryGetValue(key, out object value) ? value : null;

        public static void ClearCache() => _cache.Clear();
    }
}
