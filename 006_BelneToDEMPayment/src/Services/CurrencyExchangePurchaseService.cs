using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Represents a class that implements service for currency exchange purchase transaction.
    /// </summary>
    public class CurrencyExchangePurchaseService : CurrencyExchangeService<CurrencyExchangePurchaseTransferObject>, ICurrencyExchangePurchaseService
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="apiClient">Injected api client.</param>
        /// <param name="configuration">Injected configuration.</param>
        /// <param name="debug">Injected debug service.</param>
        public CurrencyExchangePurchaseService(
            IApiClient apiClient
           , IConfiguration configuration
           , IConvertTransferObjectToApiClientModelService convertService
           , IDebugService debug
           , IDeviceService device
            ) : base
            (
             apiClient,
             configuration,
             convertService,
             debug,
             device
            )
        {
        }
    }
}
