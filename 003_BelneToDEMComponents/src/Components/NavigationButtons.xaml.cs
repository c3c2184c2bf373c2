/*
 * Provides a Xamarin.Forms Grid that holds a left and a right button (LeftButtonXaml and
 * RightButtonXaml, built by InitializeComponent) and exposes their text, command, command
 * parameter and colors as bindable properties. Each property's change callback copies the new
 * value straight onto the matching button, so the buttons hold the displayed state and the
 * properties only forward it. Changing LeftButtonVisible also re-lays out the grid through
 * AdjustVisibility. Callbacks run only when a stored value changes, so a property's default value
 * is never pushed to a button by this code.
 */
using System;
using System.Windows.Input;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationButtons : Grid
    {

        public static BindableProperty ActivityPermissionTypeProperty =
            BindableProperty.Create(nameof(ActivityPermissionType),
                typeof(UIActivityPermissionsElement),
                typeof(NavigationButtons),
                null,
                 propertyChanged: (b, o, n) =>
                {
                });

        /// <summary>
        /// Defaults to true, so the left button shows until this is set to false; each change
        /// re-runs AdjustVisibility to move the right button.
        /// </summary>
        public static BindableProperty LeftButtonVisibleProperty =
          BindableProperty.Create(nameof(LeftButtonVisible),
              typeof(bool),
              typeof(NavigationButtons),
              true,
               propertyChanged: (b, o, n) =>
              {
                  ((NavigationButtons)b).AdjustVisibility();
              });

        /// <summary>
        /// The button shows an upper-cased copy of the text, while the property keeps the value as
        /// given: setting "back" shows "BACK" but LeftText still returns "back". A null value
        /// passes through as null because of the null-conditional call.
        /// </summary>
        public static BindableProperty LeftTextProperty =
            BindableProperty.Create(nameof(LeftText),
                typeof(string),
                typeof(NavigationButtons),
                string.Empty,
                propertyChanged: (b, o, n) =>
                {
                    ((NavigationButtons)b).LeftButtonXaml.Text = ((string)n)?.ToUpper();
                });



        /// <summary>
        /// The command is handed to the button as is, so a tap executes it and the button's enabled
        /// state follows the command's CanExecute.
        /// </summary>
        public static BindableProperty LeftCommandProperty =
            BindableProperty.Create(nameof(LeftCommand),
                typeof(ICommand),
                typeof(NavigationButtons),
                null,
                 propertyChanged: (b, o, n) =>
                 {
                     ((NavigationButtons)b).LeftButtonXaml.Command = (ICommand)n;
                 });

        /// <summary>
        /// Forwarded to the button so the left command receives this object when it runs.
        /// </summary>
        public static BindableProperty LeftParameterProperty =
            BindableProperty.Create(nameof(LeftParameter),
                typeof(object),
                typeof(NavigationButtons),
                null,
                propertyChanged: (b, o, n) =>
                    {
                        ((NavigationButtons)b).LeftButtonXaml.CommandParameter = n;
                    });
        /// <summary>
        /// The grey default is what the getter reports before any assignment, but the button keeps
        /// its XAML color until a different value is set.
        /// </summary>
        public static BindableProperty LeftBackgroundColorProperty =
            BindableProperty.Create(nameof(LeftBackgroundColor),
                typeof(Color),
                typeof(NavigationButtons),
                Color.FromHex("#777777"),
                propertyChanged: (b, o, n) =>
                 {
                     ((NavigationButtons)b).LeftButtonXaml.BackgroundColor = (Color)n;
                 });

        public static BindableProperty LeftTextColorProperty =
          BindableProperty.Create(nameof(LeftTextColor),
              typeof(Color),
              typeof(NavigationButtons),
              Color.White,
              propertyChanged: (b, o, n) =>
              {
                  ((NavigationButtons)b).LeftButtonXaml.TextColor = (Color)n;
              });

        /// <summary>
        /// Mirrors LeftTextProperty: the right button shows the upper-cased text, and null stays
        /// null.
        /// </summary>
        public static BindableProperty RightTextProperty =
            BindableProperty.Create(nameof(RightText),
                typeof(string),
                typeof(NavigationButtons),
                string.Empty,
                propertyChanged: (b, o, n) =>
                 {
                     ((NavigationButtons)b).RightButtonXaml.Text = ((string)n)?.ToUpper();
                 }
            );
        /// <summary>
        /// Assigned directly to the right button, which then executes it on tap.
        /// </summary>
        public static BindableProperty RightCommandProperty =
          BindableProperty.Create(nameof(RightCommand),
              typeof(ICommand),
              typeof(NavigationButtons),
              null,
              propertyChanged: (b, o, n) =>
              {
                  ((NavigationButtons)b).RightButtonXaml.Command = (ICommand)n;
              });

        /// <summary>
        /// Passed to the right command as its parameter when the button is tapped.
        /// </summary>
        public static BindableProperty RightParameterProperty =
            BindableProperty.Create(nameof(RightParameter),
                typeof(object),
                typeof(NavigationButtons),
                null,
                propertyChanged: (b, o, n) =>
                {
                    ((NavigationButtons)b).RightButtonXaml.CommandParameter = n;
                });

        /// <summary>
        /// As with the left color, this default is not copied to the button unless the value
        /// changes.
        /// </summary>
        public static BindableProperty RightBackgroundColorProperty =
            BindableProperty.Create(nameof(RightBackgroundColor),
                typeof(Color),
                typeof(NavigationButtons),
                Color.FromHex("#EB0255"),
                propertyChanged: (b, o, n) =>
                {
                    ((NavigationButtons)b).RightButtonXaml.BackgroundColor = (Color)n;
                });

        public static BindableProperty RightTextColorProperty =
          BindableProperty.Create(nameof(RightTextColor),
              typeof(Color),
              typeof(NavigationButtons),
              Color.White,
              propertyChanged: (b, o, n) =>
              {
                  ((NavigationButtons)b).RightButtonXaml.TextColor = (Color)n;
              });
        public NavigationButtons()
        {
            // Must run before any property callback can fire, because every callback dereferences
            // the button fields this call creates.
            InitializeComponent();
        }

        public UIActivityPermissionsElement ActivityPermissionType
        {
            get => (UIActivityPermissionsElement)GetValue(ActivityPermissionTypeProperty);
            set => SetValue(ActivityPermissionTypeProperty, value);
        }
        
        /// <summary>
        /// Keeps the right button in the columns the left button leaves free. Virtual, so a
        /// subclass can replace the layout rule.
        /// </summary>
        protected virtual void AdjustVisibility()
        {
            if (LeftButtonVisible)
            {
                // Visible case: the right button shares the row and takes only column 1.
                SetColumn(RightButtonXaml, 1);
                SetColumnSpan(RightButtonXaml, 1);
                LeftButtonXaml.IsVisible = true;
            }
            else
            {
                // Hidden case: the right button starts at column 0 and spans both columns, so it
                // fills the whole width. For example, setting LeftButtonVisible to false gives
                // column 0, span 2, and hides the left button.
                SetColumn(RightButtonXaml, 0);
                SetColumnSpan(RightButtonXaml, 2);
                LeftButtonXaml.IsVisible = false;
            }

        }

        /// <summary>
        /// Setting the value it already holds does not call AdjustVisibility, because the change
        /// callback fires only on a real change.
        /// </summary>
        public bool LeftButtonVisible
        {
            get { return (bool)GetValue(LeftButtonVisibleProperty); }
            set { SetValue(LeftButtonVisibleProperty, value); }
        }

        /// <summary>
        /// Returns the stored text, not the upper-cased copy on the button.
        /// </summary>
        public string LeftText
        {
            get { return (string)GetValue(LeftTextProperty); }
            set { SetValue(LeftTextProperty, value); }
        }

        public ICommand LeftCommand
        {
            get { return (ICommand)GetValue(LeftCommandProperty); }
            set { SetValue(LeftCommandProperty, value); }
        }

        public object LeftParameter
        {
            get { return GetValue(LeftParameterProperty); }
            set { SetValue(LeftParameterProperty, value); }
        }

        public Color LeftBackgroundColor
        {
            get { return (Color)GetValue(LeftBackgroundColorProperty); }
            set { SetValue(LeftBackgroundColorProperty, value); }
        }

        public Color LeftTextColor
        {
            get { return (Color)GetValue(LeftTextColorProperty); }
            set { SetValue(LeftTextColorProperty, value); }
        }

        /// <summary>
        /// Like LeftText, returns the value as set rather than the upper-cased text shown on the
        /// button.
        /// </summary>
        public string RightText
        {
            get { return (string)GetValue(RightTextProperty); }
            set { SetValue(RightTextProperty, value); }
        }

        public ICommand RightCommand
        {
            get { return (ICommand)GetValue(RightCommandProperty); }
            set { SetValue(RightCommandProperty, value); }
        }

        public object RightParameter
        {
            get { return GetValue(RightParameterProperty); }
            set { SetValue(RightParameterProperty, value); }
        }

        public Color RightBackgroundColor
        {
            get { return (Color)GetValue(RightBackgroundColorProperty); }
            set { SetValue(RightBackgroundColorProperty, value); }
        }

        public Color RightTextColor
        {
            get { return (Color)GetValue(RightTextColorProperty); }
            set { SetValue(RightTextColorProperty, value); }
        }
    }
}
