/*
 * Declares person-to-person transfer commands, each in awaitable and blocking forms returning a
 * CommandResult. Initiate and Validate take a P2pTransfer body, while Execute takes
 * PersonToPersonTransfersExecuteUriParams plus an ExecuteP2pTransferCommand body.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IPersonToPersonTransfersManager
    {
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, P2pTransfer personToPersonTransfersInitiate);

        CommandResult Initiate(ClientOperationContext operationContext, P2pTransfer personToPersonTransfersInitiate);

        /// <summary>
        /// Execute is the only member here whose input is split between URI parameters and a
        /// separate command body.
        /// </summary>
        Task<CommandResult> ExecuteAsync(ClientOperationContext operationContext, PersonToPersonTransfersExecuteUriParams personToPersonTransfersExecuteUriParams, ExecuteP2pTransferCommand personToPersonTransfersExecute);

        CommandResult Execute(ClientOperationContext operationContext, PersonToPersonTransfersExecuteUriParams personToPersonTransfersExecuteUriParams, ExecuteP2pTransferCommand personToPersonTransfersExecute);

        Task<CommandResult> ValidateAsync(ClientOperationContext operationContext, P2pTransfer personToPersonTransfersValidate);

        CommandResult Validate(ClientOperationContext operationContext, P2pTransfer personToPersonTransfersValidate);
    }
}
