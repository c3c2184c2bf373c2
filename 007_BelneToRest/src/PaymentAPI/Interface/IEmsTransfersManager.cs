/*
 * Declares EMS transfer operations in blocking and awaitable pairs. Unlike the other payment
 * managers here, both fetching and initiating return an EmsPaymentRs rather than a CommandResult,
 * so initiation hands back the payment response type directly.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams.Ems;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IEmsTransfersManager
    {
        EmsPaymentRs Get(ClientOperationContext operationContext, EmsTransfersGetUriParams transfersGetUriParams, IncludeFields include, ExcludeFields trim);
        Task<EmsPaymentRs> GetAsync(ClientOperationContext operationContext, EmsTransfersGetUriParams transfersGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Initiate takes an EmsPaymentRq body with no URI parameters.
        /// </summary>
        EmsPaymentRs Initiate(ClientOperationContext operationContext, EmsPaymentRq balanceTransfersInitiate);
        Task<EmsPaymentRs> InitiateAsync(ClientOperationContext operationContext, EmsPaymentRq balanceTransfersInitiate);
    }
}
