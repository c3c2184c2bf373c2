using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.MtsAPI.DataContracts.Models;
using BelneTo.Rest.MtsAPI.DataContracts.UriParams;

namespace BelneTo.Rest.MtsAPI.Interface
{
    /// <summary>
    /// Customer responses manager interface.
    /// </summary>
    public interface ICustomerResponsesManager
    {
        /// <summary>
        /// Requests the asynchronous.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="customerResponsesRequestUriParams">Customer responses request URI parameters.</param>
        /// <param name="customerResponsesRequest">Customer responses request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the request.</returns>
        Task<CommandResult> RequestAsync(ClientOperationContext operationContext, CustomerResponsesRequestUriParams customerResponsesRequestUriParams, CustomerResponseCommand customerResponsesRequest);

        /// <summary>
        /// Requests the specified operation context.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="customerResponsesRequestUriParams">Customer responses request URI parameters.</param>
        /// <param name="customerResponsesRequest">Customer responses request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the request.</returns>
        CommandResult Request(ClientOperationContext operationContext, CustomerResponsesRequestUriParams customerResponsesRequestUriParams, CustomerResponseCommand customerResponsesRequest);
    }
}
