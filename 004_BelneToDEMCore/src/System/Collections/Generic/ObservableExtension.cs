/*
 * Extension methods that wrap lists and sequences in ObservableCollection or
 * RangedObservableCollection. When the source is null, they return an empty collection instead of
 * failing. The data variants first wrap each item in DataObject<T> and can pass it through an
 * optional transform.
 */
using BelneTo.DEM.Core.Models;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Collections.Generic
{
    public static class ObservableExtension
    {
        /// <summary>
        /// For a List&lt;T&gt; argument the compiler picks this overload over the
        /// IEnumerable&lt;T&gt; one; both produce the same result.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this List<T> source)
        {
            return source != null ? new ObservableCollection<T>(source) : new ObservableCollection<T>();
        }

        public static ObservableCollection<DataObject<T>> ToObservableDataCollection<T>(this List<T> source, Func<DataObject<T>, DataObject<T>> transform = null)
        {
            if (source == null)
            {
                return new ObservableCollection<DataObject<T>>();
            }
            if (transform == null)
            {
                return new ObservableCollection<DataObject<T>>(source.Select(it => new DataObject<T>(it)).ToList());
            }

            // Each item is wrapped before the transform runs, and whatever the transform returns,
            // including null, becomes the element.
            return new ObservableCollection<DataObject<T>>(source.Select(it => transform?.Invoke(new DataObject<T>(it))).ToList());
        }

        public static RangedObservableCollection<DataObject<T>> ToRangedObservableDataCollection<T>(this List<T> source, Func<DataObject<T>, DataObject<T>> transform = null)
        {
            // A null source arrives here as an empty collection, because
            // ToObservableDataCollection already handles null.
            return new RangedObservableCollection<DataObject<T>>(source.ToObservableDataCollection(transform));
        }

        public static RangedObservableCollection<T> ToRangedObservableCollection<T>(this IEnumerable<T> source)
        {
            return source != null ? new RangedObservableCollection<T>(source) : new RangedObservableCollection<T>();
        }

        public static RangedObservableCollection<T> ToRangedObservableCollection<T>(this List<T> source)
        {
            return source != null ? new RangedObservableCollection<T>(source) : new RangedObservableCollection<T>();
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return source != null ? new ObservableCollection<T>(source) : new ObservableCollection<T>();
        }
    }
}
