using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Logic for Card Limit Balances end-point
    /// </summary>
    public interface ICardLimitBalancesManager
    {
        /// <summary>
        /// Gets a list of Card Limit Balances
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="cardLimitBalancesGetListUriParams">Card Limit Balances URI parameters</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns a list of available limits</returns>
        Task<List<LimitBalance>> GetListAsync(ClientOperationContext operationContext,
                                                CardLimitBalancesGetListUriParams cardLimitBalancesGetListUriParams,
                                                Sorting sorting,
                                                IncludeFields include,
                                                ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="cardLimitBalancesGetListUriParams">Card Limit Balances URI parameters</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns a list of available limits</returns>
        List<LimitBalance> GetList(ClientOperationContext operationContext,
                                CardLimitBalancesGetListUriParams cardLimitBalancesGetListUriParams,
                                Sorting sorting,
                                IncludeFields include,
                                ExcludeFields trim);
    }
}
