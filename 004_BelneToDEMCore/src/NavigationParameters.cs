/*
 * Holds an ordered list of key/value navigation parameters in which keys may repeat. The list is
 * built by Add or by parsing a URL-style query, and ToString writes it back as a query. Lookups
 * compare keys ordinally and use the first match, turning the stored value into the requested type
 * by a cast or by Convert.ChangeType. UpdateKnowParametars reads the current account from session
 * state and overwrites the known account-number entry, but only when that entry already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using Global = BelneTo.DEM.Core.Global;

namespace BelneTo.DEM.Core
{
    public class NavigationParameters : INavigationParameters, IEnumerable<KeyValuePair<string, object>>
    {
        public string Query { get; set; }
        public string TypeName { get; set; }
        public INavigationParameters BasedOn { get; set; }
        /// <summary>
        /// Keeps insertion order and allows duplicate keys; the indexer and GetValue see the first
        /// match, while GetValues sees all of them.
        /// </summary>
        protected readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();
        public int Count => _entries.Count;
        public bool HasParams => _entries.Count > 0;
        public IEnumerable<string> Keys => _entries.Select(x => x.Key);

        public NavigationParameters() { }
        /// <summary>
        /// Parses "?a=1&amp;b=x%3Dy&amp;c" into a="1" and b="x=y". Segments split on '&amp;', the
        /// first '=' separates name from value, and later '=' stay in the value. Segments without
        /// '=' are dropped, such as c or the empty one from "&amp;&amp;". Unescaping happens after
        /// splitting, so an encoded '&amp;' or '=' does not split.
        /// </summary>
        public NavigationParameters(string query)
        {
            Query = query;
            if (!string.IsNullOrWhiteSpace(query))
            {
                int query_length = query.Length;
                int startIndex = query.Length > 0 && query[0] == '?' ? 1 : 0;

                for (int i = startIndex; i < query_length; i++)
                {
                    // eqIndex marks where the segment starts; the inner loop leaves i on the '&'
                    // or at the end, and the for loop's increment then steps past it.
                    int eqIndex = i;
                    int valueIndex = -1;

                    while (i < query_length)
                    {
                        char ch = query[i];

                        if (ch == '=')
                        {
                            if (valueIndex < 0)
                                valueIndex = i;
                        }
                        else if (ch == '&')
                        {
                            break;
                        }

                        ++i;
                    }

                    string name = null;
                    string value = null;

                    if (valueIndex >= 0)
                    {
                        name = query.Substring(eqIndex, valueIndex - eqIndex);
                        value = query.Substring(valueIndex + 1, i - valueIndex - 1);
                    }
                    else
                    {
                        value = query.Substring(eqIndex, i - eqIndex);
                    }

                    if (name != null)
                        this.Add(Uri.UnescapeDataString(name), Uri.UnescapeDataString(value));
                }
            }
        }

        /// <summary>
        /// Returns null both for an absent key and for a key stored with a null value.
        /// </summary>
        public object this[string key]
        {
            get
            {
                foreach (var item in _entries)
                {
                    if (string.Compare(item.Key, key, StringComparison.Ordinal) == 0)
                    {
                        return item.Value;
                    }
                }

                return null;
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(string key, object value)
        {
            _entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public bool ContainsKey(string key)
        {
            var valuesFound = _entries.Where(t => String.Compare(t.Key, key, StringComparison.Ordinal) == 0);
            return valuesFound.Any();
        }

        public T GetValue<T>(string key)
        {
            return GetValue<T>(key, _entries);
        }

        /// <summary>
        /// The fallback applies only when the key is absent; a present key with a null value still
        /// gives default(T).
        /// </summary>
        public T GetValue<T>(string key, T defualtValue)
        {
            return ContainsKey(key) ? GetValue<T>(key, _entries) : defualtValue;
        }

        /// <summary>
        /// Converts only the first matching entry. A null value gives default(T), an exact or
        /// assignable type is cast, and anything else goes through Convert.ChangeType, which throws
        /// when no conversion exists. Parsed query values are strings, so GetValue&lt;int&gt; on
        /// "42" returns 42 this way.
        /// </summary>
        private T GetValue<T>(string key, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var values = parameters.Where(t => String.Compare(t.Key, key, StringComparison.Ordinal) == 0);

            foreach (var item in values)
            {
                if (item.Value == null)
                {
                    return (default(T));
                }
                else if (item.Value.GetType() == typeof(T))
                {
                    return ((T)item.Value);
                }
                else if (typeof(T).GetTypeInfo().IsAssignableFrom(item.Value.GetType().GetTypeInfo()))
                {
                    return ((T)item.Value);
                }
                else
                {
                    return (T)Convert.ChangeType(item.Value, typeof(T));
                }
            }

            return (default(T));
        }

        /// <summary>
        /// Returns true whenever the key exists, even when the stored value is null and value
        /// becomes default(T).
        /// </summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            var values = _entries.Where(t => String.Compare(t.Key, key, StringComparison.Ordinal) == 0);

            foreach (var item in values)
            {
                if (item.Value == null)
                {
                    value = default(T);
                }
                else if (item.Value.GetType() == typeof(T))
                {
                    value = ((T)item.Value);
                }
                else if (typeof(T).GetTypeInfo().IsAssignableFrom(item.Value.GetType().GetTypeInfo()))
                {
                    value = ((T)item.Value);
                }
                else
                {
                    value = (T)Convert.ChangeType(item.Value, typeof(T));
                }

                return (true);
            }

            value = default(T);
            return (false);
        }

        /// <summary>
        /// Applies the GetValue conversion to every entry with the key, in insertion order; an
        /// absent key gives an empty sequence.
        /// </summary>
        public IEnumerable<T> GetValues<T>(string key)
        {
            List<T> values = new List<T>();

            foreach (var item in _entries.Where(t => String.Compare(t.Key, key, StringComparison.Ordinal) == 0))
            {
                if (item.Value == null)
                {
                    values.Add(default(T));
                }
                else if (item.Value.GetType() == typeof(T))
                {
                    values.Add((T)item.Value);
                }
                else if (typeof(T).GetTypeInfo().IsAssignableFrom(item.Value.GetType().GetTypeInfo()))
                {
                    values.Add((T)item.Value);
                }
                else
                {
                    values.Add((T)Convert.ChangeType(item.Value, typeof(T)));
                }
            }
            var list = values.AsEnumerable();

            return list;
        }

        /// <summary>
        /// Writes "?k=v&amp;..." with both parts escaped, in the form the constructor parses; with
        /// no entries it returns an empty string rather than "?".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();

            if (_entries.Count > 0)
            {
                builder.Append('?');

                bool first = true;

                foreach (var entry in _entries)
                {
                    if (!first)
                        builder.Append('&');
                    else
                        first = false;

                    builder.Append(Uri.EscapeDataString(entry.Key));
                    builder.Append('=');
                    builder.Append(Uri.EscapeDataString(entry.Value.ToString()));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// When nothing matches, returns a pair whose key is the requested key with a prefix added,
        /// so comparing Key with the requested key shows whether it was found.
        /// </summary>
        protected KeyValuePair<string, object> Get(string key)
        {
            foreach (var item in _entries)
            {
                if (string.Compare(item.Key, key, StringComparison.Ordinal) == 0)
                {
                    return item;
                }
            }

            return new KeyValuePair<string, object>("_?!_-_Unknonw" + key, null);
        }

        /// <summary>
        /// Looks for the account in a fixed order: the DataObject&lt;Account&gt; wrapper if it
        /// holds a value, then a single Account, then the first item of a List&lt;Account&gt;. The
        /// first source found is used even when its number is blank, and SetAccountNumber then
        /// ignores it.
        /// </summary>
        public virtual void UpdateKnowParametars(ISessionState session)
        {
            // account
            var dataObjectAccount = session.GetData<DataObject<Account>>();
            if (dataObjectAccount != null && dataObjectAccount.Value != null)
            {
                SetAccountNumber(dataObjectAccount.Value.AccountNumber);
            }
            else
            {
                var account_ = session.GetData<Account>();
                if (account_ != null)
                {
                    SetAccountNumber(account_.AccountNumber);
                }
                else
                {
                    var listAccount = session.GetData<List<Account>>();
                    var account = listAccount?.FirstOrDefault();
                    if (account != null)
                    {
                        SetAccountNumber(account.AccountNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces but never adds: a blank number, or a set without the known key, leaves
        /// everything unchanged. The old pair is removed by value equality and the new one
        /// appended, so the entry moves to the end.
        /// </summary>
        protected virtual void SetAccountNumber(string accountNumber)
        {
            if (!string.IsNullOrWhiteSpace(accountNumber))
            {
                var accountParameter = Get(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER);
                if (accountParameter.Key == Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                {
                    _entries.Remove(accountParameter);
                    _entries.Add(new KeyValuePair<string, object>(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER, accountNumber));
                }
            }
        }
    }
}
