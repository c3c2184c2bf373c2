using Acr.UserDialogs;
using BelneTo.DEM.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// Entry combo which display lookup list from selected uri
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryLookup : PartialView
    {
        protected readonly IApiClient requestService;

        /// <summary>
        /// Error text property
        /// </summary>
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnErrorTextChangedInternal);

        /// <summary>
        /// Error text
        /// </summary>
        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }
        /// <summary>
        /// Error occur
        /// </summary>
        public event EventHandler<TextChangedEventArgs> ErrorTextChanged;

        /// <summary>
        /// PRIVATE: Error text changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryLookup ctrl)
            {
                ctrl.ErrorTextChanged?.Invoke(ctrl, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Placeholder text property
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnPlaceholderTextChangedInternal);

        /// <summary>
        /// Placeholder text
        /// </summary>
        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        /// <summary>
        /// Placeholder occur
        /// </summary>
        public event EventHandler<TextChangedEventArgs> PlaceholderChanged;

        /// <summary>
        /// PRIVATE: Placeholder text changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryLookup ctrl)
            {
                ctrl.PlaceholderChanged?.Invoke(ctrl, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Converter property
        /// </summary>
        public static readonly BindableProperty ConverterProperty = BindableProperty.Create(nameof(Converter), typeof(IValueConverter), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnConverterChangedInternal);

        /// <summary>
        /// Value converter
        /// </summary>
        public IValueConverter Converter
        {
            get => (IValueConverter)GetValue(ConverterProperty);
            set => SetValue(ConverterProperty, value);
        }

        /// <summary>
        /// PRIVATE: Converter changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnConverterChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
        }


        /// <summary>
        /// Http uri property
        /// </summary>
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnUriChangedInternal);

        /// <summary>
        /// Http uri for lookup resource
        /// </summary>
        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }


        /// <summary>
        /// PRIVATE: Uri changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnUriChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
        }


        /// <summary>
        /// Bookmark property
        /// </summary>
        public static readonly BindableProperty BookmarkProperty = BindableProperty.Create(nameof(Bookmark), typeof(string), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnBookmarkChangedInternal);

        /// <summary>
        /// Bookmark of value what to be searched
        /// </summary>
        public string Bookmark
        {
            get => (string)GetValue(BookmarkProperty);
            set => SetValue(BookmarkProperty, value);
        }

        /// <summary>
        /// PRIVATE: Bookmark changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnBookmarkChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
        }



        /// <summary>
        /// Selected item property
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnSelectedItemPropertyChangedInternal);

        /// <summary>
        /// Filtered items selected item
        /// </summary>
        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// PRIVATE: Selected item changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnSelectedItemPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (newvalue != null)
            {
                if (bindable is EntryLookup ctrl)
                {
                    if (string.IsNullOrWhiteSpace(ctrl.entryLookupComboBox.Text))
                    {
                        // The converter's text fills the box only when it is empty, so a value set
                        // from outside shows without overwriting what the user typed.
                        if (ctrl.Converter?.Convert(newvalue, null, null, null) is string newText && !string.IsNullOrWhiteSpace(newText))
                        {
                            ctrl.entryLookupComboBox.Text = newText;
                        }
                    }
                }
            }


        }


        /// <summary>
        /// Input property
        /// </summary>
        public static readonly BindableProperty InputProperty = BindableProperty.Create(nameof(Input), typeof(object), typeof(EntryLookup), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnInputPropertyChangedInternal);

        ///<summary>
        ///Input from another ui item
        ///</summary>
        public object Input
        {
            get => GetValue(InputProperty);
            set => SetValue(InputProperty, value);
        }

        /// <summary>
        /// Logic when input is changed
        /// </summary>
        /// <param name="bindable">Bindable control</param>
        /// <param name="oldvalue">Old value</param>
        /// <param name="newvalue">New value</param>
        private static void OnInputPropertyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Input changes start a lookup only when the Uri has the "$Input$" token; Task.Run
            // keeps the request off the thread that set the property. A null Uri starts no lookup.
            if (newvalue != null &&
                bindable is EntryLookup ctrl && !string.IsNullOrWhiteSpace(newvalue.ToString()) &&
                ctrl.Uri != null && ctrl.Uri.IndexOf("$Input$") != -1)
            {
                Task.Run(async () =>
                {
                    await ctrl.ExecuteLookupAsync();
                });
            }
        }

        /// <summary>
        /// Threshold property
        /// </summary>
        public static readonly BindableProperty ThresholdProperty = BindableProperty.Create(nameof(Threshold), typeof(int), typeof(EntryLookup), 1, BindingMode.TwoWay, propertyChanged: null);

        /// <summary>
        /// Minimal characters for triggering the search
        /// </summary>
        public int Threshold
        {
            get => (int)GetValue(ThresholdProperty);
            set => SetValue(ThresholdProperty, value);
        }


        /// <summary>
        /// Set while this control writes Text or SelectedItem itself, so the text-changed handler
        /// does not start a lookup for its own writes.
        /// </summary>
        private bool lockTextChange = false;
        /// <summary>
        /// The last text that started a lookup; the same text again does not query twice.
        /// </summary>
        private string lastSearchText = string.Empty;
        /// <summary>
        /// The last address fetched; a lookup whose resolved address matches it returns before
        /// calling the endpoint.
        /// </summary>
        private string lastUsedUri = string.Empty;
        private int popupOpened = 0;

        /// <summary>
        /// Default constructor
        /// </summary>
        public EntryLookup()
        {
            InitializeComponent();
            // The async lambda makes this an async void handler, so an exception from the lookup
            // is caught and logged here.
            entryLookupComboBox.TextChanged += new EventHandler<TextChangedEventArgs>(async (object o, TextChangedEventArgs e) =>
            {
                try
                {
                    await EntryLookup_TextChangedAsync(o, e);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }
            });
            // The API client is resolved once per control and reused for every lookup.
            requestService = App.ResolveService<IApiClient>();
            entryLookupComboBox.ItemSelected += new EventHandler<SelectedItemChangedEventArgs>(EntryLookup_ItemSelected);
            entryLookupComboBox.Unfocused += new EventHandler<FocusEventArgs>(EntryLookup_Unfocused);

        }

        /// <summary>
        /// PRIVATE: Logic when combobx lost focused
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Event arg</param>
        private void EntryLookup_Unfocused(object sender, FocusEventArgs e)
        {

            //Set only if selected text changed
            if (sender is AComboBox aComboBox && aComboBox.SelectedItem == null)
            {
                lockTextChange = true;
                SelectedItem = Converter?.ConvertBack(entryLookupComboBox.Text, null, null, null);
                lockTextChange = false;
            }
        }

        /// <summary>
        /// PRIVATE: Logic when user selcted item event occur
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Event arg</param>
        private void EntryLookup_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            //Set only if selected item is changed
            if (sender is AComboBox aComboBox && aComboBox.SelectedItem != null)
            {
                lockTextChange = true;
                SelectedItem = Converter?.ConvertBack(aComboBox.SelectedItem, null, null, null);
                lockTextChange = false;
            }
        }

        /// <summary>
        /// PRIVATE: Logic when texted is changed event fires
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Event args</param>
        /// <returns>Async task</returns>
        private async Task EntryLookup_TextChangedAsync(object sender, TextChangedEventArgs e)
        {

            string searchText = entryLookupComboBox.Text;
            // Writes made by SelectOption and the selection handlers are skipped here, as is text
            // equal to the last searched text.
            if (lockTextChange == true || lastSearchText == searchText)
            {
                return;
            }

            // A lookup starts only when the text reaches Threshold characters (default 1) and the
            // Uri contains the Bookmark token that the typed text replaces; with no Bookmark,
            // typing never queries.
            if (!string.IsNullOrWhiteSpace(searchText) && searchText.Length >= Threshold &&
                !string.IsNullOrWhiteSpace(Bookmark) && Uri.IndexOf(Bookmark) != -1)
            {
                // Recorded before the await, so text repeated while a request is in flight is not
                // sent again.
                lastSearchText = searchText;
                await ExecuteLookupAsync();
            }
        }

        /// <summary>
        /// Executes filtering logic
        /// </summary>
        protected virtual async Task ExecuteLookupAsync()
        {
            string uri = Uri;
            // Every occurrence of the Bookmark token is replaced with the current text, e.g. Uri
            // "api/items?q=#Q#" with Bookmark "#Q#" and text "ab" gives "api/items?q=ab".
            if (!string.IsNullOrWhiteSpace(Bookmark) && Uri.IndexOf(Bookmark) != -1)
            {
                uri = uri.Replace(Bookmark, entryLookupComboBox.Text);
            }

            // The "$Input$" token is filled from the linked Input value, so one address can depend
            // on both typed text and another field.
            if (Input != null && Uri.IndexOf("$Input$") != -1)
            {
                uri = uri.Replace("$Input$", Input.ToString());
            }

            if (uri == lastUsedUri)
            {
                return;
            }
            var data = await requestService.GetAsync(uri, false);
            // Set only after the request completes; if GetAsync throws, the same address is tried
            // again next time.
            lastUsedUri = uri;
            // Input is passed as the converter parameter so the converter can shape results by the
            // linked value; without a converter, or a result that is not strings, the list becomes
            // empty.
            var items = Converter?.Convert(data, typeof(IEnumerable<string>), Input, null) as IEnumerable<string>;
            // The list is assigned on the main thread because this method also runs from Task.Run
            // when Input changes.
            Device.BeginInvokeOnMainThread(() =>
            {
                entryLookupComboBox.ItemsSource = items ?? new List<string>();
            });
        }

        /// <summary>
        /// Logic when lookup gesture for filtered items list is triggered
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="args">Event arg</param>
        protected virtual void OnTapEntryLookupGestureRecognizerTapped(object sender, EventArgs args)
        {
            // Guards against nested opens; since OpenItemsPopup does not wait for the sheet, the
            // counter is back at zero before the user chooses.
            if (popupOpened == 0)
            {
                ++popupOpened;
                OpenItemsPopup(null);
                --popupOpened;
            }
        }

        /// <summary>
        /// Convert filtered items list to action sheet options
        /// </summary>
        /// <param name="arg">Gesture argument</param>
        protected virtual void OpenItemsPopup(object arg)
        {
            // Null items are dropped and each option is labelled with ToString; an empty or unset
            // list opens no sheet.
            var options = entryLookupComboBox.ItemsSource?.Where(x => x != null).Select(x => new ActionSheetOption(
                                                                                x.ToString(),
                                                                                () => { SelectOption(x); },
                                                                                null
                                                                                )).ToList();
            if (options != null && options.Any())
            {
                UserDialogs.Instance.ActionSheet(new ActionSheetConfig
                {
                    Cancel = new ActionSheetOption(App.Translation["foundation_cancel"]),
                    Options = options
                });
            }
        }

        /// <summary>
        /// Selected filetred items value
        /// </summary>
        /// <param name="option"></param>
        protected virtual void SelectOption(object option)
        {
            if (option == null)
            {
                return;
            }

            // The lock spans both writes so neither setting Text nor the selection change triggers
            // a new lookup.
            lockTextChange = true;
            entryLookupComboBox.Text = option.ToString();
            SelectedItem = Converter?.ConvertBack(option, null, null, null);
            lockTextChange = false;
        }
    }
}
