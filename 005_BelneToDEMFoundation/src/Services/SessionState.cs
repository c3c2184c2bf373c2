/*
 * Keeps the signed-in user's session: it signs in through the authentication service, loads the
 * identity profile, then runs a list of loader delegates concurrently. Each loader fetches one
 * kind of data through the API client and stores it in a dictionary keyed by type, which consumers
 * read back with GetData<T>. OpenAsync has to load the profile before the loaders start, because
 * they read UserId and write into User. CheckLoadedData then decides whether the login counts as
 * successful. A timer refreshes the mailbox summary every five minutes, and CloseAsync signs out,
 * saves the last-used account to local settings and clears all state.
 */
using System;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Concurrent;
//
using Xamarin.Forms;
//
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using IUserSettings = BelneTo.DEM.Core.IUserSettings;
using IUserSettingsProvider = BelneTo.DEM.Core.IUserSettingsProvider;
using UserSettings = BelneTo.Rest.DialogAPI.DataContracts.Models.Settings.UserSettings;
//
using BelneTo.Rest.Common;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.UriParams;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;
using EntitlementsAPI = BelneTo.Rest.EntitlementsAPI.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Settings;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.UriParams;
using Party = BelneTo.Rest.PartyAPI.DataContracts.Models.Party;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Foundation.Services
{
    /// <summary>
    /// Almost every member is virtual, so an app-specific session can replace individual loaders or
    /// checks while keeping the open and close flow.
    /// </summary>
    public class SessionState : ISessionState
    {
        #region protected members

        // Injections
        protected readonly IApiClient apiClient;
        protected readonly INavigationService navigationService;
        protected readonly IDeviceService device;
        protected readonly IConfiguration configuration;
        protected readonly IAuthenticationService authenticationService;
        protected readonly IConnectivity connectivity;
        protected readonly IDebugService debug;
        protected readonly IUserSettingsProvider userSettingsProvider;
        protected readonly IClientContactService clientContactService;
        protected readonly IApplicationProvider applicationProvider;

        // Domain specific members
        protected readonly ConcurrentDictionary<Type, object> activeSession;
        /// <summary>
        /// Used only by GetPictureAsync, which caches profile picture bytes per UserIndex.
        /// </summary>
        protected readonly ICache cache;

        /// <summary>
        /// Loader delegates that OpenAsync and ChangeCurrentUserAsync start together with
        /// Task.WhenAll. Their bool results are never inspected; success is judged afterwards by
        /// CheckLoadedData from what the loaders stored.
        /// </summary>
        protected List<Func<Task<bool>>> ssessionDataLoadTasks;

        /// <summary>
        /// Null until the first OpenAsync gets past the profile step, which is why OnResume,
        /// OnSleep and CloseAsync all use the null-conditional call.
        /// </summary>
        protected ITimerService refreshMailboxSummary;

        #endregion // protected members

        #region Constructors

        public SessionState(IApiClient apiClient, INavigationService navigationService, IDeviceService device,
            IUserSettingsProvider userSettingsProvider, IAuthenticationService authenticationService,
            IConnectivity connectivity, IConfiguration configuration, IDebugService debug,
            IClientContactService clientContactService,
            IApplicationProvider applicationProvider, ICache cache)
        {
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.navigationService = Guard.ArgumentNotNull(navigationService, nameof(navigationService));
            this.device = Guard.ArgumentNotNull(device, nameof(device));
            this.userSettingsProvider = Guard.ArgumentNotNull(userSettingsProvider, nameof(userSettingsProvider));
            this.authenticationService = Guard.ArgumentNotNull(authenticationService, nameof(authenticationService));
            this.connectivity = Guard.ArgumentNotNull(connectivity, nameof(connectivity));
            this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.applicationProvider = Guard.ArgumentNotNull(applicationProvider, nameof(applicationProvider));
            // Neither cache nor debug is guarded. Every debug call in this class uses the
            // null-conditional operator, so a missing debug service only drops log output.
            this.cache = cache;
            this.debug = debug;
            this.clientContactService = Guard.ArgumentNotNull(clientContactService, nameof(clientContactService));

            // Keys are the static type argument T, so List<Account>, Account and
            // DataObject<Account> are three separate entries.
            activeSession = new ConcurrentDictionary<Type, object>();

            // Index zero selects the first token instance and the first profile-picture cache
            // slot; see GetTokenName.
            UserIndex = 0;

            // All of these start at the same moment, so their completion order is not fixed. None
            // of them may rely on data another loader in this list stores during the same run.
            ssessionDataLoadTasks = new List<Func<Task<bool>>>()
            {
                ExecutePartyAsync,
                ExecuteWebUserSettingAsync,
                ExecuteGetMessageSummaryAsync,
                ExecuteGetaArrangementsAsync,
                ExecuteUserPictureAsync,
                ExecuteClientContactsAsync,
                ExecuteGetAllAuthorizedAccountsAsync,
                ExecuteGetCardListAsync,
                ExecuteActivityPermissionsAsync
            };
        }

        /// <summary>
        /// Added delegates run alongside the built-in loaders on every later OpenAsync and
        /// ChangeCurrentUserAsync. Their bool result is ignored like the others.
        /// </summary>
        public virtual void AddSessionDataLoadTask(Func<Task<bool>> sessionDataLoadTask)
        {
            ssessionDataLoadTasks.Add(sessionDataLoadTask);
        }

        #endregion // Constructors

        #region ISessionState implementation

        /// <summary>
        /// Becomes true only when OpenAsync or ChangeCurrentUserAsync finds the loaded data
        /// complete according to CheckLoadedData.
        /// </summary>
        public bool UserIsLoggedIn { get; protected set; } = false;

        /// <summary>
        /// Starts empty and receives the profile's customer number in ExecuteUserProfileAsync. For
        /// global users, OpenAsync replaces it with the first related party number.
        /// ChangeCurrentUserAsync sets it to the given value, and ClearAll sets it to null.
        /// </summary>
        public string UserId { get; protected set; } = "";

        /// <summary>
        /// Checks if registration has been executed. IsActivated method of <see cref="IAuthenticationService"/>
        /// </summary>
        /// <value><c>true</c> if user is activated; otherwise, <c>false</c>.</value>
        public bool UserIsRegistered
        {
            get
            {
                // The activation state belongs to a token instance, so the instance for the
                // current UserIndex is selected before the flag is read.
                authenticationService.SetInstanceName(GetTokenName());
                return authenticationService.IsActivated;
            }
        }

        /// <summary>
        /// Registers user for <typeparamref name="TRegisterData"/> provided. Executes following method 
        /// ActivateAsync of <see cref="IAuthenticationService"/>. 
        /// Returns result from akcivation.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="registerData">Register data.</param>
        /// <typeparam name="TRegisterData">The 1st type parameter.</typeparam>
        public virtual async Task<int> RegisterAsync<TRegisterData>(TRegisterData registerData)
        {
            string name = GetTokenName();
            // Registration data that names its own token instance overrides the default
            // app-id-plus-index name.
            if (registerData is BelneTo.DEM.Core.ITokenNameProvider tokenNameProvider)
            {
                name = tokenNameProvider.GetTokenName();
            }
            authenticationService.SetInstanceName(name);
            int returnVal = await authenticationService.ActivateAsync(registerData);
            // The service's last error is copied whether activation succeeded or not, so
            // LastErrorMessage may hold a message from an earlier call.
            if (authenticationService is IErrorSource errorSource)
            {
                LastErrorMessage = errorSource.LastErrorMessage;
            }

            return returnVal;
        }

        /// <summary>
        /// Occurs when user is logged in property changes. Convinience method for Sending/Receiving messages
        /// </summary>
        public event EventHandler<bool> UserIsLoggedInChange;

        /// <summary>
        /// Gets the data by type. Returns null if no type data found
        /// </summary>
        /// <returns>The data.</returns>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public virtual T GetData<T>() where T : class
        {
            // A missing key leaves data null, and the "as" cast also yields null if the stored
            // object is not a T, so callers get null rather than an exception.
            activeSession.TryGetValue(typeof(T), out object data);
            return data as T;
        }

        /// <summary>
        /// Sets the data as singleton type of type provided
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="data">Data.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public virtual async Task<bool> SetDataAsync<T>(T data) where T : class
        {
            // Loaders that do "return await SetDataAsync(await GetXAsync())" report failure this
            // way when the API returned no data.
            if (data == null)
            {
                return false;
            }

            // AddOrUpdate replaces any earlier value stored for the same type. The dictionary is
            // concurrent, so parallel loaders can write at once.
            await Task.Factory.StartNew(() =>
            {
                activeSession.AddOrUpdate(typeof(T), data, (key, oldValue) => data);
            });

            return true;
        }

        /// <summary>
        /// Refersh data by TType that implements refresh.
        /// </summary>
        /// <returns>The data async.</returns>
        /// <typeparam name="TType">The 1st type parameter.</typeparam>
        public virtual async Task<bool> RefershDataAsync<TType>() where TType : class
        {
            // Only the mailbox summary can be refreshed. For any other type nothing is reloaded
            // and true is returned.
            if (typeof(TType).FullName == typeof(MailboxSummary).FullName)
            {
                return await ExecuteGetMessageSummaryAsync();
            }
            return await Task.FromResult(true);
        }

        public AuthenticatedUser User { get; protected set; }

        /// <summary>
        /// Raises the resume event. Resumes any activity on the application
        /// </summary>
        public virtual void OnResume()
        {
            // Restarts the mailbox refresh timer paused by OnSleep; it does nothing before the
            // first login.
            refreshMailboxSummary?.Start();
        }

        /// <summary>
        /// Raises the sleep event. Pauses any activity on the application
        /// </summary>
        public virtual void OnSleep()
        {
            refreshMailboxSummary?.Stop();
        }

        /// <summary>
        /// Executes logout procedure, closes the session of client
        /// </summary>
        /// <returns>The async.</returns>
        public virtual async Task<bool> CloseAsync()
        {
            bool result = false;

            // The timer is stopped even when no user is logged in, so a session that failed
            // CheckLoadedData also stops refreshing.
            refreshMailboxSummary?.Stop();

            if (UserIsLoggedIn)
            {
                try
                {
                    // Settings are saved only after a successful sign-out. An exception is logged
                    // and swallowed, and the method then returns false.
                    result = await authenticationService.SingOutAsync();
                    if (result)
                    {
                        SaveUserSettings();
                    }
                }
                catch (Exception ex)
                {
                    debug?.LogAlways(ex);
                }
            }

            // Runs on every path, so the local session is cleared even when sign-out failed or
            // nobody was logged in.
            ClearAll();

            return result;
        }

        /// <summary>
        /// Not set in this class; SaveUserSettings persists whatever value callers have assigned.
        /// </summary>
        public int UserVisit { get; set; }

        protected virtual void SaveUserSettings()
        {
            // Reads the DataObject<Account> entry, not the plain Account that SetFirstAccountAsync
            // stores. If nothing stored that wrapper, no preferences are written.
            DataObject<Account> auth = GetData<DataObject<Account>>();

            if (auth != null && auth.HasValue())
            {
                // Preferences are keyed by application id and UserId, so this must run before
                // ClearAll sets UserId to null.
                IUserSettings preferences = userSettingsProvider.Get(applicationProvider.Current.ApplicationId, UserId);
                preferences.AddOrUpdate(Global.USER_SETTINGS_KEY_LAST_USED_ACCOUNT_NUMBER, auth.Value.AccountNumber);
                preferences.AddOrUpdate(Global.USER_SETTINGS_KEY_LAST_USED_ACCOUNT_KIND, auth.Value.Kind);
                preferences.AddOrUpdate(Global.USER_SETTINGS_KEY_LAST_USED_ACCOUNT_CURRENCY, auth.GetProperty<string>("ActiveCurrency"));
                preferences.AddOrUpdate(Global.USER_SETTINGS_KEY_USER_VISIT, UserVisit);
            }
        }

        /// <summary>
        /// Clears all the session data
        /// </summary>
        protected virtual void ClearAll()
        {
            // Set before the event is raised so that handlers receive false.
            UserIsLoggedIn = false;
            device?.CloseAll();

            try
            {
                if (UserIsLoggedInChange != null)
                {
                    // Unlike OpenAsync, this raises the event synchronously on the caller's
                    // thread.
                    UserIsLoggedInChange(this, UserIsLoggedIn);
                }
            }
            catch (Exception ex)
            {
                debug?.Log(ADebugLevel.HIGH, "SessionState->ClearAll", ex);
            }
            finally
            {
                // In finally, so identity and cached data are cleared even if an event handler
                // throws.
                UserId = null;
                User = null;
                activeSession.Clear();
            }
        }

        /// <summary>
        /// Holds the reason for the most recent failure in opening, registering or checking data.
        /// It is not reset on success.
        /// </summary>
        public string LastErrorMessage { get; protected set; }

        public virtual async Task<bool> OpenAsync<TLoginData>(TLoginData pin)
        {
            // A second open while logged in is refused; callers must CloseAsync first.
            if (UserIsLoggedIn)
            {
                LastErrorMessage = "User alerady logged In";
                debug?.LogAlways(new CoreException(LastErrorMessage) { Code = 2341 });
                return false;
            }

            try
            {
                // Resets state and cancels outstanding requests so that responses from an earlier
                // session cannot land in the new one.
                UserIsLoggedIn = false;
                activeSession.Clear();
                RequestService.CancelAll();

                authenticationService.SetInstanceName(GetTokenName());

                // Only after sign-in succeeds is the profile loaded. An inactive or missing
                // profile stops here with error code 2353.
                if (await authenticationService.SingInAsync(pin))
                {
                    if (await ExecuteUserProfileAsync())
                    {
                        if (!IsGlobalUser)
                        {
                            // ConfigureAwait(false) lets the rest of the method continue on a pool
                            // thread, which is why the login event is later posted to the main
                            // thread.
                            await Task.WhenAll(ssessionDataLoadTasks.Select(x => x.Invoke())).ConfigureAwait(false);
                            UserIsLoggedIn = CheckLoadedData();
                        }
                        else
                        {
                            // A global user's own number is not used for data. UserId is switched
                            // to the first related party, and if no relationship exists
                            // UserIsLoggedIn stays false.
                            if (await ExecutePartyRelationshipAsync())
                            {
                                PartyRelationship first = GetData<List<PartyRelationship>>()?.FirstOrDefault();
                                if (first != null)
                                {
                                    UserId = first.ToParty.Number;
                                    await Task.WhenAll(ssessionDataLoadTasks.Select(x => x.Invoke())).ConfigureAwait(false);
                                    UserIsLoggedIn = CheckLoadedData();
                                }
                            }
                        }

                        // The timer is created whenever the profile step succeeded, whatever
                        // CheckLoadedData returned. The callback stops the timer as soon as a
                        // refresh gets no summary back.
                        refreshMailboxSummary = device.StartTimer("refreshMailboxSummary", TimeSpan.FromMinutes(5), async () =>
                        {
                            if (!await RefershDataAsync<MailboxSummary>())
                            {
                                refreshMailboxSummary.Stop();
                            }
                        },
                                                               true);
                        refreshMailboxSummary.Start();
                    }
                    else
                    {
                        LastErrorMessage = "Execute User profile failed";
                        debug?.LogAlways(new CoreException(LastErrorMessage) { Code = 2353 });
                        UserIsLoggedIn = false;
                    }
                }
                else
                {
                    if (authenticationService is IErrorSource errorSource)
                    {
                        LastErrorMessage = $"Authentication failed: {errorSource.LastErrorMessage}";
                    }
                    else
                    {
                        LastErrorMessage = $"Authentication failed!";
                    }
                    debug?.LogAlways(new CoreException(LastErrorMessage) { Code = 2352 });
                    UserIsLoggedIn = false;
                }

                // A failed login discards anything the loaders managed to store.
                if (!UserIsLoggedIn)
                {
                    activeSession.Clear();
                }
                else
                {
                    // The event is posted, so OpenAsync can return true before handlers have run.
                    // Handler exceptions are logged and do not reach the caller.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            if (UserIsLoggedInChange != null)
                            {
                                UserIsLoggedInChange(this, UserIsLoggedIn);
                            }
                        }
                        catch (Exception ex)
                        {
                            debug?.LogAlways(ex);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, its message kept and passed to the device for handling.
                // The method then returns whatever UserIsLoggedIn held at that moment.
                debug?.LogAlways(ex);
                LastErrorMessage = ex.Message;
                await device.HandleExceptionAsync(ex);
            }

            return UserIsLoggedIn;
        }

        /// <summary>
        /// Login needs three things: a Party, at least one arrangement, and at least one account
        /// whose Status is not exactly "closed". For example, two accounts both "closed" fail with
        /// "There is no accounts!". The first missing item sets LastErrorMessage.
        /// </summary>
        protected virtual bool CheckLoadedData()
        {
            Party party = GetData<Party>();
            if (party == null)
            {
                LastErrorMessage = $"There is no party data!";
                debug?.Log(ADebugLevel.MEDIUM, LastErrorMessage);
                return false;
            }
            ArrangementList arrangementList = GetData<ArrangementList>();
            if (arrangementList == null || arrangementList.Items == null || !arrangementList.Items.Any())
            {
                LastErrorMessage = $"There is no arrangements!";
                debug?.Log(ADebugLevel.MEDIUM, LastErrorMessage);
                return false;
            }
            List<Account> Accounts = GetData<List<Account>>();
            if (Accounts == null || !Accounts.Any() || !Accounts.Where(x => x.Status != "closed").Any())
            {
                LastErrorMessage = $"There is no accounts!";
                debug?.Log(ADebugLevel.MEDIUM, LastErrorMessage);
                return false;
            }

            return true;
        }

        protected bool IsGlobalUser { get; set; }

        /// <summary>
        /// Also fills UserId, stores the profile and builds User. The parallel loaders depend on
        /// all three.
        /// </summary>
        protected virtual async Task<bool> ExecuteUserProfileAsync()
        {
            IsGlobalUser = false;
            User profile = await GetUserProfileAsync();

            // A blank configured prefix disables global users. With prefix "G", customer number
            // "G123" marks a global user and "123" does not.
            if (!String.IsNullOrWhiteSpace(configuration.FactoryConfig_API_Global_Customer_Prefix) && profile?.CustomerNumber?.StartsWith(configuration.FactoryConfig_API_Global_Customer_Prefix) == true)
            {
                IsGlobalUser = true;
            }

            // A null profile leaves UserId null, and SetDataAsync then stores nothing. User is
            // still created, with every field null.
            UserId = profile?.CustomerNumber;
            await SetDataAsync(profile);

            User = GetUserFromResult(profile);

            return IsUserActivated(profile);
        }

        protected virtual bool IsUserActivated(User profile)
        {
            bool result = false;
            if (profile != null)
            {
                // Only the exact strings "active" and "0" count as active. Any other status logs
                // error 2361, and a missing profile logs error 2371.
                result = profile.Status == "active" || profile.Status == "0";
                if (!result)
                {
                    LastErrorMessage = $"User is not active!";
                    debug?.LogAlways(new CoreException(LastErrorMessage) { Code = 2361 });
                }
            }
            else
            {
                LastErrorMessage = $"User Profile is not loaded.";
                debug?.LogAlways(new CoreException(LastErrorMessage) { Code = 2371 });
            }

            return result;
        }

        protected virtual async Task<User> GetUserProfileAsync()
        {
            // On an error the response's Data is returned as is, which callers treat as no
            // profile.
            ResponseData<User> up = await apiClient.GetAsync<User, object>(new RequestData<object>("v1/identity/me", null));
            LogApiResult(up);

            return up.Data;
        }

        /// <summary>
        /// An API result error is checked first, so when both are present only that one is logged.
        /// </summary>
        protected virtual void LogApiResult(ResponseData data)
        {
            if (data.HasApiResultError())
            {
                debug?.Log(ADebugLevel.MEDIUM, "Session.LogApiResult.ApiError", data.ApiResultError);
            }
            else if (data.HasError())
            {
                debug?.Log(ADebugLevel.MEDIUM, "Session.LogApiResult.Expeption", data.LastError);
            }
        }

        protected virtual async Task<bool> ExecutePartyRelationshipAsync()
        {
            // UserId is URL-encoded before it is used as the party number.
            var partyRelationships = await apiClient.GetAsync<List<PartyRelationship>, PartiesRelationshipGetListUriParams>(new RequestData<PartiesRelationshipGetListUriParams>(
                            "v1/party/parties/{party-number}/relationships",
                            new PartiesRelationshipGetListUriParams
                            {
                                PartyNumber = WebUtility.UrlEncode(UserId)
                            }
                        ));
            LogApiResult(partyRelationships);
            if (partyRelationships.HasData())
            {
                // The result is that of SetDataAsync, which here is always true because data is
                // present.
                return await SetDataAsync(partyRelationships.Data);
            }

            return false;
        }

        protected virtual async Task<bool> ExecuteWebUserSettingAsync()
        {
            // The result reports only whether settings arrived; storing to local preferences is a
            // side effect.
            var userSettings = await apiClient.GetAsync<List<UserSettings>>($"v1/dialog/fxWeb/settings/{UserId}", false);
            LogApiResult(userSettings);
            if (userSettings.HasData())
            {
                await SetDataAsync(userSettings.Data);

                // Settings are copied into the local preferences only when freshly fetched, so
                // cached responses do not rewrite them.
                if (!userSettings.FromCache)
                {
                    IUserSettings preferences = userSettingsProvider.Get(applicationProvider.Current.ApplicationId, UserId);
                    preferences.Update(userSettings.Data);
                }
            }

            return userSettings.HasData();
        }

        protected virtual async Task<bool> ExecutePartyAsync()
        {
            Party party = await GetPartyAsync(UserId);
            // For a party with the global prefix, the relationship list is stored as well. It is
            // taken from the party itself or, if that list is empty, fetched separately.
            if (!String.IsNullOrWhiteSpace(configuration.FactoryConfig_API_Global_Customer_Prefix) && party?.PartyNumber?.StartsWith(configuration.FactoryConfig_API_Global_Customer_Prefix) == true)
            {
                if (party.Relationships == null || !party.Relationships.Any())
                {
                    // Execute get relationships
                    var relationships = await apiClient.GetAsync<List<PartyRelationship>, PartiesRelationshipGetListUriParams>(new RequestData<PartiesRelationshipGetListUriParams>(
                                        "v1/party/parties/{party-number}/relationships",
                                        new PartiesRelationshipGetListUriParams
                                        {
                                            PartyNumber = WebUtility.UrlEncode(party.PartyNumber)
                                        }
                                    ));
                    LogApiResult(relationships);
                    if (relationships.HasData())
                    {
                        await SetDataAsync(relationships.Data);
                    }
                }
                else
                {
                    await SetDataAsync(party.Relationships);
                }
            }

            // Individual details are copied onto User. User is non-null here because the profile
            // step ran before this loader.
            if (party is Individual)
            {
                // Picks the first contact point whose Method contains "postal"; its address is
                // used only when it is a PostalAddress.
                ContactPoint contactPoint = party?.ContactPoints?.FirstOrDefault(contact => contact?.Method?.Contains("postal") == true);
                Individual individual = party as Individual;
                User.Gender = individual?.Gender;
                User.DateOfBirth = individual?.BirthDate.FormatDate();
                User.Country = party?.CountryOfResidence;
                User.Url = party?.ProfileImageUrl;

                PostalAddress pa = contactPoint?.Address as PostalAddress;
                // Street "Main" and number "5" give "Main 5". If both are missing the result is "
                // ", which trims to empty and stores null. The untrimmed text is stored otherwise,
                // so a missing number leaves "Main ".
                string address = $"{pa?.Street} {pa?.StreetNumber}";
                if (address != null)
                {
                    User.Address = address.Trim().IsNotNullOrEmpty() ? address : null;
                }
                User.City = pa?.Locality;
                User.PostalCode = pa?.PostalCode;
            }

            // Returns false when no party arrived, which CheckLoadedData then reports as a
            // failure.
            return await SetDataAsync(party);
        }

        protected virtual async Task<bool> ExecuteClientContactsAsync()
        {
            // The client contact service keeps its own data; nothing is added to this session's
            // dictionary.
            return await clientContactService.GetDataAsync();
        }

        protected virtual async Task<bool> ExecuteActivityPermissionsAsync()
        {
            return await SetDataAsync(await GetActivityPermissionsAsync());
        }

        protected virtual async Task<List<ActivityPermission>> GetActivityPermissionsAsync()
        {
            ResponseData<List<ActivityPermission>> result = await apiClient.GetAsync<List<ActivityPermission>, ActivityPermissionsGetListUriParams>(
                new RequestData<ActivityPermissionsGetListUriParams>("v1/entitlements/me/activity-permissions",
                    new ActivityPermissionsGetListUriParams { }
                    )
                );

            LogApiResult(result);

            return result.Data;
        }

        protected virtual async Task<bool> ExecuteGetCardListAsync()
        {
            return await SetDataAsync(await GetCardListAsync());
        }

        protected virtual async Task<IssuedDeviceList> GetCardListAsync()
        {
            // Card statuses come from a comma-separated setting: "a,b" gives ["a","b"]. Parts are
            // not trimmed.
            ResponseData<IssuedDeviceList> result = await apiClient.GetAsync<IssuedDeviceList, IssuedDevicesGetListUriParams>(
                new RequestData<IssuedDevicesGetListUriParams>("v1/device/issued-devices", new IssuedDevicesGetListUriParams
                {
                    CardStatuses = new List<string>(configuration.FactoryConfig_Get_Card_Statuses.Split(',')),
                }));
            LogApiResult(result);

            return result.Data;
        }

        protected virtual async Task<bool> ExecuteGetAllAuthorizedAccountsAsync()
        {
            return await SetDataAsync(await GetAllAuthorizedAccountsAsync());
        }

        protected virtual async Task<AuthorizedAccountList> GetAllAuthorizedAccountsAsync()
        {
            // Service code "all" asks for accounts across every service.
            ResponseData<AuthorizedAccountList> result = await apiClient.GetAsync<AuthorizedAccountList, AuthorizedAccountsGetUriParams>(
                new RequestData<AuthorizedAccountsGetUriParams>("v1/entitlements/me/authorized-accounts/{service-code}",
                                                                new AuthorizedAccountsGetUriParams { ServiceCode = "all" }));

            LogApiResult(result);

            return result.Data;
        }

        protected virtual async Task<bool> ExecuteUserPictureAsync()
        {
            if (this.User == null)
            {
                return false;
            }

            // An existing picture is kept, so only the first load after creating User fetches it.
            if (this.User.Picture != null)
            {
                return true;
            }

            byte[] profilePicture = null;
            User profile = GetData<User>();
            // Reads the profile stored by ExecuteUserProfileAsync before the loaders started.
            // Without a picture URL the picture is set to null.
            if (profile != null && !String.IsNullOrWhiteSpace(profile.ProfilePictureUrl))
            {
                profilePicture = await GetPictureAsync(UserId, profile.ProfilePictureUrl);
            }
            this.User.Picture = profilePicture;

            // Returns true even without a picture, so a missing image never fails the login.
            return true;
        }

        protected virtual async Task<Party> GetPartyAsync(string partyNumber)
        {
            ResponseData<Party> result = await apiClient.GetAsync<Party, PartiesGetUriParams>(
                new RequestData<PartiesGetUriParams>("v1/party/parties/{party-number}", new PartiesGetUriParams() { PartyNumber = partyNumber }));

            LogApiResult(result);

            return result.Data;
        }

        /// <summary>
        /// Loads the mailbox summary from server. Executes GetMailboxSummaryAsync
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> ExecuteGetMessageSummaryAsync()
        {
            // Also used by the refresh timer through RefershDataAsync; a false result there stops
            // the timer.
            return await SetDataAsync(await GetMailboxSummaryAsync());
        }

        protected virtual async Task<bool> ExecuteGetaArrangementsAsync()
        {
            ArrangementList arrangements = await GetArrangementListAsync(UserId);

            // Takes the first account number of each arrangement, drops blanks and removes
            // duplicates. Arrangements holding [A1], [A1] and no account give ["A1"].
            List <string> accList = arrangements?.Items?.Select(x => x.Accounts?.FirstOrDefault()?.AccountNumber).Where(s => !String.IsNullOrWhiteSpace(s)).Distinct().ToList();

            List<Account> acc = await GetAccountListAsync(accList);

            int first = await SetFirstAccountAsync(accounts: acc);

            // Both lists are stored only after the default account has been chosen.
            await Task.WhenAll(this.SetDataAsync(acc), this.SetDataAsync(arrangements)).ConfigureAwait(false);

            // Empty lists still count as success here; CheckLoadedData rejects them afterwards.
            return acc != null && arrangements != null;
        }

        /// <summary>
        /// Looks up the settings entry for the given scope and returns the account matching its
        /// DefaultAccount. It returns null when the scope, settings, a matching entry or the
        /// account list is missing.
        /// </summary>
        public virtual Rest.AccountDataAPI.DataContracts.Models.Account GetDefaultAccount(string scopeName, List<Rest.AccountDataAPI.DataContracts.Models.Account> accounts = null)
        {
            List<Rest.DialogAPI.DataContracts.Models.Settings.UserSettings> settings = GetData<List<Rest.DialogAPI.DataContracts.Models.Settings.UserSettings>>();
            // Callers can pass a list that is not stored yet, as SetFirstAccountAsync does.
            if (accounts == null)
            {
                accounts = GetData<List<Rest.AccountDataAPI.DataContracts.Models.Account>>();
            }
            if (accounts == null)
            {
                return null;
            }

            if (!String.IsNullOrWhiteSpace(scopeName) && settings != null && settings.Where(t => t.ScopeName == scopeName).Any())
            {
                Rest.DialogAPI.DataContracts.Models.Settings.UserSettings found = settings.Where(t => t.ScopeName == scopeName).First();
                Rest.AccountDataAPI.DataContracts.Models.Account selAccount = accounts.Where(a => a.AccountNumber.IsTheSameAccount(found.DefaultAccount)).FirstOrDefault();
                return selAccount;
            }
            return null;
        }

        /// <summary>
        /// Chooses and stores the current Account. The order is: the web-settings default for
        /// "/Home/Accounts", then the last-used account from local preferences, then the first
        /// account. It returns -1 when there are no accounts.
        /// </summary>
        protected virtual async Task<int> SetFirstAccountAsync(List<Account> accounts)
        {
            int index = -1;
            if (accounts == null || !accounts.Any())
            {
                return index;
            }

            var settings = GetData<List<UserSettings>>();
            Account selectedAccount = GetDefaultAccount("/Home/Accounts", accounts);

            // When the web-settings default was found, index stays -1 even though that account is
            // stored.
            if (selectedAccount == null)
            {
                IUserSettings preferences = userSettingsProvider?.Get(applicationProvider.Current.ApplicationId, UserId);
                selectedAccount = accounts.First();
                index = 0;
                if (preferences != null && preferences.ContainsKey(Global.USER_SETTINGS_KEY_LAST_USED_ACCOUNT_NUMBER))
                {
                    // Get user saved acount or first free
                    string lastUsedAccount = preferences.Get(Global.USER_SETTINGS_KEY_LAST_USED_ACCOUNT_NUMBER, string.Empty);
                    if (!String.IsNullOrWhiteSpace(lastUsedAccount) && accounts != null)
                    {
                        string kind = preferences.Get(Global.USER_SETTINGS_KEY_LAST_USED_ACCOUNT_KIND, string.Empty);
                        // Both kind and number must match. For example, saved number X with kind
                        // "current" matching accounts[2] gives index 2, and without a match the
                        // first account is kept.
                        var account = accounts.Where(a => a.Kind == kind && a.AccountNumber.IsTheSameAccount(lastUsedAccount)).FirstOrDefault();
                        if (account != null)
                        {
                            selectedAccount = account;
                            index = accounts.IndexOf(account);
                        }
                    }
                }
            }
            await SetDataAsync(selectedAccount);
            return index;
        }

        /// <summary>
        /// Get list of accounts
        /// </summary>
        /// <param name="accList"></param>
        /// <returns></returns>
        protected virtual async Task<List<Account>> GetAccountListAsync(List<string> accList)
        {
            // The account numbers go as a filter; a null list is passed through unchanged.
            ResponseData<List<Account>> result = await apiClient.GetAsync<List<Account>, AccountsGetListUriParams>(
                    new RequestData<AccountsGetListUriParams>("v1/account-data/accounts",
                        new AccountsGetListUriParams
                        {
                            Accounts = accList
                        })
                    );

            LogApiResult(result);

            return result.Data;
        }

        /// <summary>
        /// Gets the arrangement list from server
        /// </summary>
        /// <returns>The arrangement list async.</returns>
        protected virtual async Task<ArrangementList> GetArrangementListAsync(string userId)
        {
            List<string> kinds = null;
            List<string> roleKinds = null;
            List<string> statuses = null;
            // Each blank setting leaves its filter null. "a,b" becomes a two-item list.
            string arrangementKinds = configuration.FactoryConfig_Get_Arrangement_Kinds;
            if (!String.IsNullOrWhiteSpace(arrangementKinds))
            {
                kinds = new List<string>(arrangementKinds.Split(','));
            }
            string arrangementRoleKinds = configuration.FactoryConfig_Get_Arrangement_Role_Kinds;
            if (!String.IsNullOrWhiteSpace(arrangementRoleKinds))
            {
                roleKinds = new List<string>(arrangementRoleKinds.Split(','));
            }
            string arrangementStatuses = configuration.FactoryConfig_Get_Arrangement_Statuses;
            if (!String.IsNullOrWhiteSpace(arrangementStatuses))
            {
                statuses = new List<string>(arrangementStatuses.Split(','));
            }

            var arrangementsGetListUriParams = new ArrangementsGetListUriParams
            {
                CustomerId = userId,
                Kinds = kinds,
                RoleKinds = roleKinds,
                Statuses = statuses
            };

            ResponseData<ArrangementList> result = await apiClient.GetAsync<ArrangementList, ArrangementsGetListUriParams>(
                new RequestData<ArrangementsGetListUriParams>("v1/arrangement/arrangements", arrangementsGetListUriParams));

            LogApiResult(result);

            return result.Data;
        }

        protected virtual async Task<MailboxSummary> GetMailboxSummaryAsync()
        {
            // Statuses come from a comma-separated setting; parts are not trimmed.
            List<string> statuses = new List<string>(configuration.FactoryConfig_Get_Mailbox_Message_Summary_Statuses.Split(','));
            MailboxMessagesSummaryGetUriParams rq = statuses == null || !statuses.Any() ?
                                                    new MailboxMessagesSummaryGetUriParams() :
                                                    new MailboxMessagesSummaryGetUriParams() { Statuses = statuses };

            ResponseData<MailboxSummary> result = await apiClient.GetAsync<MailboxSummary, MailboxMessagesSummaryGetUriParams>(
                    new RequestData<MailboxMessagesSummaryGetUriParams>("v1/correspondence/me/messages/summary", rq));

            LogApiResult(result);

            return result.Data;
        }

        public virtual async Task<byte[]> GetPictureAsync(string customerId, string imageUrl)
        {
            // The cache key is per UserIndex, not per customer, and a hit skips the download
            // entirely.
            if (cache.TryGetValue(Global.CACHE_KEY_USER_PROFILE_PICTURE + UserIndex.ToString(), out byte[] picture))
            {
                return picture;
            }

            ResponseData<byte[]> result = await apiClient.GetByteArrayAsync($"v1/content/{configuration.FactoryConfig_Get_Content_Folder}/documents/{imageUrl}/");

            LogApiResult(result);

            if (result.HasData())
            {
                // Only successful downloads are cached, for 30 days.
                cache.AddOrUpdate(Global.CACHE_KEY_USER_PROFILE_PICTURE + UserIndex.ToString(), result.Data, TimeSpan.FromDays(30));
            }
            return result.Data;
        }

        protected virtual AuthenticatedUser GetUserFromResult(User profile)
        {
            // A null profile produces a user object with every field null.
            AuthenticatedUser result = new AuthenticatedUser()
            {
                Id = profile?.CustomerNumber,
                Email = profile?.Email,
                Name = profile?.Username,
                FirstName = profile?.FirstName,
                LastName = profile?.LastName,
                PhoneNumber = profile?.PhoneNumber,
                LastLogin = profile?.LastLogin
            };
            return result;
        }

        public virtual async Task<bool> ChangeCurrentUserAsync(string parametar)
        {
            // Switches the loaded data to another party without signing in again. Only the signed-in
            // profile and the party relationships are kept; all other data is cleared before reloading.
            User profile = GetData<User>();
            List<PartyRelationship> relationships = GetData<List<PartyRelationship>>();
            activeSession.Clear();
            await SetDataAsync(profile);
            await SetDataAsync(relationships);
            // The loaders read UserId, so it must be set before they start.
            UserId = parametar;
            await Task.WhenAll(ssessionDataLoadTasks.Select(x => x.Invoke())).ConfigureAwait(false);
            // No UserIsLoggedInChange event is raised here, and the refresh timer is left as it
            // was.
            UserIsLoggedIn = CheckLoadedData();
            return UserIsLoggedIn;
        }

        /// <summary>
        /// Selects the token instance and the picture cache slot, letting more than one user be
        /// registered on one device.
        /// </summary>
        public int UserIndex { get; set; }

        public virtual string GetTokenName()
        {
            // Appends the index to the application id: id "shop" with UserIndex 1 gives "shop1".
            return $"{applicationProvider.Current.ApplicationId}{UserIndex}";
        }
        #endregion // ISessionState implementation
    }
}
