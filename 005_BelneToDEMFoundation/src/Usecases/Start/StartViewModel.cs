/*
 * Drives the home page: it shows maintenance and status notices, asks for permissions on Android,
 * reports biometrics availability, finds the nearest ATM and picks the promotional banner image.
 * The constructor resolves services, loads the banner and subscribes to connection changes, and
 * UnhookView removes that subscription. InitializeAsync stores an activation code and an exit code
 * from the navigation parameters, which CheckMessages reads later inside StartAsync. StartAsync
 * runs its steps in a fixed order, ending with the facility lookup and then the base start. Cached
 * data in the application state (ads, maintenance notices, facilities) feeds the banner, the
 * messages and the distance display.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace BelneTo.DEM.Foundation.Usecases.Start
{
    /// <summary>
    /// logic of the home page
    /// </summary>
    public class StartViewModel : PageViewModel, IApplicationLifecycleAware
    {
        /// <summary>
        /// Used only in StartAsync to fill IsBiometricsAvailable; StartAsync checks it for null
        /// first.
        /// </summary>
        protected readonly IMTokenWrapper mTokenWrapper;

        /// <summary>
        /// Used only by CheckPermissions, and only on Android.
        /// </summary>
        protected readonly IPermissionsService permissions;

        /// <summary>
        /// Local Data Service
        /// </summary>
        protected readonly IApplicationState appState;

        /// <summary>
        /// Astivate user account status 
        /// </summary>
        protected int? ActivateCode = null;

        /// <summary>
        /// exit  code
        /// </summary>
        protected int? ExitCode = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public StartViewModel()
        {
            // Starts false until StartAsync asks the token wrapper, so the view has a defined
            // value before then.
            IsBiometricsAvailable = false;
            mTokenWrapper = App.ResolveService<IMTokenWrapper>();
            permissions = App.ResolveService<IPermissionsService>();
            appState = App.ResolveService<IApplicationState>();
            // Must come after appState is resolved, because LoadBannerHtml reads the cached
            // ServerAd from it.
            this.LoadBannerHtml();
            // Removing first keeps this instance from holding the handler twice; removing a
            // handler that is not attached does nothing.
            App.Connection.ConnectionChanged -= Connection_ConnectionChanged;
            App.Connection.ConnectionChanged += Connection_ConnectionChanged;
        }

        /// <summary>
        /// Connection_ConnectionChanged handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Connection_ConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            // Forwards the live connection state; StartAsync calls the same check with null when
            // there is no event yet.
            this.CheckConnection(e.IsConnected);
        }

        /// <summary>
        /// overwrite InitializeAsync method
        /// </summary>
        /// <param name="navigationParameters"></param>
        /// <returns></returns>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // The base task is started first, and its result is returned unchanged after the two
            // codes are read.
            Task<bool> output = base.InitializeAsync(navigationParameters);

            if (navigationParameters?.ContainsKey(Global.NAVIGATION_PARAMETERS_ACTIVATE) ?? false)
            {
                // ActivateCode is only set when TryGetValue succeeds; otherwise it stays null and
                // CheckMessages shows no activation toast.
                if (navigationParameters.TryGetValue(Global.NAVIGATION_PARAMETERS_ACTIVATE, out int value))
                {
                    ActivateCode = value;
                }
            }

            if (navigationParameters?.ContainsKey(Global.NAVIGATION_PARAMETERS_EXIT_CODE) ?? false)
            {
                // Same pattern for the exit code; CheckMessages compares it with
                // Global.EXIT_CODE_AUTOMATIC_LOGOUT.
                if (navigationParameters.TryGetValue(Global.NAVIGATION_PARAMETERS_EXIT_CODE, out int value) )
                {
                    ExitCode = value;
                }
            }

            return output;
        }

        /// <summary>
        /// Click message BannerAdmessage 
        /// </summary>
        public Command GotoBannerAdCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            this.GotoBannerAdCommand = CreateDelegateCommand<object>(GotoBannerAd);
        }

        //跳转到重大优惠页面
        protected virtual async Task GotoBannerAd(object arg)
        {
            // With no cached ad, this goes to the plain catalog; with an ad whose Campaignid is
            // 42, the uri becomes "ProductCatalogViewModel?Campaignid=42".
            string uri = "ProductCatalogViewModel";
            ServerAd serverAd = appState?.GetData<ServerAd>();
            if (serverAd != null)
            {
                uri += $"?Campaignid={serverAd.Campaignid}";
            }
            await App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri),null);
        }

        /// <summary>
        /// IsBiometricsAvailable
        /// </summary>
        public bool IsBiometricsAvailable
        {
            get
            {
                return GetValue<bool>(nameof(IsBiometricsAvailable));
            }
            set
            {
                SetValue<bool>(value, nameof(IsBiometricsAvailable));
            }
        }

        public override async Task<bool> StartAsync()
        {
            // Read from the config again on every start, so a config change shows on the next
            // StartAsync.
            GetStartedUri = App.Config.FactoryConfig_Get_Started_Url;
            CheckConnection(null);

            // Permissions are requested before messages and the location lookup, which uses
            // Geolocation further down.
            await CheckPermissions();
            await CheckMessages();

            if (mTokenWrapper != null)
            {
                // Without a token wrapper the flag keeps its earlier value, false from the
                // constructor.
                IsBiometricsAvailable = mTokenWrapper.IsBiometricsAvailable();
            }
            // The returned collection is not used here; the call matters for the Address,
            // MinimalDinstanceValue and Dinstance it sets.
            await LoadCollectionDataAsync();

            return await base.StartAsync();
        }

        protected virtual async Task CheckPermissions()
        {
            //permission check
            if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                await permissions.RequestPermissionsAsync();
            }
        }

        protected virtual async Task CheckMessages()
        {
            List<MaintainanceInfo> maintainanceInfoList = appState?.GetData<List<MaintainanceInfo>>();
            if (maintainanceInfoList != null && maintainanceInfoList.Any())
            {
                // A notice is shown only if its message is not blank, its ApplicationType matches
                // this app, and the current time lies within ValidFrom to ValidTo inclusive; each
                // match gets its own inline message.
                foreach (MaintainanceInfo info in maintainanceInfoList.Where(t => !string.IsNullOrWhiteSpace(t.Message) && t.ApplicationType == this.appState.ApplicationType && t.ValidFrom <= DateTime.Now && t.ValidTo >= DateTime.Now))
                {
                    ShowInlineMassage(new Message(MessageType.Info, info.Message));
                }
            }

            //Successful account  activation
            if (ActivateCode is int code && code < 1000)
            {
                // Any activation code below 1000 counts as success; a null code, or one of 1000 or
                // more, shows nothing.
                await Device.DisplayToastAsync("Your mobile app has been activated successfully.You can now login!", 0);
            }

            //Exit code is;trigger company's automatic exit
            if (ExitCode is int exitCode && exitCode==Global.EXIT_CODE_AUTOMATIC_LOGOUT)
            {
                await Device.DisplayToastAsync("For your security, your session has timed out due to inactivity!", 0);
            }
        }

        /// <summary>
        /// geolocation
        /// </summary>

        public string Address
        {
            get
            {
                return GetValue<string>(nameof(Address));
            }
            set
            {
                SetValue<string>(value, nameof(Address));
            }
        }

        /// <summary>
        /// 活动链接
        /// </summary>
        public WebViewSource PromoBannerWebViewSource
        {
            get
            {
                return GetValue<WebViewSource>(nameof(PromoBannerWebViewSource));
            }
            set
            {
                SetValue<WebViewSource>(value, nameof(PromoBannerWebViewSource));
            }
        }

        /// <summary>
        /// 获取距离附近
        /// </summary>
        public double MinimalDinstanceValue
        {
            get
            {
                return GetValue<double>(nameof(MinimalDinstanceValue));
            }
            set
            {
                SetValue<double>(value, nameof(MinimalDinstanceValue));
            }
        }

        /// <summary>
        /// 距离附近公里数
        /// </summary>
        public string Dinstance
        {
            get
            {
                return GetValue<string>(nameof(Dinstance));
            }
            set
            {
                SetValue<string>(value, nameof(Dinstance));
            }
        }

        /// <summary>
        /// 加载附近分行和atm开始
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<RangedObservableCollection<DataObject<Pin>>> LoadCollectionDataAsync()
        {
            RangedObservableCollection<DataObject<Pin>> output = new RangedObservableCollection<DataObject<Pin>>();

            //define location
            Xamarin.Essentials.Location location = null;

            // Both branches and ATMs are requested, though only ATMs are used for the distance
            // below.
            FacilitiesGetListUriParams data = new FacilitiesGetListUriParams
            {
                Kinds = new List<string>() { "BRANCH", "ATM" },
            };
            if (location != null)
            {
                data.Lat = Convert.ToDecimal(location.Latitude);
                data.LongProperty = location.Longitude;
                data.Radius = 10;
            }


            Facilities facilities = null;
            // The facility list is fetched from the server only when the application state holds
            // none, so later starts reuse the cached copy.
            facilities = appState?.GetData<Facilities>(); ;
            if (facilities == null)
            {
                var client = App.ResolveService<IApiClient>();
                // One page of size int.MaxValue asks for the whole list in a single request,
                // sorted by address; Refresh is set on the request.
                var result = await client.GetAsync<Facilities, FacilitiesGetListUriParams>(new RequestData<FacilitiesGetListUriParams>("v1/location/facilities", data, new Paging { PageSize = int.MaxValue, PageNumber = 1 },
                    new Sorting() { SortBy = "address" })
                {
                    Refresh = true
                });

                if (result.HasData())
                {
                    facilities = result.Data;
                    // Caches the list for later starts; the returned task is not awaited, so the
                    // method goes on before the save finishes.
                    appState?.SetDataAsync<Facilities>(result.Data);
                }
            }

            if (facilities != null)
            {
                try
                {
                    // for get map longitude and latitude
                    location = await Geolocation.GetLastKnownLocationAsync();

                    List<KeyValuePair<Facility, double>> distances = new List<KeyValuePair<Facility, double>>();

                    //calculater each atm poin distances
                    foreach (Facility item in facilities.Items.Where(i => !string.IsNullOrWhiteSpace(i.Kind) && i.Kind.ToLower() == "atm" && i.Coordinates != null && i.Coordinates.Lat.HasValue && i.Coordinates.LongProperty.HasValue))
                    {
                        // A facility is measured only if its kind is "atm" in any letter case and
                        // it has both latitude and longitude.
                        double dis = this.CalculateDistance(location, new Xamarin.Essentials.Location(item.Coordinates.Lat.Value, item.Coordinates.LongProperty.Value));
                        distances.Add(new KeyValuePair<Facility, double>(item, dis));
                    }

                    // Distances of zero or less are dropped, including the 0 that
                    // CalculateDistance returns on failure, so the closest is the smallest
                    // positive distance.
                    var sorted = distances.Where(t => t.Value > 0).OrderBy(t => t.Value);
                    if (sorted.Any())
                    {
                        var min = sorted.FirstOrDefault();
                        // Address shows the nearest ATM's name followed by its formatted address.
                        Address = $"{min.Key?.Name} {min.Key.Address?.Formatted}";
                        MinimalDinstanceValue = min.Value;
                        // Adds a margin by size: 3.456 km becomes 4.456, 45 becomes 55, 500
                        // becomes 600, and 1000 or more is left as it is.
                        if (MinimalDinstanceValue < 10)
                        {
                            MinimalDinstanceValue = MinimalDinstanceValue + 1.0;
                        }
                        else if (MinimalDinstanceValue < 100)
                        {
                            MinimalDinstanceValue = MinimalDinstanceValue + 10;
                        }
                        else if (MinimalDinstanceValue < 1000)
                        {
                            MinimalDinstanceValue = MinimalDinstanceValue + 100;
                        }
                        // Dinstance uses the unpadded distance rounded to two places, so 3.456 is
                        // shown as "3.46 km".
                        Dinstance = $"{Math.Round(min.Value, 2)} km";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the location or distance step is logged, and the properties
                    // keep their earlier values.
                    this.App.Logger.Log(ADebugLevel.Error, nameof(LoadCollectionDataAsync), ex);
                }
            }

            return output;
        }

        /// <summary>
        /// 获取距离大小
        /// </summary>
        /// <param name="locationFrom"></param>
        /// <param name="locationTo"></param>
        /// <returns></returns>
        protected virtual double CalculateDistance(Xamarin.Essentials.Location locationFrom, Xamarin.Essentials.Location locationTo)
        {
            try
            {
                // Great-circle distance in kilometres between the two points.
                return Xamarin.Essentials.Location.CalculateDistance(locationFrom, locationTo, DistanceUnits.Kilometers);
            }
            catch
            {
                // Any exception gives 0, which LoadCollectionDataAsync then filters out rather
                // than treating as a very close ATM.
                return 0;
            }
        }

        /// <summary>
        /// 页面展示
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The navigation stack is changed only when the navigation service implements
            // INavigationServiceExtension; otherwise only the base runs.
            if (this.App.Navigation is INavigationServiceExtension navLogic)
            {
                //当页面是无痕页面时候，需要将菜单跳转中间的无痕页面删除掉
                navLogic.RemovePageFromNavigationStackNot<StartPage>();
               
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        protected override void UnhookView()
        {
            base.UnhookView();
            // Detaches the handler attached in the constructor, so the view model no longer gets
            // connection events once the view is unhooked.
            this.App.Connection.ConnectionChanged -= Connection_ConnectionChanged;
        }

        public string GetStartedUri { get; set; }

        /// <summary>
        /// 重大优惠图片
        /// </summary>
        public ImageSource BannerAd
        {
            get
            {
                return GetValue<ImageSource>(nameof(BannerAd));
            }
            set
            {
                SetValue<ImageSource>(value, nameof(BannerAd));
            }
        }

        public virtual void LoadBannerHtml()
        {
            //Important Bank message information
            ServerAd ad = appState?.GetData<ServerAd>();
            if (ad != null && !string.IsNullOrWhiteSpace(ad.CreativeUrl))
            {
                // The cache holds the image as a Base64 string keyed by CreativeUrl.
                if (App.Cache.TryGetValue(ad.CreativeUrl, out string imageBase64))
                {
                    BannerAd = ImageSource.FromStream(() =>
                     {
                         // A new stream is decoded from the Base64 text each time the image source
                         // asks for one.
                         return new System.IO.MemoryStream(Convert.FromBase64String(imageBase64));
                     });
                    return;
                }
                else
                {
                    // When the image is not cached, it is loaded from the creative URL itself. An
                    // ill-formed URL shows no banner.
                    if (Uri.TryCreate(ad.CreativeUrl, UriKind.Absolute, out Uri creativeUri))
                        BannerAd = ImageSource.FromUri(creativeUri);
                    return;
                }
            }

            // Reached only when there is no cached ad or its CreativeUrl is blank; the file name
            // comes from App.Resources for the key "Banner", with "_DEM_banner_eng.png" passed as
            // the second argument.
            BannerAd = ImageSource.FromFile(App.Resources.TryGetValue("Banner", "_DEM_banner_eng.png"));
        }

        public void OnResume()
        {
            // Navigation runs on the main thread, since resume may be reported from another
            // thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                // Resuming returns to the start page only when the navigation service implements
                // IAppNavigationService.
                if (this.App.Navigation is IAppNavigationService mainFormProvider)
                {
                    await mainFormProvider.NavigateToStartAsync();
                }
            });
        }

        /// <summary>
        /// Required by IApplicationLifecycleAware; nothing is done when the app goes to sleep.
        /// </summary>
        public void OnSleep()
        {
           
        }
    }
}
