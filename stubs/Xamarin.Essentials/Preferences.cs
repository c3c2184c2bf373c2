// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): Preferences in AppDataDirectory/preferences.json.
namespace Xamarin.Essentials
{
    public static class Preferences
    {
        /// <summary>
        /// Unlike Xamarin.Essentials, which keeps preferences in the platform's own settings store,
        /// every overload here reads and writes this one JsonFileStore, with null standing for the
        /// default store and a sharedName naming another.
        /// </summary>
        private static readonly JsonFileStore store = new JsonFileStore("preferences.json", false);

        public static bool ContainsKey(string key) => store.Contains(null, key);

        public static bool ContainsKey(string key, string sharedName) => store.Contains(sharedName, key);

        /// <summary>Clears the default store only; shared stores stay.</summary>
        public static void Clear() => store.Clear(null);

        public static void Clear(string sharedName) => store.Clear(sharedName);

        public static void Remove(string key, string sharedName) => store.Remove(sharedName, key);

        public static string Get(string key, string defaultValue) => store.Get(null, key, defaultValue);

        public static void Set(string key, string value) => store.Set(null, key, value);

        public static void Set(string key, long value) => store.Set(null, key, value);

        public static string Get(string key, string defaultValue, string sharedName) => store.Get(sharedName, key, defaultValue);

        public static bool Get(string key, bool defaultValue, string sharedName) => store.Get(sharedName, key, defaultValue);

        public static int Get(string key, int defaultValue, string sharedName) => store.Get(sharedName, key, defaultValue);

        public static long Get(string key, long defaultValue, string sharedName) => store.Get(sharedName, key, defaultValue);

        public static float Get(string key, float defaultValue, string sharedName) => store.Get(sharedName, key, defaultValue);

        public static double Get(string key, double defaultValue, string sharedName) => store.Get(sharedName, key, defaultValue);

        public static void Set(string key, string value, string sharedName) => store.Set(sharedName, key, value);

        public static void Set(string key, bool value, string sharedName) => store.Set(sharedName, key, value);

        public static void Set(string key, int value, string sharedName) => store.Set(sharedName, key, value);

        public static void Set(string key, long value, string sharedName) => store.Set(sharedName, key, value);

        public static void Set(string key, float value, string sharedName) => store.Set(sharedName, key, value);

        public static void Set(string key, double value, string sharedName) => store.Set(sharedName, key, value);
    }
}
