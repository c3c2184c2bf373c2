/*
 * Declares a read of notification preferences selected through
 * CustomerNotificationPreferencesGetUriParams, as an asynchronous and a blocking method. It
 * returns a bare List of Preference with no paging or sorting. That is the same element type
 * INotificationPreferencesManager.Get returns without URI parameters.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.CorrespondenceAPI.Interface
{
    public interface ICustomerNotificationPreferencesManager
    {
        Task<List<Preference>> GetAsync(ClientOperationContext operationContext, CustomerNotificationPreferencesGetUriParams customerNotificationPreferencesGetUriParams, IncludeFields include, ExcludeFields trim);
        List<Preference> Get(ClientOperationContext operationContext, CustomerNotificationPreferencesGetUriParams customerNotificationPreferencesGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
