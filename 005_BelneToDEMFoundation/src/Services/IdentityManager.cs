/*
 * Wraps an IdentityModel TokenClient that is bound to one endpoint, client id and secret, and
 * exposes one method per token request the app makes. LoginWithClientCredentialsAsync uses the
 * client credentials grant. Every other method sends a resource owner password request in which
 * the username and password slots carry different values (serial and OTP, phone number and SMS
 * code, and so on), and an acr_values extra parameter selects the flow. Callers create one
 * instance inside a using block, and Dispose releases the token client.
 */
using System;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace BelneTo.DEM.Foundation.Services
{
    public class IdentityManager : IDisposable
    {
        protected readonly TokenClient _tokenClient;

        public IdentityManager(string uri, string clientId, string clientSecret, int? timeout = null)
        {
            // The timeout is in milliseconds: 5000 gives a five-second TimeSpan, while null, zero
            // or a negative value leaves the TokenClient default.
            _tokenClient = new TokenClient(uri, clientId, clientSecret);
            if (timeout.HasValue && (timeout.Value > 0))
                _tokenClient.Timeout = new TimeSpan(0, 0, 0, 0, timeout.Value);
        }

        public virtual async Task<TokenResponse> LoginWithClientCredentialsAsync(string scope)
        {
            return await _tokenClient.RequestClientCredentialsAsync(scope);
        }

        public virtual async Task<TokenResponse> LoginWithUsernamePasswordAsync(string username, string password, string scope)
        {
            return await _tokenClient.RequestResourceOwnerPasswordAsync(username, password, scope);
        }

        public virtual async Task<TokenResponse> LoginWithMTokenAsync(string tokenId, string otp, string scope)
        {
            // The anonymous object is sent as extra form parameters, so acr_values travels
            // alongside the password-grant fields; the token id and OTP take the username and
            // password slots.
            var acr = new
            {
                acr_values = "idp:sxs"
            };
            return await _tokenClient.RequestResourceOwnerPasswordAsync(tokenId, otp, scope, acr);
        }
        public virtual async Task<TokenResponse> LoginWithUsernameMTokenOtpAsync(string username, string otp, string scope)
        {
            var acr = new
            {
                acr_values = "idp:hub-sxs"
            };
            return await _tokenClient.RequestResourceOwnerPasswordAsync(username, otp, scope, acr);
        }
        /// <summary>
        /// The phone number and SMS code fill the username and password fields of the password
        /// grant.
        /// </summary>
        public virtual async Task<TokenResponse> LoginWithSmsOtpAsync(string phoneNumber, string smsOtp, string scope)
        {
            var acr = new
            {
                acr_values = "idp:sms"
            };
            return await _tokenClient.RequestResourceOwnerPasswordAsync(phoneNumber, smsOtp, scope, acr);
        }

        /// <summary>
        /// The identification number and promo code are sent as username and password under their
        /// own acr value.
        /// </summary>
        public virtual async Task<TokenResponse> LoginWithMtsPromoCodeAsync(string personalIdentificationNumber, string promoCode, string scope)
        {
            var acr = new
            {
                acr_values = "idp:mts-promo"
            };
            return await _tokenClient.RequestResourceOwnerPasswordAsync(personalIdentificationNumber, promoCode, scope, acr);
        }
        public virtual async Task<TokenResponse> PreloginAsync(string username, string password, string scope)
        {
            var acr = new
            {
                acr_values = "idp:prelogin"
            };
            return await _tokenClient.RequestResourceOwnerPasswordAsync(username, password, scope, acr);
        }
        public virtual async Task<TokenResponse> LoginWithScCredentialsAsync(string username, string password, string scope)
        {
            var acr = new
            {
                acr_values = "idp:sc_24x7"
            };
            return await _tokenClient.RequestResourceOwnerPasswordAsync(username, password, scope, acr);
        }

        public virtual void Dispose()
        {
            // The null-conditional call skips disposal if no token client was created.
            _tokenClient?.Dispose();
        }
    }
}
