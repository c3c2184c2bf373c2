/*
 * Signs in by mapping a short PIN to one of several configured test accounts and exchanging those
 * credentials for an access token through IdentityManager's username/password flow. SingInAsync
 * clears the stored access token, resolves the PIN via GetLoginData, then stores any new token in
 * the api client; SingOutAsync clears it again. Activation is simulated with a delay and a fixed
 * zero result. IsAuthenticated and LastErrorMessage expose the outcome to callers.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Foundation.Models;

namespace BelneTo.DEM.Foundation.Services
{
    public class DemoAuthenticationService : IAuthenticationService
    {
        protected readonly IApiClient apiClient;
        protected readonly IConfiguration configuration;
        protected readonly IDebugService debug;
        protected readonly IDeviceData deviceData;

        /// <summary>
        /// Starts as true, so a new instance counts as activated before ActivateAsync has run.
        /// </summary>
        public bool IsActivated { get; protected set; } = true;

        public DemoAuthenticationService(IApiClient apiClient, IDeviceData deviceData, IConfiguration configuration, IDebugService debug)
        {
            this.apiClient = Guard.ArgumentNotNull(apiClient, "apiClient");
            this.configuration = Guard.ArgumentNotNull(configuration, "configuration");
            this.debug = Guard.ArgumentNotNull(debug, "debug");
            // Unlike the other three dependencies, deviceData is not guarded and may be null; this
            // class never reads it.
            this.deviceData = deviceData;
        }

        public bool IsAuthenticated { get; protected set; }

        public string LastErrorMessage { get; protected set; }

        public virtual async Task<bool> SingInAsync<TLoginData>(TLoginData loginData)
        {
            // Reset first so that any early return or caught exception leaves the service signed
            // out.
            IsAuthenticated = false;
            try
            {
                // Clearing the stored token before the request means a failed attempt does not
                // leave an earlier session's token in the api client.
                apiClient.StoreApplicationAccessToken(string.Empty);
                // The login data is turned into its string form and used as the PIN, e.g. an int
                // 2222 becomes "2222"; a null reference here throws and is handled by the catch
                // below.
                var data = GetLoginData(loginData.ToString());
                // A PIN that GetLoginData does not recognise is reported as "Invalid pin" without
                // contacting the identity endpoint.
                if (data == null || !data.IsValid())
                {
                    LastErrorMessage = "Invalid pin";
                    return false;
                }

                // The configured timeout is in milliseconds, and the manager and its token client
                // are disposed when the block ends.
                using (var im = new IdentityManager(configuration.FactoryConfig_API_Identity_Endpoint,
                    configuration.FactoryConfig_API_Channel, configuration.FactoryConfig_API_ChannelSecret,
                    configuration.FactoryConfig_Connectivity_Cancel_After_InMilisec))
                {
                    var result = await im.LoginWithUsernamePasswordAsync(data.UserName, data.Password, configuration.FactoryConfig_API_Scope);
                    if (result != null && !result.IsError)
                    {
                        // A response without an error counts as authenticated only when it carries
                        // a non-blank access token, but the token is stored either way.
                        IsAuthenticated = !string.IsNullOrWhiteSpace(result.AccessToken);
                        apiClient.StoreApplicationAccessToken(result.AccessToken);
                    }
                    else if (!string.IsNullOrWhiteSpace(result?.Error))
                    {
                        // Only an error with non-blank text is logged and copied to
                        // LastErrorMessage; an error without text leaves the previous message in
                        // place.
                        debug.LogAlways("Authentication->Usn:" + data.UserName + " Scope:" + configuration.FactoryConfig_API_Scope);
                        debug.LogAlways(result?.Error, "Authentication");
                        LastErrorMessage = result.Error;
                    }

                    // An exception carried in the response replaces any error text with the full
                    // exception message.
                    if (result.Exception != null)
                    {
                        LastErrorMessage = result.Exception.GetFullMessage();
                        debug.LogAlways(result.Exception, "SingInAsync");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and become a false result instead of propagating to the
                // caller.
                debug.LogAlways(ex, null);
                IsAuthenticated = false;
            }

            return IsAuthenticated;
        }

        /// <summary>
        /// Returns credentials only for the three recognised PINs, each mapped to its own
        /// configured test user and password; a blank or any other PIN returns null.
        /// </summary>
        protected virtual LoginData GetLoginData(string pin)
        {
            if (string.IsNullOrWhiteSpace(pin))
            {
                return null;
            }

            var loginData = new LoginData(pin);
            if (pin == "2222")
            {
                loginData.UserName = configuration.FactoryConfig_Test_User;
                loginData.Password = configuration.FactoryConfig_Test_Pawd;
            }
            else if (pin == "1111")
            {
                loginData.UserName = configuration.FactoryConfig_Test_SME_User;
                loginData.Password = configuration.FactoryConfig_Test_SME_Pawd;
            }
            else if (pin == "3333")
            {
                loginData.UserName = configuration.FactoryConfig_Test_GLOBAL_User;
                loginData.Password = configuration.FactoryConfig_Test_GLOBAL_Pawd;
            }
            else
            {
                return null;
            }

            return loginData;
        }

        public virtual async Task<int> ActivateAsync<TRegisterData>(TRegisterData registerData)
        {
            // Waits two seconds, then returns 0; since 0 < 1000, IsActivated is set to true.
            await Task.Delay(2000);
            var result = 0;
            IsActivated = result < 1000;
            return result;
        }

        public virtual Task<bool> SingOutAsync()
        {
            // Sign-out is local only: it clears the flag and the stored token and reports success.
            IsAuthenticated = false;
            apiClient.StoreApplicationAccessToken(string.Empty);
            return Task.FromResult(true);
        }

        public virtual void SetInstanceName(string name)
        {
        }
    }
}
