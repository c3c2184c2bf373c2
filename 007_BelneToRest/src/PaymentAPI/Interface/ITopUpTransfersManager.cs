/*
 * Declares top-up transfer initiation from a TopUpTransfer body and the caller's
 * ClientOperationContext, returning a CommandResult through either an awaitable or a blocking
 * call.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface ITopUpTransfersManager
    {
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, TopUpTransfer topupTransfersInitiate);

        CommandResult Initiate(ClientOperationContext operationContext, TopUpTransfer topupTransfersInitiate);
    }
}
