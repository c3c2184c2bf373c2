/*
 * Receives Firebase push notifications and token refreshes through one process-wide instance built
 * in the static constructor. A refreshed token is saved to secure storage and kept in memory. It
 * is then sent to the backend, registered for the device when a user is logged in, otherwise
 * handed to the IMTokenWrapper. Received or opened notifications are flattened to string
 * dictionaries and handled on a background task. A MobileAppKey entry navigates to the parsed URI;
 * otherwise a body entry is shown as a toast. OnLogin resends the token, and InitializeAsync saves
 * the in-memory token again.
 */
using Acr.UserDialogs;
using BelneTo.DEM.Core.Services;
using Plugin.FirebasePushNotification;
using Plugin.FirebasePushNotification.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Prima i obradjuje poruke
    /// Obradjuje sve poruke koje stignu na uredjaj
    /// </summary>
    public sealed class PushNotificationSubscriber : IPushNotificationSubscriber
    {
        /// <summary>
        /// Set once by the static constructor and never replaced.
        /// </summary>
        private static readonly PushNotificationSubscriber _instance;
        private static readonly object pushNotificationSubscriberLock;
        private string lastUsedToken;

        static PushNotificationSubscriber()
        {
            pushNotificationSubscriberLock = new object();

            if (_instance == null)
            {
                _instance = new PushNotificationSubscriber();
            }
        }

        private PushNotificationSubscriber()
        {
            // Removing before adding leaves exactly one subscription of this handler.
            CrossFirebasePushNotification.Current.OnTokenRefresh -= Current_OnTokenRefresh;
            CrossFirebasePushNotification.Current.OnTokenRefresh += Current_OnTokenRefresh;
        }

        private void Current_OnTokenRefresh(object source, FirebasePushNotificationTokenEventArgs e)
        {
            // Kept in memory so OnLogin and InitializeAsync can reuse it without reading secure
            // storage.
            lastUsedToken = e.Token;

            // The handler returns at once; saving and registration finish later on the thread
            // pool, in that order.
            Task.Run(async () =>
            {
                await SecureStorage.SetAsync(Global.SECURESTORAGE_KEY_PUSH_NOTIFICATION_TOKEN, lastUsedToken);
                await TokenUpdate(lastUsedToken);
            });
        }

        private IApplication App => DEMApplication.Current;

        public static PushNotificationSubscriber Instance
        {
            get
            {
                lock (pushNotificationSubscriberLock) { return _instance; }
            }
        }
        
        public void OnError(string error)
        {
            App?.Device?.Log($"PushNotificationSubscriber.OnError: {error}");
        }
        public void OnOpened(NotificationResponse response)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            // Every value goes through ToString, so a null value throws here, before any
            // background work starts.
            foreach (var d in response.Data.Keys)
                data[d] = response.Data[d].ToString();

            // Handling runs on the thread pool and its result is discarded.
            Task.Run(async () => await OnMessageReceived(data));
        }

        public void OnReceived(IDictionary<string, object> parameters)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            foreach (var d in parameters.Keys)
                data[d] = parameters[d].ToString();

            Task.Run(async () => await OnMessageReceived(data));
        }

        private async Task<bool> OnMessageReceived(IDictionary<string, string> data)
        {
            if (App != null)
            {
                // MobileAppKey takes precedence: a message with both MobileAppKey and body only
                // navigates.
                if (data?.Keys?.Contains("MobileAppKey") == true)
                {
                    await App.Navigation.NavigateToAsync (NavigationUriParser.Parse(data["MobileAppKey"]));
                    return true;
                }

                if (data.Keys.Contains("body"))
                {
                    var message = data["body"];
                    return await App.Device.DisplayToastAsync(message, 0);
                }
            }

            return false;
        }

        public void OnLogin()
        {
            // On login the last refreshed token is sent again, because the earlier attempt may
            // have been skipped or registered without a session. With no refresh this session,
            // the token stored by an earlier one is sent.
            Task.Run(async () => await TokenUpdate(lastUsedToken = lastUsedToken ?? await SecureStorage.GetAsync(Global.SECURESTORAGE_KEY_PUSH_NOTIFICATION_TOKEN)));
        }


        /// <summary>
        /// Every path ends in false, and callers in this file discard the result. Exceptions are
        /// logged at Diagnostic level and not rethrown.
        /// </summary>
        private async Task<bool> TokenUpdate(string token)
        {
            try
            {
                // Registration only goes ahead once the main form is the app's MasterDetailPage;
                // otherwise the method returns false and does nothing.
                if (!(App.GetMainForm() is MasterDetailPage))
                    return false;

                var deviceData = App.ResolveService<IDeviceData>();
                var apiClient = App.ResolveService<IApiClient>();

                // A logged-in user's token is registered with the device data service, together
                // with the invocation context and the wrapper's GetSn value, which is null if no
                // wrapper resolves. Without a session, the token is passed to the wrapper instead.
                if (App.Session.UserIsLoggedIn)
                    await deviceData.RegisterOrUpdateAsync(apiClient.GetInvocationContext(), token, App.ResolveService<IMTokenWrapper>()?.GetSn());
                else
                {
                    var mtoken = App.ResolveService<IMTokenWrapper>();
                    mtoken?.RegisterTokenForPush(token);
                }
            }
            catch (Exception e) { App?.Logger?.Log(ADebugLevel.Diagnostic, "PushNotificationSubscriber.TokenUpdate", e, false); }

            return await Task.FromResult(false);
        }

        /// <summary>
        /// Writes to secure storage only when a token arrived this session; true means it was
        /// saved. The elapsed time goes to debug output.
        /// </summary>
        public async Task<bool> InitializeAsync()
        {
            bool output = false;
            var sw = System.Diagnostics.Stopwatch.StartNew();
            if (!string.IsNullOrWhiteSpace(lastUsedToken))
            {
                await SecureStorage.SetAsync(Global.SECURESTORAGE_KEY_PUSH_NOTIFICATION_TOKEN, lastUsedToken);
                output = true;
            }
            sw.Stop();
            System.Diagnostics.Debug.WriteLine("\r\nStopWatch ************** Push->InitializeAsync " + sw.ElapsedMilliseconds.ToString() + " **************");
            return await Task.FromResult(output);
        }
    }
}
