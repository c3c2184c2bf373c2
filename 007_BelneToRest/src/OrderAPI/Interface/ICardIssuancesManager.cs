using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OrderAPI.DataContracts.Models;

namespace BelneTo.Rest.OrderAPI.Interface
{
    /// <summary>
    /// Card issuance service interface.
    /// </summary>
    public interface ICardIssuancesManager
    {
        /// <summary>
        /// Initiates the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="cardIssuancesInitiate">Card issuance initiate received from the client.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, InitiateCardIssuanceCommand cardIssuancesInitiate);

        /// <summary>
        /// Initiates the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="cardIssuancesInitiate">Card issuance initiate received from the client.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        CommandResult Initiate(ClientOperationContext operationContext, InitiateCardIssuanceCommand cardIssuancesInitiate);
    }
}
