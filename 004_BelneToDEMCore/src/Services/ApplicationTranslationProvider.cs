/*
 * Loads translation tables from CSV files embedded as assembly resources into one shared
 * dictionary, keyed first by language code and then by translation key. GetTranslationsAsync
 * orders the registered resources by ascending Priority and runs one load per resource. Each load
 * reads the header row to learn which language each column holds, registers those languages, then
 * writes each data row's cells under their column's language. The same dictionary is kept across
 * calls and returned directly, so entries build up and are never cleared. Keys starting with the
 * resource's KeyPrefix are always written; other keys are written only if the language or en-US
 * already has them.
 */
using BelneTo.DEM.Core.Services;
using CsvHelper;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.Services
{
    public class ApplicationTranslationProvider : ITranslationProvider
    {
        /// <summary>
        /// Outer key is the language code from a CSV header, inner key is the translation key. This
        /// one instance is filled by every load and returned to callers as is.
        /// </summary>
        protected readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string>> initTranslations;
        protected readonly IDebugService debug;
        protected readonly IApplicationProvider applicationProvider;
        /// <summary>
        /// Read through the provider on each access, so it follows whichever application is current
        /// at the time.
        /// </summary>
        protected IApplication CurrentApplication => applicationProvider.Current;

        public ApplicationTranslationProvider(IDebugService debug,
                                         IApplicationProvider applicationProvider)
        {
            this.debug = debug;
            // Only applicationProvider goes through Guard; debug is used with ?. everywhere, so a
            // null debug just drops logging.
            this.applicationProvider = Guard.ArgumentNotNull(applicationProvider, nameof(applicationProvider));

            initTranslations = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        }

        public virtual async Task<ConcurrentDictionary<string, ConcurrentDictionary<string, string>>> GetTranslationsAsync()
        {
            var translationResources = CurrentApplication.TypeProvider.GetRegisteredTranslationResources()
                                                       .OrderBy(x => x.Priority);
            // Deferred factories: no file is read until Task.WhenAll enumerates the sequence.
            var tasks = translationResources.Select(info => (Func<Task<bool>>)(() =>
            {
                return LoadTranslationFromFile(info);
            }));

            // WhenAll enumerates the factories in priority order. The base LoadTranslationFromFile
            // finishes synchronously, so files are processed one after another, and a later file
            // (higher Priority) overwrites values an earlier one wrote for the same key.
            await Task.WhenAll(tasks.Select(t => t())).ConfigureAwait(false);
            return initTranslations;
        }

        protected virtual Task<bool> LoadTranslationFromFile(TranslationResourceInfo translationAssemblyInfo)
        {
            try
            {
                // GetManifestResourceStream gives null when no resource has that name, which is
                // handled just below.
                var csvStream = GetStreamForCsvFile(translationAssemblyInfo);

                if (csvStream == null)
                {
                    // A missing resource is logged and reported as false; GetTranslationsAsync
                    // ignores the result, so other files still load.
                    debug?.LogAlways(new Exception("Cannot load stream of embbeded translation"));
                    return Task.FromResult(false);
                }

                using (TextReader sr = new StreamReader(csvStream))
                {
                    var csv = new CsvReader(sr);
                    csv.Configuration.HasHeaderRecord = true;
                    // The text files are comma-separated whatever the device's culture, whose list
                    // separator would be taken otherwise (";" for sr-Latn-RS).
                    csv.Configuration.Delimiter = ",";
                    // With HasHeaderRecord set, this first Read returns the header row in
                    // Context.Record. A file with no rows ends here with false.
                    if (!csv.Read())
                    {
                        debug?.LogAlways(new Exception("Inadequate localization file"));
                        return Task.FromResult(false);
                    }

                    int langNum = csv.Context.Record.Length;
                    string[] colLangs = new string[langNum];
                    // Copies every header cell into colLangs, but registers only columns after the
                    // first, because column 0 holds the keys. Example header
                    // "Key,en-US,sr-Latn-RS" gives colLangs [Key, en-US, sr-Latn-RS] and registers
                    // en-US and sr-Latn-RS.
                    for (int i = 0, val = 0; i < langNum; val++)
                    {
                        var lang = csv.Context.Record[val];
                        colLangs[i++] = lang.ToString();
                        if (val == 0)
                            continue;
                        AddNewLanguage(csv.Context.Record[val].ToString());
                    }

                    string keyPrefix = translationAssemblyInfo.KeyPrefix;

                    while (csv.Read())
                    {
                        var transKey = csv.GetField<string>(0);
                        var row = csv.Context.Record;
                        // Caps the row at the header's width, so extra cells are ignored and a
                        // short row fills only the columns it has.
                        int size = row.Count() > langNum ? langNum : row.Count();
                        for (int i = 1; i < size; i++)
                        {
                            var transValue = row[i];
                            AddOrUpdateTranslationForLang(colLangs[i], transKey, transValue, keyPrefix);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                debug?.LogAlways(ex);
                // Any failure, parsing or lookup, is logged and rethrown as CoreException. That
                // escapes GetTranslationsAsync and stops later resources from loading.
                throw new CoreException("Debug", ex);
            }
            return Task.FromResult(true);
        }

        protected virtual void AddNewLanguage(string language)
        {
            // An existing language keeps its dictionary, so values from earlier files survive when
            // another file lists the same language.
            if (!initTranslations.ContainsKey(language))
            {
                initTranslations.TryAdd(language, new ConcurrentDictionary<string, string>());
            }
        }

        protected virtual Stream GetStreamForCsvFile(TranslationResourceInfo translationAssemblyInfo)
        {
            var assemblyTypeInfo = translationAssemblyInfo.GetTypeByName();
            var assembly = assemblyTypeInfo.Assembly;
            // The resource is looked up in the assembly of the type GetTypeByName returns, using
            // Path as the resource name.
            return assembly.GetManifestResourceStream(translationAssemblyInfo.Path);
        }

        protected virtual void AddOrUpdateTranslationForLang(string language, string translationKey, string translationValue, string keyPrefix)
        {
            // A blank key or blank value returns without writing, so an empty CSV cell never
            // erases a value loaded by an earlier file.
            if (string.IsNullOrWhiteSpace(language) && !initTranslations.ContainsKey(language))
            {
                return;
            }
            else if (string.IsNullOrWhiteSpace(translationKey) || string.IsNullOrWhiteSpace(translationValue))
                return;
            else if (!string.IsNullOrWhiteSpace(translationKey) && translationKey.StartsWith(keyPrefix))
            {
                // Prefixed keys are always added or overwritten. With an empty KeyPrefix every key
                // matches and takes this path.
                initTranslations[language].AddOrUpdate(translationKey, translationValue, (existingKey, oldValue) => translationValue);
            }
            else // Global Translations
            {
                // Keys without the prefix only replace an existing entry or join when en-US
                // already has them. For example, a new unprefixed key in the en-US column is in
                // neither and is dropped. The en-US lookup throws KeyNotFoundException if no file
                // has registered en-US, and the caller wraps that in CoreException.
                if (initTranslations[language].ContainsKey(translationKey))
                {
                    initTranslations[language][translationKey] = translationValue;
                }
                else if (initTranslations["en-US"].ContainsKey(translationKey))
                {
                    initTranslations[language].AddOrUpdate(translationKey, translationValue, (existingKey, oldValue) => translationValue);
                }
            }
        }
    }
}
