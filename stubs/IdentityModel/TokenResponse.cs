// Stand-in for the IdentityModel 3.x TokenResponse: what the app reads of a token endpoint's answer.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IdentityModel.Client
{
    public class TokenResponse
    {
        /// <summary>
        /// An answer that is not JSON is an error even with a success status; without an "error"
        /// field a failed status gives its reason as Error.
        /// </summary>
        internal TokenResponse(bool success, string reason, string raw)
        {
            JObject json = null;
            try
            {
                json = JObject.Parse(raw);
            }
            catch (JsonException ex) when (success)
            {
                this.Exception = ex;
            }
            catch (JsonException)
            {
            }
            this.AccessToken = json?["access_token"]?.ToString();
            this.ErrorDescription = json?["error_description"]?.ToString();
            this.Error = json?["error"]?.ToString() ?? this.Exception?.Message ?? (success ? null : reason);
        }

        internal TokenResponse(Exception exception)
        {
            this.Exception = exception;
            this.Error = exception.Message;
        }

        public string AccessToken { get; }
        public string Error { get; }
        public string ErrorDescription { get; }
        public Exception Exception { get; }
        public bool IsError => this.Error != null;
    }
}
