/*
 * Declares nonresident credit transfer initiation from a NonresidentTransfer body and the caller's
 * ClientOperationContext, returning a CommandResult through an awaitable or a blocking call, with
 * no read or validate operation.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface INonresidentCreditTransfersManager
    {
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, NonresidentTransfer nonresidentCreditTransfersInitiate);

        CommandResult Initiate(ClientOperationContext operationContext, NonresidentTransfer nonresidentCreditTransfersInitiate);
    }
}
