/*
 * Declares the operations on calendar events: listing, reading one, creating, updating and
 * deleting. Each is offered as a task-returning method and a blocking method with the same
 * parameters. Reads return plain CalendarEvent objects or a List of them rather than a wrapper
 * list type, and they take include and trim field selections. Creation returns a CommandResult,
 * while update and delete return nothing.
 */
namespace BelneTo.Rest.DialogAPI.Interface
{
    using DataContracts.Models.Calendar;
    using DataContracts.UriParams.Calendar;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using System.Threading.Tasks;
    using System.Collections.Generic;


    public interface ICalendarEventsOperationsManager
    {
        /// <summary>
        /// Filtering comes only from the URI parameters; unlike the device lists, this read takes
        /// no sorting argument.
        /// </summary>
        Task<List<CalendarEvent>> GetListAsync(ClientOperationContext operationContext, 
            CalendarEventsGetListUriParams uriParams, 
            IncludeFields include, ExcludeFields trim);
            
        List<CalendarEvent> GetList(ClientOperationContext operationContext, 
            CalendarEventsGetListUriParams uriParams, 
            IncludeFields include, ExcludeFields trim);
       
        Task<CalendarEvent> GetAsync(ClientOperationContext operationContext, 
            CalendarEventsGetUriParams uriParams, 
            IncludeFields include, ExcludeFields trim);
                
        CalendarEvent Get(ClientOperationContext operationContext, 
            CalendarEventsGetUriParams uriParams, 
            IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Creation takes only a command, and the CommandResult is the sole thing the caller gets
        /// back.
        /// </summary>
        Task<CommandResult> PostAsync(ClientOperationContext operationContext, 
            InitiateCalendarEventCommand command);
        CommandResult Post(ClientOperationContext operationContext, InitiateCalendarEventCommand command);

        /// <summary>
        /// The update returns a bare Task or void, so success is known only by the absence of an
        /// exception.
        /// </summary>
        Task PutAsync(ClientOperationContext operationContext, 
            UpdateCalendarEventUriParams uriParams, UpdateCalendarEventCommand command);
        void Put(ClientOperationContext operationContext, 
            UpdateCalendarEventUriParams uriParams, UpdateCalendarEventCommand command);

        Task DeleteAsync(ClientOperationContext operationContext, DeleteCalendarEventUriParams uriparams);
        void Delete(ClientOperationContext operationContext, DeleteCalendarEventUriParams uriparams);
    }
}
