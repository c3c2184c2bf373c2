using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Represents a class that implements service for currency exchange sell transaction.
    /// </summary>
    public class CurrencyExchangeSellService : CurrencyExchangeService<CurrencyExchangeSellTransferObject>, ICurrencyExchangeSellService
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="apiClient">Injected api client.</param>
        /// <param name="configuration">Injected configuration.</param>
        /// <param name="debug">Injected debug service.</param>
        public CurrencyExchangeSellService(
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
