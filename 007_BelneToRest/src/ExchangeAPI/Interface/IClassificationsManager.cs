using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using System.Threading.Tasks;

namespace BelneTo.Rest.ExchangeAPI.Interface
{
    /// <summary>
    /// Classifications manager.
    /// </summary>
    public interface IClassificationsManager
    {
        /// <summary>
        /// Gets the classification list asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<ClassificationList> GetListAsync(ClientOperationContext operationContext, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the classification list.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        ClassificationList GetList(ClientOperationContext operationContext, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the classification asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="classificationsGetUriParams">The uri parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<Classification> GetAsync(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the classification.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="classificationsGetUriParams">The uri parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Classification Get(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include = null, ExcludeFields trim = null);
    }
}
