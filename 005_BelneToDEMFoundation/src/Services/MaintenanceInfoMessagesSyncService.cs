/*
 * Downloads the list of maintenance info messages from the dialog API, sending no access token.
 * When the response carries data, it passes the list to the application state. A fresh request
 * service is created and disposed on each call.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using BelneTo.Rest.Common.Context;
using System.Threading.Tasks;
using System.Collections.Generic;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;

namespace BelneTo.DEM.Foundation.Services
{
  public class MaintenanceInfoMessagesSyncService : ISyncService
  {
    protected readonly IConfiguration config;
    protected readonly ICache cache;
    protected readonly IDebugService logger;
    protected readonly IConnectivity connection;
    protected readonly IApplicationState appState;
    public string Method => "GetMaintenanceInfoMessagesSyncService";
    public int Priority => 60;

    public MaintenanceInfoMessagesSyncService(IConfiguration config, ICache cache, IDebugService logger, IConnectivity connection, IApplicationState appState)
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
        var result = await rs.GetAsync<List<MaintainanceInfo>>("v1/dialog/fxWeb/maintenance-info-messages", false);
        if (result.HasData())
        {
          // The returned task is not awaited, so SyncAsync can finish before the application state
          // holds the list; with no data, nothing is stored.
          appState?.SetDataAsync(result.Data);
        }
      }
    }
  }
}
