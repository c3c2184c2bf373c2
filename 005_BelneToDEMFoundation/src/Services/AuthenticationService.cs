/*
 * Signs a user in against an identity endpoint with a username and password, keeps the resulting
 * access token in the shared API client, and tracks whether the user is signed in. Sign-in and
 * sign-out both clear the stored token first, so the API client never keeps a token from an
 * earlier session. Activation is reported as done from construction onward. Failures are logged
 * through the debug service instead of being thrown to the caller.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Foundation.Models;
using BelneTo.Rest.Common.Context;
using IdentityModel.Client;
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.Foundation.Services
{
    /// <summary>
    /// Implementation for the IAuthenticationService.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        #region Fields

        private readonly IApiClient apiClient;
        private readonly IConfiguration configuration;
        private readonly IDebugService debug;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a instance of AuthenticationService.
        /// </summary>
        /// <param name="apiClient">Reference to an instance of an API client.</param>
        /// <param name="configuration">Reference to an instance of a configuration.</param>
        public AuthenticationService(IApiClient apiClient, IConfiguration configuration, IDebugService debug)
        {
            // Each dependency is checked here, so the methods below can call them without null
            // checks.
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.debug = Guard.ArgumentNotNull(debug, nameof(debug));

            // Activation is treated as already done, so ActivateAsync is not needed before
            // sign-in.
            IsActivated = true;
        }

        #endregion

        #region IAuthenticationService

        /// <inheritdoc/>
        public bool IsAuthenticated
        {
            get;
            protected set;
        }

        /// <inheritdoc/>
        public bool IsActivated
        {
            get;
            protected set;
        }

        /// <inheritdoc/>
        public virtual void SetInstanceName(string tokenName)
        {
        }

        /// <inheritdoc/>
        public virtual async Task<bool> SingInAsync<TLoginData>(TLoginData loginData)
        {
            // Reset before any work, so a failed or invalid attempt always reports signed out.
            IsAuthenticated = false;
            try
            {
                // Clears any previous token first; if the identity call fails, requests go out
                // with no token rather than a stale one.
                apiClient.StoreApplicationAccessToken(string.Empty);
                // Any other argument type is turned into LoginData from its ToString text; a null
                // argument throws there, ends in the catch and returns false.
                LoginData data = loginData as LoginData;
                if (data == null)
                {
                    data = new LoginData(loginData.ToString());
                }
                if (data.IsValid())
                {

                    // The identity manager is built per call from the configured endpoint, channel
                    // and channel secret, and disposed when the call ends.
                    using (IdentityManager im = new IdentityManager(configuration?.FactoryConfig_API_Identity_Endpoint, configuration?.FactoryConfig_API_Channel, configuration?.FactoryConfig_API_ChannelSecret))
                    {
                        TokenResponse result = await im.LoginWithUsernamePasswordAsync(data.UserName, data.Password, configuration?.FactoryConfig_API_Scope);
                        if (result != null && !result.IsError)
                        {
                            // A response with no error counts as signed in only if it carries a
                            // non-blank access token.
                            IsAuthenticated = !string.IsNullOrWhiteSpace(result.AccessToken);
                            apiClient.StoreApplicationAccessToken(result.AccessToken);
                        }
                        // The username and scope are logged next to the server error, to show
                        // which account and scope were refused.
                        if (!string.IsNullOrWhiteSpace(result?.Error))
                        {
                            debug.LogAlways("Authentication->Usn:"+ data.UserName+ " Scope:"+ configuration?.FactoryConfig_API_Scope);
                            debug.LogAlways(result?.Error, "Authentication", "Info");
                        }
                        if (result.Exception != null)
                        {
                            debug.LogAlways(result.Exception);
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ame)
            {
                debug?.LogAlways(ame);
                IsAuthenticated = false;
            }
            // Holds true only when the identity call gave back a usable access token.
            return IsAuthenticated;
        }

        /// <inheritdoc/>
        public virtual async Task<int> ActivateAsync<TRegisterData>(TRegisterData registerData)
        {
            // Setting the flag just before the check means this always completes with 0.
            IsActivated = true;
            return await Task.FromResult(IsActivated ? 0 : 1000); // Stub response, as example.
        }

        /// <inheritdoc/>
        public virtual Task<bool> SingOutAsync()
        {
            // Clears the flag and the stored token together, so later API calls carry no token;
            // the result is always true.
            IsAuthenticated = false;
            apiClient.StoreApplicationAccessToken(string.Empty);
            return Task.FromResult(true);
        }

        #endregion
    }
}
