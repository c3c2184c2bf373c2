// Stand-in for the Xamarin.Forms.MultiSelectListView package (not served here): list items that carry a selection mark.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Xamarin.Forms.MultiSelectListView
{
    public abstract class SelectableItem : INotifyPropertyChanged
    {
        private bool isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected
        {
            get => this.isSelected;
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsSelected)));
                }
            }
        }

        internal abstract object Item { get; }
    }

    public class SelectableItem<T> : SelectableItem
    {
        public SelectableItem(T data)
        {
            this.Data = data;
        }

        public T Data { get; }

        internal override object Item => this.Data;
    }

    /// <summary>
    /// The list's items: each added data object is wrapped in a SelectableItem, not selected.
    /// </summary>
    public class MultiSelectObservableCollection<T> : ObservableCollection<SelectableItem<T>>
    {
        public void Add(T data)
        {
            this.Add(new SelectableItem<T>(data));
        }
    }
}
