/*
 * Declares the Foundation module's usecases, widgets, services and translation files for the
 * framework by overriding four registration hooks of ModuleBase. Each hook builds a new list of
 * ITypeInfo entries from literals and returns it, so the result depends on nothing but the code
 * below. Usecase entries tie a view model type to its page classes, display data, loading flag and
 * view type. Widget entries set the start state and order of three dashboard widgets, and service
 * entries bind an implementation to an interface, some as single instances. Translation entries
 * name two CSV resources with priorities.
 */
using System.Collections.Generic;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Dialogs.AuthorizeDialog;
using BelneTo.DEM.Foundation.Dialogs.ChangePasswordDialog;
using BelneTo.DEM.Foundation.Dialogs.ChangeUserNameDialog;
using BelneTo.DEM.Foundation.Dialogs.InputDialog;
using BelneTo.DEM.Foundation.Dialogs.SetTransferImageDialog;
using BelneTo.DEM.Foundation.Services;
using BelneTo.DEM.Foundation.Usecases.AccoountManagement;
using BelneTo.DEM.Foundation.Usecases.Activate;
using BelneTo.DEM.Foundation.Usecases.ClientContact;
using BelneTo.DEM.Foundation.Usecases.Dashboard;
using BelneTo.DEM.Foundation.Usecases.DigitalOrigination;
using BelneTo.DEM.Foundation.Usecases.Empty;
using BelneTo.DEM.Foundation.Usecases.ExchangeRates;
using BelneTo.DEM.Foundation.Usecases.Faq;
using BelneTo.DEM.Foundation.Usecases.Loading;
using BelneTo.DEM.Foundation.Usecases.Location;
using BelneTo.DEM.Foundation.Usecases.LoginToWebWithQR;
using BelneTo.DEM.Foundation.Usecases.Menu;
using BelneTo.DEM.Foundation.Usecases.Messages;
using BelneTo.DEM.Foundation.Usecases.MobileDeviceManagement;
using BelneTo.DEM.Foundation.Usecases.NotificationManagement;
using BelneTo.DEM.Foundation.Usecases.PinChangeManagement;
using BelneTo.DEM.Foundation.Usecases.PinInput;
using BelneTo.DEM.Foundation.Usecases.ProductCalculator;
using BelneTo.DEM.Foundation.Usecases.ProductCatalog;
using BelneTo.DEM.Foundation.Usecases.SettingsSubMenu;
using BelneTo.DEM.Foundation.Usecases.Start;
using BelneTo.DEM.Foundation.Usecases.UserProfile;
using BelneTo.DEM.Foundation.Usecases.WidgetManagement;
using BelneTo.DEM.Foundation.Widgets.BannerAdWidget;
using BelneTo.DEM.Foundation.Widgets.CurrencyListWidget;
using BelneTo.DEM.Foundation.Widgets.MapViewWidget;
using BelneTo.DEM.Components;
using BelneTo.DEM.Foundation.Themes;


