/*
 * Shows a read-only selection field whose choices come from a bound list of display strings,
 * offered in a PopupMenu anchored to the arrow icon. Setting ItemsSourceDisplay copies the strings
 * into the menu and, for observable collections, keeps the menu refreshed when the collection
 * changes. Picking an entry sets SelectedItem from the menu's list by index, and the SelectedItem
 * callback then writes its text into entrySelectionText. Taps open the menu only when there are at
 * least two choices. Dispose removes the menu's selection handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using BelneTo.DEM.Components.Controls.Utils;
using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntrySelection : PartialView, IDisposable
    {
        #region Properties

        /// <summary>
        /// Bindable display text, two-way by default; blank values recolor the placeholder before
        /// DisplayTextChanged is raised.
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty = BindableProperty.Create("DisplayText", typeof(string), typeof(EntrySelection), default(string), BindingMode.TwoWay, null, OnDisplayTextChangedInternal);

        public string DisplayText
        {
            get { return (string)GetValue(DisplayTextProperty); }
            set { SetValue(DisplayTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> DisplayTextChanged;

        private static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var entrySelectionView = bindable as EntrySelection;
            if (entrySelectionView != null)
            {
                // null, "" or whitespace switches the placeholder color to the resource keyed by
                // Constants.ColorFaild, with Color.Red passed as the fallback argument; non-blank
                // text leaves the color unchanged.
                if (newvalue == null || String.IsNullOrWhiteSpace(newvalue.ToString()))
                {
                    //set messeage color
                    entrySelectionView.entrySelectionText.PlaceholderColor =
                        Application.Current.Resources.TryGetValue(entrySelectionView.Constants.ColorFaild, Color.Red);
                }

                entrySelectionView.DisplayTextChanged?.Invoke(entrySelectionView, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }


        /// <summary>
        /// Bindable error message; each change is passed to ErrorTextChanged with its old and new
        /// strings.
        /// </summary>
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create("ErrorText", typeof(string), typeof(EntrySelection), default(string), BindingMode.TwoWay, null, OnErrorTextChangedInternal);

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> ErrorTextChanged;

        private static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var favoriteView = bindable as EntrySelection;
            if (favoriteView != null)
            {
                favoriteView.ErrorTextChanged?.Invoke(favoriteView, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Bindable placeholder text; each change is passed to PlaceholderChanged with its old and
        /// new strings.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create("Placeholder", typeof(string), typeof(EntrySelection), default(string), BindingMode.TwoWay, null, OnPlaceholderTextChangedInternal);

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> PlaceholderChanged;

        private static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var favoriteView = bindable as EntrySelection;
            if (favoriteView != null)
            {
                favoriteView.PlaceholderChanged?.Invoke(favoriteView, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Display strings offered in the popup menu; their change callback moves the
        /// collection-change handler from the old collection to the new one.
        /// </summary>
        public static readonly BindableProperty ItemsSourceDisplayProperty = BindableProperty.Create("ItemsSourceDisplay", typeof(IEnumerable<string>), typeof(EntrySelection), new List<string>(), BindingMode.TwoWay, propertyChanged: OnItemsSourceDisplayPropertyChangedInternal);

        public IEnumerable<string> ItemsSourceDisplay
        {
            get { return (IEnumerable<string>)GetValue(ItemsSourceDisplayProperty); }
            set { SetValue(ItemsSourceDisplayProperty, value); }
        }

        /// <summary>
        /// False both for a null list and for an empty one, so bindings can test it without a null
        /// check.
        /// </summary>
        public bool IsNotEmpty
        {
            get { return ItemsSourceDisplay?.Any() ?? false; }
        }



        /// <summary>
        /// Selected value, two-way by default; its change callback writes the value's text into the
        /// field.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(object), typeof(EntrySelection), default(object), BindingMode.TwoWay, propertyChanged: OnSelectedItemPropertyChangedInternal);

        /// <summary>
        /// The SelectedItem callback updates the field text only while this counter is zero.
        /// </summary>
        private int lockSelectedItem = 0;

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// The text comes from GetDisplayText, so a null selection clears the field, and any other
        /// value shows its ToString result.
        /// </summary>
        private static void OnSelectedItemPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntrySelection entrySelectionView && entrySelectionView.lockSelectedItem == 0)
            {
                entrySelectionView.entrySelectionText.Text = entrySelectionView.GetDisplayText(newvalue);
            }
        }

        /// <summary>
        /// Detaches the handler from the previous collection, if that one was observable, and then
        /// hands the menu a List copy of the new strings. For example, binding an observable
        /// collection holding "A" and "B" gives the menu its own list of A and B. Adding "C" later
        /// raises Dropdown_CollectionChanged, which replaces the menu's source.
        /// </summary>
        private static void OnItemsSourceDisplayPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntrySelection oldView && oldvalue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= oldView.Dropdown_CollectionChanged;
            }
            if (bindable is EntrySelection entrySelectionView &&
                newvalue is IEnumerable<string> displayList)
            {
                entrySelectionView.ItemsSource = displayList.ToList();
                if (displayList is INotifyCollectionChanged newCollection)
                {
                    newCollection.CollectionChanged += entrySelectionView.Dropdown_CollectionChanged;
                }
            }
        }

        #endregion

        /// <summary>
        /// Each instance owns its menu. Its OnItemSelected handler is attached in the constructor
        /// and removed in Dispose.
        /// </summary>
        private PopupMenu pMenu = new PopupMenu();

        //whather popupmenu is shown or not
        private int popupOpened = 0;

        #region Constructors
        public EntrySelection()
        {
            InitializeComponent();
            pMenu.OnItemSelected += PMenu_OnItemSelected;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Uses ToString for display and returns null for a null value.
        /// </summary>
        public string GetDisplayText(object value)
        {
            return value?.ToString();
        }
        private void ShowMenu()
        {
            // Anchors the popup to the iconArrowDown element.
            pMenu.ShowPopup(iconArrowDown);
        }

        /// <summary>
        /// ItemsSource holds the display strings, so SelectedItem becomes the string at the chosen
        /// index; for index 1 of A, B, C it becomes "B". Any exception, such as an index out of
        /// range, is written to debug output, and SelectedItem keeps its old value.
        /// </summary>
        private void PMenu_OnItemSelected(string item, int index)
        {
            try
            {
                SelectedItem = ItemsSource[index];
            }
            catch (Exception e)
            {
                Debug.WriteLine($"PMenu_OnItemSelected{e}");
            }
        }

        /// <summary>
        /// Stored in the menu, not in a field of this control, so the getter returns whatever the
        /// menu currently holds.
        /// </summary>
        protected IList ItemsSource
        {
            set
            {
                pMenu.ItemsSource = value;

                if (value is INotifyCollectionChanged itemCollectionChanged)
                {
                    itemCollectionChanged.CollectionChanged += Dropdown_CollectionChanged;
                }
            }
            get { return pMenu.ItemsSource; }
        }
        /// <summary>
        /// Replaces the menu's source with the bound collection itself, read back from the bindable
        /// property and cast to IList.
        /// </summary>
        private void Dropdown_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            pMenu.ItemsSource = (IList)GetValue(ItemsSourceDisplayProperty);
        }

        /// <summary>
        /// Returns without showing the menu when the list is null, empty or holds exactly one
        /// entry. With "A" and "B" the menu opens; with only "A" nothing happens.
        /// </summary>
        protected virtual void OnTapEntrySelectionGestureRecognizerTapped(object sender, EventArgs args)
        {
            if (ItemsSourceDisplay == null)
            {
                return;
            }
            if (ItemsSourceDisplay?.Any() != true)
            {
                return;
            }
            if (ItemsSourceDisplay.Count() == 1)
            {
                return;
            }
            // Raises the counter around the ShowMenu call and lowers it straight after, because
            // ShowMenu is not awaited.
            if (this.popupOpened == 0)
            {
                this.popupOpened++;
                this.ShowMenu();
                this.popupOpened--;
            }
        }
        #endregion

        /// <summary>
        /// Detaches only the menu's selection handler.
        /// </summary>
        public void Dispose()
        {
            pMenu.OnItemSelected -= PMenu_OnItemSelected;
        }
    }
}
