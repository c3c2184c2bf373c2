using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;

namespace BelneTo.Rest.LocationAPI.Interface
{
    /// <summary>
    /// Streets service interface.
    /// </summary>
    public interface IStreetsManager
    {
        /// <summary>
        /// Gets list asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="streetsGetListUriParams">Streets get list URI parameters.</param>
        /// <param name="paging">Paging information.</param>
        /// <param name="sorting">Sorting information.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a list of streets</returns>
        Task<StreetList> GetListAsync(ClientOperationContext operationContext, StreetsGetListUriParams streetsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets list
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="streetsGetListUriParams">Streets get list URI parameters.</param>
        /// <param name="paging">Paging information.</param>
        /// <param name="sorting">Sorting information.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a list of streets</returns>
        StreetList GetList(ClientOperationContext operationContext, StreetsGetListUriParams streetsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="streetsGetUriParams">Streets get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a street</returns>
        Task<Street> GetAsync(ClientOperationContext operationContext, StreetsGetUriParams streetsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="streetsGetUriParams">Streets get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a street</returns>
        Street Get(ClientOperationContext operationContext, StreetsGetUriParams streetsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
