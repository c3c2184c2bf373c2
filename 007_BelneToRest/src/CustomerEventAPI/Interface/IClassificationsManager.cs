/*
 * Declares classification reads for customer events as asynchronous and blocking pairs. They match
 * the CaseAPI interface of the same name member for member, but that interface is a separate type
 * in another namespace. A class implementing one therefore does not implement the other.
 */
using System.Threading.Tasks;

using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CustomerEventAPI.DataContracts.Models;

namespace BelneTo.Rest.CustomerEventAPI.Interface
{
    public interface IClassificationsManager
    {
        Task<ClassificationList> GetListAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        ClassificationList GetList(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        Task<Classification> GetAsync(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
        Classification Get(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);

    }
}
