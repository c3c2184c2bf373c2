using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlements card limits manager.
    /// </summary>
    public interface ICardLimitsManager
    {
        /// <summary>
        /// Gets the card limits list asynchronously.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitsGetListUriParams">The card limits list URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<Limit>> GetListAsync(ClientOperationContext operationContext, CardLimitsGetListUriParams cardLimitsGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the card limits list.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitsGetListUriParams">The card limits list URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<Limit> GetList(ClientOperationContext operationContext, CardLimitsGetListUriParams cardLimitsGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Sets a limit of a specified limit group in a specified card asynchronously.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitsSetLimitUriParams">The card limitset limit URI parameters.</param>
        /// <param name="cardLimitsSetLimit">The card limitset limit.</param>
        /// <returns></returns>
        Task<CommandResult> SetLimitAsync(ClientOperationContext operationContext, CardLimitsSetLimitUriParams cardLimitsSetLimitUriParams, SetLimitCommand cardLimitsSetLimit);

        /// <summary>
        /// Sets a limit of a specified limit group in a specified card.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitsSetLimitUriParams">The card limitset limit URI parameters.</param>
        /// <param name="cardLimitsSetLimit">The card limitset limit.</param>
        /// <returns></returns>
        CommandResult SetLimit(ClientOperationContext operationContext, CardLimitsSetLimitUriParams cardLimitsSetLimitUriParams, SetLimitCommand cardLimitsSetLimit);
    }
}
