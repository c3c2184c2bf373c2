using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for UIFlow end-point
    /// </summary>
    public interface IUiflowOperationsManager
    {
        /// <summary>
        /// Returns a list of UIFlows relevant to a user. UIFlow list output
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">UIFlow URI parameters</param>
        /// <returns>Returns list of UIFlows relevant to a user</returns>
        Task<List<Uiflow>> GetListAsync(ClientOperationContext operationContext,
                                        UiflowQueryParams uriParams);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">UIFlow URI parameters</param>
        /// <returns>UIFlow list</returns>
        List<Uiflow> GetList(ClientOperationContext operationContext,
                                UiflowQueryParams uriParams);

        /// <summary>
        /// Returns information about a UIFlow
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">UIFlowId URI parameters</param>
        /// <returns>Returns information about a UIFlow</returns>
        Task<Uiflow> GetAsync(ClientOperationContext operationContext,
                                UiflowIdQueryParams uriParams);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">UIFlowId URI parameters</param>
        /// <returns>Returns information about a UIFlow</returns>
        Uiflow Get(ClientOperationContext operationContext,
                    UiflowIdQueryParams uriParams);

        /// <summary>
        /// Post a new UIFlow
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="command">UIFlow command</param>
        /// <returns>Returns command result</returns>
        Task<CommandResult> PostAsync(ClientOperationContext operationContext,
                                        UiflowCommand command);

        /// <summary>
        /// Synchronous implementation of Post method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="command">UIFlow command</param>
        /// <returns>Returns command result</returns>
        CommandResult Post(ClientOperationContext operationContext,
                            UiflowCommand command);

        /// <summary>
        /// Deletes existing UIFlow
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">UIFlowId URI parameters</param>
        /// <returns>Returns command result</returns>
        Task<CommandResult> DeleteAsync(ClientOperationContext operationContext,
                                        UiflowIdQueryParams uriParams);

        /// <summary>
        /// Synchronous implementation of Delete method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">UIFlowId URI parameters</param>
        /// <returns>Returns command result</returns>
        CommandResult Delete(ClientOperationContext operationContext,
                            UiflowIdQueryParams uriParams);
    }
}
