// Stand-in for the IdentityModel 3.x TokenClient API (the served IdentityModel 4.3-7.0 no longer has it): posts the OAuth2 token request form itself and reads the JSON answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace IdentityModel.Client
{
    public class TokenClient : IDisposable
    {
        private readonly HttpClient client = new HttpClient();
        private readonly string address;
        private readonly string clientId;
        private readonly string clientSecret;

        public TokenClient(string address, string clientId, string clientSecret)
        {
            this.address = address;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
        }

        public TimeSpan Timeout
        {
            get => this.client.Timeout;
            set => this.client.Timeout = value;
        }

        public Task<TokenResponse> RequestClientCredentialsAsync(string scope = null)
        {
            return this.RequestAsync(new Dictionary<string, string> { ["grant_type"] = "client_credentials", ["scope"] = scope }, null);
        }

        /// <summary>
        /// Every public property of extra (e.g. new { acr_values = "idp:sms" }) goes into the form too.
        /// </summary>
        public Task<TokenResponse> RequestResourceOwnerPasswordAsync(string userName, string password, string scope = null, object extra = null)
        {
            return this.RequestAsync(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = userName,
                ["password"] = password,
                ["scope"] = scope
            }, extra);
        }

        /// <summary>
        /// A failure to reach the server comes back as a response with Exception set, not thrown.
        /// </summary>
        private async Task<TokenResponse> RequestAsync(Dictionary<string, string> form, object extra)
        {
            form["client_id"] = this.clientId;
            form["client_secret"] = this.clientSecret;
            foreach (PropertyInfo property in extra?.GetType().GetProperties() ?? new PropertyInfo[0])
                form[property.Name] = property.GetValue(extra)?.ToString();
            try
            {
                using (HttpResponseMessage response = await this.client.PostAsync(this.address, new FormUrlEncodedContent(form.Where(f => !string.IsNullOrEmpty(f.Value)))))
                    return new TokenResponse(response.IsSuccessStatusCode, response.ReasonPhrase ?? response.StatusCode.ToString(), await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is InvalidOperationException)
            {
                return new TokenResponse(ex);
            }
        }

        public void Dispose()
        {
            this.client.Dispose();
        }
    }
}
