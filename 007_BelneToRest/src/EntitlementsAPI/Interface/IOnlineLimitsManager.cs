using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlements online limit manager.
    /// </summary>
    public interface IOnlineLimitsManager
    {
        /// <summary>
        /// Gets the online limit list asynchronous.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="onlineLimitsGetListUriParams">The online limit list URI parameters.</param>
        /// <param name="include">Holds fields names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the fields names separated by a comma which will not be included in the entity.</param>
        /// <returns></returns>
        Task<List<Limit>> GetListAsync(ClientOperationContext operationContext, OnlineLimitsGetListUriParams onlineLimitsGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the online limit list.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="onlineLimitsGetListUriParams">The online limit list URI parameters.</param>
        /// <param name="include">Holds fields names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the fields names separated by a comma which will not be included in the entity.</param>
        /// <returns></returns>
        List<Limit> GetList(ClientOperationContext operationContext, OnlineLimitsGetListUriParams onlineLimitsGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Sets the limit.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="onlineLimitsSetUriParams">The online limit URI parameters.</param>
        /// <param name="onlineLimitsSet">The online limit set.</param>
        /// <returns></returns>
        Task<CommandResult> SetAsync(ClientOperationContext operationContext, OnlineLimitsSetUriParams onlineLimitsSetUriParams, SetLimitCommand onlineLimitsSet);

        /// <summary>
        /// Sets the limit.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="onlineLimitsSetUriParams">The online limit URI parameters.</param>
        /// <param name="onlineLimitsSet">The online limit set.</param>
        /// <returns></returns>
        CommandResult Set(ClientOperationContext operationContext, OnlineLimitsSetUriParams onlineLimitsSetUriParams, SetLimitCommand onlineLimitsSet);

    }
}
