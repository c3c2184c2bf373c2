/*
 * Code-behind for the pre-login screen. It fills a carousel with two fixed views and switches
 * between four tabs when one is tapped. For the exchange, location and contact tabs it loads data
 * through the view model before showing the tab. It also shows either the activation section or
 * the login section, based on the view model's registration and login flags. The page lifecycle
 * and the view model's property changes both pass through LoadView.
 */
using System;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Foundation.Components;
using BelneTo.DEM.Foundation.Usecases.PreLogin;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Prelogin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PreloginPage : BaseContentPage
    {
        /// <summary>
        /// Items for the carousel, built once in the constructor and used as its ItemsSource.
        /// </summary>
        View[] _views;
        /// <summary>
        /// Colour for the selected tab's indicator. It stays red unless the application resources
        /// hold an "EdgePurple" entry.
        /// </summary>
        Color activeTabColor;
        /// <summary>
        /// Greater than zero while a tap is being handled. The tap handler decrements it on each of
        /// its normal exits.
        /// </summary>
        private int TapGestureRecognizerTappedCount = 0;

        public PreloginViewModel ViewModel { get; private set; }

        protected override void ViewModelChanged(Core.ViewModels.ViewModel viewModel)
        {
            ViewModel = (PreloginViewModel)viewModel;
        }

        public PreloginPage()
        {
            InitializeComponent();
            activeTabColor = Color.Red;
            if (App.Resources.TryGetValue("EdgePurple", out object itm))
            {
                // The cast assumes the resource entry is a Color.
                activeTabColor = (Color)itm;
            }

            _views = new View[]
            {
                new Start.Welcome(),
                new PreLogin.GetStarted()
            };
            Carousel.ItemsSource = _views;
        }

        protected override bool OnBackButtonPressed()
        {
            var res = base.OnBackButtonPressed();

            // The back press is reported as handled in every case, whatever the base call returns.
            return true;
        }

        protected async virtual void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            //ignore multiple clicks
            if (TapGestureRecognizerTappedCount != 0) return;
            // The check and this increment run before the first await, on the caller's thread, so
            // a second tap that arrives while data loads sees a non-zero count.
            TapGestureRecognizerTappedCount++;

            // Clearing every indicator and hiding every tab first leaves only the chosen tab
            // highlighted. Nothing is shown while its data loads.
            tabSelectorLogin.Color = Color.Transparent;
            tabSelectorExchange.Color = Color.Transparent;
            tabSelectorLocation.Color = Color.Transparent;
            tabSelectorContact.Color = Color.Transparent;

            loginTab.IsVisible = false;
            exchangeTab.IsVisible = false;
            locationTab.IsVisible = false;
            contactTab.IsVisible = false;

            // The banner is reloaded on every tap, before the tapped tab is even identified.
            ViewModel.LoadBannerHtml();

            // The tapped element's StyleId selects the tab. A sender that is not an Element, or an
            // unmatched StyleId, leaves every tab hidden.
            if (sender is Element ctrl)
            {
                if (ctrl.StyleId == "tabExchange")
                {
                    await ViewModel.GetData("exchangerates");

                    tabSelectorExchange.Color = activeTabColor;
                    exchangeTab.IsVisible = true;
                }
                else if (ctrl.StyleId == "tabLogin")
                {
                    tabSelectorLogin.Color = activeTabColor;
                    loginTab.IsVisible = true;
                }
                else if (ctrl.StyleId == "tabLocation")
                {
                    // Location permission is checked first and requested only if it is missing. If
                    // it is still refused, the guard is released and all tabs stay hidden.
                    var result = await ViewModel.Permissions.CheckPermissionsAsync(Permission.Location);
                    if (result != PermissionStatus.Granted)
                    {
                        result = await ViewModel.Permissions.RequestPermissionAsync(Permission.Location);
                        if (result != PermissionStatus.Granted)
                        {
                            TapGestureRecognizerTappedCount--;
                            return;
                        }
                    }

                    await ViewModel.GetData("locations");

                    tabSelectorLocation.Color = activeTabColor;
                    locationTab.IsVisible = true;
                }
                else if (ctrl.StyleId == "tabContact")
                {
                    await ViewModel.GetData("contacts");

                    tabSelectorContact.Color = activeTabColor;
                    contactTab.IsVisible = true;
                }
            }

            // Releasing the guard lets the next tap be processed.
            TapGestureRecognizerTappedCount--;
        }

        protected override void OnAppearing()
        {
            // ViewModel stays null until ViewModelChanged has run.
            if (ViewModel != null)
            {
                LoadView(ViewModel.UserIsRegistered);
                // An unknown (null) registration state counts as registered here. In that case a
                // pin-login kind sends the PinKeyboard element through MessagingCenter.
                if (ViewModel.UserIsRegistered ?? true)
                {
                    if (ViewModel.Kind == "pin-login")
                    {
                        MessagingCenter.Send(string.Empty, Core.Global.MESSAGE_EVENT_ELEMENT_KEYBORAD, new ElementEventArgs(PinKeyboard));
                    }
                }
            }

            // Login state, when known, takes precedence over registration state. The else branch
            // also tolerates a missing ViewModel.
            if (ViewModel?.UserIsLoggedIn != null)
            {
                LogIn.IsVisible = !ViewModel.UserIsLoggedIn.Value;
            }
            else
            {
                // For example, with no login state, UserIsRegistered false hides LogIn, and a null
                // value (or a null ViewModel) shows it.
                LogIn.IsVisible = ViewModel?.UserIsRegistered ?? true;
            }

            base.OnAppearing();
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UserIsRegistered")
            {
                // Keeps the activate and login sections in step when registration changes after
                // the page has appeared.
                LoadView(ViewModel.UserIsRegistered);
            }
            base.ViewModel_PropertyChanged(sender, e);
        }

        protected virtual void LoadView(bool? userIsRegistered)
        {
            // Only an explicit true counts as registered. Both false and null show Activate and
            // hide LogIn. OnAppearing may then override LogIn from the login state.
            this.Activate.IsVisible = userIsRegistered != true;
            
            LogIn.IsVisible = userIsRegistered == true;

            if (userIsRegistered != true)
            {
                try
                {
                    // For unregistered users the login title is retitled with the "activation"
                    // translation. A lookup failure is logged rather than thrown.
                    var loginTitle = tabLogin.FindByName<Label>("loginTitle");
                    if (loginTitle != null)
                    {
                        loginTitle.Text = App.Translation.Translate("activation");
                    }
                }
                catch (Exception ex)
                {
                    App.Logger.Log(ADebugLevel.Error, "FindByName<Label> - loginTitle", ex);
                }
            }
        }
    }
}
