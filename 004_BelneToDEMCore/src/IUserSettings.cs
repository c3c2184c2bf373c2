using System.Collections.Generic;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Settings;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Per-user key/value settings, including widget layouts, that can be merged from server
    /// settings.
    /// </summary>
    public interface IUserSettings
    {
        /// <summary>
        /// Merges settings received from the server into this store.
        /// </summary>
        void Update(List<UserSettings> serverSettings);

        /// <summary>
        /// Removes every stored setting.
        /// </summary>
        void Clear();

        /// <summary>
        /// Check this before Get when a stored value must be told apart from the default.
        /// </summary>
        bool ContainsKey(string key);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then the default value is returned.
        /// </summary>
        long Get(string key, long defaultValue);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then the default value is returned.
        /// </summary>
        float Get(string key, float defaultValue);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then the default value is returned.
        /// </summary>
        int Get(string key, int defaultValue);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then the default value is returned.
        /// </summary>
        bool Get(string key, bool defaultValue);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then the default value is returned.
        /// </summary>
        string Get(string key, string defaultValue);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then the default value is returned.
        /// </summary>
        double Get(string key, double defaultValue);

        /// <summary>
        /// Return the value for key. If the settings doesn't exist then an empty collection is returned.
        /// </summary>
        IEnumerable<IWidgetInfo> Get(string key);

        /// <summary>
        /// Deletes the setting stored under key.
        /// </summary>
        void Remove(string key);

        /// <summary>
        /// Set and AddOrUpdate both exist per type; callers should not assume they behave the same
        /// for a key that is missing.
        /// </summary>
        void Set(string key, int value);

        void Set(string key, float value);

        void Set(string key, double value);

        void Set(string key, bool value);

        void Set(string key, string value);

        void Set(string key, long value);

        /// <summary>
        /// Stores a widget layout; read it back with Get(key).
        /// </summary>
        void Set(string key, IEnumerable<IWidgetInfo> value);

        /// <summary>
        /// Writes value whether or not key already exists.
        /// </summary>
        void AddOrUpdate(string key, int value);

        void AddOrUpdate(string key, float value);

        void AddOrUpdate(string key, double value);

        void AddOrUpdate(string key, bool value);

        void AddOrUpdate(string key, string value);

        void AddOrUpdate(string key, long value);

        /// <summary>
        /// Writes a widget layout whether or not key already exists.
        /// </summary>
        void AddOrUpdate(string key, IEnumerable<IWidgetInfo> value);
    }
}
