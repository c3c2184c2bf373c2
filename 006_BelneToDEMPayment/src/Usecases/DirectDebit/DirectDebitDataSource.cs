/*
 * Fetches one page of either direct-debit subscriptions or customer bills through the API client
 * and wraps each item in a DirectDebitTransferObject. InnerExecuteAsync picks the query from the
 * options. The chosen Get method builds the request with paging, sorting and field selection from
 * the base helpers. On a usable response it copies the server's paging figures into the shared
 * list state and then maps the items. Both Get methods are virtual, so a subclass can replace
 * either fetch.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{
    public class DirectDebitDataSource : ListDataSource<DirectDebitTransferObject, DirectDebitDataOptions, DirectDebitRequest>
    {
        #region Constructors
        public DirectDebitDataSource(IApiClient apiClient, DirectDebitDataOptions options) : base(apiClient, options.Path, options)
        {
            // ResultPropertyName also comes from the options: it is Subscriptions or Bills,
            // depending on which constructor built them.
            ResultPropertyName = options.ResultPropertyName;
        } 
        #endregion

        #region DataSource Implementation

        protected override async Task<List<DirectDebitTransferObject>> InnerExecuteAsync(DirectDebitDataOptions options)
        {
            Guard.ArgumentNotNull(apiClient, "apiClient");

            // A non-null subscription query takes priority. Options built with both queries fetch
            // subscriptions only, and bills are fetched only when SubscriptionRequest is null.
            if (options.Request.SubscriptionRequest != null)
            {
                List<DirectDebitTransferObject> output = await GetSunscriptionsAsync(options);
                return output;
            }
            else
            {
                List<DirectDebitTransferObject> output = await GetBillsAsync(options);
                return output;
            }
        }

        /// <summary>
        /// The query comes from options.Request.SubscriptionRequest, and the path and paging
        /// defaults come from the subscription constructor of the options.
        /// </summary>
        protected virtual async Task<List<DirectDebitTransferObject>> GetSunscriptionsAsync(DirectDebitDataOptions options)
        {

            //get result     

            var requestData = new RequestData<SubscriptionsGetListUriParams>(options.Path, options.Request.SubscriptionRequest)
            {
                Paging = GetPaging(options),
                Sorting = GetSorting(options),
                Include = GetIncludeFields(options),
                Exclude = GetExcludeFields(options)
            };

            ResponseData<SubscriptionList> apiResult = await apiClient.GetAsync<SubscriptionList, SubscriptionsGetListUriParams>(requestData);

            // A missing response or a missing list returns null rather than an empty list, and the
            // paging state from the previous page is left as it was.
            if (apiResult == null || apiResult.Data?.Subscriptions == null)
                return null;

            // The paging state is taken from the list returned by the server, an empty one too.
            CurrentPage = apiResult.Data.Page;
            PageSize = apiResult.Data.PageSize;
            TotalPages = apiResult.Data.TotalPages;
            TotalCount = apiResult.Data.TotalCount;
            // Each subscription gets its own transfer object, with Bill left unset.
            return apiResult.Data.Subscriptions.Select(x => new DirectDebitTransferObject() { Subscription = x }).ToList();
        }

        private SubscriptionList GetSubscriptionsMock()
        {
            string input = "{\"sort-order\":\"asc\",\"sort-by\":\"friendly-name\",\"subscriptions\":[{\"subscription-id\":\"99900000735001\",\"friendly-name\":\"Appartment utilility bill\",\"issuer-id\":\"17\",\"status\":\"active\",\"debtor\":{\"name\":\"Jane Sample\",\"address\":\"Sample Street 1\",\"city\":\"Belgrade\"},\"debtor-account\":\"115-1000100019578-10\",\"bill-payment-kind\":\"transfer\"}]}"; 
            return input.DeserializeObject<SubscriptionList>();
        }
        protected virtual async Task<List<DirectDebitTransferObject>> GetBillsAsync(DirectDebitDataOptions options)
        {

            //get result     
            var requestData = new RequestData<BillsGetListForCustomerUriParams>(options.Path, options.Request.BillRequest)
            {
                Paging = GetPaging(options),
                Sorting = GetSorting(options),
                Include = GetIncludeFields(options),
                Exclude = GetExcludeFields(options)
            };

            ResponseData<BillList> apiResult = await apiClient.GetAsync<BillList, BillsGetListForCustomerUriParams>(requestData);

            // The same null rule applies as in the subscription fetch: no list means a null result
            // and unchanged paging.
            if (apiResult == null || apiResult.Data?.Bills == null)
                return null;

            CurrentPage = apiResult.Data.Page;
            PageSize = apiResult.Data.PageSize;
            TotalPages = apiResult.Data.TotalPages;
            TotalCount = apiResult.Data.TotalCount;
            // TotalAmountDue is the total for the whole list and is copied onto every bill's
            // transfer object; with three bills, all three carry the same total.
            return apiResult.Data.Bills.Select(x => new DirectDebitTransferObject() { Bill = x, TotalAmountDue = apiResult.Data.TotalAmountDue }).ToList();
        }
        private BillList GetBillsMock()
        {
            string input = "{\"total-count\":1,\"page-size\":10,\"page-number\":1,\"total-pages\":1,\"sort-order\":\"asc\",\"sort-by\":null,\"total-amount-due\":{\"amount\":8732.17,\"code\":\"RSD\"},\"bills\":[{\"bill-id\":\"9990015520900120151103\",\"subscription-id\":\"771771912313\",\"amount-due\":{\"amount\":4327.5,\"code\":\"RSD\"},\"payment-status\":\"not-paid\",\"invoicing-date\":\"2015-11-03T00:00:00\",\"due-date\":\"2015-11-10T00:00:00\",\"bill-presentation-url\":\"http://www.bank.example/mybill?id=9990015520900120151103\"}]}";
            return input.DeserializeObject<BillList>();
        }

        #endregion

    }
}
