/*
 * Keeps one value per type for application-wide state, holding it in memory and also copying it
 * into an optional ICache. Reads look in memory first and fall back to the cache under the type's
 * full name; writes update both stores together.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Provide 'container' for Application State data.
    /// Uses internal cache
    /// </summary>
    public class ApplicationState : IApplicationState
    {
        protected readonly ConcurrentDictionary<Type, object> activeApplicationState;
        protected readonly ICache cache;

        public ApplicationState(ICache cache)
        {
            this.cache = cache;
            activeApplicationState = new ConcurrentDictionary<Type, object>();
        }

        public string ApplicationType
        {
            get => "DigitalEdgeMobile";
        }

        /// <summary>
        /// The lookup key is the static type argument, so data stored through
        /// SetDataAsync&lt;Base&gt; is found only by GetData&lt;Base&gt;, not by GetData of its
        /// derived type.
        /// </summary>
        public virtual T GetData<T>() where T : class
        {
            if (activeApplicationState.TryGetValue(typeof(T), out var result))
            {
                return result as T;
            }

            // The cache fallback fills the in-memory dictionary only when the value is written
            // again, not when it is read from the cache.
            if (cache != null)
            {
                if (cache.TryGetValue(typeof(T).FullName, out T data))
                {
                    return data;
                }
            }

            return null;
        }

        /// <summary>
        /// Null data is rejected with false; otherwise it returns true once the write has run on a
        /// task.
        /// </summary>
        public virtual async Task<bool> SetDataAsync<T>(T data) where T : class
        {
            if (data == null)
            {
                return false;
            }
            await Task.Factory.StartNew(() =>
            {
                // A later value of the same type replaces the earlier one.
                activeApplicationState.AddOrUpdate(typeof(T), data, (key, oldValue) => data);
                try
                {
                    // A one-day TimeSpan is passed to the cache, and any cache failure is
                    // swallowed so the in-memory value stays set.
                    cache?.AddOrUpdate(typeof(T).FullName, data, TimeSpan.FromDays(1));
                }
                catch { };
            });
            return true;
        }
    }
}
