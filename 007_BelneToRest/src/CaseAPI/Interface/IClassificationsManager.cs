/*
 * Declares classification reads as asynchronous and blocking pairs. GetList takes no filter,
 * paging or sorting, only the operation context and field selection. Get picks one entry through
 * ClassificationsGetUriParams.
 */
using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.CaseAPI.Interface
{
    public interface IClassificationsManager
    {
        Task<ClassificationList> GetListAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        ClassificationList GetList(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        Task<Classification> GetAsync(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
        Classification Get(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
