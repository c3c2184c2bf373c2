/*
 * Drives the screen shown before login: as it is built, it sets up placeholder banners and a
 * promotional web source, fills in demo login data and listens for deep-link messages.
 * InitializeAsync stores an optional activation code. StartAsync reads that code after it checks
 * connectivity, shows current maintenance notices and asks for permissions on Android. Views call
 * GetData with "exchangerates", "locations" or "contacts", which creates the matching child view
 * model, loads it and copies its data and has-data flag into bindable properties. Tap and map
 * members forward to those child view models, and UnhookView clears them again.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Models;
using BelneTo.DEM.Foundation.Usecases.ClientContact;
using BelneTo.DEM.Foundation.Usecases.ExchangeRates;
using BelneTo.DEM.Foundation.Usecases.Location;
using BelneTo.DEM.Foundation.Usecases.ProductCatalog;
using BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using ZXing;

namespace BelneTo.DEM.Foundation.Usecases.Prelogin
{
    /// <summary>
    /// Also acts as the location selector, but SelectedFacility and GetSelecteditemFromMap only
    /// work once GetData("locations") has created the location view model.
    /// </summary>
    public class PreloginViewModel : PageViewModel, ISelectLocation
    {
        /// <summary>
        /// Both scanner flags start true, so the scanner runs until the first result arrives and
        /// ScannQrImplementation switches it off.
        /// </summary>
        private bool _isAnalyzing = true;
        private bool _isScanning = true;
        private readonly bool IsMessagingCenterSubscribed = false;
        private IApiClient Api;
        public List<Banner> BannerList { get; set; } = new List<Banner>();
        private ClientContactViewModel clientContactViewModel;
        private ExchangeRatesViewModel exchangeRatesViewModel;
        public LocationViewModel locationViewModel;

        public bool? UserIsRegistered { get => GetValue<bool?>(); set => SetValue(value); }
        public bool? UserIsLoggedIn { get => GetValue<bool?>(); set => SetValue(value); }
        public LoginData LoginData { get => GetValue<LoginData>(); set => SetValue(value); }
        public DataObject<Contact> ContactData { get => GetValue<DataObject<Contact>>(); set => SetValue(value); }
        public DataListObjectWithHeader<CurrencyRate, ExchangeRateList> ExchangeRatesData { get => GetValue<DataListObjectWithHeader<CurrencyRate, ExchangeRateList>>(); set => SetValue(value); }
        public List<Pin> PinList { get => GetValue<List<Pin>>(); set => SetValue(value); }
        public Result Result { get => GetValue<Result>(); set => SetValue(value); }
        public string Username { get; set; } = "Demo User";
        public ImageSource UserImageSource { get => GetValue<ImageSource>(); set => SetValue(value); }
        public string Kind { get; set; } = "pin-login";
        public string ResultText { get => GetValue<string>(); set => SetValue(value); }
        public bool IsAnalyzing { get => _isAnalyzing; set => SetProperty(ref _isAnalyzing, value); }
        public bool IsScanning { get => _isScanning; set => SetProperty(ref _isScanning, value); }
        public IPermissionsService Permissions => App.ResolveService<IPermissionsService>();

        /// <summary>
        /// Set by InitializeAsync from navigation parameters and read later by StartAsync to decide
        /// whether to show the activation toast.
        /// </summary>
        private int? ActivateCode = null;
        public PreloginViewModel()
        {
            // Replaces the default empty list with two identical placeholder banners.
            BannerList = new List<Banner>
            {
                new Banner()
                {
                    Title = "Reklama",
                    ImageUrl="_DEM_app_prod_default.jpg"
                },
                new Banner()
                {
                    Title = "Reklama",
                    ImageUrl="_DEM_app_prod_default.jpg"
                }
            };

            // When the config has no login type entry, Kind keeps its default "pin-login".
            object loginImplementationKind = App.Config["FactoryConfig_Login_Type"];
            if (loginImplementationKind != null)
            {
                Kind = loginImplementationKind.ToString();
            }

            // Fills the login form with the test user values from configuration.
            LoginData = LoginData.GetDemo(App.Config.FactoryConfig_Test_User, App.Config.FactoryConfig_Test_Pawd);
            UserIsRegistered = App.Session.UserIsRegistered;

            this.Api = App.ResolveService<IApiClient>();

            // All three flags start true, so the data areas show until a GetData load reports that
            // there is nothing to show.
            HasContactData = true;
            HasExchangeRatesData = true;
            HasMapData = true;

            if (!IsMessagingCenterSubscribed)
            {
                // When a deep-link launch message arrives, its string argument is handed to the
                // navigation service as the redirect URI.
                MessagingCenter.Subscribe<string, string>("", Global.MESSAGE_EVENT_APP_LAUNCHED_FROM_DEEP_LINK, (sender, args) =>
                {
                    App.Navigation.SetRedirectUri(args);
                });

                IsMessagingCenterSubscribed = true;
            }

            // The profile image and the banner source are set once at construction and are not
            // refreshed on later appearances.
            SetUserProfileImage();
            LoadBannerHtml();
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // The base initialization task is started first and returned without being awaited
            // here, while the activation code is stored synchronously before this method returns.
            var result =  base.InitializeAsync(navigationParameters);
            if (navigationParameters?.ContainsKey(Global.NAVIGATION_PARAMETERS_ACTIVATE) == true)
            {
                // If the value cannot be read as an int, ActivateCode stays null and StartAsync
                // shows no toast.
                if( navigationParameters.TryGetValue<int>(Global.NAVIGATION_PARAMETERS_ACTIVATE, out int code))
                {
                    ActivateCode = code;
                }
            }

            return result;
        }

        public Command LogInCommand { get; protected set; }
        public Command MapListCommand { get; protected set; }
        public Command BankListCommand { get; protected set; }
        public Command RefereshConnectionCommand { get; protected set; }
        public Command QRScanResultCommand { get; protected set; }
        public Command GoToProductCatalogCommand { get; protected set; }
        protected override void InitiateCommands()
        {
            // The map list and bank list commands share a placeholder that only yields, and the
            // two tap commands are declared further down.
            LogInCommand = this.CreateDelegateCommand<object>(LogInImplementation);
            QRScanResultCommand = this.CreateCommand(ScannQrImplementation);
            MapListCommand = this.CreateDelegateCommand<object>(TmpCommandImplementation);
            BankListCommand = this.CreateDelegateCommand<object>(TmpCommandImplementation);
            TappedOnClientContactItemCommand = this.CreateDelegateCommand<ItemTappedEventArgs>(TappedOnClientContactItem);
            TappedOnListItemCommand = this.CreateDelegateCommand<ItemTappedEventArgs>(TappedOnListItem);
            RefereshConnectionCommand = this.CreateDelegateCommand<object>(RefereshConnection);
            GoToProductCatalogCommand = this.CreateDelegateCommand<object>(GoToProductCatalog);

            // Runs after the local commands are created, which keeps the base class's own command
            // setup last.
            base.InitiateCommands();
        }

        private void SetUserProfileImage()
        {
            UserImageSource = App.GetActivatedUserImage();
        }

        private void ScannQrImplementation(object arg)
        {
            // Both flags are cleared first so the scanner stops before the result is sent to the
            // server.
            IsAnalyzing = false;
            IsScanning = false;
            // Runs on the main thread. Exceptions from the verify call are only written to the
            // console and are never shown to the user.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                // Copies the scanned text into the bound ResultText, which is then sent as the
                // OTP.
                ResultText = Result.Text;
                try
                {
                    ResponseData<CommandResult, VerifyOathOtpRequest> response = await Api.PostAsync<CommandResult, VerifyOathOtpRequest>(
                        new RequestData<VerifyOathOtpRequest>("v1/authorization/otp/oath/verify", new VerifyOathOtpRequest() { UserId = "US000001", Otp = ResultText }));
                    System.Console.WriteLine("QR response: " + response.Data.Id);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("QR Api exception: " + e.Message.ToString());
                }
            });
        }

        protected virtual async Task TappedOnClientContactItem(ItemTappedEventArgs arg)
        {
            // The contacts permission is checked before the tap is forwarded to the contact view
            // model that GetData("contacts") created.
            await Permissions.CheckPermissionsAsync(Permission.Contacts);
            await clientContactViewModel?.TappedOnClientContactItem(arg);
        }

        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            // Asks for permissions before forwarding the tap to the location view model.
            await Permissions.RequestPermissionsAsync();
            await locationViewModel?.TappedOnListItem(arg);
        }

        protected virtual async Task GoToProductCatalog(object arg)
        {
            await NavigationService.NavigateToAsync<ProductCatalogViewModel>();
        }

        /// <summary>
        /// Closes the connection error message, refreshes connection state and opens the prelogin
        /// view model again, so the connectivity check can be repeated.
        /// </summary>
        protected virtual async Task RefereshConnection(object arg)
        {
            CloseInlineMassage();
            App.Connection.Refresh();
            await App.Navigation.NavigateToAsync<PreloginViewModel>();
        }

        protected virtual async Task TmpCommandImplementation(object arg)
        {
            await Task.Yield();
        }

        protected virtual async Task LogInImplementation(object arg)
        {
            try
            {
                // Only a LoginData argument is validated. Any other argument is passed to
                // App.RunAsync unchanged.
                if (arg is LoginData data)
                {
                    if (!data.IsValid())
                    {
                        // Invalid data throws a CoreException with code 1800. The catch below
                        // passes it to Device.HandleExceptionAsync, and UserIsLoggedIn keeps its
                        // previous value.
                        throw new CoreException()
                        {
                            Code = 1800,
                            UserMessage = App.Translation.Translate("core_1800")
                        };
                    };
                }

                UserIsLoggedIn = await base.App.RunAsync(arg);
            }
            catch (Exception ex)
            {
                await Device.HandleExceptionAsync(ex);
            }
        }

        public bool HasContactData { get => GetValue<bool>(); set => SetValue(value); }
        public bool HasExchangeRatesData { get => GetValue<bool>(); set => SetValue(value); }
        public bool HasMapData { get => GetValue<bool>(); set => SetValue(value); }
        public Command TappedOnClientContactItemCommand { get; protected set; }
        public Command TappedOnListItemCommand { get; protected set; }

        /// <summary>
        /// An unknown type loads nothing and returns false. Each call creates a new child view
        /// model and replaces the one from any earlier call of the same type.
        /// </summary>
        public async Task<bool> GetData(string type)
        {
            IsLoadingMore = true;
            bool output = false;
            if (type == "exchangerates")
            {
                exchangeRatesViewModel = new ExchangeRatesViewModel(App.ResolveService<IExchangeRateService>());
                // Assigned before and after StartAsync, so bound views get the data object
                // straight away and then whatever the load leaves in place.
                ExchangeRatesData = exchangeRatesViewModel.ExchangeRatesData;
                await exchangeRatesViewModel.StartAsync();
                ExchangeRatesData = exchangeRatesViewModel.ExchangeRatesData;
                HasExchangeRatesData = exchangeRatesViewModel.HasExchangeRatesData;
                output = HasExchangeRatesData;
            }
            else if (type == "locations")
            {
                locationViewModel = new LocationViewModel();

                // The callback is attached before StartAsync, so the first load already sets
                // PinList, HasMapData and the return value, and later loads update them again.
                locationViewModel.OnExecuteDataSourceCallBack = new System.Action(() => {
                    PinList = locationViewModel.PinList;
                    HasMapData = locationViewModel.HasCollectionData;
                    output = HasMapData;
                });
                await locationViewModel.StartAsync();
            }
            else if (type == "contacts")
            {
                // The contact data and its flag are copied only after StartAsync has finished.
                clientContactViewModel = new ClientContactViewModel(this.App.ResolveService<IClientContactService>());
                await clientContactViewModel.StartAsync();
                ContactData = clientContactViewModel.ContactData;
                HasContactData = clientContactViewModel.HasContactData;
                output = HasContactData;
            }
            IsLoadingMore = false;

            return output;
        }

        public override async Task<bool> StartAsync()
        {
            // Only a connection state that is explicitly false stops startup. An unknown (null)
            // state continues.
            if (App.Connection.IsConnected != null && App.Connection.IsConnected.HasValue && !App.Connection.IsConnected.Value)
            {
                // The error message carries RefereshConnectionCommand as its action, so the user
                // can retry from the message itself.
                ShowInlineMassage(new Message(MessageType.Error, "foundation_connection_error") { Action = RefereshConnectionCommand });
                return false;
            }

            IApplicationState appState = this.App.ResolveService<IApplicationState>();
            List<MaintainanceInfo> maintainanceInfoList = appState?.GetData<List<MaintainanceInfo>>();
            if (maintainanceInfoList != null && maintainanceInfoList.Any())
            {
                // An entry is shown only if its message is not blank, it targets this application
                // type and now lies within ValidFrom to ValidTo, inclusive. An entry valid from an
                // hour ago until an hour ahead is shown, one that ended a minute ago is not, and
                // every entry that matches gets its own inline message.
                foreach (MaintainanceInfo info in maintainanceInfoList.Where(t => !string.IsNullOrWhiteSpace(t.Message) && t.ApplicationType == appState.ApplicationType && t.ValidFrom <= DateTime.Now && t.ValidTo >= DateTime.Now))
                {
                    ShowInlineMassage(new Message(MessageType.Error, info.Message));
                }
            }
            // On other platforms, permissions are requested later, when a list item is tapped.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                await Permissions.RequestPermissionsAsync();
            }
            // With a code of 200 the toast is shown. With 1500, or with no code, it is not.
            if (ActivateCode.HasValue && ActivateCode < 1000)
            {
                await Device.DisplayToastAsync("Your mobile app has been activated successfully.You can now login!", 0);
            }
            // Startup reports success even when maintenance notices were shown.
            return await Task.FromResult(true);
        }


        /// <summary>
        /// After this runs, the tap forwarders, SelectedFacility and GetSelecteditemFromMap have no
        /// child view model until GetData runs again.
        /// </summary>
        protected override void UnhookView()
        {
            base.UnhookView();
            this.clientContactViewModel = null;
            this.exchangeRatesViewModel = null;
            this.locationViewModel = null;

        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Only a navigation service that implements the extension interface prunes its stack,
            // using PreloginPage as the type argument. Any other service skips this step.
            if (App.Navigation is INavigationServiceExtension navService)
            {
                navService.RemovePageFromNavigationStackNot<BelneTo.DEM.Foundation.Usecases.Prelogin.PreloginPage>();
            }
        }

        public WebViewSource PromoBannerWebViewSource { get => GetValue<WebViewSource>(); set => SetValue(value); }

        /// <summary>
        /// A configured promotional URL always wins. Without one, Android gets inline HTML from
        /// config, with a base URL for relative resources, while iOS gets a fixed banner URL.
        /// </summary>
        public void LoadBannerHtml()
        {
            if (string.IsNullOrWhiteSpace(App.Config.FactoryConfig_Banner_Promotional_Url) == true)
            {
                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
                {
                    PromoBannerWebViewSource = new HtmlWebViewSource() { Html = App.Config.FactoryConfig_Banner_Promotional_Html, BaseUrl = App.Config.FactoryConfig_Banner_Promotional_Base_Url };
                }
                else if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                {
                    PromoBannerWebViewSource = new UrlWebViewSource() { Url = "https://banners-test.example/revive/www/delivery/afr.php?zoneid=2&amp;cb=23&amp;n=aeb9ff6" };
                }
                else
                {
                    // Platforms other than Android and iOS fall back to the configured URL even
                    // though it is blank here.
                    PromoBannerWebViewSource = new UrlWebViewSource() { Url = App.Config.FactoryConfig_Banner_Promotional_Url };
                }
            }
            else
            {
                PromoBannerWebViewSource = new UrlWebViewSource() { Url = App.Config.FactoryConfig_Banner_Promotional_Url };
            }
        }

        public virtual async Task GetSelecteditemFromMap(Position position)
        {
            // Requires the location view model from GetData("locations").
            await locationViewModel.GetSelecteditemFromMap(position);
        }
        public Facility SelectedFacility
        {
            // Both accessors go straight through to the location view model, which exists only
            // after GetData("locations") and until UnhookView clears it.
            get => locationViewModel.SelectedFacility;
            set => locationViewModel.SelectedFacility = value;
        }

    }
}
