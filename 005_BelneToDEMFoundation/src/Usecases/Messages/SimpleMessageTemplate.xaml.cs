/*
 * A stack-layout view for one message that turns a tap into a call of a bindable command. When
 * OnTapMessageGestureRecognizerTapped runs, it wraps the view's BindingContext in an
 * ItemTappedEventArgs and executes OpenDialogCommand with it. The command thus gets the tapped
 * message in the same shape a list item-tap event would give.
 */
using System;
using System.Windows.Input;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleMessageTemplate : Xamarin.Forms.StackLayout
    {
        public SimpleMessageTemplate()
        {
            InitializeComponent();
        }

        public ICommand OpenDialogCommand
        {
            get => (ICommand)GetValue(OpenDialogCommandProperty);
            set => SetValue(OpenDialogCommandProperty, value);
        }

        public static readonly Xamarin.Forms.BindableProperty OpenDialogCommandProperty = Xamarin.Forms.BindableProperty.Create(
            nameof(OpenDialogCommandProperty), typeof(ICommand), typeof(MessageTemplate),
            null, Xamarin.Forms.BindingMode.OneWay,
            propertyChanged: new Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate(delegate (Xamarin.Forms.BindableObject b, object o, object n) { }));
        
        protected virtual void OnTapMessageGestureRecognizerTapped(object sender, EventArgs args)
        {
            // With no command bound, a tap does nothing; CanExecute is never checked before
            // Execute.
            if (this.OpenDialogCommand != null)
            {
                // Group is null and index 0, so only the Item property, this view's
                // BindingContext, carries data.
                var itemTapEventArgs = new Xamarin.Forms.ItemTappedEventArgs(null, this.BindingContext, 0);
                this.OpenDialogCommand.Execute(itemTapEventArgs);
            }
        }
    }
}
