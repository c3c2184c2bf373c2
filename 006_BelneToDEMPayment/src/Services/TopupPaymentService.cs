using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Service for check and sending Topup payment to API
    /// </summary>
    public class TopupPaymentService : PaymentService<TopUpTransferObject, TopUpTransfer, TopUpTransfer>, ITopUpTransferService
    {
        /// <inheritdoc />
        public TopupPaymentService(IApiClient apiClient, IConfiguration configuration, IConvertTransferObjectToApiClientModelService convertService,
            IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device, string.Empty, "v1/payment/transfers/top-up-transfers")
        {
        }

        /// <summary>
        /// A top-up has no validation resource: it is initiated without one.
        /// </summary>
        public override System.Threading.Tasks.Task<Rest.Common.DataContracts.CommandResult> InitiatePaymentAsync(TopUpTransfer apiClientObject, string authorizationRequestType = "", bool withValidation = true)
        {
            return base.InitiatePaymentAsync(apiClientObject, authorizationRequestType, false);
        }
    }
}
