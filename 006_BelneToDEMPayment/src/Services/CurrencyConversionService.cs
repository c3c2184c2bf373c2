using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Represents a class that implements service for currency conversion.
    /// </summary>
    public class CurrencyConversionService : CurrencyExchangeService<CurrencyConversionTransferObject>, ICurrencyConversionService
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="apiClient">Injected api client.</param>
        /// <param name="configuration">Injected configuration.</param>
        /// <param name="debug">Injected debug service.</param>
        public CurrencyConversionService(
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
