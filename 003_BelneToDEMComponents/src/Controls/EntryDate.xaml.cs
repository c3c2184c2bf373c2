using Acr.UserDialogs;
using BelneTo.DEM.Components.Converters;
using BelneTo.DEM.Core;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// Entry for selecting date
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryDate : PartialView
    {

        /// <summary>
        /// Error text property
        /// </summary>
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(EntryDate), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnErrorTextChangedInternal);

        /// <summary>
        /// Error text
        /// </summary>
        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        /// <summary>
        /// Date entry value text color property
        /// </summary>
        public static readonly BindableProperty DateTextColorProperty = BindableProperty.Create(nameof(DateTextColor), typeof(Color), typeof(EntryDate), defaultValue: Color.Black, BindingMode.TwoWay, propertyChanged: OnDateTextColorChanged);

        /// <summary>
        /// Date entry value text color
        /// </summary>
        public Color DateTextColor
        {
            get => (Color)GetValue(DateTextColorProperty);
            set => SetValue(DateTextColorProperty, value);
        }

        /// <summary>
        /// On date value text color changed event handling
        /// </summary>
        /// <param name="bindable">Bindable object</param>
        /// <param name="oldValue">Old value</param>
        /// <param name="newValue">New value</param>
        private static void OnDateTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is EntryDate ctrl)
            {
                // The colour goes straight to the inner entry, so it applies whether set from code
                // or from a binding.
                ctrl.entryDate.TextColor = (Color)newValue;
            }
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
            if (bindable is EntryDate ctrl)
            {
                // Raised for every change, including to or from null.
                ctrl.ErrorTextChanged?.Invoke(ctrl, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Placeholder text property
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryDate), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnPlaceholderTextChangedInternal);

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
        /// PRIVATE: Placehlder text changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryDate ctrl)
            {
                ctrl.PlaceholderChanged?.Invoke(ctrl, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }


        /// <summary>
        /// Selected date property
        /// </summary>
        public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(EntryDate), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnDateChangedInternal);

        /// <summary>
        /// Selected date
        /// </summary>
        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        /// <summary>
        /// Date occur
        /// </summary>
        public event EventHandler<DateChangedEventArgs> DateChanged;

        /// <summary>
        /// Converter for displaying date.
        /// </summary>
        private static readonly DateToStringConverter dateToStringConverter = new DateToStringConverter();

        /// <summary>
        /// PRIVATE: Date changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnDateChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryDate ctrl)
            {
                // A null date or one the converter renders blank clears DisplayText, so the shown
                // text always follows Date.
                string dateToDisplay = dateToStringConverter.Convert(newvalue, typeof(DateTime?), null, null)?.ToString() ?? string.Empty;
                ctrl.DisplayText = dateToDisplay;
                // A missing old or new value is reported as DateTime.MinValue.
                ctrl.DateChanged?.Invoke(ctrl, new Xamarin.Forms.DateChangedEventArgs(((DateTime?)oldvalue).GetValueOrDefault(), ((DateTime?)newvalue).GetValueOrDefault()));
            }
        }

        /// <summary>
        /// Display text property
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty = BindableProperty.Create(nameof(DisplayText), typeof(string), typeof(EntryDate), defaultValue: null, BindingMode.TwoWay, propertyChanged: OnDisplayTextChangedInternal);

        /// <summary>
        /// Display text
        /// </summary>
        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }

        /// <summary>
        /// DisplayText occur
        /// </summary>
        public event EventHandler<TextChangedEventArgs> DisplayTextChanged;


        /// <summary>
        /// PRIVATE: DisplayText text changed
        /// </summary>
        /// <param name="bindable">control</param>
        /// <param name="oldvalue">old value</param>
        /// <param name="newvalue">new value</param>
        private static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryDate ctrl)
            {
                if (newvalue == null || string.IsNullOrWhiteSpace(newvalue.ToString()))
                {
                    // An empty display text turns the placeholder to the "FaildRed" resource
                    // colour, or plain red when that resource is absent; nothing in this handler
                    // restores it when text returns.
                    ctrl.entryDate.PlaceholderColor = (Color)Application.Current.Resources.TryGetValue("FaildRed", Color.Red);
                }
                ctrl.DisplayTextChanged?.Invoke(ctrl, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Counts open date prompts so that repeated taps while the dialog is awaited open no
        /// second prompt.
        /// </summary>
        private int popupOpened = 0;

        /// <summary>
        /// Default constructor
        /// </summary>
        public EntryDate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Open new value date popup
        /// </summary>
        /// <param name="arg">Method arg</param>
        protected virtual async Task<bool> OpenValueDatePopupAsync(object arg)
        {
            var result = await UserDialogs.Instance.DatePromptAsync(GetValueDateConfig(arg));
            if (result.Ok)
            {
                Date = result.SelectedDate;
                // Only a confirmed pick resets the placeholder to the "DarkGray" resource colour;
                // on cancel it keeps the colour the tap set.
                entryDate.PlaceholderColor = (Color)Application.Current.Resources.TryGetValue("DarkGray", Color.Gray);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Date picker MinimumDate property
        /// </summary>
        public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create(nameof(MinimumDate), typeof(DateTime?), typeof(EntryDate), defaultValue: null, BindingMode.TwoWay);

        /// <summary>
        /// Date picker MinimumDate 
        /// </summary>
        public DateTime? MinimumDate
        {
            get => (DateTime?)GetValue(MinimumDateProperty);
            set => SetValue(MinimumDateProperty, value);
        }


        /// <summary>
        /// Date picker MaximumDate property
        /// </summary>
        public static readonly BindableProperty MaximumDateProperty = BindableProperty.Create(nameof(MaximumDate), typeof(DateTime?), typeof(EntryDate), defaultValue: null, BindingMode.TwoWay);

        /// <summary>
        /// Date picker Maximum Date 
        /// </summary>
        public DateTime? MaximumDate
        {
            get => (DateTime?)GetValue(MaximumDateProperty);
            set => SetValue(MaximumDateProperty, value);
        }

        /// <summary>
        /// Get Date config for pop up
        /// </summary>
        /// <param name="arg">Method arg</param>
        protected virtual DatePromptConfig GetValueDateConfig(object arg)
        {
            var dateConfig = new DatePromptConfig();
            // Limits and the preselected date are copied only when set, leaving the dialog's own
            // defaults otherwise; no check keeps MinimumDate at or before MaximumDate.
            if (Date.HasValue && Date.HasValue)
                dateConfig.SelectedDate = Date.Value;

            if (MaximumDate.HasValue && MaximumDate.HasValue)
                dateConfig.MaximumDate = MaximumDate.Value;

            if (MinimumDate.HasValue && MinimumDate.HasValue)
                dateConfig.MinimumDate = MinimumDate.Value;

            // Button captions come from the translation keys "core_cancel" and "core_ok".
            dateConfig.CancelText = App.Translation.Translate("core_cancel");
            dateConfig.OkText = App.Translation.Translate("core_ok");
            // The placeholder text doubles as the dialog title.
            dateConfig.Title = Placeholder;
            dateConfig.OnAction = null;
            return dateConfig;
        }

        /// <summary>
        /// Value date gesture trigger logic
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="args">Event args</param>
        protected virtual async void OnTapValueDateGestureRecognizerTapped(object sender, EventArgs args)
        {
            // The placeholder takes the "LightBlue" resource colour on every tap, even when a
            // prompt is already open and the tap is ignored.
            entryDate.PlaceholderColor = (Color)Application.Current.Resources.TryGetValue("LightBlue", Color.Blue);
            // The counter is checked and raised on the tap handler's thread before the first
            // await, so a second tap arriving while the prompt is open sees a nonzero value and is
            // ignored.
            if (popupOpened == 0)
            {
                ++popupOpened;
                await OpenValueDatePopupAsync(null);
                // Lowered only after the prompt completes; if the prompt throws, the counter stays
                // at one and later taps open nothing.
                --popupOpened;
            }

        }
    }
}
