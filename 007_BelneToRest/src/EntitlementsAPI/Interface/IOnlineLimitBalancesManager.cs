using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlement's online limit balance manager.
    /// </summary>
    public interface IOnlineLimitBalancesManager
    {
        /// <summary>
        /// Gets the online limit balance list.
        /// </summary>
        /// <param name="operationContext">Invocation context identifying client of this call.</param>
        /// <param name="onlineLimitBalancesGetListUriParams">The online limit balance list URI parameters.</param>
        /// <param name="sorting">Holds fields and their directions to sort by. If left blank no sorting would occur.</param>
        /// <param name="include">Holds field names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the field names separated by a comma which will no be included in the entity.</param>
        /// <returns>List of online limit balances.</returns>
        Task<List<LimitBalance>> GetListAsync(ClientOperationContext operationContext, OnlineLimitBalancesGetListUriParams onlineLimitBalancesGetListUriParams, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the online limit balance list.
        /// </summary>
        /// <param name="operationContext">Invocation context identifying client of this call.</param>
        /// <param name="onlineLimitBalancesGetListUriParams">The online limit balance list URI parameters.</param>
        /// <param name="sorting">Holds fields and their directions to sort by. If left blank no sorting would occur.</param>
        /// <param name="include">Holds field names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the field names separated by a comma which will no be included in the entity.</param>
        /// <returns>List of online limit balances.</returns>
        List<LimitBalance> GetList(ClientOperationContext operationContext, OnlineLimitBalancesGetListUriParams onlineLimitBalancesGetListUriParams, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);
    }
}
