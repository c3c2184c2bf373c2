/*
 * Wraps an inner entry named entryText and an icon view named iconView in a XAML view whose
 * bindable properties either push values into those children or re-raise changes as events.
 * IsReadOnly and IconInBox write straight to the children, while ErrorText, Placeholder and
 * DisplayText announce their old and new values through their own events. The inner entry's
 * TextChanged and Unfocused events are raised again with this view as sender. Tapping the entry
 * resets the placeholder color and opens a popup through PopupAction or Command, with a counter
 * that keeps a second tap from starting another popup while one is awaited.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryText : PartialView
    {
        #region IsReadOnly
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(
            nameof(IsReadOnly),
            typeof(Boolean),
            typeof(EntryText),
            default(Boolean),
            BindingMode.OneWay,
            propertyChanged: OnIsReadOnlyChangedInternal);

        public Boolean IsReadOnly
        {
            get { return (Boolean)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Keeps the inner entry's IsReadOnly and IsEnabled opposite: setting true gives IsReadOnly
        /// true and IsEnabled false, so a read-only field is also disabled.
        /// </summary>
        private static void OnIsReadOnlyChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryText control && newvalue is bool isreadonly)
            {
                control.entryText.IsReadOnly = isreadonly;
                control.entryText.IsEnabled = !isreadonly;
            }
        }

        #endregion

        #region ErrorText


        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(
            nameof(ErrorText),
            typeof(String),
            typeof(EntryText),
            null,
            BindingMode.OneWay,
            propertyChanged: OnErrorTextChangedInternal);

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> ErrorTextChanged;

        /// <summary>
        /// Only raises ErrorTextChanged with the old and new strings; this handler does not change
        /// the inner controls.
        /// </summary>
        private static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryText control)
            {
                control.ErrorTextChanged?.Invoke(control, new TextChangedEventArgs((String)oldvalue, (String)newvalue));
            }
        }

        #endregion

        #region PLACEHOLDER

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
            nameof(Placeholder),
            typeof(String),
            typeof(EntryText),
            null,
            BindingMode.OneWay,
            propertyChanged: OnPlaceholderTextChangedInternal);

        public String Placeholder
        {
            get { return (String)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> PlaceholderChanged;

        /// <summary>
        /// Raises PlaceholderChanged only; the inner entry's own placeholder is not set by this
        /// handler.
        /// </summary>
        private static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryText control)
            {
                control.PlaceholderChanged?.Invoke(control, new TextChangedEventArgs((String)oldvalue, (String)newvalue));
            }
        }

        #endregion

        #region DISPLAYTEXT

        /// <summary>
        /// The display text properterty
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty = BindableProperty.Create(
            nameof(DisplayText),
            typeof(string),
            typeof(EntryText),
            null,
            BindingMode.OneWay,
            propertyChanged: OnDisplayTextChangedInternal);

        /// <summary>
        /// The display text
        /// </summary>
        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }


        #endregion

        #region IsPasswordEntry

        public static readonly BindableProperty IsPasswordEntryProperty = BindableProperty.Create(
            nameof(IsPasswordEntry),
            typeof(Boolean),
            typeof(EntryText),
            defaultValue: false,
            BindingMode.OneWay,
            propertyChanged: (b, o, n) => { });

        public bool IsPasswordEntry
        {
            get { return (bool)GetValue(IsPasswordEntryProperty); }
            set { SetValue(IsPasswordEntryProperty, value); }
        }

        /// <summary>
        /// The display text changed event
        /// </summary>
        public event EventHandler<TextChangedEventArgs> DisplayTextChanged;

        /// <summary>
        /// Called when [internal display text changed].
        /// </summary>
        /// <param name="bindable">The bindable.</param>
        /// <param name="oldvalue">The oldvalue.</param>
        /// <param name="newvalue">The newvalue.</param>
        private static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is EntryText control)
            {
                var application = Application.Current;
                // A null, empty or whitespace-only value turns the inner entry's placeholder color
                // to the FaildRed resource; a non-empty value leaves the color unchanged, and the
                // tap handler is the only code here that sets it back.
                if (newvalue == null || String.IsNullOrWhiteSpace(newvalue.ToString()))
                {
                    control.entryText.PlaceholderColor = application.Resources.TryGetValue("FaildRed", Color.Red);
                }

                // The event fires for every change, empty or not, after the color step.
                control.DisplayTextChanged?.Invoke(control, new TextChangedEventArgs((String)oldvalue, (String)newvalue));
            }
        }

        #endregion

        #region IconInBox

        public static readonly BindableProperty IconInBoxProperty = BindableProperty.Create(
            nameof(IconInBox),
            typeof(AllIcons),
            typeof(EntryText),
            defaultValue: AllIcons.None,
            BindingMode.OneWay,
            propertyChanged: IconChanged);

        /// <summary>
        /// HasIcon and iconView.IsVisible are set together, so HasIcon is false exactly when the
        /// icon is None.
        /// </summary>
        private static void IconChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            if (bindable is EntryText view && newValue is AllIcons icon)
            {
                view.iconView.IsVisible = view.HasIcon = !(icon == AllIcons.None);
                // The icon is passed to iconView even when it is None, in which case the view is
                // just hidden.
                view.iconView.Icon = icon;
            }
        }

        public AllIcons IconInBox
        {
            get { return (AllIcons)GetValue(IconInBoxProperty); }
            set { SetValue(IconInBoxProperty, value); }
        }

        #endregion

        #region HasIcon

        /// <summary>
        /// Written by IconChanged; its default of false matches the IconInBox default of None, so
        /// both agree before any icon is set.
        /// </summary>
        public static readonly BindableProperty HasIconProperty = BindableProperty.Create(
            nameof(HasIcon),
            typeof(Boolean),
            typeof(EntryText),
            defaultValue: false,
            BindingMode.OneWay,
            propertyChanged: null);

        public bool HasIcon
        {
            get { return (bool)GetValue(HasIconProperty); }
            set { SetValue(HasIconProperty, value); }
        }

        #endregion

        #region PopupAction

        /// <summary>
        /// Optional async callback that receives the argument passed to OpenPopupAsync and reports
        /// success; when set, it takes priority over Command.
        /// </summary>
        public static readonly BindableProperty PopupActionProperty = BindableProperty.Create(
            nameof(PopupAction),
            typeof(Func<object, Task<Boolean>>),
            typeof(EntryText),
            null);

        public Func<object, Task<Boolean>> PopupAction
        {
            get { return (Func<object, Task<Boolean>>)GetValue(PopupActionProperty); }
            set { SetValue(PopupActionProperty, value); }
        }

        #endregion

        /// <summary>
        /// Number of tap-started popups still being awaited; the tap handler opens a popup only
        /// while this is 0.
        /// </summary>
        private int popupOpened = 0;

        public EntryText()
        {
            InitializeComponent();

            // Re-raises the inner entry's events from this view, so subscribers get EntryText as
            // the sender instead of the inner entry.
            this.entryText.TextChanged += OnTextChanged;
            this.entryText.Unfocused += OnUnfocused;
        }

        public event EventHandler<FocusEventArgs> FocusLost;
        public event EventHandler<TextChangedEventArgs> TextChanged;

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            TextChanged?.Invoke(this, e);
        }

        void OnUnfocused(object sender, FocusEventArgs e)
        {
            FocusLost?.Invoke(this, e);
        }

        #region Command

        /// <summary>
        /// Fallback popup trigger that OpenPopupAsync uses when PopupAction is null.
        /// </summary>
        public static BindableProperty CommandProperty =
            BindableProperty.Create(
                nameof(Command),
                typeof(ICommand),
                typeof(EntryNumber),
                null,
                BindingMode.Default,
                propertyChanged: (b, o, n) => { }); //Command

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand Command
        {
            get => (ICommand)this.GetValue(CommandProperty);
            set => this.SetValue(CommandProperty, value);
        }

        #endregion

        /// <summary>
        /// Chooses how to open the popup: PopupAction is awaited and its result returned; otherwise
        /// Command runs with a null parameter and counts as success; with neither set, the result
        /// is false.
        /// </summary>
        protected virtual async Task<Boolean> OpenPopupAsync(object arg)
        {
            if (PopupAction != null)
            {
                return await PopupAction(arg);
            }
            else if (Command != null)
            {
                Command.Execute(null);
                return true;
            }

            return false;
        }

        protected async virtual void OnTapEntryTextGestureRecognizerTapped(object sender, EventArgs args)
        {
            var application = Application.Current;
            // Restores the placeholder color from the LightBlue resource, undoing the red set for
            // empty DisplayText, on every tap, even one that opens no popup.
            this.entryText.PlaceholderColor = application.Resources.TryGetValue("LightBlue", Color.Blue);

            // A second tap during the await sees the counter at 1 and does nothing; the counter
            // only returns to 0 once the popup task completes. The returned bool is not used here.
            if (popupOpened == 0)
            {
                popupOpened++;
                await OpenPopupAsync(null);
                popupOpened--;
            }
        }
    }
}
