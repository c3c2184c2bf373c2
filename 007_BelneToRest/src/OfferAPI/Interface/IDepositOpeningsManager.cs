using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.UriParams;

namespace BelneTo.Rest.OfferAPI.Interface
{
    /// <summary>
    /// Deposit openings manager interface.
    /// </summary>
    public interface IDepositOpeningsManager
    {
        /// <summary>
        /// Initiates the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="depositOpeningsInitiate">Deposit account opening request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, InitiateDepositOpeningCommand depositOpeningsInitiate);

        /// <summary>
        /// Initiates the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="depositOpeningsInitiate">Deposit account opening request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        CommandResult Initiate(ClientOperationContext operationContext, InitiateDepositOpeningCommand depositOpeningsInitiate);

        /// <summary>
        /// Accepts the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="depositOpeningsAcceptUriParams">Deposit openings accept URI parameters.</param>
        /// <param name="depositOpeningsAccept">Offer confirmation data.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        Task<CommandResult> AcceptAsync(ClientOperationContext operationContext, DepositOpeningsAcceptUriParams depositOpeningsAcceptUriParams, AcceptDepositOfferCommand depositOpeningsAccept);

        /// <summary>
        /// Accepts the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="depositOpeningsAcceptUriParams">Deposit openings accept URI parameters.</param>
        /// <param name="depositOpeningsAccept">Offer confirmation data.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        CommandResult Accept(ClientOperationContext operationContext, DepositOpeningsAcceptUriParams depositOpeningsAcceptUriParams, AcceptDepositOfferCommand depositOpeningsAccept);
    }
}
