using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Logic for Activity Permissions end-point
    /// </summary>
    public interface IActivityPermissionsManager
    {
        /// <summary>
        /// Gets list of Activity Permissions
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Activity Permissions URI parameters</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns list of Activity Permissions</returns>
        Task<List<ActivityPermission>> GetListAsync(ClientOperationContext operationContext,
                                                    ActivityPermissionsGetListUriParams uriParams,
                                                    Sorting sorting,
                                                    IncludeFields include,
                                                    ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Activity Permissions URI parameters</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns list of Activity Permissions</returns>
        List<ActivityPermission> GetList(ClientOperationContext operationContext,
                                            ActivityPermissionsGetListUriParams uriParams,
                                            Sorting sorting,
                                            IncludeFields include,
                                            ExcludeFields trim);

        /// <summary>
        /// Gets a list of Activity Permissions
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Activity Permissions URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns list of Activity Permissions</returns>
        Task<ActivityPermission> GetAsync(ClientOperationContext operationContext,
                                            ActivityPermissionsGetUriParams uriParams,
                                            IncludeFields include,
                                            ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Activity Permissions URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns list of Activity Permissions</returns>
        ActivityPermission Get(ClientOperationContext operationContext,
                                ActivityPermissionsGetUriParams uriParams,
                                IncludeFields include,
                                ExcludeFields trim);
    }
}
