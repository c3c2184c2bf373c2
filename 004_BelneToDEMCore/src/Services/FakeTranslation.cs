/*
 * ITranslation implementation with fixed answers and no stored data. It reports en-US as the
 * active language, returns keys unchanged, says no language is supported, gives empty format
 * strings, and completes every async operation at once with true.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.Services
{
    public class FakeTranslation : ITranslation
    {
        public string this[string key] => Translate(key);

        public string GetActiveLanguage()
        {
            return "en-US";
        }

        public CultureInfo GetCurrentCulture()
        {
            // Always the specific en-US culture, built fresh on each call.
            return CultureInfo.CreateSpecificCulture(GetActiveLanguage());
        }

        public bool IsLanguageSuported(string language)
        {
            return false;
        }

        public Task SetLanguage(string language)
        {
            return Task.FromResult(true);
        }

        public Task<bool> SetLanguageAsync(string language)
        {
            return Task.FromResult(true);
        }

        public string Translate(string groupName, string key)
        {
            // Joins group and key with a dot: ("Menu", "Save") gives "Menu.Save".
            return groupName + "." + key;
        }

        public string Translate(string key)
        {
            return key;
        }
        public event EventHandler<LanguageChangedEventArgs> LanguageChanged;
        /// <summary>
        /// Fires LanguageChanged with two empty strings; nothing else here raises the event.
        /// </summary>
        public void RaiseLangChange()
        {
            LanguageChanged?.Invoke(this, new LanguageChangedEventArgs("", ""));
        }

        public virtual void InvalidateAll(System.Collections.Generic.IEnumerable<long> ticks)
        {
        }

        /// <summary>
        /// Nothing is cached, so there is never anything to invalidate.
        /// </summary>
        public virtual bool Invalidate(long tick)
        {
            return false;
        }

        public string GetDateFormatString()
        {
            return string.Empty;
        }

        public string GetCurrencyFormatString()
        {
            return string.Empty;
        }

        public string GetCurrencyExchangeFormatString()
        {
            return string.Empty;
        }

        public Task<bool> SetDefaultLanguageAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> InitializeAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Incoming items and the timestamp are discarded; Translate keeps echoing keys.
        /// </summary>
        public void Update(string lang, System.Collections.Generic.Dictionary<string, string> items, string syncTimeStamp)
        {
        }
    }
}
