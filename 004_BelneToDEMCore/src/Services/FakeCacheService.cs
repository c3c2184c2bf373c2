/*
 * Keeps cache entries in memory in one static ConcurrentDictionary, so all instances share the
 * same entries for the life of the process. Nothing is encrypted or written to disk, and
 * invalidation does nothing.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Services
{
    public class FakeCacheService : IProtectedCache
    {
        public static readonly ConcurrentDictionary<string, object> concurrentDictionary;

        static FakeCacheService() {
            if (FakeCacheService.concurrentDictionary == null) {
                FakeCacheService.concurrentDictionary = new ConcurrentDictionary<string, object>();
            }
        }

        public FakeCacheService() {
        }

        public void Add(string key, object value)
        {
            // Add and AddOrUpdate act the same: an existing key is overwritten with the new value.
            FakeCacheService.concurrentDictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
        }

        public void AddOrUpdate(string key, object value)
        {
            FakeCacheService.concurrentDictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
        }

        public bool ContainsKey(string key)
        {
            return FakeCacheService.concurrentDictionary.ContainsKey(key);
        }

        public void InvalidateAll(IDictionary<string, long> ticks) {
        }

        /// <summary>
        /// Always reports false, so callers are told nothing was invalidated.
        /// </summary>
        public bool Invalidate(string key, long tick) {
            return false;
        }

        public bool Remove(string key)
        {
            FakeCacheService.concurrentDictionary.TryRemove(key, out _);
            // Reports true whether or not the key was present.
            return true;
        }

        public bool TryGetValue(string key, out object value)
        {
            return FakeCacheService.concurrentDictionary.TryGetValue(key, out value);
        }

        public bool TryGetValue<T>(string key, out T value) where T : class
        {
            value = null;
            FakeCacheService.concurrentDictionary.TryGetValue(key, out var temp);
            // A missing key and a value of another type both give false with value null.
            if (temp is T val)
            {
                value = val;
                return true;
            }
            return false;
        }


        public T Add<T>(string key, T value) where T : class
        {
            FakeCacheService.concurrentDictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
            return value;
        }

        public T AddOrUpdate<T>(string key, T value) where T : class
        {
            FakeCacheService.concurrentDictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
            return value;
        }
    }
}
