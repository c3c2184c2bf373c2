using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Service for check and sending Standard Payment to API
    /// </summary>
    public class StandardPaymentService : PaymentService<StandardPaymentTransferObject, CreditTransfer, CreditTransfer>, IStandardPaymentService
    {
        /// <inheritdoc />
        public StandardPaymentService(IApiClient apiClient, IConfiguration configuration,
            IConvertTransferObjectToApiClientModelService convertService, IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device, "v1/payment/transfers/credit-transfers/validate", "v1/payment/transfers/credit-transfers")
        {
        }
    }
}
