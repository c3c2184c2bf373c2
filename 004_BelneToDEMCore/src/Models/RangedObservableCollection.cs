using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace BelneTo.DEM.Core.Models
{
    /// <summary>
    /// Observable collection that can take many items at once with a single change notice.
    /// </summary>
    public class RangedObservableCollection<T> : ObservableCollection<T>
    {
        public RangedObservableCollection()
        {
        }

        public RangedObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        /// <summary>
        /// Adds the items, then raises one Reset instead of one Add per item.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            this.CheckReentrancy();
            foreach (var item in items)
            {
                this.Items.Add(item);
            }

            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Count)));
            this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
