using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OrderAPI.DataContracts.Models;

namespace BelneTo.Rest.OrderAPI.Interface
{
    /// <summary>
    /// Account operation service interface.
    /// </summary>
    public interface IArrangementAmendmentsManager
    {
        /// <summary>
        /// Requests the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="arrangementAmendmentsRequest">The arrangement amendment request received from the client.</param>
        /// <returns>The operation result.</returns>
        Task<CommandResult> RequestAsync(ClientOperationContext operationContext, RequestArrangementAmendmentCommand arrangementAmendmentsRequest);

        /// <summary>
        /// Requests the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="arrangementAmendmentsRequest">The arrangement amendment request received from the client.</param>
        /// <returns>The operation result.</returns>
        CommandResult Request(ClientOperationContext operationContext, RequestArrangementAmendmentCommand arrangementAmendmentsRequest);
    }
}
