/*
 * Declares read access to classifications: the whole ClassificationList, or one Classification
 * chosen by ClassificationsGetUriParams. Unlike the other managers, GetList takes no URI
 * parameters, only the context and field selection; each call has async and blocking forms.
 */
using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.AccountDataAPI.Interface
{
    public interface IClassificationsManager
    {
        Task<ClassificationList> GetListAsync (ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
  
        ClassificationList GetList (ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);

        Task<Classification> GetAsync (ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
  
        Classification Get (ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
