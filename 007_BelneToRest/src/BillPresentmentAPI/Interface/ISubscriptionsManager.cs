/*
 * Declares subscription operations as Task and blocking pairs: listing, registering, reading one
 * and cancelling. The reads return subscription models shaped by the include and trim selectors,
 * with the list also taking paging and sorting. Register and Cancel return the shared
 * CommandResult instead of a model. Cancel is the only member that takes both URI parameters and a
 * command body.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using billModel = BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using billUriParam = BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;

namespace BelneTo.Rest.BillPresentmentAPI.Interface
{
    /// <summary>
    /// All eight members take the client operation context first; the two actions carry no field
    /// selectors.
    /// </summary>
    public interface ISubscriptionsManager
    {
        /// <summary>
        /// Lists subscriptions matching SubscriptionsGetListUriParams; paging and sorting are
        /// passed separately from the filter.
        /// </summary>
        Task<billModel.SubscriptionList> GetListAsync(Common.Context.ClientOperationContext operationContext, 
                                                        billUriParam.SubscriptionsGetListUriParams subscriptionsGetListUriParams, 
                                                        Common.DataContracts.Paging paging, Common.DataContracts.Sorting sorting, 
                                                        Common.DataContracts.IncludeFields include, 
                                                        Common.DataContracts.ExcludeFields trim);
        billModel.SubscriptionList GetList(Common.Context.ClientOperationContext operationContext, 
                                            billUriParam.SubscriptionsGetListUriParams subscriptionsGetListUriParams, 
                                            Common.DataContracts.Paging paging, Common.DataContracts.Sorting sorting, 
                                            Common.DataContracts.IncludeFields include,
                                            Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Registering takes only a RegisterSubscriptionCommand body with no URI parameters, and
        /// reports through CommandResult rather than returning the new subscription.
        /// </summary>
        Task<Common.DataContracts.CommandResult> RegisterAsync(Common.Context.ClientOperationContext operationContext,
                                                                    billModel.RegisterSubscriptionCommand subscriptionsRegister);
        Common.DataContracts.CommandResult Register(Common.Context.ClientOperationContext operationContext, 
                                                        billModel.RegisterSubscriptionCommand subscriptionsRegister);

        /// <summary>
        /// Reads one subscription by SubscriptionsGetUriParams with the field selectors only.
        /// </summary>
        Task<billModel.Subscription> GetAsync(Common.Context.ClientOperationContext operationContext, 
                                                billUriParam.SubscriptionsGetUriParams subscriptionsGetUriParams, 
                                                Common.DataContracts.IncludeFields include, 
                                                Common.DataContracts.ExcludeFields trim);
        billModel.Subscription Get(Common.Context.ClientOperationContext operationContext, 
                                    billUriParam.SubscriptionsGetUriParams subscriptionsGetUriParams, 
                                    Common.DataContracts.IncludeFields include, 
                                    Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Cancel takes SubscriptionsCancelUriParams and a CancelSubscriptionCommand together, in
        /// that order after the context, and both forms keep this order.
        /// </summary>
        Task<Common.DataContracts.CommandResult> CancelAsync(Common.Context.ClientOperationContext operationContext,
                                                                billUriParam.SubscriptionsCancelUriParams subscriptionsCancelUriParams, 
                                                                billModel.CancelSubscriptionCommand subscriptionsCancel);
        Common.DataContracts.CommandResult Cancel(Common.Context.ClientOperationContext operationContext, 
                                                    billUriParam.SubscriptionsCancelUriParams subscriptionsCancelUriParams, 
                                                    billModel.CancelSubscriptionCommand subscriptionsCancel);
    }
}
