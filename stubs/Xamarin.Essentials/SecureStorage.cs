// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): SecureStorage in an owner-only AppDataDirectory/securestorage.json.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly JsonFileStore store = new JsonFileStore("securestorage.json", true);

        /// <summary>Null when the key was never stored.</summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(store.Get<string>(null, key ?? throw new ArgumentNullException(nameof(key)), null));

        public static Task SetAsync(string key, string value)
        {
            store.Set(null, key ?? throw new ArgumentNullException(nameof(key)), value ?? throw new ArgumentNullException(nameof(value)));
            return Task.CompletedTask;
        }

        public static void RemoveAll() => store.Clear(null);
    }
}
