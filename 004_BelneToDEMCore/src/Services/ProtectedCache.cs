/*
 * Stores each cache entry as its own file in a per-application cache folder, holding the encrypted
 * text of a string or of the object's JSON. Writes run on background tasks behind a static write
 * flag, so at most one write is in progress across all instances; reads decrypt the file
 * synchronously and turn any failure into null. Invalidate keeps a tick marker per key in
 * Xamarin.Essentials Preferences and deletes the file when a new tick arrives. The encryption key
 * comes from KeyOverride or, when that is null, from _p1 and the application id.
 */
using Xamarin.Essentials;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// encrypted file caching provider
    /// </summary>
    public class ProtectedCache : IProtectedCache
    {
        private readonly IACrypto aCrypto;
        private readonly IDebugService debugService;
        private readonly Guid guid;

        /// <summary>
        /// When set, replaces the derived key for both writing and reading, so it must match
        /// between the write and the later read of a file.
        /// </summary>
        public string KeyOverride { get; set; } = null;

        //caching helpers
        private static bool _writing = false;
        private static int _counter = 0;
        private static readonly object _writeLock = new object();
        private readonly string _cacheKey;
        /// <summary>
        /// Static: each new instance overwrites it, and the static GetOptions uses the value set by
        /// the last instance constructed.
        /// </summary>
        private static string _appId;
        private static string _p1 = "YOUR_CACHE_KEY_HERE";

        public ProtectedCache(IACrypto crypto, IDebugService debugService, IApplicationProvider provider) {
            guid = provider.Current.ApplicationGuid;
            _appId = provider.Current.ApplicationId;

            this.aCrypto = crypto;
            this.debugService = debugService;
            _cacheKey = "BelneTo.DEM.Core.Services.Cache_" + _appId;
        }

        /// <summary>
        /// Returns before the write runs; a read straight after may not find the value, and a
        /// failed write is only logged.
        /// </summary>
        public T Add<T>(string key, T value) where T : class
        {
            //no await, store in background
            Task.Run(async () => {
              await StoreAsync(key, value);
            });
            //return on the main thread
            return value;
        }

        public T AddOrUpdate<T>(string key, T value) where T : class
        {
            Task.Run(async () => {
                // Delete then store run in order inside the same background task.
                if (ContainsKey(key))
                {
                   await DeleteAsync(key);
                }
                await StoreAsync(key, value);
            });
            return value;
        }

        public bool ContainsKey(string key)
        {
            // Blocking on Result does not stall here, since ExistsAsync and DeleteAsync do their
            // work before returning a completed task.
            return ExistsAsync(key).Result;
        }

        public bool Remove(string key)
        {
            return DeleteAsync(key).Result;
        }

        public virtual bool Invalidate(string key, long tick)
        {
            string tickKey = string.Format("{0}_{1}_{2}", _cacheKey, tick, key);
            string currentKey = _cacheKey + "_" + key;
            try
            {
                //ignore keys we have just invalidated in this session
                if (Preferences.ContainsKey(tickKey) || Preferences.ContainsKey(tickKey, currentKey))
                {
                    // A tick already recorded reports true without deleting anything.
                    return true;
                }

                //remove cached value
                var result = Remove(key);
                // Remove reports true even when no file existed, so the marker is still recorded;
                // it is false only when deletion throws.
                if (result)
                {
                    //clear cache of current key
                    Preferences.Clear(currentKey);
                    //set tick cache of old key to current key
                    Preferences.Set(tickKey, 0, currentKey);
                }
                //done
                return result;
            }
            catch (Exception ex)
            {
                debugService.LogAlways(ex);
                // Preference errors are logged and rethrown wrapped in CoreException, while file
                // errors inside Remove are only logged.
                throw new CoreException("Debug", ex);
            }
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

        protected virtual string GetFolder()
        {
            return FileExtensions.GetCacheFolder(_cacheKey, guid);
        }

        /// <summary>
        /// Deletes the whole cache folder with its files; returns true whenever a folder path is
        /// known, even if the folder did not exist.
        /// </summary>
        public bool Delete()
        {
            var folder = GetFolder();
            if (folder != null)
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                return true;
            }
            return false;
        }

        public bool TryGetValue(string key, out object value)
        {
            value = Load<object>(key);
            return value != null;
        }

        public bool TryGetValue<T>(string key, out T value) where T : class
        {
            value = Load<T>(key);
            return value != null;
        }

        //async commands
        public async Task StoreAsync<T>(string key, T obj) where T : class
        {
            bool acquired = false;
            try
            {
                // Writers wait on a static flag in steps of 5 ms and give up after 200 tries,
                // about one second. The check and set happen together under a lock, and each
                // waiter counts its own tries.
                int counter = 0;
                while (!TryBeginWrite())
                {
                    await Task.Delay(5);
                    counter++;
                    if (counter == 200)
                    {
                        throw new Exception("Could not store value to cache, writing blocked");
                    }
                }
                acquired = true;
                //save to folder
                var folder = GetFolder();
                Directory.CreateDirectory(folder);
                // The file name is the key itself; the content is the encrypted string value, or
                // the encrypted JSON of any other object.
                File.WriteAllText(System.IO.Path.Combine(folder, key), aCrypto.Encrypt(obj is string ? obj as string : obj.SerializeObject(), KeyOverride ?? GetOptions()));
            }
            catch (Exception e)
            {
                // Every failure, the one-second wait timeout included, ends here and is logged
                // rather than thrown, so Add callers never see it.
                debugService.Log(ADebugLevel.Error, "StoreAsync",e);
            }
            finally {
                // Only the writer that set the flag clears it.
                if (acquired)
                {
                    lock (_writeLock)
                    {
                        _writing = false;
                    }
                }
                _counter = 0;
            }
        }

        private static bool TryBeginWrite()
        {
            lock (_writeLock)
            {
                if (_writing)
                {
                    return false;
                }
                _writing = true;
                return true;
            }
        }

        private static string GetOptions() { return _p1.Substring(1) + _appId; }

        public Task<T> LoadAsync<T>(string key) where T : class
        {
            return Task.Run<T>(() =>
            {
                var r = Load<T>(key);
                return r;
            });
        }

        /// <summary>
        /// Returns null for a missing or empty file and for any exception while reading, decrypting
        /// or deserializing, so TryGetValue reports false in each of those cases.
        /// </summary>
        private T Load<T>(string key) where T : class
        {
            try
            {
                string file = Path.Combine(GetFolder(), key);
                if (!File.Exists(file))
                {
                    return null;
                }

                var txt = File.ReadAllText(file);
                
                //ignore no data
                if (string.IsNullOrEmpty(txt))
                {
                    return null;
                }

                //decrypt
                string decrypt = aCrypto.Decrypt(txt, KeyOverride ?? GetOptions(), false);

                // String types get the decrypted text unchanged, as strings were stored without
                // JSON encoding.
                if (typeof(T).FullName == typeof(string).FullName) {
                    return decrypt as T;
                }

                return decrypt.DeserializeObject<T>();
            }
            catch (Exception e)
            {
                debugService.Log(ADebugLevel.Error, "Cache.Load<T>", e);
                return null;
            }
        }

        /// <summary>
        /// Works synchronously and returns a completed task; deleting a file that is not there
        /// still yields true.
        /// </summary>
        public Task<bool> DeleteAsync(string key)
        {
            try
            {
                var file = Path.Combine(GetFolder(), key);
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                return Task.FromResult(true);
            }
            catch (Exception e)
            {
                debugService.Log(ADebugLevel.Error, "DeleteAsync", e);
                return Task.FromResult(false);
            }
        }
        public Task<bool> ExistsAsync(string key)
        {
            try
            {
                var file = Path.Combine(GetFolder(), key);
                return Task.FromResult(File.Exists(file));
            }
            catch (Exception e)
            {
                debugService.Log(ADebugLevel.Error, "ExistsAsync",e);
                return Task.FromResult(false);
            }
        }
    }
}
