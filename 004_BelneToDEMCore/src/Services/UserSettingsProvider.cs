/*
 * Stores per-application user settings in the device's key-value preferences through
 * Xamarin.Essentials. UserSettingsProvider creates a fresh UserSettings for each call, and each
 * instance works inside a preferences group named after the application key. Simple values are
 * stored directly with typed Get and Set overloads, and widget lists are stored as serialized
 * strings. Every AddOrUpdate overload removes an existing key before writing it, and Update copies
 * server settings in as scope-to-account entries.
 */
namespace BelneTo.DEM.Core.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Essentials;

    public interface IUserSettingsProvider : IApplicationService
    {
        IUserSettings Get(string appId, string customerId);
    }

    public class UserSettingsProvider : Core.IUserSettingsProvider
    {
        protected readonly string SharedName = string.Empty;

        public UserSettingsProvider()
        { }

        public Core.IUserSettings Get(string appId, string customerId)
        {
            // Nothing is cached; two calls with the same appId work on the same stored preferences
            // group through separate objects.
            return new UserSettings(appId, customerId);
        }
    }

	public interface IUserSettings : IWidgetPropertiesProvider
    {
		#region GENERAL
        void Clear();
        #endregion

        #region Get
        void Update(List<Rest.DialogAPI.DataContracts.Models.Settings.UserSettings> serverSettings);
        #endregion

        #region AddOrUpdate
        void AddOrUpdate(string key, string value);
        void AddOrUpdate(string key, long value);
        void AddOrUpdate(string key, float value);
        void AddOrUpdate(string key, int value);
        void AddOrUpdate(string key, double value);
        void AddOrUpdate(string key, bool value);
        bool ContainsKey(string key);

        #endregion

        void Remove(string key);
    }

    public class UserSettings : Core.IUserSettings
	{
		#region CONSTRUCT

		protected readonly string SharedName = string.Empty;

        public UserSettings(string appKey, string customerId)
        {
            // For example, appKey "shop" stores everything in the group "shop_UserSettings"; apps
            // with different keys never see each other's settings.
            SharedName = appKey + "_UserSettings";
        }
        #endregion

        public virtual void Update(List<Rest.DialogAPI.DataContracts.Models.Settings.UserSettings> serverSettings)
        {
            // Only entries with both a scope name and a default account are kept; when two entries
            // share a scope, the later one wins.
            var allSettings = serverSettings.Where(t => string.IsNullOrWhiteSpace(t.DefaultAccount) == false && string.IsNullOrWhiteSpace(t.ScopeName) == false);

            foreach (var setting in allSettings)
            {

                // The scope name becomes the key and the default account its string value.
                AddOrUpdate(setting.ScopeName, setting.DefaultAccount);
            }
        }


        #region GENERAL

        public virtual void Clear()
        {
            // Removes every key in this application's group only, not the default preferences.
            Preferences.Clear(SharedName);
        }

        #endregion

        #region ADD_OR_UPDATE

        /// <summary>
        /// An existing entry is removed first, so the key holds only the new value, whatever type
        /// was stored under it before.
        /// </summary>
        public virtual void AddOrUpdate(string key, string value)
        {
            if (ContainsKey(key))
            {
                Remove(key);
            }
            Set(key, value);
        }

        public virtual void AddOrUpdate(string key, long value)
        {
            if (ContainsKey(key))
            {
                Remove(key);
            }
            Set(key, value);
        }

        public virtual void AddOrUpdate(string key, float value)
        {
            if (ContainsKey(key))
            {
                Remove(key);
            }
            Set(key, value);
        }

        public virtual void AddOrUpdate(string key, int value)
        {
            if (ContainsKey(key))
            {
                Remove(key);
            }
            Set(key, value);
        }

        public virtual void AddOrUpdate(string key, double value)
        {
            if (ContainsKey(key))
            {
                Remove(key);
            }
            Set(key, value);
        }

        public virtual void AddOrUpdate(string key, bool value)
        {
            if (ContainsKey(key))
            {
                Remove(key);
            }
            Set(key, value);
        }

        #endregion

        #region CONTAINS

        public virtual bool ContainsKey(string key)
        {
            // Looks only inside this application's group.
            return Preferences.ContainsKey(key, SharedName);
        }

        #endregion

        #region GET

        /// <summary>
        /// Each typed Get returns defaultValue when the key is missing from the group.
        /// </summary>
        public virtual long Get(string key, long defaultValue)
        {
            return Preferences.Get(key, defaultValue, SharedName);
        }

        public virtual float Get(string key, float defaultValue)
        {
            return Preferences.Get(key, defaultValue, SharedName);
        }

        public virtual int Get(string key, int defaultValue)
        {
            return Preferences.Get(key, defaultValue, SharedName);
        }

        public virtual bool Get(string key, bool defaultValue)
        {
            return Preferences.Get(key, defaultValue, SharedName);
        }

        public virtual string Get(string key, string defaultValue)
        {
            return Preferences.Get(key, defaultValue, SharedName); ;
        }

        public virtual double Get(string key, double defaultValue)
        {
            return Preferences.Get(key, defaultValue, SharedName); ;
        }

        #endregion

        #region REMOVE

        public virtual void Remove(string key)
        {
            Preferences.Remove(key, SharedName);
        }

        #endregion

        #region SET_PRIVATE

        /// <summary>
        /// Set writes without removing first; AddOrUpdate is the overload family that clears the
        /// key beforehand.
        /// </summary>
        public virtual void Set(string key, int value)
        {
            Preferences.Set(key, value, SharedName);
        }

        public virtual void Set(string key, float value)
        {
            Preferences.Set(key, value, SharedName);
        }

        public virtual void Set(string key, double value)
        {
            Preferences.Set(key, value, SharedName);
        }
        public virtual void Set(string key, bool value)
        {
            Preferences.Set(key, value, SharedName);
        }

        public virtual void Set(string key, string value)
        {
            Preferences.Set(key, value, SharedName);
        }

        public virtual void Set(string key, long value)
        {
            Preferences.Set(key, value, SharedName);
        }

		#endregion

		public virtual IEnumerable<IWidgetInfo> Get(string key)
		{
			// Widget lists are stored as one serialized string, so a missing key reads as an empty
			// string.
			var data = Preferences.Get(key, string.Empty, SharedName);
            if (string.IsNullOrWhiteSpace(data))
            {
                // A missing or blank value gives an empty sequence, never null.
                return Enumerable.Empty<IWidgetInfo>();

            }
			return data.DeserializeObject<IEnumerable<IWidgetInfo>>();
		}

		public virtual void Set(string key, IEnumerable<IWidgetInfo> value)
		{
			// A null list writes nothing, so any stored value is kept.
			if (value == null)
				return;

			Preferences.Set(key, value.SerializeObject(), SharedName);
		}

		public virtual void AddOrUpdate(string key, IEnumerable<IWidgetInfo> value)
		{
			// With a null value the old entry is still removed and nothing is written, so the key
			// ends up absent.
			if (ContainsKey(key))
			{
				Remove(key);
			}
			Set(key, value);
		}
	}
}
