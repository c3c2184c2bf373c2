/*
 * Requests every facility of kind BRANCH or ATM, sorted by address, and hands the result to the
 * application state. It sends no access token, and it builds and disposes a fresh request service
 * on each call.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.DEM.Foundation.Services
{
  public class LocationSyncService : ISyncService
  {
    protected readonly IConfiguration config;
    protected readonly ICache cache;
    protected readonly IDebugService logger;
    protected readonly IConnectivity connection;
    protected readonly IApplicationState appState;
    public string Method=> "LocationSyncService";
    public int Priority => 90;

    public LocationSyncService(IConfiguration config, ICache cache, IDebugService logger, IConnectivity connection, IApplicationState appState)
    {
      this.config = config;
      this.cache = cache;
      this.logger = logger;
      this.connection = connection;
      this.appState = appState;
    }

    public virtual async Task SyncAsync()
    {
      ClientInvocationContext ctx = new ClientInvocationContext
      {
        APIUrl = config.FactoryConfig_API_Endpoint,
        PreferredClientCulture = config.FactoryConfig_API_ClientCulture
      };

      using (RequestService rs = new RequestService(config, cache, logger, ctx, connection))
      {
        FacilitiesGetListUriParams param = new FacilitiesGetListUriParams
        {
          Kinds = new List<string> { "BRANCH", "ATM" },
        };

        // A page size of int.MaxValue with page number 1 asks for the whole list in one page.
        var result = await rs.GetAsync<Facilities, FacilitiesGetListUriParams>(new RequestData<FacilitiesGetListUriParams>(
          "v1/location/facilities",
          param,
          new Paging
          {
            PageSize = int.MaxValue,
            PageNumber = 1
          },
          new Sorting
          {
            SortBy = "address"
          }));

        if (result.HasData())
        {
          // Skipped when there is no data or no application state; the returned task is not
          // awaited, so storing may still be running when SyncAsync completes.
          appState?.SetDataAsync(result.Data);
        }
      }
    }
  }
}
