/*
 * Builds a message row that shows or hides DialogButton in response to horizontal scrolling,
 * swipes, pans and a pair of transparent buttons. Two bindable properties carry a command and its
 * parameter to DialogButton, both through property-changed callbacks and through bindings set in
 * the constructor. The transparent buttons trade their enabled state, so one tap reveals the
 * button and the other hides it.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageTemplate : StackLayout
    {
        /// <summary>
        /// Whenever the bound value changes, the callback writes the new command directly onto
        /// DialogButton.
        /// </summary>
        public static readonly BindableProperty OpenDialogCommandProperty =
              BindableProperty.Create(nameof(OpenDialogCommandProperty), typeof(ICommand), typeof(MessageTemplate),
                defaultValue: default(ICommand),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (b, o, n) => ((MessageTemplate)b).DialogButton.Command = (ICommand)n);
        public ICommand OpenDialogCommand
        {
            get => (ICommand)GetValue(OpenDialogCommandProperty);
            set => SetValue(OpenDialogCommandProperty, value);
        }

        /// <summary>
        /// Mirrors the command property for the parameter; the null default leaves the button
        /// without a parameter.
        /// </summary>
        public static readonly BindableProperty OpenDialogCommandParameterProperty =
        BindableProperty.Create(nameof(OpenDialogCommandParameterProperty), typeof(object), typeof(MessageTemplate),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (b, o, n) => ((MessageTemplate)b).DialogButton.CommandParameter = n);

        public object OpenDialogCommandParameter
        {
            get => GetValue(OpenDialogCommandParameterProperty);
            set => SetValue(OpenDialogCommandParameterProperty, value);
        }
        public MessageTemplate()
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates DialogButton; these bindings
            // use this view as their source, keeping the button's Command and CommandParameter in
            // step with the two properties.
            DialogButton.SetBinding(Button.CommandProperty, new Binding(nameof(OpenDialogCommand), source: this));
            DialogButton.SetBinding(Button.CommandParameterProperty, new Binding(nameof(OpenDialogCommandParameter), source: this));
        }

        protected virtual void Scroller_Scrolled(object sender, ScrolledEventArgs e)
        {
            ScrollView scrollview = (ScrollView)sender;
            // Any positive horizontal offset shows the button, and zero or less hides it; for
            // example ScrollX 30 shows it and 0 hides it.
            if (e.ScrollX > 0)
            {
                DialogButton.IsVisible = true;
            }
            else if (e.ScrollX == 100)
            {
                DialogButton.IsVisible = true;
                MessageContent.IsVisible = false;
            }
            else
            {
                DialogButton.IsVisible = false;
            }
        }

        protected virtual void SwipeGestureRecognizer_Swiped(object sender, SwipedEventArgs e)
        {
            // Directions other than Left and Right leave visibility unchanged.
            switch (e.Direction)
            {
                case SwipeDirection.Left:
                    DialogButton.IsVisible = true;
                    break;
                case SwipeDirection.Right:
                    DialogButton.IsVisible = false;
                    break;
            }
        }

        protected virtual void PanGestureRecognizer_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            // Only a positive TotalX reveals the button; this handler never hides it.
            if (e.TotalX > 0)
            {
                DialogButton.IsVisible = true;
            }
        }

        protected virtual void Button_Clicked(object sender, EventArgs e)
        {
            // Disables and hides the right transparent button and enables the left one, so the
            // next tap lands on the left handler.
            DialogButton.IsVisible = true;
            TransparentButtonRight.IsEnabled = false;
            TransparentButtonRight.IsVisible = false;
            TransparentButtonLeft.IsEnabled = true;
        }

        protected virtual void TransparentButtonLeft_Clicked(object sender, EventArgs e)
        {
            // Undoes Button_Clicked: hides DialogButton, brings the right transparent button back
            // and disables the left one.
            DialogButton.IsVisible = false;
            TransparentButtonRight.IsEnabled = true;
            TransparentButtonRight.IsVisible = true;
            TransparentButtonLeft.IsEnabled = false;
        }
    }
}
