/*
 * Requests the latest cash exchange-rate list from the exchange API, optionally narrowed to a
 * comma-separated set of currencies from configuration. The response is not read or stored here.
 * The call goes through RequestService, which is given the cache, logger and connectivity, and
 * SyncAsync only waits for it to finish.
 */
namespace BelneTo.DEM.Foundation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Services;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
    using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;

    public class ExchangeRateListsSyncService : ISyncService, IApplicationService
    {
        protected readonly IConfiguration config;
        protected readonly ICache cache;
        protected readonly IDebugService logger;
        protected readonly IConnectivity connection;

        public string Method => "GetLatestCacheExchangeRateLists";

        public int Priority => 90;

        public ExchangeRateListsSyncService(IConfiguration config,
                                            ICache cache,
                                            IDebugService logger,
                                            IConnectivity connection)
        {
            this.config = config;
            this.cache = cache;
            this.logger = logger;
            this.connection = connection;
        }

        /// <inheritdoc />
        public virtual async Task SyncAsync()
        {
            // No access token is set, unlike the configuration sync.
            var ctx = new ClientInvocationContext
            {
                APIUrl = this.config.FactoryConfig_API_Endpoint,
                PreferredClientCulture = this.config.FactoryConfig_API_ClientCulture
            };

            // Stays null when the setting is blank, and the request then carries no currency list.
            List<string> currencies = null;
            if (!string.IsNullOrWhiteSpace(this.config.FactoryConfig_Exchange_Rate_Lists_Currencies))
            {
                // Split does not trim, so "USD,EUR" gives two codes, but "USD, EUR" keeps a
                // leading space on the second code.
                currencies = new List<string>(this.config.FactoryConfig_Exchange_Rate_Lists_Currencies.Split(','));
            }

            using (var rs = new RequestService(this.config, this.cache, this.logger, ctx, this.connection))
            {
                // The path keeps its {list-kind} placeholder, and the params object carries
                // ListKind "cash" alongside the currencies.
                await rs.GetAsync<ExchangeRateList, ExchangeRateListsGetLatestUriParams>(
                    new RequestData<ExchangeRateListsGetLatestUriParams>("v1/exchange/lists/{list-kind}/latest",
                                                                         new ExchangeRateListsGetLatestUriParams()
                                                                         {
                                                                             ListKind = "cash",
                                                                             Currencies = currencies
                                                                         }
                                                                        ));
            }
        }
    }
}
