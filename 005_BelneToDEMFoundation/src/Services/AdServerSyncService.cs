/*
 * Fetches a promotional ad as XML from the configured banner URL, caches its creative image as
 * Base64 under the image URL, and stores the ad in application state. SyncAsync checks that same
 * cache key on entry. An ad already in state whose image is still cached skips all network work.
 * Otherwise up to five attempts fetch the XML, and then GetAdImage runs and the ad is saved.
 */
namespace BelneTo.DEM.Foundation.Services {
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;

    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Services;
    using BelneTo.Rest.Common.Context;

    public class AdServerSyncService : ISyncService, IApplicationService {
        protected readonly IConfiguration config;
        protected readonly ICache cache;
        protected readonly IDebugService logger;
        protected readonly IConnectivity connection;
        protected readonly IApplicationState appState;

        public string Method => "AdServerSyncService";

        public int Priority => 90;

        public AdServerSyncService(IConfiguration config,
                                   ICache cache,
                                   IDebugService logger,
                                   IConnectivity connection,
                                   IApplicationState appState) {
            this.config = config;
            this.cache = cache;
            this.logger = logger;
            this.connection = connection;
            this.appState = appState;
        }

        /// <inheritdoc />
        public virtual async Task SyncAsync() {
            var serverAd = appState?.GetData<ServerAd>();
            // All three checks must pass to return early: an ad in state, a non-blank creative
            // URL, and that URL in the cache. TryGetValue runs only when the first two hold.
            if (serverAd != null && !string.IsNullOrWhiteSpace(serverAd.CreativeUrl)
                && cache.TryGetValue(serverAd.CreativeUrl, out string imageBase64)) {
                return;
            }

            string imageUri = string.Empty;
            int retryCount = 0;
            var uri = this.config.FactoryConfig_Banner_Promotional_Url;
            if (!string.IsNullOrWhiteSpace(uri)) {
                // Redirects are not followed, so a 3xx answer reaches the status check below and
                // ends the loop instead of being followed.
                var httpClientHandler = new HttpClientHandler { AllowAutoRedirect = false };
                using (httpClientHandler) {
                    using (var httpClient = new HttpClient(httpClientHandler)) {
                        try {
                            httpClientHandler.AllowAutoRedirect = false;
                            httpClient.DefaultRequestHeaders.Accept.Clear();
                            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/xml"));
                            if (!string.IsNullOrWhiteSpace(uri)) {
                                // There are up to five attempts with no pause between them. A
                                // failed status, or an ad without a click URL, moves on to the
                                // next attempt.
                                for (; retryCount < 5; retryCount++) {
                                    var response = await httpClient.GetAsync(uri);
                                    if (response.IsSuccessStatusCode) {
                                        string result = await response.Content.ReadAsStringAsync();
                                        var serializer = new XmlSerializer(typeof(ServerAd));
                                        using (var reader = XmlReader.Create(await response.Content.ReadAsStreamAsync())) {
                                            serverAd = (ServerAd)serializer.Deserialize(reader);
                                        }
                                    }

                                    // If this response failed, serverAd may still be the ad read
                                    // from state at the start, so an earlier ad with a click URL
                                    // is saved again and its image fetched.
                                    if (serverAd != null && !string.IsNullOrWhiteSpace(serverAd.ClickUrl)) {
                                        // The image is cached before the ad is saved, and the ad
                                        // is saved even when the download fails, because
                                        // GetAdImage reports failure only through its result.
                                        await this.GetAdImage(serverAd.CreativeUrl);
                                        await appState.SetDataAsync(serverAd);
                                        break;
                                    }

                                    var statusCode = (int)response.StatusCode;
                                    if (statusCode >= 300 && statusCode <= 399) {
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex) {
                            // Any exception, from the request, the XML parsing or the saving, ends
                            // all remaining attempts and is only logged.
                            this.logger.Log(ADebugLevel.Error, "AdServerSyncService", ex);
                        }
                    }
                }
            }
        }

        #region Protected Methods (1)

        /// <summary>
        /// Returns true only when it downloads and caches the image. An empty URL, an image already
        /// cached or a failed download all give false. The bytes are kept as Base64 under the URL
        /// for one day.
        /// </summary>
        protected virtual async Task<bool> GetAdImage(string uri) {
            if (string.IsNullOrWhiteSpace(uri)) {
                return false;
            }

            if (!this.cache.TryGetValue(uri, out string imageBase64)) {
                try {
                    using (var httpClient = new HttpClient()) {
                        var image64 = await httpClient.GetByteArrayAsync(uri);
                        if (image64 != null) {
                            this.cache.AddOrUpdate(uri, Convert.ToBase64String(image64), TimeSpan.FromDays(1), false);
                            return true;
                        }
                    }
                }
                catch (Exception ex) {
                    this.logger.Log(ADebugLevel.Error, "GetAdImage", ex);
                }
            }

            return false;
        }

        #endregion Protected Methods
    }
}
