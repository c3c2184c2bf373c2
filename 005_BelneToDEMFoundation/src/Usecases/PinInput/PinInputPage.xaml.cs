/*
 * Drives a PIN entry screen, showing the activation, login and keypad controls according to the
 * view model's registration and login state. Assigning the view model sets keypad visibility,
 * while appearing and registration changes re-run LoadView. When the page appears, the known login
 * state then decides LogIn visibility after LoadView has run.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using System.ComponentModel;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.PinInput
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PinInputPage : UsecaseContentPage
    {
        public PinInputPage()
        {
            InitializeComponent();

            // Hands the keypad to the entry box; this must follow InitializeComponent, which
            // creates both controls.
            PinInputEntryBox.PinKeyboard = PinKeyboard;
        }

        public PinInputViewModel ViewModel { get; protected set; }

        protected override void ViewModelChanged(ViewModel viewModel)
        {
            ViewModel = (PinInputViewModel)viewModel;

            if (ViewModel.UserIsRegistered == true)
            {
                PinKeyboard.IsVisible = true;
            }
            else
            {
                PinKeyboard.IsVisible = false;
            }
        }

        protected override void OnAppearing()
        {
            if (ViewModel != null)
            {
                LoadView(ViewModel.UserIsRegistered);
            }

            if (ViewModel?.UserIsLoggedIn != null)
            {
                // Runs after LoadView, so a logged-in user has LogIn hidden even when registered.
                LogIn.IsVisible = !ViewModel.UserIsLoggedIn.Value;
            }
            else
            {
                // With no view model, LogIn stays visible.
                LogIn.IsVisible = ViewModel?.UserIsRegistered ?? true;
            }

            base.OnAppearing();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PinInputViewModel.UserIsRegistered))
            {
                LoadView(ViewModel.UserIsRegistered);
            }

            base.ViewModel_PropertyChanged(sender, e);
        }

        protected virtual void LoadView(bool? userIsRegistered)
        {
            // Null and false both show Activate and hide LogIn and the keypad; true does the
            // reverse.
            Activate.IsVisible = !userIsRegistered ?? true;
            LogIn.IsVisible = userIsRegistered ?? false;
            PinKeyboard.IsVisible = userIsRegistered ?? false;

            // Focus is moved to the entry box only when login is offered.
            if (LogIn.IsVisible)
            {
                PinInputEntryBox.SetFocus();
            }
        }
    }
}
