/*
 * Ties P2PTransferObject to the P2pTransfer API model inside the generic PaymentService;
 * everything beyond the constructor comes from that base class.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Service for check and send P2P Transfer to API
    /// </summary>
    public class P2PTransferService : PaymentService<P2PTransferObject, P2pTransfer, P2pTransfer>, IP2PTransferService
    {
        /// <summary>
        /// The "/validate" resource is passed first and the plain p2p-transfers resource second,
        /// the same order the other payment services use.
        /// </summary>
        public P2PTransferService(IApiClient apiClient, IConfiguration configuration, IConvertTransferObjectToApiClientModelService convertService,
            IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device, "v1/payment/transfers/p2p-transfers/validate", "v1/payment/transfers/p2p-transfers")
        {
        }
    }
}
