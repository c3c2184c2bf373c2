/*
 * Authenticates with a token held on the device. SingInAsync loads the token with the user's PIN
 * through IMTokenWrapper, computes a one-time password and exchanges serial number and OTP for an
 * access token through IdentityManager. ActivateAsync splits an activation code, activates and
 * loads the token, then RegisterAsync proves the new token to the identity server and records the
 * device through IDeviceData. Sign-in and activation release any ready token before loading again,
 * so the wrapper's loaded state is shared across sign-in, activation and sign-out. Sign-in
 * failures surface as exceptions with numeric codes, while activation returns integer status
 * codes.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Foundation.Models;
using BelneTo.Rest.Common.Context;
using IdentityModel.Client;

namespace BelneTo.DEM.Foundation.Services
{
    public class MTokenAuthentication : IAuthenticationService
    {
        protected readonly IApiClient apiClient = null;
        protected readonly IConfiguration configuration = null;
        protected readonly IDebugService debug = null;

        protected readonly IDeviceData deviceData = null;
        protected readonly IMTokenWrapper mTokenWrapper = null;

        /// <summary>
        /// No argument checks are made; each dependency is stored exactly as given.
        /// </summary>
        public MTokenAuthentication(IApiClient apiClient, IDeviceData deviceData, IConfiguration configuration, IDebugService debug, IMTokenWrapper mTokenWrapper)
        {

            this.deviceData = deviceData;
            this.apiClient = apiClient;
            this.configuration = configuration;
            this.debug = debug;
            this.mTokenWrapper = mTokenWrapper;
        }

        public bool IsAuthenticated { get; protected set; }

        /// <summary>
        /// Not stored here but read live from the wrapper, so it reflects whether a token currently
        /// exists.
        /// </summary>
        public bool IsActivated { get { return mTokenWrapper.CheckTokenExists(); } }

        public string LastErrorMessage { get; protected set; }

        /// <summary>
        /// Returns the wrapper's load result, which SingInAsync turns into an exception when false.
        /// </summary>
        protected virtual bool LogInInternal(string userPin)
        {
            var result = mTokenWrapper.Load(userPin);
            return result;
        }

        public virtual void SetInstanceName(string name)
        {
            mTokenWrapper.SetTokenName(name);
        }

        /// <summary>
        /// Calls Release only when the token reports ready; otherwise it returns false without
        /// touching the wrapper.
        /// </summary>
        protected virtual bool ReleaseToken()
        {
            if (mTokenWrapper.CheckTokenIsReady())
            {
                return mTokenWrapper.Release();
            }

            return false;
        }

        public virtual async Task<bool> SingInAsync<TLoginData>(TLoginData loginData)
        {
            IsAuthenticated = false;

            var userPin = loginData.ToString();

            // An empty PIN is rejected with a CoreException before any token work.
            if (userPin.IsNullOrEmpty())
            {
                debug.LogAlways("27289 - User pin is invalid: empty or null!");
                throw new CoreException("User pin is invalid: empty or null!") {Code = 27289};
            }


            // A token still loaded from an earlier session is released so that Load starts fresh;
            // the return value is ignored because a token that is not ready is a normal case.
            ReleaseToken();

            var successed = LogInInternal(userPin);

            if (!successed)
            {
                debug.LogAlways("272219 - Error loading security token!");
                throw new CoreException("Error loading security token!") {Code = 27219};
            }

            // No timeout is passed, so the TokenClient default applies here.
            using (var im = new IdentityManager(configuration.FactoryConfig_API_Identity_Endpoint,
                configuration.FactoryConfig_API_Channel, configuration.FactoryConfig_API_ChannelSecret))
            {
                // The serial number and a freshly calculated OTP become the username and password
                // of the grant.
                var sn = mTokenWrapper.GetSn();
                var otp = mTokenWrapper.CalculateOtp();
                var result = await im.LoginWithMTokenAsync(sn, otp, configuration.FactoryConfig_API_Scope);
                if (result.IsError)
                {
                    debug.LogAlways("MTokenAuthentication->Usn:" + sn + " Scope:" +
                                    configuration?.FactoryConfig_API_Scope);
                    debug.LogAlways(result?.Error, "Authentication");
                    LastErrorMessage = result.Error;
                    debug.LogAlways("27215 - " + result.Error + " " + result.ErrorDescription,
                        "MTokenAuthentication.SingInAsync");


                    // Known descriptions map to an AuthenticationException with a fixed Name and
                    // Code, e.g. "wrong-otp" gives wrong_pin and 27020; a blank or unknown
                    // description falls through to the generic exception below.
                    var descValue = result.ErrorDescription;
                    if (!string.IsNullOrWhiteSpace(descValue))
                        switch (descValue)
                        {

                            case "wrong-otp":
                                throw new Core.AuthenticationException(descValue)
                                    {Name = "wrong_pin", Code = 27020, UserMessage = ""};

                            case "blocked-channel":
                                throw new Core.AuthenticationException(descValue)
                                    {Name = "channel_is_blocked", Code = 27030, UserMessage = ""};


                            case "max-otp-tries-reached":
                                throw new Core.AuthenticationException(descValue)
                                    {Name = "max-otp-tries-reached", Code = 27040, UserMessage = ""};


                            case "device-not-active":
                                throw new Core.AuthenticationException(descValue)
                                    {Name = "device-not-active", Code = 27050, UserMessage = ""};
                        }

                    // The generic failure puts both error fields in the message and appends the
                    // description to UserMessage.
                    throw new Core.AuthenticationException("27927 - " + result.Error + " " + result.ErrorDescription)
                    {
                        Code = 27927,
                        UserMessage = "Authentication with mobile token failed! " + result.ErrorDescription
                    };
                }
                else
                {
                    // A response without an error but with no access token leaves the user
                    // unauthenticated and stores nothing.
                    IsAuthenticated = !string.IsNullOrWhiteSpace(result.AccessToken);
                    if (IsAuthenticated)
                    {
                        var tokenSn = mTokenWrapper.GetSn();
                        // The token serial is stored as the token id together with the access
                        // token, and SingOutAsync clears both.
                        apiClient.StoreApplicationTokenId(tokenSn);
                        apiClient.StoreApplicationAccessToken(result.AccessToken);
                    }
                }
            }

            // Every failure throws before this point, so false here only means the response lacked
            // an access token.
            return await Task.FromResult(IsAuthenticated);
        }

        /// <summary>
        /// Returns 1010 when the data is not RegisterData, 1020 when activation fails, and
        /// otherwise the code from RegisterAsync.
        /// </summary>
        public virtual async Task<int> ActivateAsync<TRegisterData>(TRegisterData registerData)
        {
            var data = registerData as RegisterData;
            if (data == null)
            {
                return 1010;
            }

            ReleaseToken();
            // The first eight characters of the activation code form the first argument and the
            // rest the second, e.g. a 12-character code splits into 8 and 4; a code shorter than
            // eight characters makes Substring throw.
            var activationResult = await mTokenWrapper.ActivateAndLoadAsync(data.ActivationCode.Substring(0, 8),
                data.ActivationCode.Substring(8), data.UserPIN);
            if (activationResult)
            {
                var sn = mTokenWrapper.GetSn();
                var otp = mTokenWrapper.CalculateOtp();
                return await RegisterAsync(sn, otp);
            }

            return 1020;
        }

        /// <summary>
        /// Sends a password grant with serial and OTP under a registration acr value, then uses the
        /// returned access token to register or update the device under that serial. Returns 1030
        /// if the grant fails, 27 if device registration fails, and 0 on success.
        /// </summary>
        protected virtual async Task<int> RegisterAsync(string sn, string otp)
        {

            TokenClient _tokenClient = new TokenClient(configuration.FactoryConfig_API_Identity_Endpoint,
                configuration.FactoryConfig_API_Channel, configuration.FactoryConfig_API_ChannelSecret);
            var acr = new
            {
                acr_values = "idp:sxs-device-registration"
            };
            var result = await _tokenClient.RequestResourceOwnerPasswordAsync(sn, otp,
                configuration.FactoryConfig_API_Scope, acr);
            if (result.IsError)
            {
                LastErrorMessage = result.Error;
                debug?.Log(ADebugLevel.Error, "Error register, Api returned: " + result.Error, "RegisterAsync");
                return 1030;
            }
            else
            {

                // The access token is placed only on this call's invocation context and not passed
                // to StoreApplicationAccessToken, and IsAuthenticated is left unchanged.
                var context = apiClient.GetInvocationContext(null);
                context.ApplicationAccessToken = result.AccessToken;
                var registered = await deviceData.RegisterOrUpdateAsync(context, null, sn);
                if (!registered)
                {
                    return 27;
                }

                return 0;
            }
        }

        public virtual Task<bool> SingOutAsync()
        {
            // Clears the stored access token and token id only when an api client exists.
            if (apiClient != null)
            {
                apiClient.StoreApplicationAccessToken(string.Empty);
                apiClient.StoreApplicationTokenId(string.Empty);
            }

            // Stays true when no token is ready; otherwise it takes the result of Release.
            var released = true;
            if (mTokenWrapper.CheckTokenIsReady())
            {
                released = ReleaseToken();
            }

            return Task.FromResult(released);
        }
    }

}
