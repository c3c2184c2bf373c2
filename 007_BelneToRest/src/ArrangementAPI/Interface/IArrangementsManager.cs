/*
 * Declares the contract for reading arrangements: a filtered, paged and sorted list, a single
 * arrangement, its installment plan and its conditions. Each read comes as a pair, one returning a
 * Task for awaiting and one returning the model directly, with the same parameters in the same
 * order. Every member takes the client operation context first, then the URI parameters that pick
 * the data, and ends with the include and trim field selectors that shape which fields come back.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using arrangementModel = BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using arrangementUriParam = BelneTo.Rest.ArrangementAPI.DataContracts.UriParams;

namespace BelneTo.Rest.ArrangementAPI.Interface
{
    /// <summary>
    /// Any implementing class must provide all eight members, Task and blocking forms alike; the
    /// interface itself fixes no order between calls and holds no state.
    /// </summary>
    public interface IArrangementsManager
    {
        /// <summary>
        /// Returns a Task that completes with the list matching the list URI parameters; paging and
        /// sorting are passed as separate objects, so the filter, the page window and the order can
        /// each be set on their own.
        /// </summary>
        Task<arrangementModel.ArrangementList> GetListAsync(Common.Context.ClientOperationContext operationContext, 
                                                                arrangementUriParam.ArrangementsGetListUriParams arrangementsGetListUriParams, 
                                                                Common.DataContracts.Paging paging, 
                                                                Common.DataContracts.Sorting sorting,
                                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        /// <summary>
        /// Blocking counterpart of GetListAsync with the identical parameter list, returning the
        /// ArrangementList itself rather than a Task.
        /// </summary>
        arrangementModel.ArrangementList GetList(Common.Context.ClientOperationContext operationContext, 
                                                    arrangementUriParam.ArrangementsGetListUriParams arrangementsGetListUriParams, 
                                                    Common.DataContracts.Paging paging, 
                                                    Common.DataContracts.Sorting sorting,
                                                    Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Fetches one arrangement picked by the get URI parameters; unlike the list read it takes
        /// no paging or sorting, only the field selectors.
        /// </summary>
        Task<arrangementModel.Arrangement> GetAsync(Common.Context.ClientOperationContext operationContext, 
                                                        arrangementUriParam.ArrangementsGetUriParams arrangementsGetUriParams, 
                                                        Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        /// <summary>
        /// Blocking form of GetAsync with the same arguments.
        /// </summary>
        arrangementModel.Arrangement Get(Common.Context.ClientOperationContext operationContext, 
                                            arrangementUriParam.ArrangementsGetUriParams arrangementsGetUriParams, 
                                            Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Reads the installment plan through the plan URI parameters; it accepts paging but no
        /// sorting, so the caller cannot choose the plan's order through this member.
        /// </summary>
        Task<arrangementModel.InstallmentPlan> GetPlanAsync(Common.Context.ClientOperationContext operationContext, 
                                                                arrangementUriParam.ArrangementsGetPlanUriParams arrangementsGetPlanUriParams, 
                                                                Common.DataContracts.Paging paging,
                                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        /// <summary>
        /// Blocking form of GetPlanAsync with the same paging and field selectors.
        /// </summary>
        arrangementModel.InstallmentPlan GetPlan(Common.Context.ClientOperationContext operationContext, 
                                                    arrangementUriParam.ArrangementsGetPlanUriParams arrangementsGetPlanUriParams, 
                                                    Common.DataContracts.Paging paging,
                                                    Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Reads the conditions as a single ArrangementConditions object, with no paging or
        /// sorting.
        /// </summary>
        Task<arrangementModel.ArrangementConditions> GetConditionsAsync(Common.Context.ClientOperationContext operationContext, 
                                                                            arrangementUriParam.ArrangementsGetConditionsUriParams arrangementsGetConditionsUriParams, 
                                                                            Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        /// <summary>
        /// Blocking form of GetConditionsAsync.
        /// </summary>
        arrangementModel.ArrangementConditions GetConditions(Common.Context.ClientOperationContext operationContext, 
                                                                arrangementUriParam.ArrangementsGetConditionsUriParams arrangementsGetConditionsUriParams, 
                                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
    }
}
