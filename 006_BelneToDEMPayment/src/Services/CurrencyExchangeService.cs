using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Represents a class that implements service for currency exchange transactions.
    /// </summary>
    public abstract class CurrencyExchangeService<TTransferObject> : 
        PaymentService<TTransferObject, InitiateOrderCommand, ValidateOrderRequest>, ICurrencyExchangeService<TTransferObject>
        where TTransferObject : CurrencyExchangeTransferObject
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="apiClient">Injected api client.</param>
        /// <param name="configuration">Injected configuration.</param>
        /// <param name="debug">Injected debug service.</param>
        public CurrencyExchangeService(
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
             device,
             "v1/exchange/orders/validate",
             "v1/exchange/orders"
            )
        {
        }
    }
}
