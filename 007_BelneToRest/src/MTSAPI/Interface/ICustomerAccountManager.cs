using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.MtsAPI.DataContracts.Models;
using BelneTo.Rest.MtsAPI.DataContracts.UriParams;

namespace BelneTo.Rest.MtsAPI.Interface
{
    /// <summary>
    /// Customer account manager interface.
    /// </summary>
    public interface ICustomerAccountManager
    {
        /// <summary>
        /// Request the asynchronous.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="customerAccountRequestUriParams">Customer account request URI parameters.</param>
        /// <param name="customerAccountRequest">Customer account request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the request.</returns>
        Task<CommandResult> RequestAsync(ClientOperationContext operationContext, CustomerAccountRequestUriParams customerAccountRequestUriParams, CustomerAccountCommand customerAccountRequest);

        /// <summary>
        /// Requests the specified operation context.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="customerAccountRequestUriParams">Customer account request URI parameters.</param>
        /// <param name="customerAccountRequest">Customer account request received from the client.</param>
        /// <returns>Returns an object with the result of the order of the request.</returns>
        CommandResult Request(ClientOperationContext operationContext, CustomerAccountRequestUriParams customerAccountRequestUriParams, CustomerAccountCommand customerAccountRequest);
    }
}
