/*
 * Wraps an inner entry named entryNumber in a reusable view that exposes bindable text,
 * placeholder, error, icon, popup and command settings. Text changes and loss of focus on the
 * inner entry are raised again as this control's own TextChanged and FocusLost events. When
 * DisplayText is set to null or blank, the placeholder turns to the red failure color. A tap turns
 * the placeholder light blue, then runs PopupAction or, failing that, Command. While that call is
 * pending, further taps are ignored.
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
    public partial class EntryNumber : PartialView
    {
        #region Properties

        /// <summary>
        /// Bindable error message whose binding is two-way by default; each change raises
        /// ErrorTextChanged.
        /// </summary>
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create("ErrorText", typeof(string), typeof(EntryNumber), default(string), BindingMode.TwoWay, null, OnErrorTextChangedInternal);

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> ErrorTextChanged;

        /// <summary>
        /// Runs only when the bindable is an EntryNumber and passes the old and new strings on, so
        /// a change from null to "Required" arrives as OldTextValue null and NewTextValue
        /// "Required".
        /// </summary>
        private static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var favoriteView = bindable as EntryNumber;
            if (favoriteView != null)
            {
                favoriteView.ErrorTextChanged?.Invoke(favoriteView, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Bindable placeholder text that works like ErrorText: each change is passed to
        /// PlaceholderChanged with its old and new values.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create("Placeholder", typeof(string), typeof(EntryNumber), default(string), BindingMode.TwoWay, null, OnPlaceholderTextChangedInternal);

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> PlaceholderChanged;

        private static void OnPlaceholderTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var favoriteView = bindable as EntryNumber;
            if (favoriteView != null)
            {
                favoriteView.PlaceholderChanged?.Invoke(favoriteView, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }

        /// <summary>
        /// Bindable display text, two-way by default; its change callback also recolors the inner
        /// entry's placeholder.
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty = BindableProperty.Create("DisplayText", typeof(string), typeof(EntryNumber), default(string), BindingMode.TwoWay, null, OnDisplayTextChangedInternal);

        public string DisplayText
        {
            get { return (string)GetValue(DisplayTextProperty); }
            set { SetValue(DisplayTextProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> DisplayTextChanged;

        /// <summary>
        /// For null, "" or whitespace such as "  ", the placeholder color becomes the FaildRed
        /// resource, with Color.Red passed as the fallback argument. Non-blank text leaves the
        /// color as it is; only a tap sets it back to LightBlue. DisplayTextChanged is raised in
        /// every case.
        /// </summary>
        private static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var entryNumberView = bindable as EntryNumber;
            if (entryNumberView != null)
            {
                if (newvalue == null || String.IsNullOrWhiteSpace(newvalue.ToString()))
                {
                    //set messeage color
                    entryNumberView.entryNumber.PlaceholderColor =
                        Application.Current.Resources.TryGetValue("FaildRed", Color.Red);
                }

                entryNumberView.DisplayTextChanged?.Invoke(entryNumberView, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
            }
        }


        /// <summary>
        /// Icon setting, with AllIcons.None as its default, so HasIcon is false until another icon
        /// is assigned.
        /// </summary>
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(IconProperty),
                                                                                       typeof(AllIcons),
                                                                                       typeof(IconView),
                                                                                       AllIcons.None,
                                                                                       BindingMode.TwoWay,
                                                                                       propertyChanged: IconChanged);
        /// <summary>
        /// Callback registered for Icon changes; its body is empty, so setting Icon only stores the
        /// value.
        /// </summary>
        private static void IconChanged(BindableObject bindable,object oldValue,object newValue) {
        }

        public AllIcons Icon
        {
            get => (AllIcons)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        /// <summary>
        /// True for any icon other than None, which is the default value of Icon.
        /// </summary>
        public bool HasIcon => Icon != AllIcons.None;

        /// <summary>
        /// Bindable async handler that is given an argument and reports a bool; when set,
        /// OpenPopupAsync uses it in place of Command.
        /// </summary>
        public static readonly BindableProperty PopupActionProperty = BindableProperty.Create(nameof(PopupAction), typeof(Func<object, Task<bool>>), typeof(EntryNumber), default(Func<object, Task<bool>>), BindingMode.TwoWay);

        //whather popupmenu is shown or not
        private int popupOpened = 0;


        public Func<object, Task<bool>> PopupAction
        {
            get => (Func<object, Task<bool>>)GetValue(PopupActionProperty);
            set => SetValue(PopupActionProperty, value);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run first because it creates the entryNumber element whose
        /// events are wired next.
        /// </summary>
        public EntryNumber()
        {
            InitializeComponent();
            entryNumber.Unfocused += OnUnfocused;
            entryNumber.TextChanged += OnTextChanged;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Both events re-raise the inner entry's events with this control as sender, so
        /// subscribers see the EntryNumber and not the inner Entry.
        /// </summary>
        public event EventHandler<FocusEventArgs> FocusLost;
        public event EventHandler<TextChangedEventArgs> TextChanged;

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            TextChanged?.Invoke(this, e);
        }
        
        private void OnUnfocused(object sender, FocusEventArgs e)
        {
            this.FocusLost?.Invoke(this, e);
        }

        /// <summary>
        /// PopupAction wins when set, and its awaited result is returned. Otherwise Command runs
        /// and true is returned. With neither set, the result is false.
        /// </summary>
        protected virtual async Task<bool> OpenPopupAsync(object arg)
        {
            if (this.PopupAction != null)
            {
                return await this.PopupAction(arg);
            }

            if (this.Command != null)
            {
                // Command receives a null parameter, and true is reported as soon as Execute
                // returns.
                this.Command.Execute(null);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Command that runs on tap when no PopupAction is set; its change callback is empty.
        /// </summary>
        public static BindableProperty CommandProperty = BindableProperty.Create(
            "Command", typeof(ICommand), typeof(EntryNumber), default(ICommand),
            BindingMode.Default, propertyChanged: (b, o, n) => { });

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>
        /// async void tap handler that subclasses may override. The placeholder turns LightBlue on
        /// every tap, even one that the guard below ignores.
        /// </summary>
        protected virtual async void OnTapEntryNumberGestureRecognizerTapped(object sender, EventArgs args)
        {
            //set messeage color
            entryNumber.PlaceholderColor =
                Application.Current.Resources.TryGetValue("LightBlue", Color.Blue);

            // popupOpened stays at 1 for as long as the awaited popup task is running, so a second
            // tap in that time skips the block. The counter drops back to 0 once OpenPopupAsync
            // completes.
            if (popupOpened == 0)
            {
                popupOpened++;
                await OpenPopupAsync(null);
                popupOpened--;
            }

        }
    }
}
