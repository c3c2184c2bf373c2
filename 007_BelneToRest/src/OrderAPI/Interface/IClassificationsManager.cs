using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.OrderAPI.Interface
{
    /// <summary>
    /// Classification service interface.
    /// </summary>
    public interface IClassificationsManager
    {
        /// <summary>
        /// Gets list asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the information about a list of classifications.</returns>
        Task<ClassificationList> GetListAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets list
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the information about a list of classifications.</returns>
        ClassificationList GetList(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="classificationsGetUriParams">Classifications get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the information about a classification.</returns>
        Task<Classification> GetAsync(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="classificationsGetUriParams">Classifications get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the information about a classification.</returns>
        Classification Get(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
