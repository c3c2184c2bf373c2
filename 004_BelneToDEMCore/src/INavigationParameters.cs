/*
 * A bag of navigation parameters that enumerates as string/object pairs, with typed reads through
 * GetValue, GetValues and TryGetValue and a BasedOn link to a parent set.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        int Count { get; }
        IEnumerable<string> Keys { get; }

        T GetValue<T>(string key);
        IEnumerable<T> GetValues<T>(string key);
        bool TryGetValue<T>(string key, out T value);

        /// <summary>
        /// The indexer is get-only, so entries are added through Add.
        /// </summary>
        object this[string key] { get;  }

        void UpdateKnowParametars(ISessionState session);

        /// <summary>
        /// Use parameters from parent, this will be only valid after NavigateToAsync
        /// </summary>
        INavigationParameters BasedOn { get; set; }
    }
}
