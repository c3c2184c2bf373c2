/*
 * Holds configuration values in a string-keyed dictionary and persists the whole dictionary to a
 * protected cache under one configuration key. InitializeAsync fills the dictionary from that
 * cache when FactoryConfig_Use_Local_Cache is true and a cached copy exists. Otherwise it loads
 * from the registered initial configuration providers in priority order and then saves the result.
 * Update merges server-sent values over the current ones and saves again, and the indexer resolves
 * a property by name through reflection. Derived properties call GetValue and SetValue, which key
 * entries by the calling member's name, so a property's name is its dictionary key.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Services
{
    public abstract class ConfigurationBase : IIntializeObject
    {
        protected readonly IProtectedCache _cache;
        protected readonly IApplicationProvider applicationProvider;        
        /// <summary>
        /// Raw values keyed by member name; on a cache hit in InitializeAsync this whole instance
        /// is replaced, so values set earlier are discarded.
        /// </summary>
        IDictionary<string, object> _configDictionary;
        string _serverTimestamp;
        protected readonly IDebugService debug;

        protected IApplication CurrentApplication { get => applicationProvider.Current; }

        /// <summary>
        /// Initial-configuration keys that start with this prefix must match a public property
        /// name, or loading throws.
        /// </summary>
        public readonly string PropertyPrefix = "FactoryConfig";
        

        /// <summary>
        /// Filled once by GetPublicProperties and reused for every later name check.
        /// </summary>
        PropertyInfo[] _publicProperties = null;
        readonly bool DEFAULT_USE_CACHE = true;

        public ConfigurationBase(IApplicationProvider applicationProvider, IProtectedCache cache, IDebugService debug)
        {
            this.debug = debug;
            _cache = Guard.ArgumentNotNull(cache, nameof(cache));
            this.applicationProvider = Guard.ArgumentNotNull(applicationProvider, nameof(applicationProvider)); ;
            _configDictionary = new Dictionary<string, object>();            
        }

        /// <summary>
        /// GetValue keys this by the property name; it returns true unless the dictionary holds a
        /// value convertible to bool, e.g. the string "false" converts to false and is stored back
        /// as a bool.
        /// </summary>
        public virtual bool FactoryConfig_Use_Local_Cache
        {
            get => GetValue(DEFAULT_USE_CACHE);
        }

        public object this[string key]
        {
            get 
            {
                // Searches public and non-public instance properties, so an unknown key yields
                // null instead of throwing.
                var obj = this.GetType().GetProperty(key, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)?.GetValue(this);
                // With T as object, any stored entry for the key is returned as-is; without one,
                // the property's own value, or null, comes back.
                return this.GetValue(obj, key);
            }
        }



        /// <summary>
        /// Returns true only when the indexer result is a T; a null result fails the type test,
        /// giving defaultValue and false.
        /// </summary>
        public bool TryGetValue<T>(string key, T defaultValue, out T value)
        {
            var obj = this[key];
            if (obj is T)
            {
                value = (T)obj;
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        /// <summary>
        /// Adds a default(T) placeholder first so GetValue finds the key, then writes only when the
        /// stored typed value differs from the new one.
        /// </summary>
        protected void SetValue<T>(T value, 
            [System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            if (!_configDictionary.ContainsKey(name))
            {
                _configDictionary.Add(name, default(T));
            }

            T obj = GetValue<T>(default(T), name);
            if (!EqualityComparer<T>.Default.Equals(obj, value))
            {
                _configDictionary[name] = value;
            }
        }



        /// <summary>
        /// The name defaults to the calling property's name, so a getter needs no explicit key.
        /// </summary>
        protected T GetValue<T>(T defaultValue,
            [System.Runtime.CompilerServices.CallerMemberName] string name = "",
            [System.Runtime.CompilerServices.CallerFilePath] string path = "")
        {

            if (_configDictionary.ContainsKey(name))
            {
                try
                {
                    // Fast path: a value already of type T is returned without conversion.
                    if (_configDictionary[name] is T)
                    {
                        return (T)_configDictionary[name];
                    }

                    // Converts through IConvertible, e.g. the string "42" to int 42, and stores
                    // the converted value so the next read takes the fast path.
                    T obj = (T)System.Convert.ChangeType(_configDictionary[name], typeof(T));

                    if (obj != null)
                    {
                        _configDictionary[name] = obj;
                    }

                    return obj;
                }
                catch(Exception ex)
                {
                    // A failed conversion, such as "abc" to int, removes the entry, so later reads
                    // return the default without retrying.
                    debug.Log(ADebugLevel.Diagnostic, "ConfigBase.GetValue", ex);
                   _configDictionary.Remove(name);
                    return defaultValue;
                }
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Null or empty input does nothing; each tick is passed to Invalidate in order and the
        /// results are ignored.
        /// </summary>
        public virtual void InvalidateAll(IEnumerable<long> ticks)
        {
            if (ticks == null || !ticks.Any())
                return;
            foreach (long tick in ticks)
            {
                Invalidate(tick);
            }
        }

        public virtual bool Invalidate(long tick)
        {
            // Returns what the cache reports for the configuration key, or false when there is no
            // result.
            return _cache?.Invalidate(Global.CACHE_KEY_CONFIGURATION, tick) ?? false;

        }

        Dictionary<string, object> GetConfigurationFromCache()
        {
            // Yields null when the cache holds no dictionary of this type under the configuration
            // key, which sends InitializeAsync to the providers.
            var dictionary = _cache.TryGetValue<Dictionary<string, object>>(Global.CACHE_KEY_CONFIGURATION, out var x) ? x : null;
            return dictionary;
        }

        void SaveConfigurationToCache()
        {
            if (_configDictionary == null)
                _configDictionary = new Dictionary<string, object>();            
            _cache.Add(Global.CACHE_KEY_CONFIGURATION, _configDictionary);
        }

        private void GetPublicProperties()
        {
            if (_publicProperties == null)
            {
                _publicProperties = this.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);                
            }

            if (_publicProperties == null)
            {
                throw new ArgumentNullException("Cannot get Configuration class public properties");
            }
        }

        /// <summary>
        /// Null or empty input leaves the dictionary, the timestamp and the cache untouched;
        /// otherwise keys are overwritten or added without the prefix check used on initial load.
        /// </summary>
        public void Update(Dictionary<string, object> configDictionary, string syncTimeStamp)
        {

            if (configDictionary == null || configDictionary.Count == 0)
            {
                return;
            }
            else
            {
                foreach (KeyValuePair<string, object> item in configDictionary)
                {
                    try
                    {
                        _configDictionary[item.Key] = item.Value;
                    }
                    catch (Exception ex)
                    {
                        debug.Log(ADebugLevel.Error, nameof(Update), ex);
                    }
                }
                _serverTimestamp = syncTimeStamp;
                SaveConfigurationToCache();

            }
        }

        /// <summary>
        /// Keys starting with PropertyPrefix must name a public property, or
        /// ArgumentOutOfRangeException aborts the whole load. Other keys are stored unchecked. For
        /// example, "FactoryConfig_Use_Local_Cache" passes, while a prefixed name that no property
        /// declares throws.
        /// </summary>
        private void CustomConfigurationCheckConfigParamsNameAndLoad(Dictionary<string, object> configDictionary)
        {
            if (configDictionary == null || configDictionary.Count == 0)
            {
                return;
            }
            else
            {
                GetPublicProperties();
                foreach (KeyValuePair<string, object> item in configDictionary)
                {
                    if (item.Key.StartsWith(PropertyPrefix) == true)
                    {
                        if (_publicProperties.FirstOrDefault((x) => x.Name == item.Key ) == null)
                        {
                            throw new ArgumentOutOfRangeException("Invalid custom config parameter name");
                        }
                    }
                    SetValue(item.Value, item.Key );
                }
            }
        }


        /// <summary>
        /// Runs synchronously and returns a completed task with true; any failure is rethrown
        /// wrapped in CoreException.
        /// </summary>
        public Task<bool> InitializeAsync()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            try
            {
                bool configObtained = false;
                Dictionary<string, object> configDictionary = null;
                // At this point the dictionary is usually still empty, so the property's default
                // of true applies unless a derived class overrides it.
                if(FactoryConfig_Use_Local_Cache==true)
                    configDictionary = GetConfigurationFromCache();

                // A cache hit replaces the in-memory dictionary, consults no provider and saves
                // nothing, since configObtained stays false.
                if (configDictionary != null)
                {
                    _configDictionary = configDictionary;
                }
                else
                {
                    IEnumerable<IInitialConfigurationProvider> initialConfigs = CurrentApplication.ResolveListOfServices<IInitialConfigurationProvider>();
                    // Registrations are sorted by ascending Priority, so later providers overwrite
                    // equal keys loaded by earlier ones.
                    var registeredServicesInFactory = CurrentApplication.TypeProvider.GetRegisteredServices()
                        .Where(t => t.GetTypeByName()
                        .IsAssignableFrom(typeof(IInitialConfigurationProvider)))
                        .OrderBy(x => x.Priority).ToList();

                    foreach (var service in registeredServicesInFactory)
                    {
                        // Matching uses the decorator's wrapped type name; a provider not wrapped
                        // in InitialConfigurationProviderDecorator never matches.
                        IInitialConfigurationProvider provider = initialConfigs.FirstOrDefault((x) => ((x as InitialConfigurationProviderDecorator)?.ProviderFullName ?? "") == service.Implementation.FullName);
                        if (provider != null)
                        {
                            Dictionary<string, object> config = provider.LoadInitialConfiguration();
                            // Null or empty provider results are skipped and do not count as
                            // obtained configuration.
                            if (config != null && config.Count > 0)
                            {  
                                CustomConfigurationCheckConfigParamsNameAndLoad(config);
                                 configObtained = true;
                            }
                        }
                    }
                }

                // Saves only when at least one provider supplied values.
                if (configObtained == true)
                    SaveConfigurationToCache();
            }
            catch (Exception ex)
            {
                throw new CoreException("Problem occurred during configuration initialization. Look inner exception.", ex);
            }

            stopwatch.Stop();
            Debug.WriteLine("\r\nStopWatch ************** ConfigBase->" + nameof(InitializeAsync) + " " + stopwatch.ElapsedMilliseconds.ToString() + " **************");
            return Task.FromResult(true);
        }

    }
}
