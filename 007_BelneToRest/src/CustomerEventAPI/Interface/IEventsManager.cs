/*
 * Declares customer event operations as asynchronous and blocking pairs with the same parameters.
 * Two list reads return a PagedEventList, one scoped by customer and one by stream, both with
 * paging, sorting and field selection. A single read returns one EventRecord. Record takes URI
 * parameters plus an EventRecord body, so the same model type serves for writing and reading.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CustomerEventAPI.DataContracts.Models;
using BelneTo.Rest.CustomerEventAPI.DataContracts.UriParams;

namespace BelneTo.Rest.CustomerEventAPI.Interface
{
    public interface IEventsManager
    {
        Task<PagedEventList> GetListForCustomerAsync(ClientOperationContext operationContext, EventsGetListForCustomerUriParams eventsGetListForCustomerUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        PagedEventList GetListForCustomer(ClientOperationContext operationContext, EventsGetListForCustomerUriParams eventsGetListForCustomerUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Same paging, sorting and result type as GetListForCustomer. Only the URI-parameter type,
        /// which selects a stream, differs.
        /// </summary>
        Task<PagedEventList> GetListFromStreamAsync(ClientOperationContext operationContext, EventsGetListFromStreamUriParams eventsGetListFromStreamUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        PagedEventList GetListFromStream(ClientOperationContext operationContext, EventsGetListFromStreamUriParams eventsGetListFromStreamUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        Task<CommandResult> RecordAsync(ClientOperationContext operationContext, EventsRecordUriParams eventsRecordUriParams, EventRecord eventsRecord);
        CommandResult Record(ClientOperationContext operationContext, EventsRecordUriParams eventsRecordUriParams, EventRecord eventsRecord);
        Task<EventRecord> GetAsync(ClientOperationContext operationContext, EventsGetUriParams eventsGetUriParams, IncludeFields include, ExcludeFields trim);
        EventRecord Get(ClientOperationContext operationContext, EventsGetUriParams eventsGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Returns a plain List of EventRecord with no Paging or Sorting, unlike the two list reads
        /// that return a PagedEventList.
        /// </summary>
        Task<List<EventRecord>> SyncStreamAsync(ClientOperationContext operationContext, EventsSyncStreamUriParams eventsSyncStreamUriParams, IncludeFields include, ExcludeFields trim);
        List<EventRecord> SyncStream(ClientOperationContext operationContext, EventsSyncStreamUriParams eventsSyncStreamUriParams, IncludeFields include, ExcludeFields trim);
    }
}
