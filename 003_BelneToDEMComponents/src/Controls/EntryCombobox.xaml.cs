/*
 * Wraps an inner AComboBox named entryCombobox in a view that binds a list of arbitrary items to a
 * parallel list of display strings and keeps SelectedItem in step with the visible text. Setting
 * ItemsSource rebuilds ItemsSourceDisplay through GetDisplayText, which applies the optional
 * Converter. When SelectedItem is set from outside, or by a pick in the action sheet that a tap
 * opens, DisplayText is rewritten and copied into the inner control's Text. A pick in the inner
 * control maps its display string back to an item by index and sets SelectedItem under the
 * lockSelectedItem counter, so on that path DisplayText is left alone.
 */
using BelneTo.DEM.Core;
using Acr.UserDialogs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryCombobox : PartialView
    {
        #region ErrorTextProperty

        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create("ErrorText", typeof(string), typeof(EntryCombobox), null, BindingMode.TwoWay, null, OnErrorTextChangedInternal);

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> ErrorTextChanged;

        /// <summary>
        /// Only forwards the change as ErrorTextChanged; nothing else in the control reads
        /// ErrorText here.
        /// </summary>
        private static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryCombobox entry)
                entry.ErrorTextChanged?.Invoke(entry, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
        }

        #endregion

        #region PlaceholderProperty

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create("Placeholder", typeof(string), typeof(EntryCombobox), null, BindingMode.TwoWay, null, OnPlaceholderTextChangedInternal);

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> PlaceholderChanged;

        /// <summary>
        /// Same pattern as ErrorText: the callback only raises PlaceholderChanged with the old and
        /// new strings.
        /// </summary>
        private static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryCombobox entry)
                entry.PlaceholderChanged?.Invoke(entry, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
        }

        #endregion

        #region SortingAlgorithmProperty

        /// <summary>
        /// Keeps the values that start with the text, ignoring case, and sorts them. With text "ba"
        /// and values {"bar","apple","Banana"} it returns ["Banana","bar"]. Lowercasing uses the
        /// current culture.
        /// </summary>
        private static readonly Func<string, ICollection<string>, ICollection<string>> _defaultSortingAlgorithm = (text, values) => values.Where(x => x.ToLower().StartsWith(text.ToLower())).OrderBy(x => x).ToList();
        /// <summary>
        /// The filter is the property's default value, so every instance starts with the same
        /// delegate until SortingAlgorithm is set.
        /// </summary>
        public static readonly BindableProperty SortingAlgorithmProperty =
            BindableProperty.Create("SortingAlgorithm", typeof(Func<string, ICollection<string>, ICollection<string>>), typeof(EntryCombobox), _defaultSortingAlgorithm, BindingMode.TwoWay);

        public Func<string, ICollection<string>, ICollection<string>> SortingAlgorithm
        {
            get { return (Func<string, ICollection<string>, ICollection<string>>)GetValue(SortingAlgorithmProperty); }
            set { SetValue(SortingAlgorithmProperty, value); }
        }

        #endregion

        #region SelectedItemProperty

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create("SelectedItem", typeof(object), typeof(EntryCombobox), null, BindingMode.TwoWay, null, OnSelectedItemPropertyChangedInternal);

        /// <summary>
        /// Raised around SelectedItem assignments that come from the inner picker. While it is
        /// non-zero, the SelectedItem callback does not rewrite DisplayText, so the text the picker
        /// shows stays in place.
        /// </summary>
        private int lockSelectedItem = 0;


        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private static void OnSelectedItemPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Only changes made from outside the control update DisplayText. A null value clears
            // it; another value whose display text is blank leaves the previous text on screen.
            if (bindable is EntryCombobox ctrl && ctrl.lockSelectedItem == 0)
            {
                // SelectedItem changed from outside --> update Display text
                if (newvalue == null || !string.IsNullOrWhiteSpace(ctrl.GetDisplayText(newvalue)))
                {
                    ctrl.DisplayText = ctrl.GetDisplayText(newvalue);
                }
            }
        }

        #endregion

        #region ItemsSourceDisplayProperty

        public static readonly BindableProperty ItemsSourceDisplayProperty =
            BindableProperty.Create("ItemsSourceDisplay", typeof(IEnumerable<string>), typeof(EntryCombobox), new List<string>(), BindingMode.TwoWay, null, OnItemsSourceDisplayPropertyChangedInternal);

        /// <summary>
        /// Guards against re-entry in the tap handler; it is non-zero only while OpenItemsPopup
        /// runs synchronously.
        /// </summary>
        private int popupOpened = 0;
        /// <summary>
        /// Strings come back unchanged. Any other item must be found in ItemsSource (IndexOf
        /// compares by equality), or the result is empty. A found item goes through Converter with
        /// a null target type, parameter and culture, or through ToString when there is no
        /// Converter. A null result becomes an empty string.
        /// </summary>
        public string GetDisplayText(object item)
        {
            if (item is string itemString)
                return itemString;

            int index = ItemsSource?.ToList().IndexOf(item) ?? -1;
            if (index == -1)
                return string.Empty;
            if (Converter != null)
                return Converter.Convert(item, null, null, null)?.ToString() ?? string.Empty;
            else
                return item?.ToString() ?? string.Empty;
        }

        public IEnumerable<string> ItemsSourceDisplay
        {
            get { return (IEnumerable<string>)GetValue(ItemsSourceDisplayProperty); }
            set { SetValue(ItemsSourceDisplayProperty, value); }
        }
        /// <summary>
        /// True when ItemsSourceDisplay is null or yields no element; checking it runs the display
        /// query again.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return !(ItemsSourceDisplay?.Any() ?? false);
            }
        }
        /// <summary>
        /// Calls the virtual hook first, then moves the CollectionChanged subscription from the old
        /// collection to the new one, so only the current collection's notifications are passed on.
        /// </summary>
        private static void OnItemsSourceDisplayPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryCombobox ctrl)
            {
                ctrl.OnItemsSourceDisplayPropertyChanged(ctrl, oldvalue, newvalue);

                if (oldvalue is INotifyCollectionChanged oldObservable)
                {
                    oldObservable.CollectionChanged -= ctrl.OnCollectionChangedInternal;
                }

                if (newvalue is INotifyCollectionChanged newObservable)
                {
                    newObservable.CollectionChanged += ctrl.OnCollectionChangedInternal;
                }
            }
        }

        #endregion

        #region OnCollectionChangedInternal

        public event EventHandler<NotifyCollectionChangedEventArgs> CollectionChanged;

        private void OnCollectionChangedInternal(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Re-raised with the collection as sender, not this control.
            CollectionChanged?.Invoke(sender, args);
        }

        #endregion

        #region OnItemsSourceDisplayPropertyChanged

        /// <summary>
        /// Empty hook for subclasses; it runs before the collection subscription moves.
        /// </summary>
        protected virtual void OnItemsSourceDisplayPropertyChanged(EntryCombobox bindable, object oldvalue, object newvalue)
        {
        }

        #endregion

        #region OnItemSelected

        /// <summary>
        /// Empty hook for subclasses; nothing in this class calls it.
        /// </summary>
        protected virtual void OnItemSelected(SelectedItemChangedEventArgs args)
        {
        }

        #endregion

        #region ItemsSourceProperty

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(IEnumerable<object>), typeof(EntryCombobox), new List<string>(), BindingMode.TwoWay, null, OnItemsSourceChangedInternal);

        public IEnumerable<object> ItemsSource
        {
            get { return (IEnumerable<object>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// A null value, or one that is not IEnumerable&lt;object&gt;, leaves ItemsSourceDisplay as
        /// it was.
        /// </summary>
        private static void OnItemsSourceChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryCombobox ctrl && newvalue is IEnumerable<object> enumerable)
            {
                // Stores a deferred LINQ query: each enumeration recomputes the display texts,
                // drops blank ones and calls GetDisplayText twice for each item it keeps. Items A,
                // B, C showing "Alpha", "", "Gamma" yield ["Alpha","Gamma"].
                IEnumerable<string> displayValues = enumerable
                .Where(x => !string.IsNullOrWhiteSpace(ctrl.GetDisplayText(x)))
                .Select(x => ctrl.GetDisplayText(x))
                ?.AsEnumerable();

                displayValues = displayValues ?? new List<string>();

                if (displayValues != null)
                {
                    ctrl.ItemsSourceDisplay = displayValues;
                }
            }
        }

        #endregion

        #region ConverterProperty

        public static readonly BindableProperty ConverterProperty =
            BindableProperty.Create("Converter", typeof(IValueConverter), typeof(EntryCombobox), null, BindingMode.TwoWay, null, OnConverterChangedInternal);

        public IValueConverter Converter
        {
            get { return (IValueConverter)GetValue(ConverterProperty); }
            set { SetValue(ConverterProperty, value); }
        }

        /// <summary>
        /// Empty callback: changing Converter does not refresh DisplayText.
        /// </summary>
        private static void OnConverterChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
        }

        #endregion

        #region DisplayTextProperty

        public static readonly BindableProperty DisplayTextProperty =
            BindableProperty.Create("DisplayText", typeof(string), typeof(EntryCombobox), null, BindingMode.TwoWay, null, OnDisplayTextChangedInternal);

        public string DisplayText
        {
            get { return (string)GetValue(DisplayTextProperty); }
            set { SetValue(DisplayTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> DisplayTextChanged;

        private static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryCombobox ctrl)
            {
                // Null becomes an empty string, so this never sets the inner control's Text to
                // null.
                ctrl.entryCombobox.Text = newvalue?.ToString() ?? string.Empty;
                // A null or blank text switches the inner control's placeholder color to the
                // "FaildRed" application resource, with Color.Red passed as the second argument.
                if (newvalue == null || string.IsNullOrWhiteSpace(newvalue.ToString()))
                    ctrl.entryCombobox.PlaceholderColor = Application.Current.Resources.TryGetValue("FaildRed", Color.Red);
                // Old or new values that are not strings are passed as null.
                ctrl.DisplayTextChanged?.Invoke(ctrl, new TextChangedEventArgs(oldvalue as string, newvalue as string));
            }
        }

        #endregion

        #region Constructor

        public EntryCombobox()
        {
            // entryCombobox is created by InitializeComponent, so it must run before the
            // ItemSelected subscription and before any DisplayText change reaches the inner
            // control.
            InitializeComponent();
            entryCombobox.ItemSelected += EntryCombobox_ItemSelected;
        }

        /// <summary>
        /// Maps the picked display string back to the item at the same index in ItemsSource. With
        /// ItemsSource {A, B, C} showing "Alpha","Beta","Gamma", picking "Beta" gives index 1 and
        /// SelectedItem becomes B. A null selection or a missing list does nothing.
        /// </summary>
        private void EntryCombobox_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (ItemsSourceDisplay != null && ItemsSource != null && sender is AComboBox picker && picker.SelectedItem != null)
            {
                int idx = GetDisplayIndex(picker.SelectedItem);
                if (idx != -1 && ItemsSource != null)
                {
                    // With the lock raised, the SelectedItem callback skips DisplayText and the
                    // picker's own text stays. The increment and decrement bracket this one
                    // assignment.
                    this.lockSelectedItem++;
                    SelectedItem = ItemsSource.ToList()[idx];
                    this.lockSelectedItem--;
                }
            }
        }

        /// <summary>
        /// Returns the position of the item's display text in ItemsSourceDisplay. It returns -1
        /// when the text is blank or not found, or when the position is not below ItemsSource's
        /// count. For example, position 3 with three items in ItemsSource gives -1.
        /// </summary>
        private int GetDisplayIndex(object item)
        {
            string displayText = string.Empty;
            if (item is string itemString)
                displayText = itemString;
            else if (item != null)
                displayText = GetDisplayText(item);

            int idx = (string.IsNullOrWhiteSpace(displayText) ? (int?)null : ItemsSourceDisplay?.ToList().IndexOf(displayText)) ?? -1;
            // If ItemsSource is null, this compares against a null int?, which is false, so the
            // method returns -1.
            if (idx >= 0 && idx < ItemsSource?.Count())
                return idx;

            return -1;
        }
        #endregion

        #region Control Events
        /// <summary>
        /// The counter blocks a second tap only while OpenItemsPopup is still executing.
        /// </summary>
        protected virtual void OnTapEntryComboboxGestureRecognizerTapped(object sender, EventArgs args)
        {
            if (popupOpened == 0)
            {
                popupOpened++;
                OpenItemsPopup(null);
                popupOpened--;
            }
        }
        #endregion

        #region Methods

        protected virtual void OpenItemsPopup(object arg)
        {
            // Null items are skipped. Each option shows the item's display text, and its action
            // captures that item for SelectOption. Items whose display text is empty still get an
            // option.
            List<ActionSheetOption> items = ItemsSource?.Where(x => x != null).Select(x => new ActionSheetOption(GetDisplayText(x), () => { this.SelectOption(x); }))?.ToList();
            // A null ItemsSource, or one with no non-null items, opens no sheet.
            if (items != null && items.Any())
            {
                // The cancel label is the "foundation_cancel" translation, read through App cast
                // to IAppServices.
                UserDialogs.Instance.ActionSheet(new ActionSheetConfig
                {
                    Cancel = new ActionSheetOption(((IAppServices)App).Translation["foundation_cancel"]),
                    Options = items
                });
            }
        }
        protected virtual void SelectOption(object option)
        {
            // Set without lockSelectedItem, so the SelectedItem callback also updates DisplayText
            // for the chosen item.
            SelectedItem = option;
        }
        #endregion
    }
}
