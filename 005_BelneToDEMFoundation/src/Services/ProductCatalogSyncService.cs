/*
 * Loads the product list filtered by the comma-separated statuses and kinds and the channel code
 * from configuration. It then makes sure each product's cover image is in the cache, fetching the
 * missing ones concurrently. Only after every image fetch finishes is the list handed to the
 * application state. Images are cached as base64 for one day, keyed by the CoverImageUrl value,
 * and each fetch opens its own request service.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using BelneTo.Rest.ProductAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Foundation.Services
{
  public class ProductCatalogSyncService : ISyncService
  {
    protected readonly IConfiguration config;
    protected readonly ICache cache;
    protected readonly IDebugService logger;
    protected readonly IConnectivity connection;
    protected readonly IApplicationState appState;
    public string Method => "ProductCatalogSyncService";
    public int Priority => 40;

    public ProductCatalogSyncService(IConfiguration config, ICache cache, IDebugService logger, IConnectivity connection, IApplicationState appState)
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
        ProductsGetListUriParams uriParams = new ProductsGetListUriParams();
        // Split keeps spaces and empty entries, so "A, B" yields "A" and " B".
        uriParams.Statuses = new List<string>(config.FactoryConfig_Product_Catalog_Statuses.Split(','));
        uriParams.Kinds = new List<string>(config.FactoryConfig_Product_Catalog_Kinds.Split(','));
        uriParams.ChannelCode = config.FactoryConfig_Product_Catalog_ChannelCode;

        var result = await rs.GetAsync<ProductList, ProductsGetListUriParams>(new RequestData<ProductsGetListUriParams>(
          $"v1/product/products",
          uriParams));

        if (result.HasData())
        {
          // The deferred delegates start no request until the Select below invokes them, at which
          // point all fetches begin together.
          List<Func<Task<bool>>> imageDownloadTasks = new List<Func<Task<bool>>>();
          foreach (var item in result.Data.Products)
          {
            imageDownloadTasks.Add
              (
              () =>
              {
                return GetProductImage(item);
              }
              );
          }

          if (imageDownloadTasks.Any())
          {
            // If any fetch throws, awaiting WhenAll rethrows and the product list is never stored;
            // after ConfigureAwait(false), the code that follows may run on a pool thread.
            await Task.WhenAll(imageDownloadTasks.Select(t => t()))
              .ConfigureAwait(false);
          }
          appState?.SetDataAsync(result.Data);
        }
      }
    }

    protected virtual async Task<bool> GetProductImage(
      Product data)
    {
      var folder = config.FactoryConfig_Get_Image_Folder;
      var id = data.CoverImageUrl;

      // A cache hit returns true with no request.
      if (!cache.TryGetValue(id, out string imageBase64))
      {
        if (!string.IsNullOrWhiteSpace(id))
        {
          ClientInvocationContext ctx = new ClientInvocationContext
          {
            APIUrl = config.FactoryConfig_API_Endpoint,
            PreferredClientCulture = config.FactoryConfig_API_ClientCulture
          };

          using (RequestService rs = new RequestService(config, cache, logger, ctx, connection))
          {
            var response = await rs.GetAsync<DownloadResult, EmptyRequest>(new RequestData<EmptyRequest>(
              $"v1/content/{config.FactoryConfig_Get_Content_Folder}/{folder}/{id}/",
              new EmptyRequest()));

            if (response != null && response.HasData() && response.Data.Content != null)
            {
              // An image is cached only when content came back; a later sync inside the day reuses
              // it, and after the day it is fetched again.
              cache.AddOrUpdate(id, Convert.ToBase64String(response.Data.Content), TimeSpan.FromDays(1));
            }
          }

          // True means a download was attempted, not that content was stored; only a blank id
          // yields false.
          return true;
        }
        else
        {
          return false;
        }
      }

      return true;
    }
  }
}
