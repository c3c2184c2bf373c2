using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using System.Threading.Tasks;

namespace BelneTo.Rest.ProductAPI.Interface
{
    /// <summary>
    /// Handles product API classification requests
    /// </summary>
    public interface IClassificationsManager
    {
        /// <summary>
        /// Gets a list of all classifications
        /// </summary>
        /// <param name="operationContext">Operation context</param> 
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>List of Classification objections</returns>
        Task<ClassificationList> GetListAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets a list of all classifications
        /// </summary>
        /// <param name="operationContext">Operation context</param> 
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>List of Classification objections</returns>
        ClassificationList GetList(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets a classification
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="classificationsGetUriParams">Classification get parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Classification object</returns>
        Task<Classification> GetAsync(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets a classification
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="classificationsGetUriParams">Classification get parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Classification object</returns>
        Classification Get(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
