/*
 * Declares cross-border transfer commands. Each takes the caller's ClientOperationContext and a
 * CrossBorderTransfer body, yields a CommandResult, and comes in both awaitable and blocking
 * forms.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface ICrossBorderTransfersManager
    {
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, CrossBorderTransfer crossBorderTransfersInitiate);

        CommandResult Initiate(ClientOperationContext operationContext, CrossBorderTransfer crossBorderTransfersInitiate);

        /// <summary>
        /// Validate takes the same body type as Initiate, so one CrossBorderTransfer instance can
        /// be passed to both.
        /// </summary>
        Task<CommandResult> ValidateAsync(ClientOperationContext operationContext, CrossBorderTransfer crossBorderTransfersValidate);

        CommandResult Validate(ClientOperationContext operationContext, CrossBorderTransfer crossBorderTransfersValidate);
    }
}
