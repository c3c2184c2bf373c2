/*
 * Declares getting and setting notification preferences, each as an asynchronous and a blocking
 * method. Neither takes URI parameters, so the preferences in scope come from the operation
 * context or the SetPreferencesCommand body. Get returns a bare List of Preference.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.CorrespondenceAPI.Interface
{
    public interface INotificationPreferencesManager
    {
        Task<List<Preference>> GetAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        List<Preference> Get(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);
        Task<CommandResult> SetAsync(ClientOperationContext operationContext, SetPreferencesCommand notificationPreferencesSet);
        CommandResult Set(ClientOperationContext operationContext, SetPreferencesCommand notificationPreferencesSet);
    }
}
