/*
 * Caches values in a MonkeyCache barrel scoped to the application id, optionally storing them as
 * encrypted text of the string or of its JSON. Protected entries are read back with
 * TryGetProtectedValue, plain ones with TryGetValue. Invalidate ties each key to a version tick: a
 * marker in Xamarin.Essentials Preferences remembers the last tick seen, and the entry is emptied
 * only when a new tick arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MonkeyCache.FileStore;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// caching provider based on MonkeyCache
    /// </summary>
    public class BarrelCache : ICache
    {
        protected readonly IACrypto crypto;
        protected readonly IDebugService debugService;
        protected readonly MonkeyCache.IBarrel barrel;

        protected readonly string _cacheKey;
        protected string _p1 = "YOUR_CACHE_KEY_HERE";

        /// <summary>
        /// Tick markers this instance has invalidated; the list is not persisted, so after a
        /// restart an already-known tick reports false.
        /// </summary>
        public List<string> invalidateKeys = new List<string>();

        public BarrelCache(IACrypto crypto, IDebugService debugService,IApplicationProvider provider)
        {
            this.crypto = crypto;
            this.debugService = debugService;

            //init storage
            Barrel.ApplicationId = provider.Current.ApplicationId;
            // Barrel.ApplicationId is static and is set before Barrel.Current is read, so the
            // barrel uses this application's storage.
            barrel = Barrel.Current;

            _cacheKey = typeof(BarrelCache).FullName + "_" + provider.Current.ApplicationId;
        }

        /// <summary>
        /// Example: key "users" with tick 5 gives the marker &lt;cacheKey&gt;_5_users. The first
        /// call empties the entry, replaces any older marker in the &lt;cacheKey&gt;_users
        /// preference store and returns true; repeat calls this session return true, after a
        /// restart false, and tick 6 empties again.
        /// </summary>
        public virtual bool Invalidate(string key, long tick)
        {
            string tickKey = string.Format("{0}_{1}_{2}", _cacheKey, tick, key);
            string currentKey = _cacheKey + "_"  + key;

            //ignore keys we have just invalidated in this session
            if (Preferences.ContainsKey(tickKey) || Preferences.ContainsKey(tickKey, currentKey))
            {
                //invalidated
                if (invalidateKeys != null && invalidateKeys.Contains(tickKey))
                {
                    return true;
                }
                else
                {
                    //dont invalidate
                    return false;
                }
            }

            //clear cached value
            barrel.Empty(key);
            //clear cache of current key
            Preferences.Clear(currentKey);
            //set tick cache of old key to current key
            Preferences.Set(tickKey, 0, currentKey);

            //keep track of invalidated keys in this session
            invalidateKeys.Add(tickKey);

            //done
            return true;
        }

        public void InvalidateAll(IDictionary<string, long> ticks) {
            //ignore null
            if (ticks == null || !ticks.Any()) {
                return;
            }
            foreach (var item in ticks) {
                Invalidate(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Any existing entry is emptied first; a protected value is stored as encrypted text, so
        /// it has to be read with TryGetProtectedValue.
        /// </summary>
        public T AddOrUpdate<T>(string key, T value, TimeSpan expireIn, bool isProtected=false) where T : class {
            if (barrel.Exists(key)) {
                barrel.Empty(key);
            }
            if (isProtected) {
                barrel.Add(key, crypto.Encrypt(value is string ? value as string : value.SerializeObject(), GetOptions()), expireIn);
            }
            else {
                barrel.Add(key, value, expireIn);
            }
            return value;
        }

        public bool TryGetProtectedValue<T>(string key, out T value) where T : class {
            value = null;
            
            if (barrel.Exists(key)) {
                // For string T the decrypted text is returned as is and reported true; other types
                // are deserialized and report true only when the result is not null.
                var json = crypto.Decrypt(barrel.Get(key), GetOptions(), false);
                if (typeof(T).FullName == typeof(string).FullName) {
                    value = json as T;
                    return true;
                }
                value = json.DeserializeObject<T>();
                return value != null;
            }
            return false;
        }

        /// <summary>
        /// Drops the first two characters of _p1 and appends the application id; the same value
        /// encrypts and decrypts protected entries.
        /// </summary>
        protected string GetOptions() { return _p1.Substring(2) + Barrel.ApplicationId; }

        /// <summary>
        /// Checks Exists only; expiry is left to IsExpired.
        /// </summary>
        public bool TryGetValue<T>(string key, out T value) where T : class {
            value = null;
            
            if (barrel.Exists(key)) {
                value = barrel.Get<T>(key);
                return true;
            }
            return false;
        }

        public bool ContainsKey(string key)
        {
            return barrel.Exists(key);
        }

        public bool IsExpired(string key)
        {
            return barrel.IsExpired(key);
        }   
    }
}
