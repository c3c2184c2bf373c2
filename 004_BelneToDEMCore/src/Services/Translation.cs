/*
 * Holds the UI text of the active language and translates keys against it, with a fallback from an
 * application prefix to a "core_" prefix. SetDefaultLanguageAsync picks a language, then
 * SetLanguageImplementation loads its dictionary from the cache, the local file or the translation
 * provider, in that order, and raises LanguageChanged after the first load. Update merges server
 * changes into the active dictionary and the cache, and InvalidateAll drops cached languages and
 * reloads. Cache writes and local file writes run in the background, and reads and writes of the
 * file wait on each other through two flags.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;

namespace BelneTo.DEM.Core.Services
{
    public interface ITranslation : Core.ITranslation, IApplicationService, IInvalidate, IIntializeObject
    {
        string this[string key] { get; }

		event EventHandler<LanguageChangedEventArgs> LanguageChanged;

        bool IsLanguageSuported(string language);
        string GetActiveLanguage();
        string GetCurrencyFormatString();
        string GetCurrencyExchangeFormatString();
        string GetDateFormatString();
        CultureInfo GetCurrentCulture();

        void Update(string lang, Dictionary<string,string> items, string syncTimeStamp);

        Task<bool> SetLanguageAsync(string lang);
        Task<bool> SetDefaultLanguageAsync();
	}

    public class Translation : ITranslation
    {
        #region ATTRIBUTES

        /// <summary>
        /// Used only when neither the cache nor the local file can supply the dictionary, or after
        /// an invalidation.
        /// </summary>
        protected readonly ITranslationProvider provider;
        protected readonly IConfiguration configuration;
        protected readonly ICache cache;
        protected readonly IDebugService debug;
        protected readonly IApplicationProvider appProvider;

		/// <summary>
		/// Translations for the active language; null until a language is loaded, and Translate
		/// returns keys unchanged while it is null.
		/// </summary>
		protected ConcurrentDictionary<string, string> activeDict = null;

        /// <summary>
        /// Initialize
        /// </summary>
        private bool initailize = false;
        /// <summary>
        /// The same file name is used in each language's folder, because the folder comes from the
        /// per-language cache key.
        /// </summary>
        protected readonly string fileNameLocal = "translation.txt";
        /// <summary>
        /// Null means no save has run yet; true while SaveToLocalFile is writing, and
        /// ReadFromLocalFileAsync polls until it is false.
        /// </summary>
        protected bool? isSavingToLocalFile = null;
        protected bool? isReadingFromLocalFile = null;
        protected CultureInfo current;
        /// <summary>
        /// Keys that missed while a dictionary was loaded; Translate returns such keys at once
        /// without another lookup.
        /// </summary>
        public List<string> NotFoundKeys = new List<string>();
        /// <summary>
        /// Static, so every Translation instance shares it. Null means no language has been set,
        /// and SetLanguageImplementation treats that as the first load and does not raise
        /// LanguageChanged.
        /// </summary>
        private static string _language = null;

        public string this[string key]
        {
            get { return Translate(key); }
        }

		#endregion

		#region CONTRCTURS

		public Translation(ITranslationProvider provider, IConfiguration configuration, IDebugService debug, ICache cache, IApplicationProvider appProvider)
		{
			this.provider = Guard.ArgumentNotNull(provider, nameof(provider));
			this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.cache = Guard.ArgumentNotNull(cache, nameof(cache));

			this.debug = debug;
            this.appProvider = appProvider;
		}

		#endregion

		#region TRANSLATION

		/// <summary>
		/// Language-changed events are not raised here; values are replaced in place.
		/// </summary>
		public void Update(string lang, Dictionary<string, string> items, string syncTimeStamp)
        {
            if (!IsLanguageSuported(lang))
            {
                return;
            }

            if (items == null || items.Count == 0)
            {
                return;
            }

            // The active dictionary is updated only when the changes are for the active language;
            // other languages are changed only in the cache.
            if (GetActiveLanguage() == lang)
            {
                foreach (var pair in items)
                {
                    activeDict.AddOrUpdate(pair.Key, pair.Value, (oldkey, oldvalue) => pair.Value);
                }
            }

            var cacheKey = GetCacheTranslationKey(lang);
            // If the language has no cache entry, nothing is cached; its dictionary comes from the
            // file or the provider the next time it is loaded.
            if (cache.TryGetValue(cacheKey, out ConcurrentDictionary<string, string> dict))
            {
                foreach (var pair in items)
                {
                    dict.AddOrUpdate(pair.Key, pair.Value, (oldkey, oldvalue) => pair.Value);
                }

                // Override is true so the merged dictionary replaces the cached one, and it is
                // also written to the local file.
                PutInCache(lang, dict, true);
            }
        }

        /// <summary>
        /// Caches every language the provider returned without replacing entries that already
        /// exist, though PutInCache still rewrites each language's local file.
        /// </summary>
        protected virtual void SaveTranslationDictionaries(ConcurrentDictionary<string,ConcurrentDictionary<string,string>> initTranslations)
        {
            if(initTranslations == null)
            {
                return;
            }

            foreach (var translationTable in initTranslations)
            {
                PutInCache(translationTable.Key, translationTable.Value, false);
            }
        }

        #endregion

        #region Invalidate

        public virtual void InvalidateAll(IEnumerable<long> ticks)
        {
            if (ticks == null || !ticks.Any())
            {
                return;
            }


            foreach (var tick in ticks)
            {
                var invalidated = Invalidate(tick);
                // Stays true once any tick has invalidated something, even if later ticks
                // invalidate nothing.
                if (invalidated == true && initailize == false)
                {
                    initailize = true;
                }
            }

            if (initailize == true)
            {
                var app = appProvider.Current;

                if (app != null)
                {
                    // Marks the localization sync for this application with its start sync date,
                    // under a key built from the name, the id and the service method name.
                    var cacheKey = $"{app.ApplicationName}_{app.ApplicationId}_{Global.SYNC_LOCALIZATION_SERVICE_METHOD_NAME}_Sync_Service";
                    cache.AddOrUpdate(cacheKey, app.ApplicationStartSyncDate, TimeSpan.MaxValue);
                }

                // Empty rather than null, so the reload counts as a language change and raises
                // LanguageChanged.
                _language = string.Empty;
                activeDict = new ConcurrentDictionary<string, string>();
                // Not awaited; the new dictionary fills in later, and until then Translate finds
                // nothing in the empty dictionary.
                InitializeAsync();
            }
        }

        public virtual bool Invalidate(long tick)
        {
            if (configuration == null || configuration.FactoryConfig_SupportedLanguages == null)
            {
                return false;
            }

            // WARNING :: IF ONE IS INVALIDATED NEW VERIONS WILL BE AVAILABLE LATER WHEN OTHER LANGUAGES WILL BE LOADED
            bool invalidated = false;
            // Every supported language is tried, even after one has returned true, so all of them
            // are invalidated for the tick.
            foreach (var lang in configuration.FactoryConfig_SupportedLanguages)
            {
               if (cache.Invalidate($"{configuration.FactoryConfig_CacheKeyTranslation}_{lang.Value}", tick))
                {
                    if (invalidated == false)
                    {
                        invalidated = true;
                    }
                }
            }

            return invalidated;
        }

        #endregion

        #region Cache/LocalFile

        protected virtual void PutInCache(string lang, ConcurrentDictionary<string, string> dictionary, bool overrideExisting)
        {
            var cacheKey = $"{configuration.FactoryConfig_CacheKeyTranslation}_{lang}";
            // Runs on a background task that the caller does not wait for, so the cache and the
            // file may still hold the old values just after the call returns.
            Task.Run(()=> {
                // A false overrideExisting keeps an existing cache entry but still rewrites the
                // file.
                if (overrideExisting || !cache.ContainsKey(cacheKey))
                {
                    AddToCache(cacheKey, dictionary);
                }
                SaveToLocalFile(cacheKey, dictionary);
            });
        }

        protected virtual void AddToCache(string cacheKey, ConcurrentDictionary<string, string> dictionary)
        {
            // Cached translations expire after 30 days.
            cache.AddOrUpdate(cacheKey, dictionary, TimeSpan.FromDays(30));
        }

        protected virtual async Task SaveToLocalFile(string cacheKey, ConcurrentDictionary<string, string> dictionary)
        {
            isSavingToLocalFile = true;
            // Waits in 100 ms steps for any read of the local file to finish.
            while (isReadingFromLocalFile.HasValue && isReadingFromLocalFile.Value)
            {
                await Task.Delay(100);
            }
            try
            {
                // 1. Save On File
                var path = cacheKey.GetCacheInAppDataFolder(appProvider.Current.ApplicationGuid);

                if (File.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                var filename = Path.Combine(path, fileNameLocal);

                if (File.Exists(filename) == true)
                {
                    // The old file is deleted first, so the new file holds only this dictionary.
                    File.Delete(filename);
                }

                dictionary.SerializeAndSave(filename);
                return;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; the cache entry written before this still
                // stands.
                debug.Log(ADebugLevel.Error, nameof(SaveToLocalFile), ex);
                return;
            }
            finally
            {
                isSavingToLocalFile = false;
            }
        }

        protected virtual async Task<IDictionary<string, string>> ReadFromLocalFileAsync(string lang)
        {
            // Waits in 100 ms steps for any save to finish before reading.
            while (isSavingToLocalFile.HasValue && isSavingToLocalFile.Value)
            {
                await Task.Delay(100);
            }
            isReadingFromLocalFile = true;
            try
            {
                var cacheKey = $"{configuration.FactoryConfig_CacheKeyTranslation}_{lang}";
                var path = cacheKey.GetCacheInAppDataFolder(appProvider.Current.ApplicationGuid);
                var filename = Path.Combine(path, fileNameLocal);

                if (File.Exists(filename))
                {
                    var output = filename.LoadAndDeserialize();
                    // An empty file counts as missing, so the caller falls back to the provider.
                    if(output.Count>0)
                    {
                        return output;
                    }
                }
				return null;

			}
            catch (Exception ex)
            {
                debug.Log(ADebugLevel.Error, "ReadFromLocalFile", ex);
				// Any read error also returns null, which sends the caller to the provider.
				return null;

			}
            finally
            {
                isReadingFromLocalFile = false;
            }
        }

        #endregion

        #region GetActiveLanguage

        public virtual string GetActiveLanguage()
        {
            return _language;
        }

        public bool IsLanguageSuported(string language)
        {
            if (string.IsNullOrWhiteSpace(language))
            {
                return false;
            }
            try
            {
               // The match is ordinal and case-sensitive on the configured values, so "en-US" does
               // not match "en-us"; a missing list throws inside and comes back as false.
               return configuration.FactoryConfig_SupportedLanguages.Where(t => string.IsNullOrWhiteSpace(t.Value) == false && t.Value == language).Any();
            }
            catch
            {
                return false;
            }
        }

        #endregion

        protected virtual string GetCacheTranslationKey(string lang)
        {
            return $"{configuration.FactoryConfig_CacheKeyTranslation}_{lang}";
        }

        protected virtual void PutDefaultUserLanguageToCache()
        {
            // The last used language is saved for 30 days, and SetDefaultLanguageAsync tries it
            // first.
            if (string.IsNullOrWhiteSpace(_language) == false && IsLanguageSuported(_language))
            {
                cache.AddOrUpdate(Global.CACHE_KEY_APP_LAST_USED_LANGUAGE, _language, TimeSpan.FromDays(30));
            }
        }

        #region TranslateKey

        public string Translate(string key)
        {
            try
			{
				// Without a language or a dictionary, even blank keys are returned unchanged here.
				if (_language == null || activeDict == null)
				{
                    debug.LogAlways(new CoreException("No Language or active dictonary"));
                    return key;
                }

				if (string.IsNullOrWhiteSpace(key))
				{
					return string.Empty;
				}

				// A key with inner whitespace, such as "Hello world", is taken as plain text and
				// returned as it is; blank keys were already turned into an empty string above.
				if (key.Trim().Any(x => char.IsWhiteSpace(x)))
				{
					return key;
				}

				var notFoundKey = NotFoundKeys.Where(t => t == key).FirstOrDefault();
				if (notFoundKey != null)
				{
					return key;
				}

				var rezult = SpecialResource(key) ??
					TranslateFromCache(key) ??
					$"${key}$";

				// TranslateFromCache returns the key itself on a miss, so a result equal to the
				// key means not found. It is recorded only when a dictionary was loaded, so misses
				// while loading are looked up again later.
				if (rezult == key && activeDict.Count > 0)
				{
					NotFoundKeys.Add(key);
				}

                return rezult;
			}
			catch (Exception ex)
			{
                debug.LogAlways(ex);
				return key;
			}
        }

        /// <summary>
        /// "nl" is translated to a line break before the dictionary is consulted.
        /// </summary>
        protected virtual string SpecialResource(string key)
        {
            switch (key)
            {
                case "nl":
                    return Environment.NewLine;
            }

            return null;
        }

        protected virtual string TranslateFromCache(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return key;
            }

            if (activeDict.ContainsKey(key))
            {
                return activeDict[key];
            }

            var coreKey = string.Empty;

			// The prefix is swapped, so "app_title" falls back to "core_title".
			if (key.IndexOf('_') != -1)
			{
				// Only the part before the first underscore is replaced, so "app_main_title" falls
				// back to "core_main_title".
				coreKey = $"core_{key.Substring(key.IndexOf('_') + 1)}";
			}
			else
			{
				// A key without a prefix, such as "title", also falls back to "core_title".
				coreKey = $"core_{key}";
			}

            if (string.IsNullOrWhiteSpace(coreKey) == false && activeDict.ContainsKey(coreKey) == true)
            {
                return activeDict[coreKey];
            }

            return key;
        }

		#endregion

		#region CULTURE

		/// <summary>
		/// CultureInfo
		/// </summary>
		public CultureInfo GetCurrentCulture()
        {
            // Built only on the first call; later language changes rebuild it through
            // CreateCulture.
            if (current == null)
            {
                CreateCulture(_language);
            }

            return current;
        }

        protected virtual void CreateCulture(string language)
        {
            try
            {
                // A language string that is null or not a valid culture name throws here; the
                // error is logged, and current keeps its previous value.
                current = new CultureInfo(language);
                SetLocale(current);
            }
            catch(Exception ex)
            {
                debug.LogAlways(ex);
            }
        }

        protected void SetLocale(CultureInfo ci)
        {
             // do nothing no need, bcause this is already set
            if (ci == null || (Thread.CurrentThread.CurrentCulture != null && Thread.CurrentThread.CurrentCulture.LCID == ci.LCID))
            {
                return;
            }

            // Only the calling thread's culture and UI culture change.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = ci;
        }

        #endregion

        #region STANDARD_RESOURCES

        public string GetCurrencyExchangeFormatString()
        {
            // Configured value if set, otherwise the built-in default.
            return configuration?.FactoryConfig_Format_Currency_String ?? Configuration.FORMAT_CURRENCY_EXCHANGE_STRING_DEFAULT_VALUE;
        }

        public string GetCurrencyFormatString()
        {
            return configuration?.FactoryConfig_Format_Currency_String ?? Configuration.FORMAT_CURRENCY_STRING_DEFAULT_VALUE;
        }

        public string GetDateFormatString()
        {
            return configuration?.FactoryConfig_Format_Date_String ?? Configuration.FORMAT_DATE_STRING_DEFAULT_VALUE;
        }
        #endregion

        public Task<bool> InitializeAsync()
        {
            return SetDefaultLanguageAsync();
        }

        public async Task<bool> SetDefaultLanguageAsync()
        {
            // The elapsed time is written to the debug output when the method finishes.
            var sw = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                string lang = configuration.FactoryConfig_DefaultLanguage;

                // Language priority: last used, then the device UI culture when supported, then the
                // configured default.
                if (cache.TryGetValue(Global.CACHE_KEY_APP_LAST_USED_LANGUAGE, out string lastUsedLang)
                    && string.IsNullOrWhiteSpace(lastUsedLang) == false)
                {
                    lang = lastUsedLang;
                }
                else if (IsLanguageSuported(CultureInfo.CurrentUICulture.Name))
                {
                    lang = CultureInfo.CurrentUICulture.Name;
                }

                // An unsupported last used or default language falls back inside
                // SetLanguageImplementation to the configured default.
                return await SetLanguageAsync(lang);
            }
            catch(Exception ex)
            {
                // Any failure gives false, after it has been logged as diagnostic.
                debug.Log(ADebugLevel.Diagnostic, nameof(InitializeAsync), ex);
                return false;
            }
            finally
            {
                sw.Stop();
                System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Translation->InitializeAsync " + sw.ElapsedMilliseconds.ToString() + " **************");
            }
        }

        public Task<bool> SetLanguageAsync(string lang)
        {
            return SetLanguageImplementation(lang);
        }

        protected virtual async Task<bool> SetLanguageImplementation(string lang)
        {
            // Asking again for the loaded language with a filled dictionary does nothing and
            // reports success.
            if (lang == _language && activeDict != null && activeDict.Count > 0)
            {
                return true;
            }

            if (string.IsNullOrWhiteSpace(lang) || !IsLanguageSuported(lang))
            {
                string defaultLang = configuration.FactoryConfig_DefaultLanguage;
                debug?.LogAlways(new InvalidOperationException($"Cannot set unsupported language, {lang} fall back to the default {defaultLang}"));
                lang = defaultLang; // Fall back
            }

            // True only when no language has been set yet; then LanguageChanged is not raised,
            // here or below.
            bool initializing = _language == null;
            _language = lang;

            if (initailize == false && configuration.FactoryConfig_Use_Local_Cache == true)
            {
                var cacheKey = GetCacheTranslationKey(_language);
                // The lookup writes straight into activeDict, so a miss replaces the previous
                // dictionary with whatever the cache gives back for a missing key.
                var returnFromCache = cache.TryGetValue(cacheKey, out activeDict);

                if (returnFromCache == true)
                {
                    if (initializing == false)
                    {
                        CreateCulture(lang);

                        PutDefaultUserLanguageToCache();
                        try
                        {
                            this.LanguageChanged?.Invoke(this, new LanguageChangedEventArgs(_language, lang));
                        }
                        catch (Exception ex)
                        {
                            debug.LogAlways(ex);
                        }
                    }
                    return true;
                }
            }
            // Reached when the cache is off, the lookup missed, or after an invalidation.
            var savedTranslations = await ReadFromLocalFileAsync(_language);

            //first load...
            if (initailize == false && savedTranslations != null)
            {
                // A copy of the file's contents becomes the active dictionary and is cached
                // directly for 30 days, without rewriting the file.
                activeDict = new ConcurrentDictionary<string, string>(savedTranslations.AsEnumerable());
                var cacheKey = $"{configuration.FactoryConfig_CacheKeyTranslation}_{lang}";
                AddToCache(cacheKey, activeDict);
            }
            else
            {
                var iniTranslations = await provider.GetTranslationsAsync();
                if (iniTranslations != null && iniTranslations[_language] != null)
                {
                    // All languages from the provider are cached, and the active one is then taken
                    // from the same result.
                    SaveTranslationDictionaries(iniTranslations);
                    activeDict = iniTranslations[_language];
                }
            }

            // Runs after loading from the file or the provider, so the chosen language is
            // remembered for the next start.
            PutDefaultUserLanguageToCache();
			
            if (initializing == false)
			{
				CreateCulture(lang);
                
                try
                {
                    this.LanguageChanged?.Invoke(this, new LanguageChangedEventArgs(_language, lang));
                }
                catch (Exception ex)
                {
                    debug.LogAlways(ex);
                }
            }
			// Reports true once this point is reached, including when the provider gave no
			// dictionary for the language.
			return true;
        }

        #region Events
        public event EventHandler<LanguageChangedEventArgs> LanguageChanged;
        #endregion
    }
}
