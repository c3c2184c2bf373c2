/*
 * Fetches the application menu list from the dialog API and, when the response carries data,
 * stores it in application state, where FaqCategoriesSyncService later looks up the current
 * application type by name.
 */
namespace BelneTo.DEM.Foundation.Services {
    using System.Threading.Tasks;

    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Services;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;

    public class ApplicationMenuSyncService : ISyncService, IApplicationService {
        protected readonly IConfiguration config;
        protected readonly ICache cache;
        protected readonly IDebugService logger;
        protected readonly IConnectivity connection;
        protected readonly IApplicationState appState;

        public string Method => "GetApplicationMenuSyncService";

        /// <summary>
        /// Priority 40 sits between the configuration sync at 10 and the ad, exchange-rate and FAQ
        /// syncs at 90.
        /// </summary>
        public int Priority => 40;

        public ApplicationMenuSyncService(IConfiguration config,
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
            // Only the endpoint and culture are set; unlike the configuration sync, no access
            // token is added.
            var ctx = new ClientInvocationContext {
                APIUrl = this.config.FactoryConfig_API_Endpoint,
                PreferredClientCulture = this.config.FactoryConfig_API_ClientCulture
            };

            using (var rs = new RequestService(this.config, this.cache, this.logger, ctx, this.connection)) {
                var response = await rs.GetAsync<System.Collections.Generic.List<ApplicationType>>(string.Format("v1/dialog/fxWeb/application-menu"));
                if (response.HasData()) {
                    // The store call's task is not awaited, so SyncAsync may complete before the
                    // list is in state. An empty response leaves state as it was.
                    appState?.SetDataAsync(response.Data);
                }
            }
        }
    }
}
