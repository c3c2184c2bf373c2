using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlements limit manager.
    /// </summary>
    public interface ILimitsManager
    {
        /// <summary>
        /// Gets the limit policy.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<LimitSettingPolicy> GetPolicyAsync(ClientOperationContext operationContext, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the limit policy.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        LimitSettingPolicy GetPolicy(ClientOperationContext operationContext, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the limitGroups asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="limitsGetPredefinedGroupsUriParams">The limit URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<LimitGroup>> GetPredefinedGroupsAsync(ClientOperationContext operationContext, LimitsGetPredefinedGroupsUriParams limitsGetPredefinedGroupsUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the limitGroups.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="limitsGetPredefinedGroupsUriParams">The limit URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<LimitGroup> GetPredefinedGroups(ClientOperationContext operationContext, LimitsGetPredefinedGroupsUriParams limitsGetPredefinedGroupsUriParams, IncludeFields include = null, ExcludeFields trim = null);
    }
}
