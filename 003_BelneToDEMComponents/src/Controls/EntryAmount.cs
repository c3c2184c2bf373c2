using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryAmount : PartialView
    {
        int lockSelectedItem = 0;
        bool lockValue = false;
        int popupOpened = 0;

        #region Error Text

        /// <summary>
        /// The ErrorText property.
        /// </summary>
        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create("ErrorText", typeof(string), typeof(EntryAmount), default(string), BindingMode.OneWay, propertyChanged: OnErrorTextChangedInternal);
        /// <summary>
        /// Gets and sets the Text.
        /// </summary>
        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }
        /// <summary>
        /// On ErrorText Changed event handler.
        /// </summary>
        public event EventHandler<TextChangedEventArgs> ErrorTextChanged;
        /// <summary>
        /// Raise and event in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = bindable as EntryAmount;
            ctrl?.ErrorTextChanged?.Invoke(ctrl, new TextChangedEventArgs(oldvalue as string, newvalue as string));
        }
        #endregion
        #region Placeholder Text

        /// <summary>
        /// The PlaceholderText property.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create("Placeholder", typeof(string), typeof(EntryAmount), default(string), BindingMode.OneWay, propertyChanged: OnPlaceholderTextChangedInternal);
        /// <summary>
        /// Gets and sets the Text.
        /// </summary>
        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
        /// <summary>
        /// On PlaceholderText Changed event handler.
        /// </summary>
        public event EventHandler<TextChangedEventArgs> PlaceholderChanged;
        /// <summary>
        /// Raise and event in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = bindable as EntryAmount;
            ctrl?.PlaceholderChanged?.Invoke(ctrl, new TextChangedEventArgs(oldvalue as string, newvalue as string));
        }
        #endregion
        #region SortingAlgorithm

        /// <summary>
        /// The SortingAlgorithm property.
        /// </summary>
        private static readonly Func<string, ICollection<string>, ICollection<string>> _defaultSortingAlgorithm = (text, values) => values.Where(x => x.ToLower().StartsWith(text.ToLower())).OrderBy(x => x).ToList();
        /// <summary>
        /// The default filter keeps values that start with the typed text, ignoring case through
        /// ToLower, and sorts them; for "eu" and {"USD","EUR"} it returns {"EUR"}.
        /// </summary>
        public static readonly BindableProperty SortingAlgorithmProperty =
            BindableProperty.Create("SortingAlgorithm", typeof(Func<string, ICollection<string>, ICollection<string>>), typeof(EntryAmount), _defaultSortingAlgorithm, BindingMode.OneWay);
        /// <summary>
        /// Gets and sets the SortingAlgorithm.
        /// </summary>
        public Func<string, ICollection<string>, ICollection<string>> SortingAlgorithm
        {
            get => (Func<string, ICollection<string>, ICollection<string>>)GetValue(SortingAlgorithmProperty);
            set => SetValue(SortingAlgorithmProperty, value);
        }
        #endregion
        #region SelectedItem

        /// <summary>
        /// The SelectedItem property.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create("SelectedItem", typeof(object), typeof(EntryAmount), default(object), BindingMode.TwoWay, propertyChanged: OnSelectedItemPropertyChangedInternal);
        /// <summary>
        /// Gets and sets the SelectedItem.
        /// </summary>
        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }
        #endregion
        #region ItemsSource

        /// <summary>
        /// The ItemsSourceDisplay property.
        /// </summary>
        public static readonly BindableProperty ItemsSourceDisplayProperty =
            BindableProperty.Create("ItemsSourceDisplay", typeof(IEnumerable<string>), typeof(EntryAmount), new List<string>(), BindingMode.OneWay, propertyChanged: OnItemsSourceDisplayPropertyChangedInternal);
        /// <summary>
        /// Gets and sets the ItemsSourceDisplay.
        /// </summary>
        public IEnumerable<string> ItemsSourceDisplay
        {
            get => (IEnumerable<string>)GetValue(ItemsSourceDisplayProperty);
            set => SetValue(ItemsSourceDisplayProperty, value);
        }
        public bool IsNotEmpty
        {
            get
            {
                return ItemsSourceDisplay?.Any() == true;
            }
        }

        /// <summary>
        /// Updates the currency text in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnSelectedItemPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = bindable as EntryAmount;
            if (ctrl != null && ctrl.lockSelectedItem == 0)
            {
                ctrl.entryCurrency.Text = ctrl.GetDisplayText(newvalue);
            }
        }

        public string GetDisplayText(object item)
        {
            // Display it for string items
            if (item is string sitem) return sitem;
            // Check that the selected item is in the item source
            var selectionIndex = ItemsSource?.ToList().IndexOf(item) ?? -1;
            // Items that are not in ItemsSource display as empty text; strings skip this check and
            // are shown as they are.
            if (selectionIndex == -1) return string.Empty;
            // Convert the selected item using the converter if exists
            if (Converter != null) return Converter.Convert(item, null, null, null)?.ToString() ?? string.Empty;
            // Othrewise convert it calling the ToString method
            return item?.ToString() ?? string.Empty;
        }

        private void RefershIfIsNotEmpty()
        {
            // IsNotEmpty is computed and has no setter, so bindings learn of a change only through
            // this explicit notification.
            OnPropertyChanged(nameof(IsNotEmpty));
            // With currencies present the number entry takes one column, leaving room for the
            // currency picker; with none it spans all three.
            if (IsNotEmpty)
            {
                Grid.SetColumnSpan(entryNumber, 1);
            }
            else
            {
                Grid.SetColumnSpan(entryNumber, 3);
            }
            // The picker is enabled and its arrow shown only when there are at least two display
            // items; zero or one item leaves the currency fixed.
            if (ItemsSourceDisplay == null || !ItemsSourceDisplay.Any() || ItemsSourceDisplay.Count() == 1)
            {
                iconArrowDown.IsVisible = entryCurrency.IsEnabled = false;
            }
            else
            {
                iconArrowDown.IsVisible = entryCurrency.IsEnabled = true;
            }
        }

        /// <summary>
        /// Raise and event in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnItemsSourceDisplayPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryAmount ctrl)
            {
                ctrl.OnItemsSourceDisplayPropertyChanged(ctrl, oldvalue, newvalue);
                // Runs after the subclass hook so the layout reflects the new display list.
                ctrl.RefershIfIsNotEmpty();

                // Remove the event handler from the old collection
                if (oldvalue is System.Collections.Specialized.INotifyCollectionChanged oldCollection)
                {
                    // The handler is detached from the old collection first, so a replaced
                    // collection no longer raises CollectionChanged through this control.
                    oldCollection.CollectionChanged -= ctrl.OnCollectionChangedInternal;
                }

                // Add the event handler to the updated collection
                if (newvalue is System.Collections.Specialized.INotifyCollectionChanged newCollection)
                {
                    // Only the CollectionChanged event is forwarded; a change inside the
                    // collection does not re-run RefershIfIsNotEmpty, so the layout and picker
                    // state follow only a replacement of ItemsSourceDisplay.
                    newCollection.CollectionChanged += ctrl.OnCollectionChangedInternal;
                }
            }
        }

        /// <summary>
        /// CollectionChanged event handler.
        /// </summary>
        public event EventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs> CollectionChanged;

        /// <summary>
        /// Handles calling or delegating the notification of the ItemsSource property being changed.
        /// </summary>
        /// <param name="sender">The sender of the CollectionChanged handler.</param>
        /// <param name="args">The event data for the CollectionChanged handler.</param>
        void OnCollectionChangedInternal(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(sender, args);
        }

        protected virtual void OnItemsSourceDisplayPropertyChanged(EntryAmount bindable, object oldvalue, object newvalue)
        {
        }

        protected virtual void OnItemSelected(SelectedItemChangedEventArgs args)
        {
        }
        #endregion
        #region ItemsSource

        /// <summary>
        /// The ItemsSource property.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(IEnumerable<object>), typeof(EntryAmount), new List<string>(), BindingMode.OneWay, propertyChanged: OnItemsSourceChangedInternal);
        /// <summary>
        /// Gets and sets the ItemsSource.
        /// </summary>
        public IEnumerable<object> ItemsSource
        {
            get => (IEnumerable<object>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Updates the display items in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnItemsSourceChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryAmount ctrl)
            {
                if (newvalue is IEnumerable<object> items)
                {
                    {
                        // Select is deferred, so every enumeration of ItemsSourceDisplay (Any,
                        // Count, ToList) runs GetDisplayText again against the current ItemsSource
                        // and Converter.
                        var aux = items?.Select(x => ctrl.GetDisplayText(x));
                        if (aux != null)
                        {
                            ctrl.ItemsSourceDisplay = aux;
                        }
                    }
                }
                // Called even when the new value is not an IEnumerable<object>; in that case
                // ItemsSourceDisplay keeps its old contents.
                ctrl.RefershIfIsNotEmpty();
            }
        }
        #endregion
        #region Converter

        /// <summary>
        /// The Converter property.
        /// </summary>
        public static readonly BindableProperty ConverterProperty =
            BindableProperty.Create("Converter", typeof(IValueConverter), typeof(EntryAmount), default(IValueConverter), BindingMode.OneWay, propertyChanged: OnConverterChangedInternal);
        /// <summary>
        /// Gets and sets the Converter.
        /// </summary>
        public IValueConverter Converter
        {
            get => (IValueConverter)GetValue(ConverterProperty);
            set => SetValue(ConverterProperty, value);
        }

        /// <summary>
        /// BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnConverterChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
        }
        #endregion
        #region Value

        /// <summary>
        /// The Value property.
        /// </summary>
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create("Value", typeof(object), typeof(EntryAmount), default(object), BindingMode.TwoWay, propertyChanged: OnValueChangedInternal);
        /// <summary>
        /// Gets and sets the Value.
        /// </summary>
        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
        /// <summary>
        /// Updates the number text in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnValueChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = bindable as EntryAmount;
            if (ctrl != null && !ctrl.lockValue)
            {
                if (newvalue != null)
                {
                    if (decimal.TryParse(newvalue.ToString(), out decimal number))
                    {
                        // "N" uses the current culture, so 1234.5 shows as "1,234.50" under an
                        // en-US culture; on leaving the field the text is set again through
                        // FormatAmount.
                        ctrl.entryNumber.Text = number.ToString("N");
                    }
                }
                else
                {
                    // A null Value resets the text to "0.00" whatever the culture, while a value
                    // that does not parse as decimal leaves the text as it was.
                    ctrl.entryNumber.Text = "0.00";
                }
            }
        }
        /// <summary>
        /// On number entry Unfocused event handler.
        /// </summary>
        private void EntryNumber_Unfocused(object sender, FocusEventArgs e)
        {
            // Check if the value is correct
            if (decimal.TryParse(entryNumber.Text, out decimal number))
            {
                // Change the visual values
                lockValue = true;
                // lockValue is raised around this assignment so OnValueChangedInternal does not
                // overwrite the text with the "N" format; FormatAmount on the next line decides
                // what is shown instead.
                Value = number;
                entryNumber.Text = number.FormatAmount();
                lockValue = false;
            }
        }
        #endregion
        #region DisplayText

        /// <summary>
        /// The DisplayText property.
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty =
            BindableProperty.Create("DisplayText", typeof(string), typeof(EntryAmount), default(string), BindingMode.OneWay, propertyChanged: OnDisplayTextChangedInternal);
        /// <summary>
        /// Gets and sets the Text.
        /// </summary>
        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }
        /// <summary>
        /// On DisplayText Changed event handler.
        /// </summary>
        public event EventHandler<TextChangedEventArgs> DisplayTextChanged;
        /// <summary>
        /// Raise and event in BindableProperty change internal handler.
        /// </summary>
        /// <param name="bindable">Entry</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = bindable as EntryAmount;
            // A change to null raises no DisplayTextChanged event.
            if (ctrl != null && newvalue != null)
            {
                ctrl.DisplayTextChanged?.Invoke(ctrl, new TextChangedEventArgs(oldvalue?.ToString(), newvalue?.ToString()));
            }
        }
        #endregion

        public EntryAmount()
        {
            InitializeComponent();
            // The number entry starts spanning all three columns until a currency list arrives.
            Grid.SetColumnSpan(entryNumber, 3);
            entryCurrency.ItemSelected += EntryCurrency_ItemSelected;
            entryNumber.Unfocused += EntryNumber_Unfocused;
        }

        private void EntryCurrency_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (ItemsSourceDisplay != null && ItemsSource != null && sender is AComboBox ctrl && ctrl.SelectedItem != null)
            {
                var selectionIndex = GetDisplayIndex(ctrl.SelectedItem);
                if (selectionIndex != -1 && ItemsSource != null)
                {
                    // Bumping the counter makes OnSelectedItemPropertyChangedInternal skip
                    // rewriting entryCurrency.Text, because the combo box already shows the chosen
                    // text; without it the combo box would be set again from inside its own
                    // ItemSelected handler.
                    lockSelectedItem++;
                    // The display index is used as an index into ItemsSource, which relies on
                    // ItemsSourceDisplay being built from ItemsSource in the same order, as
                    // OnItemsSourceChangedInternal does.
                    SelectedItem = ItemsSource.ToList()[selectionIndex];
                    lockSelectedItem--;
                }
            }
        }

        private int GetDisplayIndex(object item)
        {
            var itemText = string.Empty;
            if (item is string sItem)
            {
                itemText = sItem;
            }
            else if(item != null) 
            {
                itemText = GetDisplayText(item);
            }

            // IndexOf returns the first match, so when two items share the same display text the
            // earlier one is always selected.
            var res = ItemsSourceDisplay?.ToList().IndexOf(itemText) ?? -1;
            // Any index past the end of ItemsSource is rejected, so a display list longer than
            // ItemsSource cannot lead to an out-of-range lookup in EntryCurrency_ItemSelected.
            if (res >= 0 && res < (ItemsSource?.Count() ?? -1))
                return res;
            else
                return -1;
        }

        protected virtual void OnTapEntryAmountGestureRecognizerTapped(object sender, EventArgs args)
        {
            // Same rule as the picker: with fewer than two currencies a tap does nothing.
            if (ItemsSourceDisplay == null || !ItemsSourceDisplay.Any() || ItemsSourceDisplay.Count() == 1)
            {
                // Do nothing
            }
            else if (popupOpened == 0)
            {
                popupOpened++;
                OpenCurrencyListPopup(null);
                popupOpened--;
            }
        }

        protected virtual void OpenCurrencyListPopup(object arg)
        {
            var comboBoxData = new ActionSheetConfig()
            {
                Options = ItemsSource.Select(x =>
                    new ActionSheetOption(GetDisplayText(x), () =>
                    {
                        // Selecting here goes through SelectedItem without lockSelectedItem, so
                        // the picker text is refreshed from GetDisplayText.
                        SelectOption(x);
                    })
                ).ToList(),
                Cancel = new ActionSheetOption(((IAppServices)App).Translation["foundation_cancel"])
            };
            UserDialogs.Instance.ActionSheet(comboBoxData);
        }

        protected virtual void SelectOption(object option)
        {
            SelectedItem = option;
        }
    }
}
