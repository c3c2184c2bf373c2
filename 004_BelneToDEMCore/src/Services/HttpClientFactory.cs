/*
 * Builds HttpClient instances for calls to the configured API. All clients share one static
 * HttpClientHandler, held across every factory instance, so connections are pooled while each
 * client keeps its own default headers. Create fills those headers from a ClientInvocationContext:
 * accept type, bearer token, culture, one-time codes, user name, mobile, token id and customer id.
 * Codes, user name and mobile are blanked in the context once written, so a context passed to
 * Create again sends them only once. The resulting headers are logged at diagnostic level, with
 * Authorization-prefixed values masked.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.Exceptions.Enum;
using BelneTo.Rest.Common.Problems;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{
    public class HttpClientFactory
    {
        /// <summary>
        /// Created lazily by GetHttpClientHandler and shared by every client this class creates.
        /// </summary>
        protected static HttpClientHandler httpClientHandler;
        protected readonly IConfiguration config;
        protected readonly IDebugService debug;
        protected static HttpClient _httpClient;

        public HttpClientFactory(IConfiguration config, IDebugService debug)
        {
            this.config = config;
            this.debug = debug;
        }

        protected virtual HttpClientHandler GetHttpClientHandler()
        {
            if (httpClientHandler == null)
            {
                try
                {
                    // If building the handler with the connection limit throws, the catch builds
                    // one without the limit, keeping only decompression.
                    httpClientHandler = new HttpClientHandler()
                    {
                        MaxConnectionsPerServer = 20,
                        AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip
                    };
                }
                catch
                {
                    httpClientHandler = new HttpClientHandler()
                    {
                        AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip
                    };
                }
            }
            return httpClientHandler;
        }
        protected virtual HttpClient GetHttpClient()
        {
            if (_httpClient == null)
            {
                _httpClient = new HttpClient(GetHttpClientHandler());
            }
            return _httpClient;
        }
        /// <summary>
        /// Every call returns a client of its own on the shared handler, so the headers set here
        /// belong to this caller's requests alone while connections are still pooled.
        /// </summary>
        public HttpClient Create(ClientInvocationContext clientInvocationContext = null)
        {
            // Passing false for disposeHandler means disposing this client leaves the shared
            // handler usable for later clients.
            var client = new HttpClient(GetHttpClientHandler(), false);
            // The base address of a client can't change once it has sent a request, so it is set
            // only when the endpoint differs.
            var endpoint = new Uri(config.FactoryConfig_API_Endpoint);
            if (client.BaseAddress != endpoint)
            {
                client.BaseAddress = endpoint;
            }
            // Starts from no headers, so tokens and codes never carry over between contexts.
            client.DefaultRequestHeaders.Clear();
            // A null context, or SkipJson anything but true, adds the JSON Accept header; only
            // SkipJson == true omits it.
            if (clientInvocationContext?.SkipJson != true)
            {
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            }
            // The customer token wins over the application token; with neither, no Authorization
            // header is set.
            if (!string.IsNullOrEmpty(clientInvocationContext?.CustomerAccessToken))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                    "Bearer",
                    clientInvocationContext.CustomerAccessToken);
            }
            else if (!string.IsNullOrEmpty(clientInvocationContext?.ApplicationAccessToken))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                    "Bearer",
                    clientInvocationContext.ApplicationAccessToken);
            }

            // Without a context, the client carries only the base address and the Accept header.
            if (clientInvocationContext == null)
            {
                return client;
            }

            if (!string.IsNullOrEmpty(clientInvocationContext.PreferredClientCulture))
            {
                TryAddOrUpdate(client.DefaultRequestHeaders, "Preferred-Client-Culture", clientInvocationContext.PreferredClientCulture);
            }

            // When both codes are present, they go out as a challenge and OTP pair and both are
            // cleared. The switch below then sees an empty AuthenticationCode and adds nothing
            // more.
            if (!string.IsNullOrEmpty(clientInvocationContext.AuthenticationCode) &&
                 !string.IsNullOrEmpty(clientInvocationContext.ChallengeCode))
            {
                TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-ChallengeCode", clientInvocationContext.ChallengeCode);
                TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-Otp", clientInvocationContext.AuthenticationCode);

                clientInvocationContext.ChallengeCode = "";
                clientInvocationContext.AuthenticationCode = "";
            }

            // A lone AuthenticationCode (with no ChallengeCode) is sent as Authorization-TokenCode
            // for "sxs-sms-otp" and "sxs-mac", and as Authorization-Otp for any other type,
            // including null. Example: type "sxs-mac", code "123" and no challenge give
            // Authorization-TokenCode: 123, and the code is then cleared.
            switch (clientInvocationContext.AuthorizationType)
            {
                case "sxs-sms-otp":
                case "sxs-mac":
                    if (!string.IsNullOrEmpty(clientInvocationContext.AuthenticationCode)
                    && string.IsNullOrEmpty(clientInvocationContext.ChallengeCode))
                    {
                        TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-TokenCode", clientInvocationContext.AuthenticationCode);
                        clientInvocationContext.AuthenticationCode = "";
                    }
                    break;
                default:
                    if (!string.IsNullOrEmpty(clientInvocationContext.AuthenticationCode)
                        && string.IsNullOrEmpty(clientInvocationContext.ChallengeCode))
                    {
                        TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-Otp", clientInvocationContext.AuthenticationCode);
                        clientInvocationContext.AuthenticationCode = "";
                    }
                    break;
            }

            if (!string.IsNullOrEmpty(clientInvocationContext.UserName))
            {
                TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-Username", clientInvocationContext.UserName);
                clientInvocationContext.UserName = "";
            }

            if (!string.IsNullOrEmpty(clientInvocationContext.AuthorizationMobile))
            {
                TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-Mobile", clientInvocationContext.AuthorizationMobile);
                clientInvocationContext.AuthorizationMobile = "";
            }

            // Unlike the codes, TokenId and CustomerId stay in the context and are sent on every
            // client built from it; blank values are skipped.
            if (!string.IsNullOrWhiteSpace(clientInvocationContext.TokenId))
            {
                TryAddOrUpdate(client.DefaultRequestHeaders, "Authorization-TokenId", clientInvocationContext.TokenId);
            }

            if (!string.IsNullOrWhiteSpace(clientInvocationContext.CustomerId))
            {
                TryAddOrUpdate(client.DefaultRequestHeaders, "CustomerId", clientInvocationContext.CustomerId);
            }

            try
            {
                // Only the first value of each header is logged. Any exception while logging is
                // swallowed, so it never keeps the client from being returned.
                foreach (var item in client.DefaultRequestHeaders)
                {
                    string value = item.Value.FirstOrDefault();
                    if (value != null)
                    {
                        if (item.Key.StartsWith("Authorization", StringComparison.OrdinalIgnoreCase))
                        {
                            value = "***";
                        }
                        debug.Log(ADebugLevel.Diagnostic, $"{item.Key} : {value}");
                    }
                }
            }
            catch { }
            return client;
        }

        /// <summary>
        /// Removing an existing header first makes a repeated key replace the value instead of
        /// adding a second one, and TryAddWithoutValidation skips format checks on the value.
        /// Returns false if the header collection throws; Create ignores the result.
        /// </summary>
        protected bool TryAddOrUpdate(HttpHeaders defaultRequestHeaders, string key, string value)
        {
            try
            {
                if (defaultRequestHeaders.Contains(key))
                {
                    defaultRequestHeaders.Remove(key);
                }
                return defaultRequestHeaders.TryAddWithoutValidation(key, value);
            }
            catch
            {
                return false;
            }
        }
    }

}
