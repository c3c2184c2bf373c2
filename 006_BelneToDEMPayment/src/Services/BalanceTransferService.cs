/*
 * Routes balance-transfer requests through the shared PaymentService base, with
 * BalanceTransferTransferObject as the client-side input model and the REST BalanceTransfer
 * contract as its other two type arguments. The class adds no members of its own and only supplies
 * the two endpoint paths.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using Rest = BelneTo.Rest.PaymentAPI.DataContracts;

namespace BelneTo.DEM.Payment.Services
{
    public class BalanceTransferService : PaymentService<Models.BalanceTransferTransferObject, Rest.PaymentAPI.DataContracts.Models.BalanceTransfer, Rest.PaymentAPI.DataContracts.Models.BalanceTransfer>, IBalanceTransferService
    {
        /// <summary>
        /// All dependencies go straight to the base unchanged. The first path ends in "validate"
        /// and the second is the plain balance-transfers collection route, so both operations of
        /// this payment kind live under the same URL root.
        /// </summary>
        public BalanceTransferService(IApiClient apiClient,
                                      IConfiguration configuration,
                                      IConvertTransferObjectToApiClientModelService convertService,
                                      IDebugService debug,
                                      IDeviceService device
                                    ) : base(apiClient,
                                             configuration,
                                             convertService,
                                             debug,
                                             device,
                                             "v1/payment/transfers/balance-transfers/validate",
                                             "v1/payment/transfers/balance-transfers"
                                             )
        {
        }
    }
}
