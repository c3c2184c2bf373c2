/*
 * Wraps one record of type T for binding. At construction the record's properties are read into a
 * name-keyed table of Parametar entries, exposed through the string indexer, the typed getters and
 * ValueCollection. BuildDisplayCollection turns the ordered items of DisplaySettings into
 * DisplayCollection, taking each value from the table or from the record itself, converting and
 * captioning it, and rebuilding only when empty or when the culture changed. Display builds need a
 * non-null translation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Models
{
    public class DataObject<T> : ObservableObject
    {
        /// <summary>
        /// Takes the translation of DEMApplication.Current, which is null when there is no current
        /// application.
        /// </summary>
        public DataObject(T value)
            : this(value, DEMApplication.Current?.Translation)
        {
        }

        public DataObject(T value,ITranslation translation)
        {
            this.translation = translation;

            DisplayCollection = new ObservableCollection<Parametar>();
            parametars = new Dictionary<string, Parametar>();

            // A null record leaves the table empty and ValueCollection null.
            if (value == null)
                return;

            Value = value;

            // Copying into a new dictionary uses the default case-sensitive comparer, whatever
            // Initialize returned; a null result leaves the table empty.
            var dict = Initialize();
            if (dict != null)
                parametars = new Dictionary<string, Parametar>(dict);

            if (parametars != null)
            {
                ValueCollection = parametars.Values.ToObservableCollection();
            }
        }

        public DisplaySettings<T> DisplaySettings { get; set; }

        /// <summary>
        /// Skips the rebuild while a collection exists and the culture is the same object recorded
        /// at the last build; an empty collection, e.g. when no item produced an entry, is rebuilt
        /// on every call.
        /// </summary>
        public void BuildDisplayCollection()
        {
            if (DisplayCollection != null && DisplayCollection.Any() && (currentCulture == null || currentCulture == translation.GetCurrentCulture()))
                return;

            CreateNewDisplayCollection();
        }

        protected void CreateNewDisplayCollection()
        {
            List<Parametar> tmpList = new List<Parametar>();

            currentCulture = translation.GetCurrentCulture();

            if (DisplaySettings != null && DisplaySettings.DisplayParametars != null)
            {
                foreach (var item in DisplaySettings.DisplayParametars.OrderBy(t => t.Order))
                {
                    try
                    {
                        // An item that threw in an earlier build keeps LastException and stays out
                        // of every later build.
                        if (item.HasException())
                        {
                            continue;
                        }

                        // A table value wins; otherwise the property path is evaluated on the
                        // record, so items may name properties the table lacks. A null
                        // PropertyName throws here and is recorded by the catch.
                        Parametar itemParam = (parametars.ContainsKey(item.PropertyName)) ? parametars[item.PropertyName] : null;

                        object value = null;

                        if (itemParam == null)
                        {
                            value = Value.EvalBinding(item.PropertyName);
                        }
                        else
                        {
                            value = itemParam?.Value;
                        }


                        Parametar tmpParam = new Parametar(item.PropertyName, value);
                        tmpParam.Icon = item.Icon;

                        // ConvertTo receives the whole record, not the single value; otherwise the
                        // converter gets all-null extra arguments, and a null result keeps the
                        // ToString text set by the Parametar constructor.
                        if (item.ConvertTo != null)
                        {
                            tmpParam.StringValue = item.ConvertTo(Value)?.Trim();
                        }
                        else if (item.ValueConverter != null)
                        {
                            var val = item.ValueConverter.Convert(value, null, null, null);

                            if (val != null)
                            {
                                tmpParam.StringValue = val.ToString().Trim();
                            }
                        }

                        // Without a key the caption is derived, e.g. PropertyName Balance gives
                        // core_balance.
                        if (!string.IsNullOrWhiteSpace(item.CaptionTranslationKey))
                        {
                            tmpParam.Caption = item.CaptionTranslationKey;
                        }
                        else
                        {
                            tmpParam.Caption = $"core_{item.PropertyName?.ToLower()}";
                        }

                        // The "TranslateValue" pattern shows a value that is a key of its own,
                        // such as a status code, translated; a value with no translation (which
                        // comes back as "$value$") stays as it is.
                        if (item.DisplayPattern == "TranslateValue" && !string.IsNullOrWhiteSpace(tmpParam.StringValue)
                            && translation.Translate(tmpParam.StringValue) is string translated && translated != $"${tmpParam.StringValue}$")
                        {
                            tmpParam.StringValue = translated;
                        }

                        // Blank text, including a null value with no converter, becomes the
                        // application's unknown-value text.
                        if (string.IsNullOrWhiteSpace(tmpParam.StringValue))
                        {
                            tmpParam.StringValue = Global.GetUnknowValue();
                        }

                        tmpParam.DisplayPattern = item.DisplayPattern ?? string.Empty;

                        tmpList.Add(tmpParam);
                    }
                    catch (Exception e)
                    {
                        item.LastException = e;
                        continue;
                    }
                }
            }

            // Assigned whole and raised by hand, since the auto-property setter raises nothing.
            DisplayCollection = new ObservableCollection<Parametar>(tmpList);
            OnPropertyChanged(nameof(DisplayCollection));
        }

        /// <summary>
        /// Missing names give a NullParametar with empty-string Value and StringValue, so bindings
        /// like [Name].StringValue show blank instead of failing.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                if (parametars?.ContainsKey(propertyName) ?? false)
                {
                    return parametars[propertyName];
                }
                else
                {
                    return new NullParametar(propertyName);
                }
            }
            set
            {
                // Item[name] is the event name that indexer bindings listen for.
                AddOrUpdateProperty(propertyName, value);
                OnPropertyChanged($"Item[{propertyName}]");
            }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            if (parametars.ContainsKey(propertyName))
            {
                OnPropertyChanged($"Item[{propertyName}]");
            }
            else
            {
                OnPropertyChanged($"{propertyName}");
            }
        }

        /// <summary>
        /// An existing entry gets only a new Value; its StringValue and PropertyType keep what they
        /// were at creation.
        /// </summary>
        public void AddOrUpdateProperty(string propertyName, object value)
        {
            if (parametars.ContainsKey(propertyName))
            {
                parametars[propertyName].Value = value;
            }
            else
            {
                var tmpParam = new Parametar(propertyName, value);

                parametars.Add(tmpParam.Name, tmpParam);
            }
        }

        /// <summary>
        /// Null both for a missing name and for a stored value that is not a K.
        /// </summary>
        public K GetProperty<K>(string propertyName)
            where K : class
        {
            if (ContainsProperty(propertyName))
            {
                Parametar sParam = parametars[propertyName];

                return sParam.Value as K;
            }
            else
            {
                return default(K);
            }
        }

        public bool GetBoolValue(string propertyName)
        {
            return GetPropertyValue<bool>(propertyName);
        }

        public string GetStringValue(string propertyName)
        {
            return this.GetPropertyValue<string>(propertyName);
        } 
        /// <summary>
        /// Convert.ChangeType converts rather than casts, e.g. stored text true gives bool true and
        /// a stored int 12 gives string 12; a null with a value-type K, or any failed conversion,
        /// returns default(K).
        /// </summary>
        public K GetPropertyValue<K>(string propertyName)
        {
            if (ContainsProperty(propertyName))
            {
                Parametar sParam = parametars[propertyName];

                try
                {
                    return (K)Convert.ChangeType(sParam.Value, typeof(K));
                }
                catch
                {
                    return default(K);
                }
            }
            else
            {
                return default(K);
            }
        }

        /// <summary>
        /// True whenever the name exists, even if the value is not a K and comes back null;
        /// TryGetPropertyValue is the strict form.
        /// </summary>
        public bool TryGetProperty<K>(string propertyName, out K value)
            where K : class
        {
            value = default(K);

            if (ContainsProperty(propertyName))
            {
                Parametar sParam = parametars[propertyName];

                value = sParam.Value as K;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A stored null fails the is test, so it gives false.
        /// </summary>
        public bool TryGetPropertyValue<K>(string propertyName, out K value)
        {
            value = default(K);

            if (ContainsProperty(propertyName))
            {
                Parametar parametar = parametars[propertyName];

                if (parametar.Value is K)
                {
                    value = (K)parametar.Value;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool ContainsProperty(string propertyName)
        {
            if (parametars.ContainsKey(propertyName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Always true when T is a value type.
        /// </summary>
        public bool HasValue()
        {
            return Value != null;
        }

        public T Value { get; set; }

        /// <summary>
        /// The record's own text, as a list or action sheet of records shows each one.
        /// </summary>
        public override string ToString() => Value?.ToString() ?? base.ToString();

        public ObservableCollection<Parametar> ValueCollection { get; protected set; }
        public ObservableCollection<Parametar> DisplayCollection { get; protected set; }

        /// <summary>
        /// Enumerable records, strings included, yield no entries. An override runs from the base
        /// constructor, before any derived constructor body, so it cannot rely on fields that body
        /// sets.
        /// </summary>
        protected virtual IDictionary<string, Parametar> Initialize()
        {
            if (Value is IEnumerable) return null;

            return ObjectToDictionaryHelper.ToDictionary(Value);
        }

        protected readonly Dictionary<string, Parametar> parametars;
        protected readonly ITranslation translation;
        /// <summary>
        /// Culture of the last display build; null until the first.
        /// </summary>
        protected CultureInfo currentCulture;
    }
}
