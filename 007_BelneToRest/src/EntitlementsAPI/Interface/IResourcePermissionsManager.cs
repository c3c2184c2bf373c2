using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlement's resource permission manager.
    /// </summary>
    public interface IResourcePermissionsManager
    {
        /// <summary>
        /// Gets list task.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="uriParams">The URI parameters.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<ResourcePermission>> GetListAsync(ClientOperationContext operationContext, ResourcePermissionsGetListUriParams uriParams, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets list.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="uriParams">The URI parameters.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<ResourcePermission> GetList(ClientOperationContext operationContext, ResourcePermissionsGetListUriParams uriParams, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets task.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="uriParams">The URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<ResourcePermission> GetAsync(ClientOperationContext operationContext, ResourcePermissionsGetUriParams uriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the resource permission.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="uriParams">The URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        ResourcePermission Get(ClientOperationContext operationContext, ResourcePermissionsGetUriParams uriParams, IncludeFields include = null, ExcludeFields trim = null);
    }
}
