/*
 * Base Xamarin.Forms application that builds a dependency container from a type catalog, sets up
 * the app-wide services and drives the app lifecycle from startup through login and logout. On
 * OnStart, or earlier through Initialize, BeforeRun runs and then InitializeInternalAsync loads a
 * cached TypeCatalog or builds a fresh one. That catalog fills the container, and
 * SetupGlobalServicesAsync resolves the caches, config, logger, connectivity, translation,
 * navigation, device and session and saves the catalog back. StartAsync then picks the loading or
 * start page, and AfterRun follows. Sleep and resume stop and restart the inactivity service and
 * notify the session and the current page's view model. RunAsync logs in and Exit logs out; the
 * Resolve wrappers turn container failures into logged errors.
 */
using Acr.UserDialogs;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.Validations;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Derived apps supply ConfigureModuleCatalog and may override the virtual hooks (BeforeRun,
    /// AfterRun, RegisterTypes, ConfigureMenu, OnInitialized, ThemeLoading) to take part in the
    /// startup sequence.
    /// </summary>
    public abstract class DEMApplication : Application, IApplication, IAppServices, IContainerProvider, IApplicationInfo
    {
        /// <summary>
        /// Called only from InitializeTypes, so it runs only when no cached type catalog with types
        /// could be loaded; on later starts that reuse the saved catalog it is skipped.
        /// </summary>
        protected abstract void ConfigureModuleCatalog(BelneTo.DEM.Core.Module.IModuleCatalog moduleCatalog);

        /// <summary>
        /// Casts the Xamarin.Forms current application, so it is null before an application exists
        /// and throws InvalidCastException if the running Application is not a DEMApplication.
        /// </summary>
        public static new DEMApplication Current => (DEMApplication)Application.Current;

        /// <summary>
        /// Lock object to ensure thread-safe access to the
        /// backing store that holds the current instance of the
        /// dependency service's resolver.
        /// </summary>
        private readonly object currentContainerLock = new object();

        /// <summary>
        /// Will the dependency service we use under the hood
        /// the underlying tool regiter custom type mappings
        /// for later resolution.
        /// </summary>
        private volatile IContainerProvider currentContainer;

        /// <summary>
        /// Set to true by Initialize, or by OnStart after its own first initialization; OnStart
        /// then does not run BeforeRun and InitializeInternalAsync again but waits for
        /// initializeTask instead.
        /// </summary>
        bool InitializeCall = false;

        /// <summary>
        /// Holds the background run started by Initialize, so that a later OnStart can await it
        /// before navigating.
        /// </summary>
        private Task initializeTask;

        /// <summary>
        /// Invalidation ticks keyed by cache key, filled through AddInvalidateTick. The entry under
        /// Global.CACHE_KEY_TYPE_CATALOG is passed to catalog loading, all entries go to Cache and
        /// ProtectedCache, and entries whose key starts with the translation prefix go to
        /// Translation. Ticks must be added before InitializeInternalAsync runs, for example in the
        /// constructor or BeforeRun, to have any effect.
        /// </summary>
        private Dictionary<string, long> invalidateTicksWithKey = new Dictionary<string, long>();

        /// <summary>
        /// Base DEM application constructor.
        /// </summary>
        /// <param name="initializer">Platform initializer.</param>
        protected DEMApplication(IPlatformInitializer initializer = null)
        {
            // Kept for InitializeTypes, which lets the platform register its types after the core
            // and module types.
            this.PlatformInitializer = initializer;
            // Runs inside the base constructor, so the key uses ApplicationName and ApplicationId
            // as they stand before any derived constructor body has run.
            SetFirstStartFlag();
            // Formatted with ToLoggerDateTimeString, the same format that NavigateToStart parses
            // back with ToDateTime.
            this.ApplicationStartSyncDate = SystemExtensions.GetMinSqlValue().ToLoggerDateTimeString();
        }

        private void SetFirstStartFlag()
        {
            // Detects the first run by a marker key in Preferences. When the key is missing, all
            // Preferences and SecureStorage entries are wiped, then the marker is written with the
            // current ticks so that later starts keep their stored data.
            this.IsFristStart = false; 
            var key = ApplicationName + "_" + ApplicationId + "_Started";
            if (!Preferences.ContainsKey(key))
            {
                Preferences.Clear();
                Preferences.Set(key, DateTime.Now.Ticks);
                SecureStorage.RemoveAll();
                this.IsFristStart = true;
            }
        }

        /// <summary>
        /// Set to false by OnStart and OnResume and to true by OnSleep.
        /// </summary>
        public bool IsInBackground { get; set; }

        /// <summary>
        /// True only for the run in which SetFirstStartFlag found no marker key and wiped the
        /// stored data.
        /// </summary>
        public bool IsFristStart { get; protected set; }

        /// <summary>
        /// Null when the derived app passes no initializer; InitializeTypes then skips platform
        /// registration.
        /// </summary>
        protected IPlatformInitializer PlatformInitializer { get; }

        ///<inheritdoc/>
        public string ApplicationName { get; protected set; }

        ///<inheritdoc/>
        public string ApplicationId { get; protected set; }

        ///<inheritdoc/>
        public string ApplicationStartSyncDate { get; protected set; }

        ///<inheritdoc/>
        public Guid ApplicationGuid { get; protected set; }

        ///<inheritdoc/>
        public ITranslation Translation { get; protected set; }

        ///<inheritdoc/>
        public IConfiguration Config { get; protected set; }

        ///<inheritdoc/>
        public IProtectedCache ProtectedCache { get; protected set; }

        ///<inheritdoc/>
        public ICache Cache { get; protected set; }

        ///<inheritdoc/>
        public IDebugService Logger { get; protected set; }

        ///<inheritdoc/>
        public ISessionState Session { get; protected set; }

        ///<inheritdoc/>
        public IConnectivity Connection { get; protected set; }

        ///<inheritdoc/>
        public ITypeProvider TypeProvider { get; protected set; }

        ///<inheritdoc/>
        public IContainerProvider Container { get {

                // Null until IntializeContenerAsync or InitializeInternalAsync has assigned a
                // container, so resolving services before initialization fails.
                return currentContainer;

            } }

        ///<inheritdoc/>
        public INavigationService Navigation { get; protected set; }

        ///<inheritdoc/>
        public IDeviceService Device { get; protected set; }

        /// <summary>
        /// Updated by LogException with each non-null exception it receives, including those logged
        /// from Initialize and CallOnInitialized.
        /// </summary>
        public Exception LastException { get; protected set; }

        /// <summary>
        /// Prepare type cache with <paramref name="types"/> if neede.
        /// </summary>
        /// <param name="types">Collection of type informations that need to registered.</param>
        /// <returns>Merged <see cref="ITypeInfo"/> collection which contains information about types that are in the input param and also in the exist cache.</returns>
        protected virtual async Task<IEnumerable<ITypeInfo>> IntializeContenerAsync(IEnumerable<ITypeInfo> types, bool includeModule)
        {
            // Builds the container only once. When a container already exists, the given types are
            // returned unchanged and nothing new is registered.
            var items = new List<ITypeInfo>();
            if (currentContainer == null)
            {
                // includeModule comes from InitializeInternalAsync as true only when no catalog
                // object could be loaded at all.
                var intializer = new ApplicationManager(includeModule);
                items.AddRange(await intializer.IntializeAsync(types));

                // The lock covers only the build and the assignment; the null check above runs
                // outside it.
                lock (currentContainerLock)
                {
                    currentContainer = intializer.Build();
                    System.Diagnostics.Debug.WriteLine("***** currentContainer intializer build *****");
                }
            }
            else
            {
                items.AddRange(types);
            }

            return items;
        }

        /// <summary>
        /// Is initialization done
        /// </summary>
        protected bool? IsInitialized { get; set; }

        /// <summary>
        /// Stores the result of StartAsync; null or false makes OnResume try navigation to the
        /// start page again.
        /// </summary>
        protected bool? IsStarted { get; set; }

        /// <summary>
        /// OnStart is async void, so an exception from InitializeInternalAsync or the CoreException
        /// rethrown by StartAsync is not caught here.
        /// </summary>
        protected override async void OnStart()
        {
            System.Diagnostics.Debug.WriteLine("***** starting *****");
            this.IsInBackground = false;

            // Without an earlier call to Initialize, BeforeRun and initialization run here. After
            // Initialize, only the pending task is awaited, so BeforeRun and initialization run
            // once either way.
            if (InitializeCall == false)
            {
                this.BeforeRun();

                this.IsInitialized = await this.InitializeInternalAsync();

                InitializeCall = true;
            }
            else if (initializeTask != null)
            {
                await initializeTask;
            }

            // Navigation to the loading or start page runs on every OnStart, after initialization
            // has finished.
            this.IsStarted = await this.StartAsync();

            this.AfterRun();
        }


        protected override void OnSleep()
        {
            System.Diagnostics.Debug.WriteLine("***** Sleep *****");

            base.OnSleep();
            this.IsInBackground = true;

            // Work that needs the resolved services is kept in the overridable InvokeOnSleep,
            // after the base handler and the background flag.
            this.InvokeOnSleep();
        }

        protected virtual void InvokeOnSleep()
        {
            var inActivityService = this.ResolveService<IInactivityService>();
            inActivityService?.Stop();

            // CancelAll on RequestService runs before the session and the page view model get
            // their OnSleep callbacks.
            RequestService.CancelAll();

            Session.InvokeAction(x => x.OnSleep());
            // Only a MasterDetailPage whose Detail is a NavigationPage is checked; with any other
            // main page layout, or a current page whose BindingContext is not
            // IApplicationLifecycleAware, no view model gets the callback.
            if (this.MainPage is MasterDetailPage master && master.Detail is NavigationPage navigation && navigation.CurrentPage?.BindingContext is IApplicationLifecycleAware viewModel)
            {
                viewModel.InvokeAction(x => x.OnSleep());
            }
        }

        protected override async void OnResume()
        {
            System.Diagnostics.Debug.WriteLine("***** Resume *****");

            base.OnResume();
            this.IsInBackground = false;

            // Retries initialization when it never stored a result or failed, for example when the
            // background run from Initialize threw and set IsInitialized to false.
            if (this.IsInitialized.HasValue == false || this.IsInitialized.Value == false)
            {
                this.IsInitialized = await this.InitializeInternalAsync();
            }

            // Likewise retries navigation when StartAsync returned false, such as when Navigation
            // was not an IAppNavigationService at start.
            if (this.IsStarted.HasValue == false || this.IsStarted.Value == false)
            {
                this.IsStarted = await this.StartAsync();
            }

            this.InvokeOnResume();
        }

        protected virtual void InvokeOnResume()
        {
            var inActivityService = this.ResolveService<IInactivityService>();
            inActivityService?.Start();

            // Connectivity is rechecked before the session and the page view model get their
            // OnResume callbacks.
            this.RefreshIsNotConnected();
            Session.InvokeAction(x => x.OnResume());
            if (this.MainPage is MasterDetailPage master && master.Detail is NavigationPage navigation && navigation.CurrentPage?.BindingContext is IApplicationLifecycleAware viewModel)
            {
                viewModel.InvokeAction(x => x.OnResume());
            }
        }

        private void RefreshIsNotConnected()
        {
            // Refreshes only when the connection state is known and false; an unknown (null) or
            // true state is left alone.
            if (this.Connection != null && this.Connection.IsConnected.HasValue && this.Connection.IsConnected.Value == false)
            {
                this.Connection.Refresh();
            }
        }

        /// <summary>
        /// Any navigation exception goes to ApplicationOnError with thorw set, which logs it and
        /// throws a CoreException; the false return is reached only when an override of
        /// ApplicationOnError does not throw.
        /// </summary>
        protected internal async Task<bool> StartAsync()
        {
            System.Diagnostics.Debug.WriteLine("***** Navigate to Start *****");
            try
            {
                return await this.NavigateToStart();
            }
            catch (Exception ex)
            {
                this.ApplicationOnError(ex, thorw: true);
            }

            return false;
        }

        /// <summary>
        /// Starts initialization early on a thread-pool task. BeforeRun runs synchronously on the
        /// caller's thread first, and InitializeCall is set before the task starts so that OnStart
        /// awaits it instead of initializing again.
        /// </summary>
        public void Initialize(Action callBack)
        {
            var sw = Stopwatch.StartNew();
            InitializeCall = true;
            this.BeforeRun();
            initializeTask = Task.Run(async () =>
            {
                try
                {
                    this.IsInitialized = await this.InitializeInternalAsync();
                }
                catch (Exception ex)
                {
                    // A failure is logged and stored as false rather than rethrown, so the
                    // callback below still runs and OnResume can retry.
                    this.IsInitialized = false;
                    this.LogException(ex, nameof(Initialize));
                }
                // The callback runs on the thread-pool thread after success or failure, not on the
                // UI thread.
                callBack?.Invoke();
                sw.Stop();
                System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************* Initialize " + sw.ElapsedMilliseconds + " **************");
            });
        }

        /// <summary>
        /// Every error is logged and passed to Debugger.Break; a CoreException wrapping the
        /// original is thrown only when thorw is true.
        /// </summary>
        protected virtual void ApplicationOnError(Exception ex, bool thorw = false, string message = null)
        {
            LogException(ex, message);
            Debugger.Break();
            if (thorw == true)
            {
                throw new CoreException("Application Error", ex);
            }
        }

        ///<inheritdoc/>
        public virtual void Track(string viewModelName, string actionName = null, Dictionary<string, string> customParams = null)
        {
            // Fire-and-forget: StartNew with an async lambda returns as soon as the lambda first
            // awaits, so Track never blocks the caller and exceptions inside are not seen by it.
            Task.Factory.StartNew(async () =>
            {
                // customParams goes to the tracker unchanged, next to the extra URL parameters
                // built from the device and session.
                var urlParameters = this.GetTrackUrlParameters(customParams);
                await this.ResolveService<ITracker>()?.DoTrackPageViewAsync(viewModelName, actionName, customParams, urlParameters);
                // A null actionName is sent to App Center as an empty event name.
                await AppCenterManager.TrackEventAsync(actionName ?? "");
            }, TaskCreationOptions.LongRunning);
        }

        protected virtual Dictionary<string, string> GetTrackUrlParameters(Dictionary<string, string> customParams)
        {
            var param = new Dictionary<string, string>();
            var screenInfo = DeviceDisplay.MainDisplayInfo;
            // The resolution comes from DeviceDisplay.MainDisplayInfo as width x height, for
            // example "1080x1920".
            param.Add("res", $"{DeviceDisplay.MainDisplayInfo.Width}x{DeviceDisplay.MainDisplayInfo.Height}");
            // The user id is added only while a user is logged in, and a null UserId is sent as an
            // empty string.
            if (this.Session.UserIsLoggedIn)
            {
                param.Add("uid", this.Session.UserId ?? "");
            }

            return param;
        }

        ///<inheritdoc/>
        public virtual bool SetMainForm(object form)
        {
            System.Diagnostics.Debug.WriteLine("************** SetMainForm **************");
            // Anything that is not a Page is rejected with false and leaves MainPage unchanged.
            if (form is Page page)
            {
                this.MainPage = page;
                return true;
            }

            return false;
        }

        ///<inheritdoc/>
        public virtual object GetMainForm()
        {
            return this.MainPage;
        }

        public virtual async Task<bool> NavigateToStart()
        {
            // Both nullable flags must be true; a null value counts as not connected, so the
            // loading screen is skipped without a known connection.
            var proceedToLoading = ((Connection.IsThereInternet == true) && Connection.IsConnected == true);

            // check is there a need to show loading
            var lastUsedKey = ApplicationName + "_" + ApplicationId + "_Sync_Service";
            var lastUsed = ApplicationStartSyncDate;

            if (this.Cache.TryGetValue(lastUsedKey, out lastUsed))
            {
                // The loading screen is skipped when no debugger is attached and the cached sync
                // time is recent. Recent means less than one hour in total has passed since then.
                // With a debugger attached, loading always runs when there is a connection.
                if (!Debugger.IsAttached && (
                    string.IsNullOrWhiteSpace(lastUsed) == false && (DateTime.Now - lastUsed.ToDateTime()).TotalHours < 1))
                {
                    // Worked example: a cached sync time 30 minutes ago gives 0.5 hours, so the
                    // start page is shown; 90 minutes ago gives 1.5 hours, so loading runs again.
                    proceedToLoading = false;
                }
            }

            bool output = false;

            // check navigation
            if (this.Navigation is IAppNavigationService mainFormProvider)
            {
                if (proceedToLoading)
                {
                    output = await mainFormProvider.NavigateToLoadingAsync();
                    // The sync time is stored only after the loading page was chosen, with
                    // TimeSpan.MaxValue as lifetime, so the one-hour window counts from the last
                    // time loading was shown.
                    this.Cache.AddOrUpdate(lastUsedKey, DateTime.Now.ToLoggerDateTimeString(), TimeSpan.MaxValue);
                }
                else
                {
                    output = await mainFormProvider.NavigateToStartAsync();
                }
            }

            return output;
        }

        protected virtual void BeforeRun() { }

        protected virtual void AfterRun() { }

        protected virtual async Task<bool> InitializeInternalAsync()
        {
            System.Diagnostics.Debug.WriteLine("***** InitializeInternalAsync *****");
            Stopwatch sw1 = Stopwatch.StartNew();

            TypeCatalog catalog;
            // iOS loads the cached catalog synchronously; other platforms use the async loader.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                catalog = this.GetCatalog();
            }
            else
            {
                catalog = await this.GetCatalogAsync();
            }
            // A catalog counts as loaded only when it exists and has at least one type.
            bool isLoaded = ((catalog != null) && (catalog.Types != null) && (catalog.Types.Any()));
            // A cached catalog's types are reused; otherwise InitializeTypes builds them from the
            // core registrations, the modules, the menu and both RegisterTypes hooks.
            List<ITypeInfo> types = isLoaded ? catalog.Types.ToList() : this.InitializeTypes();
            // includeModule is true only for a null catalog; a catalog that exists but has no
            // types rebuilds its types with includeModule false.
            catalog = new TypeCatalog(await this.IntializeContenerAsync(types, catalog == null));

            // Falls back to an empty ContainerProvider when IntializeContenerAsync left no
            // container, for instance through an override or a Build that returned null.
            this.currentContainer = this.currentContainer ?? new ContainerProvider(null);
            // OnInitialized runs only for a freshly built catalog, not for one reused from the
            // cache.
            this.TypeProvider = isLoaded ? catalog : this.CallOnInitialized(catalog);
            sw1.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch *************** InitializeInternalAsync " + sw1.ElapsedMilliseconds + " **************");
            // The overall initialization result is that of the service setup, which also saves the
            // catalog so the next start can take the cached path.
            return await this.SetupGlobalServicesAsync(catalog);
        }

        /// <summary>
        /// Wraps OnInitialized so that an exception in the derived hook is logged and does not stop
        /// initialization.
        /// </summary>
        private TypeCatalog CallOnInitialized(TypeCatalog catalog)
        {
            try
            {
                this.OnInitialized(catalog);
            }
            catch (Exception ex)
            {
                this.LogException(ex, "");
            }

            return catalog;
        }

        /// <summary>
        /// Order matters: core types first, then modules, menu items, the platform's registrations
        /// and last the app's own RegisterTypes, all gathered into one TypeCatalog.
        /// </summary>
        protected virtual List<ITypeInfo> InitializeTypes()
        {
            var types = RegisterRequiredTypes();

            BelneTo.DEM.Core.Module.ModuleCatalog moduleCatalog = new BelneTo.DEM.Core.Module.ModuleCatalog();
            this.ConfigureModuleCatalog(moduleCatalog);
            types.AddRange(moduleCatalog.Modules);

            var menu = new List<Models.MenuItem>();
            this.ConfigureMenu(menu);
            // Menu items are added only when ConfigureMenu put at least one into the list.
            if (menu != null && menu.Any())
            {
                types.AddRange(menu);
            }

            TypeCatalog typeCatalog = new TypeCatalog(types);
            this.PlatformInitializer?.RegisterTypes(typeCatalog);
            this.RegisterTypes(typeCatalog);

            return typeCatalog.Types.ToList();
        }

        /// <summary>
        /// Passes the type catalog's invalidation tick, if one was registered under
        /// Global.CACHE_KEY_TYPE_CATALOG, to the catalog cache along with the app's name, id and
        /// guid.
        /// </summary>
        protected virtual TypeCatalog GetCatalog()
        {
            List<long> tick = null;
            if (invalidateTicksWithKey.ContainsKey(Global.CACHE_KEY_TYPE_CATALOG))
            {
                tick = new List<long>() { invalidateTicksWithKey[Global.CACHE_KEY_TYPE_CATALOG] };
            }
            TypeCatalogCache catalog = new TypeCatalogCache(this.ApplicationName, this.ApplicationId, this.ApplicationGuid, tick);
            return catalog.LoadCatalog();
        }

        /// <summary>
        /// Async counterpart of GetCatalog, used on every platform except iOS, with the same tick
        /// handling.
        /// </summary>
        protected virtual async Task<TypeCatalog> GetCatalogAsync()
        {
            List<long> invalidateTicks = null;
            if (invalidateTicksWithKey.ContainsKey(Global.CACHE_KEY_TYPE_CATALOG))
                invalidateTicks = new List<long>() { invalidateTicksWithKey[Global.CACHE_KEY_TYPE_CATALOG] };
            TypeCatalogCache catalog = new TypeCatalogCache(this.ApplicationName, this.ApplicationId, this.ApplicationGuid, invalidateTicks);
            return await catalog.LoadCatalogAsync();
        }

        /// <summary>
        /// Resolution order matters. The caches come first and are invalidated with all registered
        /// ticks. Config is initialized before the logger, which takes its reporting level from it,
        /// and before translation, which uses its translation cache key prefix. The theme resources
        /// load after all services, and the catalog is saved last.
        /// </summary>
        protected virtual async Task<bool> SetupGlobalServicesAsync(TypeCatalog catalog)
        {
            System.Diagnostics.Debug.WriteLine("***** SetupGlobalServicesAsync *****");

            Stopwatch sw = Stopwatch.StartNew();
            this.Cache = this.ResolveService<ICache>();
            this.Cache?.InvalidateAll(invalidateTicksWithKey);
            // ProtectedCache falls back to FakeCacheService, while Cache has no fallback and may
            // stay null.
            this.ProtectedCache = this.ResolveService<IProtectedCache>() ?? new FakeCacheService();
            this.ProtectedCache?.InvalidateAll(invalidateTicksWithKey);
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Cache Initalization " + sw.ElapsedMilliseconds + " **************");

            sw = Stopwatch.StartNew();
            this.Config = this.ResolveService<IConfiguration>();
            // Config must implement IIntializeObject; its InitializeAsync completes before any
            // FactoryConfig value is read below.
            await (this.Config as IIntializeObject).InitializeAsync();
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Config Initalization " + sw.ElapsedMilliseconds + " **************");

            sw = Stopwatch.StartNew();
            var debug = this.ResolveService<IDebugService>();
            debug.MinimalReportingLevel = this.Config.FactoryConfig_Minimal_Reporting_Level;
            this.Logger = debug;
            // Connectivity falls back to FakeConnectivityService, so Connection is not left null
            // after a failed resolve.
            this.Connection = this.ResolveService<IConnectivity>() ?? new FakeConnectivityService();
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Connection Initalization " + sw.ElapsedMilliseconds + " **************");


            sw = Stopwatch.StartNew();
            this.Translation = this.ResolveService<ITranslation>() ?? new FakeTranslation();
            await (this.Translation as IIntializeObject).InitializeAsync();
            // Only ticks whose key starts with the config's translation prefix are passed; with a
            // prefix of "tr_", for example, a tick under "tr_de" is included and one under the
            // catalog key is not.
            this.Translation?.InvalidateAll(invalidateTicksWithKey.Where(t => t.Key.StartsWith(this.Config.FactoryConfig_CacheKeyTranslation)).Select(t => t.Value).ToList());
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Translation Initalization " + sw.ElapsedMilliseconds + " **************");


            sw = Stopwatch.StartNew();
            this.Navigation = this.ResolveService<INavigationService>() ?? new FakeNavigationService();
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Navigation Initalization " + sw.ElapsedMilliseconds + " **************");


            sw = Stopwatch.StartNew();
            this.Device = this.ResolveService<IDeviceService>() ?? new FakeDeviceService();
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Device Initalization " + sw.ElapsedMilliseconds + " **************");


            sw = Stopwatch.StartNew();
            // Session falls back to FakeSession, so OnSleep, OnResume and RunAsync have a session
            // to call even when resolution failed.
            this.Session = this.ResolveService<ISessionState>() ?? new FakeSession();

            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Session Initalization " + sw.ElapsedMilliseconds + " **************");

            sw = Stopwatch.StartNew();
            this.LoadResources();
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** LoadResources " + sw.ElapsedMilliseconds + " **************");


            sw = Stopwatch.StartNew();
            // Saved without invalidation ticks, so the next start loads this catalog and skips
            // InitializeTypes and OnInitialized.
            TypeCatalogCache cache = new TypeCatalogCache(this.ApplicationName, this.ApplicationId, this.ApplicationGuid);
            cache.SaveCatalog(catalog);
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** TypeCatalogCache " + sw.ElapsedMilliseconds + " **************");

            return true;
        }

        /// <summary>
        /// For each AppServiceInfo whose implementation implements IIntializeObject, resolves the
        /// service and runs all their InitializeAsync methods together. A null input gives false; a
        /// service that fails to resolve is logged and skipped, and true is returned even when
        /// nothing was initialized.
        /// </summary>
        protected virtual async Task<bool> InitalizeNeededServicesAsync(IEnumerable<ITypeInfo> registerdTypes)
        {
            if (registerdTypes == null)
            {
                return await Task.FromResult(false);
            }

            var tasks = new List<Func<Task<bool>>>();
            foreach (var service in registerdTypes.OfType<AppServiceInfo>().Where(t => t.Implementation != null && typeof(IIntializeObject).IsAssignableFrom(t.Implementation)))
            {
                try
                {
                    var objectToInitialize = this.Container.ResolveServiceAs<IIntializeObject>(service.Type);
                    if (objectToInitialize != null)
                    {
                        // Only the method is collected here; the calls start together at the
                        // WhenAll below.
                        tasks.Add(objectToInitialize.InitializeAsync);
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex, nameof(InitalizeNeededServicesAsync));
                }
            }

            if (tasks.Any())
            {
                await Task.WhenAll(tasks.Select(x => x()).ToArray()).ConfigureAwait(false);
            }

            return true;
        }

        /// <summary>
        /// Core registrations; entries set with IsSingleInstance (or RegisterAsSingle) are marked
        /// single, while the validators, formatters and the startup manager are registered without
        /// that flag.
        /// </summary>
        protected virtual List<ITypeInfo> RegisterRequiredTypes()
        {
            return new List<ITypeInfo>()
            {
                new AppServiceInfo<Constants, IConstants>() { IsSingleInstance = true },
                new AppServiceInfo<DebugService, IDebugService>() { IsSingleInstance = true },
                new AppServiceInfo<BarrelCache, ICache>() { IsSingleInstance = true },
                new TranslationResourceInfo(typeof(DEMApplication)){
                    Path = "BelneTo.DEM.Core.Data.textResources.csv", Kind = ResourceTypeKind.Default,Priority = 10 },
                new AppServiceInfo<ApplicationState, IApplicationState>() { IsSingleInstance = true },
                new AppServiceInfo<DeviceData, IDeviceData>() { IsSingleInstance = true },
                new AppServiceInfo<KeyChainHelper, IKeyChain>() { IsSingleInstance = true },
                new AppServiceInfoBuilder<InitialConfigurationProvider, IInitialConfigurationProvider>().RegisterAsSingle().RegisterWithPriority(10).RegisterByName(null).Build(),
                new AppServiceInfo<Configuration, IConfiguration>() { IsSingleInstance = true },
                new AppServiceInfo<ApplicationTranslationProvider, ITranslationProvider>() { IsSingleInstance = true },
                new AppServiceInfo<Translation, ITranslation>() { IsSingleInstance = true },
                new AppServiceInfo<ProtectedCache, IProtectedCache>() { IsSingleInstance = true },
                new AppServiceInfo<UserSettingsProvider, IUserSettingsProvider>() { IsSingleInstance = true },
                new AppServiceInfo<Services.PermissionService, IPermissionsService>() { IsSingleInstance = true },
                new AppServiceInfo<ConnectivityService, IConnectivity>() { IsSingleInstance = true },
                new AppServiceInfo<ApiClient, IApiClient>() { IsSingleInstance = true },
                new AppServiceInfo<DeviceService, IDeviceService>() { IsSingleInstance = true },
                new AppServiceInfo<PropertyValidatorServiceLocator, IPropertyValidatorServiceLocator>() { IsSingleInstance = true },
				new AppServiceInfo<PiwikTracker, ITracker>() { IsSingleInstance = true },

                // Default Validators
                new AppServiceInfo<IsNotNullOrEmptyStringValidator, IIsNotNullOrEmptyStringValidator>(),
                new AppServiceInfo<IsEarlierOrEqualThanDefinedDateValidator, IIsEarlierOrEqualThanDefinedDateValidator>(),
                new AppServiceInfo<IsEarlierThanDefinedDateValidator, IIsEarlierThanDefinedDateValidator>(),
                new AppServiceInfo<IsGreaterOrEqualThanDefinedValueValidator, IIsGreaterOrEqualThanDefinedValueValidator>(),
                new AppServiceInfo<IsGreaterThanDefinedValueValidator, IIsGreaterThanDefinedValueValidator>(),
                new AppServiceInfo<IsInAccordanceWithRegexPatternValidator, IIsInAccordanceWithRegexPatternValidator>(),
                new AppServiceInfo<IsLaterOrEqualThanDefinedDateValidator, IIsLaterOrEqualThanDefinedDateValidator>(),
                new AppServiceInfo<IsLaterThanDefinedDateValidator, IIsLaterThanDefinedDateValidator>(),
                new AppServiceInfo<IsNotNullValidator, IIsNotNullValidator>(),
				new AppServiceInfo<IsReferenceModelSupported, IIsReferenceModelSupported>(),
                new AppServiceInfo<IsValidIBANValidator, IIsValidIBANValidator>(),
                new AppServiceInfo<IsSmallerOrEqualThanDefinedValueValidator, IIsSmallerOrEqualThanDefinedValueValidator>(),
                new AppServiceInfo<IsSmallerThanDefinedValueValidator, IIsSmallerThanDefinedValueValidator>(),
                new AppServiceInfo<IsStringLengthCorrespondingToDefinedBoundaries, IIsStringLengthCorrespondingToDefinedBoundaries>(),
                new AppServiceInfo<IsDifferentThanDefinedValueValidator, IIsDifferentThanDefinedValueValidator>(),

                new AppServiceInfo<InActivityService, IInactivityService>() { IsSingleInstance = true },
                new AppServiceInfo<ApplicationProvider, IApplicationProvider>() { IsSingleInstance = true },
                new AppServiceInfo<PageViewModelLocationProvider, IViewModelLocationProvider>() { IsSingleInstance = true },

                new AppServiceInfo<AccountNumberFillWithZeros, IAccountNumberFormatter>(),
                new AppServiceInfo<DefaultIBANValidator, IIBANValidator>(),

                new AppServiceInfo<StartupManager, IStartupManager>()
            };
        }

        ///<inheritdoc/>
        public virtual ImageSource GetActivatedUserImage()
        {
            // Looks up the profile picture cached under the picture key plus the session's
            // UserIndex, for example index 2 appended to the key. Each time the image source asks
            // for data, a new MemoryStream is made over the cached bytes.
            if (this.Cache.TryGetValue(Global.CACHE_KEY_USER_PROFILE_PICTURE + this.Session.UserIndex.ToString(), out byte[] result))
            {
                return ImageSource.FromStream(() => new MemoryStream(result));
            }
            else
            {
                // Without a cached picture, the "User" entry of Resources is used, with
                // "_DEM_user.png" passed as the fallback argument.
                return (ImageSource)this.Resources.TryGetValue("User", "_DEM_user.png");
            }
        }

        private void LoadResources()
        {
            // A theme that is null or not a ResourceDictionary leads SetResouces to an empty
            // dictionary.
            ResourceDictionary resource = this.Container.ResolveService<ITheme>() as ResourceDictionary;
            this.SetResouces(resource);
        }

        private void SetResouces(ResourceDictionary resource)
        {
            if (resource == null)
            {
                resource = new ResourceDictionary();
            }

            // Replaces the whole Resources dictionary before the theme manager update and the
            // ThemeLoading hook, so both see the new resources.
            this.Resources = resource;
            var themeManager = this.Container.ResolveService<IThemeManager>();
            themeManager?.UpdateTheme(ThemeHelper.GetCurrenctTheme());
            this.ThemeLoading(this.Resources);
        }

        protected virtual void AddInvalidateTick(long tick, string key)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each cache key can get
            // only one tick.
            this.invalidateTicksWithKey.Add(key, tick);
        }

        public virtual void ThemeLoading(ResourceDictionary resources)
        {
            System.Diagnostics.Debug.WriteLine("ThemeLoading");
        }

        protected virtual void OnInitialized(ITypeCatalog typeCatalog)
        {
            System.Diagnostics.Debug.WriteLine("OnInitialized");
        }

        protected virtual void RegisterTypes(ITypeCatalog typeCatalog)
        {
            System.Diagnostics.Debug.WriteLine("RegisterTypes");
        }

        protected virtual void ConfigureMenu(List<Models.MenuItem> menu)
        {
        }

        ///<inheritdoc/>
        public T ResolveService<T>() where T : IApplicationService
        {
            try
            {
                // On failure, ApplicationOnError throws a CoreException only when a debugger is
                // attached; otherwise default(T) (null for service interfaces) is returned, which
                // is why SetupGlobalServicesAsync adds Fake fallbacks.
                return this.Container.ResolveService<T>();
            }
            catch (Exception ex)
            {
                this.ApplicationOnError(ex, Debugger.IsAttached, typeof(T).FullName);
            }

            return default(T);
        }

        ///<inheritdoc/>
        public T ResolveServiceAs<T>(Type type)
        {
            try
            {
                return this.Container.ResolveServiceAs<T>(type);
            }
            catch (Exception ex)
            {
                // Same failure handling as ResolveService, for a service looked up by a runtime
                // type and cast to T.
                this.ApplicationOnError(ex, Debugger.IsAttached, typeof(T).FullName);
            }

            return default(T);
        }

        ///<inheritdoc/>
        public IEnumerable<T> ResolveListOfServices<T>() where T : IApplicationService
        {
            try
            {
                return this.Container.ResolveListOfServices<T>();
            }
            catch (Exception ex)
            {
                this.ApplicationOnError(ex, Debugger.IsAttached, typeof(T).FullName);
            }

            // Without a debugger, a failed lookup gives an empty sequence rather than null.
            return Enumerable.Empty<T>();
        }

        ///<inheritdoc/>
        public T ResolveViewModel<T>(Type viewModelType) where T : ViewModels.ViewModel
        {
            try
            {
                return this.Container.ResolveViewModel<T>(viewModelType);
            }
            catch (Exception ex)
            {
                // Same failure handling for view models; without a debugger, a failed resolve
                // returns null to the caller.
                this.ApplicationOnError(ex, Debugger.IsAttached, typeof(T).FullName);
            }

            return default(T);
        }

        protected virtual void LogException(Exception ex, string message = "")
        {
            // A null exception is ignored, so LastException keeps its previous value.
            if (ex == null)
            {
                return;
            }

            this.LastException = ex;

            // write to console / device logs
            {
                var msg = new StringBuilder();
                msg.Append("\r\n");
                msg.Append("*************************************************************************");
                msg.AppendLine();
                // The message line is written only when message is not blank; CallOnInitialized
                // passes an empty string, so its entries have only the error line.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    msg.Append("Message: " + message);
                    msg.AppendLine();
                }
                msg.Append("Error: " + ex.GetFullMessage());
                msg.AppendLine();
                msg.Append("*************************************************************************");
                System.Diagnostics.Debug.WriteLine(msg.ToString());

                // Each logged exception is also sent to App Center crash reporting.
                AppCenterManager.LogToCrashes(ex);
            }
        }

        ///<inheritdoc/>
        public virtual async Task<bool> RunAsync<TArg>(TArg args)
        {
            bool userIsLoggedIn = false;
            // The loading dialog is disposed by the using block on both success and the thrown
            // failure below.
            using (UserDialogs.Instance.Loading(this.Translation.Translate("core_logging_in"), maskType: MaskType.Black))
            {
                //Check if there is net
                this.RefreshIsNotConnected();

                //Do Login
                userIsLoggedIn = await this.Session.OpenAsync(args);
                // A failed OpenAsync throws CoreException 1810, whose user message is the
                // translated text followed by the session's LastErrorMessage.
                if (userIsLoggedIn)
                {
                    //shoutldn`t be necessary
                    IInactivityService _InactivityService = this.ResolveService<IInactivityService>();
                    _InactivityService?.Start();
                    // Without a pending redirect, the view model named by
                    // FactoryConfig_Display_ViewModel_After_Login is opened.
                    if (Navigation.RedirectUri == null)
                    {
                        var info = this.ResolveService<IViewModelLocationProvider>().GetInfo(this.Config.FactoryConfig_Display_ViewModel_After_Login);
                        await this.Navigation.NavigateToAsync(info.GetTypeByName(), null);
                    }
                    else
                    {
                        await Navigation.NavigateToAsync(Navigation.RedirectUri, null);
                        // The redirect is cleared after use, so the next login goes to the default
                        // view model.
                        Navigation.RedirectUri = null;
                    }

                    // Push notification login handling runs only after navigation has finished.
                    PushNotificationSubscriber.Instance.OnLogin();
                }
                else
                {
                    throw new CoreException
                    {
                        Code = 1810,
                        UserMessage = this.Translation.Translate("core_1810") + " " + Session.LastErrorMessage
                    };
                }
            }
            return userIsLoggedIn;
        }

        ///<inheritdoc/>
        public virtual void Exit(int code)
        {
            // Runs on the main thread after Exit has returned, so the CoreException 1890 for a
            // failed CloseAsync is raised inside that action and not to Exit's caller.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                using (UserDialogs.Instance.Loading(this.Translation.Translate("logout"), maskType: MaskType.Black))
                {
                    IInactivityService _InactivityService = this.ResolveService<IInactivityService>();
                    // The inactivity service is stopped before the session closes, in reverse of
                    // RunAsync.
                    _InactivityService?.Stop();
                    if (await this.Session.CloseAsync())
                    {
                        // Builds the logout target from config plus the exit code as a query
                        // parameter; for example code 2 gives the configured view model name
                        // followed by "?", the exit code parameter name, "=2".
                        var uri = NavigationUriParser.Parse($"{this.Config.FactoryConfig_Display_ViewModel_After_Logout}?{Global.NAVIGATION_PARAMETERS_EXIT_CODE}={code}");
                        await this.Navigation.NavigateToAsync(uri);
                    }
                    else
                    {
                        throw new CoreException
                        {
                            Code = 1890,
                            UserMessage = this.Translation.Translate("core_1890")
                        };
                    }
                }
            });
        }
    }
}
