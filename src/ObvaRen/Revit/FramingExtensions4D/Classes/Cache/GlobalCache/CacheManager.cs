using System;
using System.Collections.Generic;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Cache.GlobalCache
{
    /// <summary>
    /// Objects kept for the session, by type and key.
    /// </summary>
    public static class CacheManager
    {
        private static readonly Dictionary<Tuple<Type, string>, object> Cache = new Dictionary<Tuple<Type, string>, object>();

        /// <summary>
        /// The object kept under the key; the first call for a key makes it with the delegate.
        /// </summary>
        public static T Get<T>(string key, Func<T> getDataDelegate)
        {
            var cacheKey = Tuple.Create(typeof(T), key);
            if (!Cache.TryGetValue(cacheKey, out var data))
            {
                Cache[cacheKey] = data = getDataDelegate();
            }

            return (T)data;
        }
    }
}
