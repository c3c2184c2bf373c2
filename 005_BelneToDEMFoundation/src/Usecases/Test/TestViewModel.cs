/*
 * Backs a test page whose commands run a QR capture, push registration, token activation and
 * loading, and navigation to the web QR login. The constructor subscribes to the scan service's
 * OnScanResult event. Each result is turned into text and written to CapturedText on the main
 * thread. UnhookView removes that subscription again. GetProvisioning logs in with the test user
 * from App.Config, then posts to the provisioning API to obtain an activation code.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;
using System.Security.Principal;
using System.Net.Http;
using IdentityModel.Client;
using Xamarin.Essentials;
using BelneTo.Rest.ProvisioningAPI.DataContracts.Models;
using BelneTo.DEM.Foundation.Services;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.Common.Context;
using BelneTo.DEM.Foundation.Usecases.LoginToWebWithQR;
using BelneTo.DEM.Foundation.Usecases;

namespace BelneTo.DEM.Foundation.Usecases.Test
{
    public class TestViewModel : PageViewModel
    {
        protected IInstantPaymentWrapper serviceInstantPayment;
        private IApiClient apiClient;

        protected override string PageTitleKey
        {
            get { return "TestViewModel"; }
        }

        public TestViewModel(IApiClient apiClient)
        {
            this.apiClient = apiClient;

            // InitializeAsync returns this value, so initialization reports true unless it is
            // changed first.
            this.SampleProperty = true;

            // Listens for QR decode
            serviceInstantPayment = App.ResolveService<IInstantPaymentWrapper>();
            if (serviceInstantPayment != null)
            {
                // Removing the handler before adding it keeps this instance subscribed at most
                // once.
                serviceInstantPayment.OnScanResult -= ServiceInstantPayment_OnScanResult;
                serviceInstantPayment.OnScanResult += ServiceInstantPayment_OnScanResult;
            }
        }

        /// <summary>
        /// The transaction is converted on the thread that raised the event. Only the bound
        /// property assignment is marshalled to the main thread.
        /// </summary>
        private void ServiceInstantPayment_OnScanResult(object sender, ScanResultEventArgs args)
        {
            // Move to main thread to handle results
            var text = serviceInstantPayment.StringFromTransaction(args.transaction);
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                CapturedText = text;
            });
        }

        public Command CaptureQRCodeCommand { get; protected set; }
        public Command ActivateAndLoadCommand { get; protected set; }
        public Command LoadCommand { get; protected set; }
        public Command LoginToWebQRCommand { get; protected set; }

        public Command RegisterPushCommand { get; protected set; }

        /// <summary>
        /// Methods returning void are wrapped with CreateCommand and methods returning Task with
        /// CreateDelegateCommand.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            CaptureQRCodeCommand = this.CreateCommand(CaptureQRCode);
            ActivateAndLoadCommand = this.CreateDelegateCommand(ActivateAndLoad);
            LoadCommand = this.CreateDelegateCommand(LoadToken);
            LoginToWebQRCommand = this.CreateDelegateCommand(LoginToWebQR);
            RegisterPushCommand = this.CreateCommand(RegisterPush);
        }

        /// <summary>
        /// Waits synchronously on the SecureStorage read through Result. If no token is stored, the
        /// null value is passed to RegisterTokenForPush as is.
        /// </summary>
        protected virtual void RegisterPush()
        {
            IMTokenWrapper iMTokenWrapper = App.ResolveService<IMTokenWrapper>();
            var tokenTask = SecureStorage.GetAsync(Global.SECURESTORAGE_KEY_PUSH_NOTIFICATION_TOKEN);

            iMTokenWrapper.RegisterTokenForPush(tokenTask.Result);
        }

        /// <summary>
        /// Completes immediately with SampleProperty, which the constructor set to true.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult<bool>(this.SampleProperty);
        }

        public bool SampleProperty
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        public string CapturedText
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        public async override Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }

        

        /// <summary>
        /// Without an internet connection the method returns silently and nothing is activated.
        /// </summary>
        public async virtual Task ActivateAndLoad()
        {
            var connectivity = App.ResolveService<IConnectivity>();
            if (!connectivity.IsThereInternet)
            {
                return;
            }

            IMTokenWrapper iMTokenWrapper = App.ResolveService<IMTokenWrapper>();
            var pin = "<pin>";
            var clientId = "<client-id>";
            var code = "<activation-code>";
            await iMTokenWrapper.ActivateAndLoadAsync(clientId, code, pin);
        }

        /// <summary>
        /// Load runs synchronously. Its boolean result is wrapped in a completed task and not
        /// returned to the caller.
        /// </summary>
        public async virtual Task LoadToken()
        {
            IMTokenWrapper iMTokenWrapper = App.ResolveService<IMTokenWrapper>();
            var output = iMTokenWrapper.Load("<pin>");
            await Task.FromResult<bool>(output);
        }

        /// <summary>
        /// Navigation is resolved by view model type.
        /// </summary>
        public async virtual Task LoginToWebQR()
        {
            await this.NavigationService.NavigateToAsync<LoginToWebWithQRViewModel>();
        }

        /// <summary>
        /// Acquire provisioning code
        /// </summary>
        public async virtual Task<string> GetProvisioning()
        {
            // The identity endpoint, channel, channel secret, scope, API endpoint and test user
            // credentials all come from this configuration.
            IConfiguration config = App.Config;

            string username = config.FactoryConfig_Test_User;
            string password = config.FactoryConfig_Test_Pawd;

            var im = new IdentityManager(config.FactoryConfig_API_Identity_Endpoint,
                                         config.FactoryConfig_API_Channel,
                                         config.FactoryConfig_API_ChannelSecret);

            // Exchanges the test user's username and password for a token limited to the
            // configured scope.
            var tokenResponse = await im.LoginWithUsernamePasswordAsync(username, password, config.FactoryConfig_API_Scope);
            
            // The context attaches the access token and API base URL to the request sent below.
            var cic = new ClientInvocationContext
            {
                ApplicationAccessToken = tokenResponse.AccessToken,
                APIUrl = config.FactoryConfig_API_Endpoint
            };

            var activationCode = "";
            try
            {  
                // Resolves an IApiClient from App rather than using the injected field and posts
                // an empty body to the activation-codes path.
                var activationResponse = await App.ResolveService<IApiClient>().PostAsync<ActivationResponse, EmptyRequest>(new RequestData<EmptyRequest>(@"v1/provisioning/activation-codes", new EmptyRequest())
                                                                     {
                                                                         Context = cic
                                                                     });

                // If the response has no Data, the method returns null rather than an empty
                // string.
                activationCode = activationResponse.Data?.ActivationCode;
                return activationCode;
            }
            catch (Exception ex)
            {
                // Logs the failure, then rethrows with the original stack trace, so callers still
                // see the exception.
                App.Logger.LogAlways(ex);

                throw;
            }
        }


        /// <summary>
        /// Only starts the scan; the decoded result arrives later through OnScanResult.
        /// </summary>
        public virtual void CaptureQRCode()
        {
            serviceInstantPayment.CaptureQRCode();
        }

        /// <summary>
        /// Unsubscribing stops the scan service from holding and updating this view model once the
        /// view is unhooked.
        /// </summary>
        protected override void UnhookView()
        {
            base.UnhookView();
            if (serviceInstantPayment != null)
            {
                serviceInstantPayment.OnScanResult -= ServiceInstantPayment_OnScanResult;
            }
        }
    }
}
