/*
 * Declares a read of notification groups as an asynchronous and a blocking method. Neither takes a
 * filter, paging or sorting, only the operation context and field selection, and both return a
 * plain List.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.CorrespondenceAPI.Interface
{
    public interface INotificationGroupsManager
    {
        Task<List<NotificationGroup>> GetAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        List<NotificationGroup> Get(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
    }
}
