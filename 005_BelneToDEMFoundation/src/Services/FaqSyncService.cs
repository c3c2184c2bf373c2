/*
 * Loads every FAQ question for the application id set in configuration and stores the list in
 * application state. It builds the same request context as the other dialog syncs, with endpoint
 * and culture but no access token. The result replaces what state holds only when the response
 * carries data.
 */
namespace BelneTo.DEM.Foundation.Services {
    using System.Linq;
    using System.Threading.Tasks;

    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Services;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using BelneTo.Rest.DialogAPI.DataContracts.Models;
    using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;
    using BelneTo.Rest.DialogAPI.DataContracts.UriParams;

    public class FaqSyncService : ISyncService, IApplicationService {
        protected readonly IConfiguration config;
        protected readonly ICache cache;
        protected readonly IDebugService logger;
        protected readonly IConnectivity connection;
        protected readonly IApplicationState appState;

        public string Method => "FaqSyncService";

        /// <summary>
        /// Priority 90 is shared with the categories, ad and exchange-rate syncs.
        /// </summary>
        public int Priority => 90;

        public FaqSyncService(IConfiguration config,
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
            var ctx = new ClientInvocationContext {
                APIUrl = this.config.FactoryConfig_API_Endpoint,
                PreferredClientCulture = this.config.FactoryConfig_API_ClientCulture
            };
            var applicationTypeList = appState.GetData<System.Collections.Generic.List<ApplicationType>>();
            var mobileApp = applicationTypeList?.Where(t => t.Name == appState.ApplicationType)?.SingleOrDefault();
            // The application id comes from configuration, unlike the categories sync, which
            // sends the matched application type's id.
            var applicationTypeId = this.config.FactoryConfig_FAQ_Application_Type_Id;
            using (var rs = new RequestService(this.config, this.cache, this.logger, ctx, this.connection)) {
                var param = new FAQsGetListUriParams { ApplicationId = applicationTypeId };
                // A page size of int.MaxValue on page 1 requests all questions in one page, sorted
                // by question-id ascending.
                var result = await rs.GetAsync<FaqList, FAQsGetListUriParams>(new RequestData<FAQsGetListUriParams>("v1/dialog/faq/", param, new Paging() { PageSize = int.MaxValue, PageNumber = 1 }, new Sorting() { SortBy = "question-id", SortOrder = "asc" }));
                if (result.HasData()) {
                    // The store call's task is not awaited, so SyncAsync may return before the
                    // list is in state. A response without data leaves state unchanged.
                    appState?.SetDataAsync(result.Data);
                }
            }
        }
    }
}
