using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Internal, unlike the other managers here, and it has no XML summary. Only CreateLimitAsync
    /// has an async form and only GetLimit a synchronous one. GetLimit returns a plain decimal, so
    /// the caller cannot tell "no limit provided" from a zero remaining balance.
    /// </summary>
    internal interface ILimitsManager
    {
        /// <summary>
        /// Creates limit for context user
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="command">Command for creating limit</param>
        /// <returns>Returns result of the command</returns>
        Task<CommandResult> CreateLimitAsync(ClientOperationContext operationContext,
                                                LimitsCommand command);

        /// <summary>
        /// Gets the remaining transaction limit balance for the initiating user in the current day if provided. End-user-levels limits defined inside e-banking service are checked.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="uriParams">Uri parameters</param>
        /// <returns>Returns the remaining transaction limit balance for the initiating user in the current day if provided. End-user-levels limits defined inside e-banking service are checked</returns>
        decimal GetLimit(ClientOperationContext operationContext,
                            LimitsQueryParams uriParams);
    }
}
