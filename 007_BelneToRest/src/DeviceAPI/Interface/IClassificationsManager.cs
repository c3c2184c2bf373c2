/*
 * Declares reads of classifications: the whole list, or one item picked by URI parameters. Each
 * read comes as a task-returning method and a blocking method with the same parameters, and each
 * takes include and trim field selections.
 */
namespace BelneTo.Rest.DeviceAPI.Interface
{
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using System.Threading.Tasks;

    public interface IClassificationsManager
    {
        Task<ClassificationList> GetListAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        ClassificationList GetList(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        Task<Classification> GetAsync(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
        Classification Get(ClientOperationContext operationContext, ClassificationsGetUriParams classificationsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
