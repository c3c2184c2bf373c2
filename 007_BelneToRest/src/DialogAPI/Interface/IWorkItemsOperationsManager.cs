using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UIFlow;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using Experience.DialogAPI.Contracts.V1.Commands.UIFlow;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for WorkItems end-point
    /// </summary>
    public interface IWorkItemsOperationsManager
    {
        /// <summary>
        /// Gets information about workitems
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Workitems URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information about workitems</returns>
        Task<WorkItems> GetListAsync(ClientOperationContext operationContext,
                                        WorkItemsQueryParams uriParams,
                                        IncludeFields include,
                                        ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        ///<param name="operationContext">Operational context</param>
        /// <param name="uriParams">Workitems URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information about workitems</returns>
        WorkItems GetList(ClientOperationContext operationContext,
                            WorkItemsQueryParams uriParams,
                            IncludeFields include,
                            ExcludeFields trim);

        /// <summary>
        /// Gets information about a specific workitem
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Workitem URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information about a specific workitem</returns>
        Task<WorkItem> GetAsync(ClientOperationContext operationContext,
                                WorkItemFetchParams uriParams,
                                IncludeFields include,
                                ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Workitem URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information about a specific workitem</returns>
        WorkItem Get(ClientOperationContext operationContext,
                        WorkItemFetchParams uriParams,
                        IncludeFields include,
                        ExcludeFields trim);

        /// <summary>
        /// Creates a transient workitem and a data that can be passed to a UIFlow.
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="command">Workitem command</param>
        /// <returns>Returns a transien workitem and a data</returns>
        Task<CommandResult> PostAsync(ClientOperationContext operationContext,
                                        SetWorkitemCommand command);

        /// <summary>
        /// Synchronous implementation of Post method
        /// </summary>
        ///<param name="operationContext">Operational context</param>
        /// <param name="command">Workitem command</param>
        /// <returns>Returns a transien workitem and a data</returns>
        CommandResult Post(ClientOperationContext operationContext,
                            SetWorkitemCommand command);

        /// <summary>
        /// Create a transient workitem and a data that can be passed to a UIFlow.
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Workitem URI parameters</param>
        /// <param name="command">Workitem command</param>
        Task PutAsync(ClientOperationContext operationContext,
                        WorkItemFetchParams uriParams,
                        SetWorkitemCommand command);

        /// <summary>
        /// Synchronous implementation of Put method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Workitem URI parameters</param>
        /// <param name="command">Workitem command</param>
        void Put(ClientOperationContext operationContext,
                    WorkItemFetchParams uriParams,
                    SetWorkitemCommand command);

        /// <summary>
        /// Deletes an individual workitem
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriparams">Workitem URI parameters</param>
        Task DeleteAsync(ClientOperationContext operationContext,
                            WorkItemFetchParams uriparams);

        /// <summary>
        /// Deletes all workitems
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        Task DeleteAllAsync(ClientOperationContext operationContext);

        /// <summary>
        /// Synchronous implementation of Delete method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriparams">Workitem URI parameters</param>
        void Delete(ClientOperationContext operationContext,
                    WorkItemFetchParams uriparams);

        /// <summary>
        /// Sychronous implementation of DeleteAll method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        void DeleteAll(ClientOperationContext operationContext);
    }
}
