using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Logic for Authorized Accounts end-point
    /// </summary>
    public interface IAuthorizedAccountsManager
    {
        /// <summary>
        /// Gets a list of Accounts in which the initiating user can participate in payments. Where at least one transactional activity is enabled and an account is of type DDA or SVA or SPAR.
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="authorizedAccountsGetUriParams">Authorized Accounts URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns a list of available accounts</returns>
        Task<AuthorizedAccountList> GetAsync(ClientOperationContext operationContext,
                                                AuthorizedAccountsGetUriParams authorizedAccountsGetUriParams,
                                                IncludeFields include,
                                                ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="authorizedAccountsGetUriParams">Authorized Accounts URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns a list of available accounts</returns>
        AuthorizedAccountList Get(ClientOperationContext operationContext,
                                    AuthorizedAccountsGetUriParams authorizedAccountsGetUriParams,
                                    IncludeFields include,
                                    ExcludeFields trim);
    }
}
