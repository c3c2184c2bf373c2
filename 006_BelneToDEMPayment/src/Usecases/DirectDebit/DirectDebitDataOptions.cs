/*
 * Builds the options that drive the direct-debit list source. Each constructor wraps a
 * subscription query, a bill query or both into a DirectDebitRequest and hands it to the base
 * options with the type the response will be read as. The single-query constructors also set the
 * endpoint path, the list property to read, the kind tag and default paging and sorting, so the
 * data source can issue the call with no further setup. The implicit operators split an instance
 * back into options typed for one query.
 */
using System;

using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{
    /// <summary>
    /// Carries the subscription and bill queries side by side. Either may be null, and the data
    /// source runs the subscription query whenever SubscriptionRequest is not null.
    /// </summary>
    public class DirectDebitRequest
    {
        public SubscriptionsGetListUriParams SubscriptionRequest { get; set; }
        public BillsGetListForCustomerUriParams BillRequest { get; set; }

        /// <summary>
        /// These are the result types that the implicit operators below pass on with each single
        /// query.
        /// </summary>
        public Type SubscriptionListType = typeof(SubscriptionList);
        public Type BillistType = typeof(BillList);
    }

    public class DirectDebitDataOptions : DataSourceOptions<DirectDebitTransferObject, DirectDebitRequest>
    {

        #region Public Properties
        public string Kind { get; set; }
        public string Path { get; set; }
        public string ResultPropertyName { get; set; }
        #endregion

        #region Constructors
        public DirectDebitDataOptions(SubscriptionsGetListUriParams request) : base(new DirectDebitRequest() { SubscriptionRequest = request }, typeof(SubscriptionList))
        {
            Path = "v1/bill-presentment/me/subscriptions";
            ResultPropertyName = nameof(SubscriptionList.Subscriptions);
            Kind = Global.DIRECT_DEBIT_SUBSCRIPTIONS;
            SortBy = "subscription-id";
            SortOrder = "asc";
            PageSize = 10;
        }

        public DirectDebitDataOptions(BillsGetListForCustomerUriParams request) : base(new DirectDebitRequest() { BillRequest = request }, typeof(BillList))
        {
            Path = "v1/bill-presentment/me/bills";
            SortBy = "bill-id";
            Kind = Global.DIRECT_DEBIT_BILLS;
            ResultPropertyName = nameof(BillList.Bills); 
            SortOrder = "asc";
            PageSize = 10;
        }

        /// <summary>
        /// This constructor sets no path, kind or paging of its own. It holds both queries so that
        /// the operators below can produce one typed options object per query.
        /// </summary>
        public DirectDebitDataOptions(SubscriptionsGetListUriParams requestSubscriptions, BillsGetListForCustomerUriParams requestBills) : base(new DirectDebitRequest() { SubscriptionRequest = requestSubscriptions, BillRequest = requestBills }, typeof(DirectDebitRequest))
        {
        }

        #endregion

        #region Casting operators
        public static implicit operator DataSourceOptions<DirectDebitTransferObject, SubscriptionsGetListUriParams>(DirectDebitDataOptions data)
        {
            return new DataSourceOptions<DirectDebitTransferObject, SubscriptionsGetListUriParams>(data.Request.SubscriptionRequest, data.Request.SubscriptionListType);
        }

        public static implicit operator DataSourceOptions<DirectDebitTransferObject, BillsGetListForCustomerUriParams>(DirectDebitDataOptions data)
        {
            return new DataSourceOptions<DirectDebitTransferObject, BillsGetListForCustomerUriParams>(data.Request.BillRequest, data.Request.BillistType);
        }
        #endregion

    }
}
