/*
 * Stores one serialized object per key, type name and app id as a file, and uses
 * Xamarin.Essentials Preferences to remember which invalidation ticks have already been applied.
 * Passing ticks to the constructor invalidates the cached file at creation time. After that,
 * LoadCatalog reads the file and SaveCatalog writes it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{
    abstract class TypeCache<T> where T : class
    {
        protected readonly string key;
        protected readonly System.Guid guid;
        public TypeCache(string key, string appId, System.Guid guid) : this(key, appId, guid, null)
        {
        }

        protected int count = 0;

        public TypeCache(string key, string appId, System.Guid guid, IEnumerable<long> ticks)
        {
            this.guid = guid;
            // For example, key "types", a T named TypeCatalog and appId "a1" give
            // "types_TypeCatalog_a1", which is used as the file name suffix, the preference store
            // name and the prefix of the tick markers.
            this.key = key + "_" + typeof(T).Name + "_" + appId;
            InvalidateAll(ticks);
        }

        public virtual void InvalidateAll(IEnumerable<long> ticks)
        {
            // Null or empty ticks leave both the file and the markers untouched.
            if (ticks == null || !ticks.Any())
            {
                return;
            }
            foreach (var n in ticks)
            {
                this.Invalidate(n);
            }
        }

        public virtual bool Invalidate(long tick)
        {
            string ck = $"{key}_{tick}";
            // If the marker for this tick already exists, the tick was applied before and the file
            // is kept: with tick 42 the marker is "types_TypeCatalog_a1_42" in the store named by
            // the key.
            if (Preferences.ContainsKey(ck) || Preferences.ContainsKey(ck, key))
            {
                return true;
            }
            // A new tick deletes the file, clears all earlier markers in the store and records
            // this tick. Only the marker's presence is checked later, not the stored count value.
            Delete();
            Preferences.Clear(key);
            Preferences.Set(ck, count, key);

            return true;
        }

        public virtual bool Delete()
        {
            var file = GetFileName();
            if (System.IO.File.Exists(file))
            {
                System.IO.File.Delete(file);
                return true;
            }
            return false;
        }

        public virtual async Task<T> LoadCatalogAsync()
        {
            return await Task.Run(() => LoadCatalog());
        }

        public virtual T LoadCatalog()
        {
            string file = GetFileName();
            if (!System.IO.File.Exists(file))
            {
                return null;
            }
            // A missing file yields null rather than an empty object.
            return Extensions.DeserializeObject<T>(System.IO.File.ReadAllText(file));
        }

        public bool SaveCatalog(T catalog)
        {
            string file = GetFileName();
            // An existing file is never overwritten, so a new catalog is only written after Delete
            // or a new tick has removed the old one.
            if (System.IO.File.Exists(file))
            {
                return true;
            }
            System.IO.File.WriteAllText(file, Extensions.SerializeObject(catalog));
            return true;
        }

        protected virtual string GetFileName()
        {

            string filePath = "";
            filePath = FileExtensions.GetCacheInAppDataFolder(Global.CACHE_KEY_TYPE_CATALOG, this.guid);

            // Creates the folder on every call, so both reads and writes can assume it exists.
            System.IO.Directory.CreateDirectory(filePath);

            return System.IO.Path.Combine(filePath, $"_{key}");
            
        }
    }
}
