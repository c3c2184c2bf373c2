using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlement online limit group manager.
    /// </summary>
    public interface IOnlineLimitGroupsManager
    {
        /// <summary>
        /// Gets the online limit group list asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="onlineLimitGroupsGetListUriParams">The online limitGroup list URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<LimitGroup>> GetListAsync(ClientOperationContext operationContext, OnlineLimitGroupsGetListUriParams onlineLimitGroupsGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the online limit group list.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="onlineLimitGroupsGetListUriParams">The online limitGroup list URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<LimitGroup> GetList(ClientOperationContext operationContext, OnlineLimitGroupsGetListUriParams onlineLimitGroupsGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Activates the limitGroup asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="onlineLimitGroupsActivateUriParams">The online limitGroup activate URI parameters.</param>
        /// <param name="onlineLimitGroupsActivate">The online limitGroup activate.</param>
        /// <returns></returns>
        Task<CommandResult> ActivateAsync(ClientOperationContext operationContext, OnlineLimitGroupsActivateUriParams onlineLimitGroupsActivateUriParams, ActivateLimitGroupCommand onlineLimitGroupsActivate);

        /// <summary>
        /// Activates the limitGroup.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="onlineLimitGroupsActivateUriParams">The online limitGroup activate URI parameters.</param>
        /// <param name="onlineLimitGroupsActivate">The online limitGroup activate.</param>
        /// <returns></returns>
        CommandResult Activate(ClientOperationContext operationContext, OnlineLimitGroupsActivateUriParams onlineLimitGroupsActivateUriParams, ActivateLimitGroupCommand onlineLimitGroupsActivate);
    }
}
