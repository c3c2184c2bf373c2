// Stand-in for the MonkeyCache.FileStore package (not served here): each entry is a JSON file with its data and expiry under LocalApplicationData/<ApplicationId>/MonkeyCache.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonkeyCache
{
    public interface IBarrel
    {
        void Add<T>(string key, T data, TimeSpan expireIn);
        string Get(string key);
        T Get<T>(string key);
        bool Exists(string key);
        bool IsExpired(string key);
        void Empty(params string[] keys);
    }
}

namespace MonkeyCache.FileStore
{
    public class Barrel : IBarrel
    {
        private static Barrel current;
        private readonly string folder;
        private readonly object gate = new object();

        private Barrel(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        public static string ApplicationId { get; set; }

        /// <summary>
        /// Made on first use, in the folder of the ApplicationId set then.
        /// </summary>
        public static IBarrel Current
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ApplicationId))
                    throw new InvalidOperationException("Barrel.ApplicationId must be set before Barrel.Current is used.");
                return current ?? (current = new Barrel(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationId, "MonkeyCache")));
            }
        }

        /// <summary>
        /// A string is kept as it is, anything else as its JSON. An expiry past the calendar's end
        /// never comes.
        /// </summary>
        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            DateTime now = DateTime.UtcNow;
            Entry entry = new Entry
            {
                Key = key,
                Data = data is string text ? text : JsonConvert.SerializeObject(data),
                ExpiresUtc = expireIn < DateTime.MaxValue - now ? now.Add(expireIn) : DateTime.MaxValue
            };
            lock (this.gate)
                File.WriteAllText(this.FileOf(key), JsonConvert.SerializeObject(entry));
        }

        public string Get(string key)
        {
            return this.Read(key)?.Data;
        }

        public T Get<T>(string key)
        {
            string data = this.Get(key);
            if (data == null)
                return default(T);
            return typeof(T) == typeof(string) ? (T)(object)data : JsonConvert.DeserializeObject<T>(data);
        }

        public bool Exists(string key)
        {
            lock (this.gate)
                return File.Exists(this.FileOf(key));
        }

        /// <summary>
        /// A missing entry counts as expired.
        /// </summary>
        public bool IsExpired(string key)
        {
            Entry entry = this.Read(key);
            return entry == null || entry.ExpiresUtc < DateTime.UtcNow;
        }

        public void Empty(params string[] keys)
        {
            lock (this.gate)
                foreach (string key in keys)
                    File.Delete(this.FileOf(key));
        }

        private Entry Read(string key)
        {
            lock (this.gate)
            {
                string file = this.FileOf(key);
                return File.Exists(file) ? JsonConvert.DeserializeObject<Entry>(File.ReadAllText(file)) : null;
            }
        }

        /// <summary>
        /// Keys may hold any character, so the file is named by the key's hash.
        /// </summary>
        private string FileOf(string key)
        {
            return Path.Combine(this.folder, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key))) + ".json");
        }

        private class Entry
        {
            public string Key { get; set; }
            public string Data { get; set; }
            public DateTime ExpiresUtc { get; set; }
        }
    }
}
