using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.UriParams;

namespace BelneTo.Rest.OfferAPI.Interface
{
    /// <summary>
    /// Loan origination service interface.
    /// </summary>
    public interface ILoanOriginationsManager
    {
        /// <summary>
        /// Initiates the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="loanOriginationsInitiate">The loan origination to initiate.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, InitiateLoanOriginationCommand loanOriginationsInitiate);

        /// <summary>
        /// Initiates the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="loanOriginationsInitiate">The loan origination to initiate.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        CommandResult Initiate(ClientOperationContext operationContext, InitiateLoanOriginationCommand loanOriginationsInitiate);

        /// <summary>
        /// Accepts the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="loanOriginationsAcceptUriParams">Loan origination accept URI parameters.</param>
        /// <param name="loanOriginationsAccept">Offer confirmation data.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        Task<CommandResult> AcceptAsync(ClientOperationContext operationContext, LoanOriginationsAcceptUriParams loanOriginationsAcceptUriParams, AcceptLendingOfferCommand loanOriginationsAccept);

        /// <summary>
        /// Accepts the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="loanOriginationsAcceptUriParams">Loan origination accept URI parameters.</param>
        /// <param name="loanOriginationsAccept">Offer confirmation data.</param>
        /// <returns>Returns an object with the result of the order of the operation.</returns>
        CommandResult Accept(ClientOperationContext operationContext, LoanOriginationsAcceptUriParams loanOriginationsAcceptUriParams, AcceptLendingOfferCommand loanOriginationsAccept);
    }
}
