using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Service for check and sending cross border payment to API
    /// </summary>
    public class CrossBorderPaymentService : PaymentService<CrossBorderTransferObject, CrossBorderTransfer, CrossBorderTransfer>, ICrossBorderTransferService
    {
        /// <inheritdoc />
        public CrossBorderPaymentService(IApiClient apiClient, IConfiguration configuration, IConvertTransferObjectToApiClientModelService convertService,
            IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device, "v1/payment/transfers/cross-border-transfers/validate", "v1/payment/transfers/cross-border-transfers")
        {
        }
    }
}