namespace BelneTo.DEM.Foundation
{
    /// <summary>
    /// Holds no fields or state, so repeated or reordered calls to its hooks give equal results.
    /// </summary>
    public class FoundationModule : ModuleBase
    {
        /// <summary>
        /// Describes every usecase view model of this module; an entry with no initializer keeps
        /// whatever ViewModelInfo sets for PageTypes, DisplayData, ShowLoading and ViewType.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterUsecases()
        {
            // Object initializers run after the constructor, so a ViewType inside the braces
            // replaces the Detail passed as viewType. For example, ActivateViewModel is built with
            // Detail and ends as Menu, and LocationViewModel ends as Home. Entries that set
            // ViewType = Detail again change nothing.
            var returnList = new List<ITypeInfo>
            {
                new ViewModelInfo(typeof(EmptyViewModel), viewType: ViewType.Detail)
                {
                    // PageTypes lists the page classes of one view model in array order: Activate
                    // gives ActivatePage then CreateNewPinPage, and Messages gives three pages.
                    // The first argument of ViewModelDisplayData repeats across entries. 90 is
                    // used by Messages, ClientContact, Faq and DigitalOrigination, and 10 by Start
                    // and Dashboard.
                    PageTypes = new[] { typeof(EmptyPage) },
                    ShowLoading = false,
                },

                new ViewModelInfo(typeof(LoadingViewModel), viewType: ViewType.Detail)
                {
                    PageTypes = new[] { typeof(LoadingPage) },
                    ShowLoading = false,
                },

                new ViewModelInfo(typeof(SettingsSubMenuViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(110, "settings", AllIcons.Settings),
                    ShowLoading = true,
                    ViewType = ViewType.Detail,
                },

                new ViewModelInfo(typeof(WidgetManagementViewModel), viewType: ViewType.Detail),
                new ViewModelInfo(typeof(NotificationManagementViewModel), viewType: ViewType.Detail),
                new ViewModelInfo(typeof(AccoountManagementViewModel), viewType: ViewType.Detail),
                new ViewModelInfo(typeof(MobileDeviceManagementViewModel), viewType: ViewType.Detail),
                new ViewModelInfo(typeof(PinChangeManagementViewModel), viewType: ViewType.Detail),
                new ViewModelInfo(typeof(ActivateViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(15, "activate", AllIcons.Key),
                    ViewType = ViewType.Menu,
                    ShowLoading = false,
                    PageTypes = new[] { typeof(ActivatePage), typeof(CreateNewPinPage) }
                },

                new ViewModelInfo(typeof(MenuViewModel), viewType: ViewType.Detail)
                {
                    ShowLoading = false
                },

                new ViewModelInfo(typeof(StartViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(10, "start", AllIcons.Home),
                    ViewType = ViewType.Menu,
                    ShowLoading = false
                },

                new ViewModelInfo(typeof(PinInputViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(20, "login", AllIcons.Login),
                    ViewType = ViewType.Menu,
                },

                new ViewModelInfo(typeof(DashboardViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(10, "dashboard", AllIcons.Home),
                    ShowLoading = false,
                },

                new ViewModelInfo(typeof(MessagesViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(90, "messages", AllIcons.Messages),
                    PageTypes = new[] { typeof(Usecases.Messages.Messages), typeof(MessageDetailsPage), typeof(NewMessagePage) }
                },

                new ViewModelInfo(typeof(ClientContactViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(90, "foundation_contact", AllIcons.Contact),
                    ViewType = ViewType.Menu,
                },

                new ViewModelInfo(typeof(LocationViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(50, "foundation_locations", AllIcons.Location),
                    ViewType = ViewType.Home,
                    PageTypes = new[] { typeof(LocationPage), typeof(LocationInfo) }
                },

                new ViewModelInfo(typeof(LocationInfoViewModel), viewType: ViewType.Detail)
                {
                    ViewType = ViewType.Home,
                    PageTypes = new[] { typeof(LocationInfo) }
                },

                new ViewModelInfo(typeof(ExchangeRatesViewModel), viewType: ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(60, "foundation_exchange", AllIcons.Exchange),
                    ViewType = ViewType.Home,
                },

                new ViewModelInfo(typeof(UserProfileViewModel), viewType: ViewType.Detail)
                {
                    PageTypes = new[] { typeof(UserProfilePage) }
                },

                new ViewModelInfo(typeof(AuthorizeDialogViewModel), viewType: ViewType.Detail) {ViewType = ViewType.Detail},
                new ViewModelInfo(typeof(SetTransferImageDialogViewModel), viewType: ViewType.Detail) {ViewType = ViewType.Detail},
                new ViewModelInfo(typeof(ChangeUsernameViewModel), viewType: ViewType.Detail) {ViewType = ViewType.Detail},
                new ViewModelInfo(typeof(ChangePasswordViewModel), viewType: ViewType.Detail) {ViewType = ViewType.Detail},
                new ViewModelInfo(typeof(InputDialogViewModel), viewType: ViewType.Detail) {ViewType = ViewType.Detail},

                new ViewModelInfo(typeof(ProductCatalogViewModel), viewType:ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(80, "foundation_product_catalog", AllIcons.Products),
                    PageTypes = new []{ typeof(ProductCatalogPage), typeof(ProductDetailsPage) },
                    ViewType = ViewType.Home,
                },

                new ViewModelInfo(typeof(FaqViewModel), viewType:ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(90, "foundation_faq", AllIcons.Faq),
                    PageTypes = new []{ typeof(FaqPage) },
                    ViewType = ViewType.Menu,
                },

                new ViewModelInfo(typeof(LoginToWebWithQRViewModel), viewType:ViewType.Detail) {ViewType = ViewType.Detail},

                new ViewModelInfo(typeof(DigitalOriginationViewModel), viewType:ViewType.Detail)
                {
                    DisplayData = new ViewModelDisplayData(90, "foundation_do", AllIcons.Products),
                    PageTypes = new []{ typeof(DigitalOriginationPage) },
                    ViewType = ViewType.Home,
                },

                new ViewModelInfo(typeof(ProductCalculatorViewModel), viewType:ViewType.Detail)
                {
                    PageTypes = new []{ typeof(ProductCalculatorPage), typeof(ProductCalculatorConfirmationPage) },
                    ViewType = ViewType.Home,
                },
            };
            // Returned as IEnumerable but built new on each call, so a caller that changes it does
            // not affect later calls.
            return returnList;
        }

        /// <summary>
        /// Describes the dashboard widgets: their start state, their order and whether the user may
        /// switch them off.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterWidgets()
        {
            // Orders rise in list order, 90 for the banner, 95 for the currency list and 100 for
            // the map view. All three start enabled.
            var returnList = new List<ITypeInfo>
            {
                new WidgetInfo(typeof(BannerAdWidgetViewModel), viewType: ViewType.Detail)
                {
                    // Only the banner has CanChangeIsEnabled false; the currency list and map view
                    // set it to true.
                    IsEnabled = true,
                    Order = 90,
                    CanChangeIsEnabled = false
                },
                new WidgetInfo(typeof(CurrencyListWidgetViewModel), viewType: ViewType.Detail)
                {
                    IsEnabled = true,
                    Order = 95,
                    CanChangeIsEnabled = true
                },
                new WidgetInfo(typeof(MapViewWidgetViewModel), viewType: ViewType.Detail)
                {
                    IsEnabled = true,
                    Order = 100,
                    CanChangeIsEnabled = true
                },

            };
            // Same fresh-list rule as the usecase hook: each call gives three new WidgetInfo
            // objects.
            return returnList;
        }

        /// <summary>
        /// Binds each implementation type, the first type argument, to the interface it serves, the
        /// second type argument.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterServices()
        {
            // ISyncService is the interface for ten entries, from ConfigurationSyncService to
            // AdServerSyncService, so these entries differ only in their implementation type.
            // TokenManager, NewMessageValidator, ExchangeRateService and all sync services leave
            // IsSingleInstance at the AppServiceInfo default.
            var returnList = new List<ITypeInfo>
            {
                new AppServiceInfo<DemoAuthenticationService, IAuthenticationService>()
                {
                    // IsSingleInstance is set to true on seven entries: authentication,
                    // navigation, theme, theme manager, session state, ACryptoBC and client
                    // contact.
                    IsSingleInstance = true
                },
                new AppServiceInfo<NavigationService, INavigationService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<Theme, ITheme>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<ThemeManager, IThemeManager>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<SessionState, ISessionState>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<ACryptoBC, IACrypto>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<TokenManager, ITokenManager>(),
                new AppServiceInfo<ContactService, IClientContactService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<NewMessageValidator, INewMessageValidator>(),
                new AppServiceInfo<ExchangeRateService, IExchangeRateService>(),
                new AppServiceInfo<ConfigurationSyncService, ISyncService>(),
                new AppServiceInfo<LocalizationSyncService, ISyncService>(),
                new AppServiceInfo<LocationSyncService, ISyncService>(),
                new AppServiceInfo<ExchangeRateListsSyncService, ISyncService>(),
                new AppServiceInfo<ApplicationMenuSyncService, ISyncService>(),
                new AppServiceInfo<MaintenanceInfoMessagesSyncService, ISyncService>(),
                new AppServiceInfo<FaqSyncService, ISyncService>(),
                new AppServiceInfo<FaqCategoriesSyncService, ISyncService>(),
                new AppServiceInfo<ProductCatalogSyncService, ISyncService>(),
                new AppServiceInfo<AdServerSyncService, ISyncService>(),
            };

            // A new list on each call, like the other hooks.
            return returnList;
        }


        /// <summary>
        /// Names the translation CSV files that this module contributes; the type argument is this
        /// module's own type.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterResources()
        {
            // Both names are dotted resource paths written as verbatim strings. The base file has
            // Priority 20 and the sr-Latn-RS file has Priority 30.
            var returnList = new List<ITypeInfo>
            {
                new TranslationResourceInfo<FoundationModule>(@"BelneTo.DEM.Foundation.Data.textResources.csv") {Priority = 20},
                // The sr-Latn-RS texts of every part's keys, read after all en-US texts (Priority
                // 30), so that the keys of the other parts are known by then.
                new TranslationResourceInfo<FoundationModule>(@"BelneTo.DEM.Foundation.Data.textResources.sr-Latn-RS.csv") {Priority = 30}

            };

            // Returns the two translation entries in list order, base file first.
            return returnList;
        }
    }
}
