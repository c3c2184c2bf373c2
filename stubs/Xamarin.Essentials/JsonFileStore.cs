// Stand-in for the Xamarin.Essentials package's key/value storage: one JSON file of named groups under AppDataDirectory.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Keeps the whole file in memory and rewrites it through a temporary file on every Set or
    /// Clear, where the package uses the platform's own preference store.
    /// </summary>
    internal sealed class JsonFileStore
    {
        private readonly string fileName;
        private readonly bool ownerOnly;
        private string path;
        private JObject root;

        internal JsonFileStore(string fileName, bool ownerOnly)
        {
            this.fileName = fileName;
            this.ownerOnly = ownerOnly;
        }

        internal T Get<T>(string group, string key, T defaultValue)
        {
            lock (this)
            {
                var token = this.Group(group, false)?[key];
                if (token == null || token.Type == JTokenType.Null)
                {
                    return defaultValue;
                }
                try
                {
                    return token.ToObject<T>();
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException)
                {
                    // A value stored with another type reads as the default, as on the device.
                    return defaultValue;
                }
            }
        }

        internal bool Contains(string group, string key)
        {
            lock (this)
            {
                return this.Group(group, false)?[key] != null;
            }
        }

        internal void Set(string group, string key, object value)
        {
            lock (this)
            {
                // Setting null removes the key.
                if (value == null)
                {
                    this.Group(group, false)?.Remove(key);
                }
                else
                {
                    this.Group(group, true)[key] = JToken.FromObject(value);
                }
                this.Save();
            }
        }

        internal void Remove(string group, string key) => this.Set(group, key, null);

        internal void Clear(string group)
        {
            lock (this)
            {
                this.Load().Remove(group ?? string.Empty);
                this.Save();
            }
        }

        private JObject Group(string group, bool create)
        {
            var root = this.Load();
            var found = root[group ?? string.Empty] as JObject;
            if (found == null && create)
            {
                found = new JObject();
                root[group ?? string.Empty] = found;
            }
            return found;
        }

        private JObject Load()
        {
            // Read once per data folder; a new BELNETO_DATA_DIR (tests) gives a fresh load.
            var current = Path.Combine(FileSystem.AppDataDirectory, this.fileName);
            if (this.root == null || this.path != current)
            {
                this.path = current;
                this.root = File.Exists(current) ? JObject.Parse(File.ReadAllText(current)) : new JObject();
            }
            return this.root;
        }

        private void Save()
        {
            var temp = this.path + ".tmp";
            File.WriteAllText(temp, this.root.ToString());
            if (this.ownerOnly && !OperatingSystem.IsWindows())
            {
                File.SetUnixFileMode(temp, UnixFileMode.UserRead | UnixFileMode.UserWrite);
            }
            File.Move(temp, this.path, true);
        }
    }
}
