using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlements card limitsGroups manager.
    /// </summary>
    public interface ICardLimitGroupsManager
    {
        /// <summary>
        /// Gets the limit groups async.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitGroupsGetUriParams">The card limitGroups get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<LimitGroup>> GetAsync(ClientOperationContext operationContext, CardLimitGroupsGetUriParams cardLimitGroupsGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the limit groups.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitGroupsGetUriParams">The card limitGroups get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<LimitGroup> Get(ClientOperationContext operationContext, CardLimitGroupsGetUriParams cardLimitGroupsGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Activates the limitGroups asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitGroupsActivateUriParams">The card limitGroup activation URI parameters.</param>
        /// <param name="cardLimitGroupsActivate">The card limitGroup activation.</param>
        /// <returns></returns>
        Task<CommandResult> ActivateAsync(ClientOperationContext operationContext, CardLimitGroupsActivateUriParams cardLimitGroupsActivateUriParams, ActivateLimitGroupCommand cardLimitGroupsActivate);

        /// <summary>
        /// Activates the limitGroups.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardLimitGroupsActivateUriParams">The card limitGroup activation URI parameters.</param>
        /// <param name="cardLimitGroupsActivate">The card limitGroup activation.</param>
        /// <returns></returns>
        CommandResult Activate(ClientOperationContext operationContext, CardLimitGroupsActivateUriParams cardLimitGroupsActivateUriParams, ActivateLimitGroupCommand cardLimitGroupsActivate);
    }
}
