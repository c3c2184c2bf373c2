/*
 * Declares the app's translation service. Keys can be looked up through the indexer or through
 * Translate. It also reports the active language, its culture and its format strings, switches
 * language asynchronously with a LanguageChanged event, and accepts a language's entries through
 * Update with a sync timestamp.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface ITranslation : IApplicationService, IInvalidate
    {
        string this[string key] { get; }

        string GetActiveLanguage();
        string GetDateFormatString();
        string GetCurrencyFormatString();

        bool IsLanguageSuported(string language);

        Task<bool> SetLanguageAsync(string language);
        string Translate(string key);
        CultureInfo GetCurrentCulture();

        event EventHandler<LanguageChangedEventArgs> LanguageChanged;

        void Update(string lang, Dictionary<string, string> items, string syncTimeStamp);
    }
}
