using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OrderAPI.DataContracts.Models;

namespace BelneTo.Rest.OrderAPI.Interface
{
    /// <summary>
    /// Deposit account operation service interface.
    /// </summary>
    public interface IDepositAccountTerminationsManager
    {
        /// <summary>
        /// Requests the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="depositAccountTerminationsRequest">Deposit account termination request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the request.</returns>
        Task<CommandResult> RequestAsync(ClientOperationContext operationContext, RequestDepositAccountTerminationCommand depositAccountTerminationsRequest);

        /// <summary>
        /// Requests the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="depositAccountTerminationsRequest">Deposit account termination request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the request.</returns>
        CommandResult Request(ClientOperationContext operationContext, RequestDepositAccountTerminationCommand depositAccountTerminationsRequest);
    }
}
