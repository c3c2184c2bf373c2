/*
 * Pulls configuration changes from the dialog API since a stored timestamp and applies them to
 * IConfiguration. The timestamp lives in the cache under a static key built once from the
 * application name, id and Method. The constructor seeds it in the background with the
 * application's start sync date. Each sync that returns stamped items moves it forward to the
 * newest stamp, and SyncAsync falls back to the start date whenever the cached value is missing or
 * blank.
 */
namespace BelneTo.DEM.Foundation.Services {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Services;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration;

    public class ConfigurationSyncService : ISyncService, IApplicationService {
        protected readonly IConfiguration config;
        protected readonly ICache cache;
        protected readonly IDebugService logger;
        protected readonly IConnectivity connection;
        protected readonly IApplicationInfo appInfo;
        protected readonly ITokenManager tokenManager;
        /// <summary>
        /// Static, so every instance shares one key, set by the first constructor that finds a
        /// current application; later instances keep that key even if their application differs.
        /// </summary>
        protected static string lastUsedKey;

        public string Method => "GetConfiguration";

        public int Priority => 10;

        public ConfigurationSyncService(IConfiguration config,
                                         ICache cache,
                                         IDebugService logger,
                                         IConnectivity connection,
                                         IApplicationProvider applicationProvider,
                                         ITokenManager tokenManager) {
            this.config = config;
            this.cache = cache;
            this.logger = logger;
            this.connection = connection;
            this.tokenManager = tokenManager;
            this.appInfo = applicationProvider.Current;
            if (this.appInfo != null) {
                if (lastUsedKey == null) {
                    lastUsedKey = appInfo.ApplicationName + "_"
                        + this.appInfo?.ApplicationId + "_"
                        + this.Method + "_Sync_Service";
                }

                // Seeding runs in the background, so SyncAsync may start before the starting date
                // exists (it then falls back to it), but the key is already set above.
                var task = Task.Run(() => {
                    if (!this.cache.TryGetValue(lastUsedKey, out string date)) {
                        // Seeds only when the key is absent, so a timestamp saved by an earlier
                        // sync survives a new instance; TimeSpan.MaxValue keeps it from expiring.
                        this.cache.AddOrUpdate(lastUsedKey, this.appInfo.ApplicationStartSyncDate, TimeSpan.MaxValue, false);
                    }
                });
            }
        }

        /// <inheritdoc />
        public virtual async Task SyncAsync() {
            var ctx = new ClientInvocationContext {
                APIUrl = this.config.FactoryConfig_API_Endpoint,
                PreferredClientCulture = this.config.FactoryConfig_API_ClientCulture,
                ApplicationAccessToken = await this.tokenManager.GetTokenAsync()
            };

            this.cache.TryGetValue(lastUsedKey, out string lastUsed);
            using (var rs = new RequestService(this.config, this.cache, this.logger, ctx, this.connection)) {
                var syncTimestamp = string.IsNullOrWhiteSpace(lastUsed) ? appInfo.ApplicationStartSyncDate : lastUsed;
                var response = await rs.GetAsync<BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration.ConfigurationItemList>($"v1/dialog/configuration?sync-timestamp={syncTimestamp}");
                if (response.HasData() && response.Data.Items != null && response.Data.Items.Any()) {
                    try {
                        // Items become a name-to-value dictionary. Two items with the same name
                        // make ToDictionary throw, which the outer catch logs, leaving
                        // configuration and the timestamp unchanged.
                        var newConfigDictionary = response.Data.Items?.Select(t => new KeyValuePair<string, object>(t.Name, t.Value))?.ToDictionary(x => x.Key, x => x.Value);

                        // The timestamp passed is the one the request used, not the newest one in
                        // the response.
                        this.config.Update(newConfigDictionary, syncTimestamp);

                        if (response.Data.Items != null && response.Data.Items.Any(t => !string.IsNullOrWhiteSpace(t.SyncTimestamp))) {
                            try {
                                // Items with a blank stamp are skipped. For example, with stamps
                                // on two of three items, the later of the two becomes the next
                                // sync-timestamp.
                                DateTime maxDateTime = response.Data.Items.Where(t => !string.IsNullOrWhiteSpace(t.SyncTimestamp)).Select(t => t.SyncTimestamp.ToDateTime()).Max();

                                // The next sync starts at the newest item, for example 10:00:00,
                                // so changes made just after it are still fetched.
                                this.cache.AddOrUpdate(lastUsedKey, maxDateTime.ToLoggerDateTimeString(), TimeSpan.MaxValue, false);
                            }
                            catch (Exception ex) {
                                // A stamp that fails to parse lands here and leaves the stored
                                // timestamp as it was, so the next sync sends the same request
                                // again, although configuration has already been updated.
                                this.logger.Log(ADebugLevel.Error, "maxDateTime", ex);
                            }
                        }
                    }
                    catch (Exception ex) {
                        this.logger.Log(ADebugLevel.Error, "Update Config Dictionary", ex);
                    }
                }
            }
        }
    }
}
