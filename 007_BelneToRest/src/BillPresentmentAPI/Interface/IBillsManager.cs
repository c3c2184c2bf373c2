/*
 * Declares the bill reads and the snooze action, each as a Task form and a blocking form with
 * matching parameters. Listing is scoped by BillsGetListForCustomerUriParams and accepts paging,
 * sorting and the include and trim selectors, while a single bill is picked by its own URI
 * parameters. Snooze returns the shared CommandResult rather than a bill model.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using billModel = BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using billUriParam = BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;

namespace BelneTo.Rest.BillPresentmentAPI.Interface
{
    /// <summary>
    /// Every member takes the client operation context as its first argument.
    /// </summary>
    public interface IBillsManager
    {
        /// <summary>
        /// Lists bills through the customer-scoped URI parameters, with paging and sorting passed
        /// as separate Common objects.
        /// </summary>
        Task<billModel.BillList> GetListForCustomerAsync(Common.Context.ClientOperationContext operationContext, 
                                                            billUriParam.BillsGetListForCustomerUriParams billsGetListForCustomerUriParams, 
                                                            Common.DataContracts.Paging paging, Common.DataContracts.Sorting sorting, 
                                                            Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        billModel.BillList GetListForCustomer(Common.Context.ClientOperationContext operationContext, 
                                                billUriParam.BillsGetListForCustomerUriParams billsGetListForCustomerUriParams, 
                                                Common.DataContracts.Paging paging, Common.DataContracts.Sorting sorting, 
                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Reads one bill by BillsGetUriParams with only the field selectors; no paging or sorting
        /// applies.
        /// </summary>
        Task<billModel.Bill> GetAsync(Common.Context.ClientOperationContext operationContext, 
                                        billUriParam.BillsGetUriParams billsGetUriParams, 
                                        Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        billModel.Bill Get(Common.Context.ClientOperationContext operationContext, 
                            billUriParam.BillsGetUriParams billsGetUriParams, 
                            Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Snooze takes only the context and its URI parameters, with no request body or field
        /// selectors, and reports through CommandResult.
        /// </summary>
        Task<Common.DataContracts.CommandResult> SnoozeAsync(Common.Context.ClientOperationContext operationContext,
                                                                billUriParam.BillsSnoozeUriParams billsSnoozeUriParams);
        Common.DataContracts.CommandResult Snooze(Common.Context.ClientOperationContext operationContext,
                                                        billUriParam.BillsSnoozeUriParams billsSnoozeUriParams);
    }
}
