/*
 * Loads one page of transactions into AccountData rows. The caller's transaction request is sent
 * as is, and the paging state is copied from the paged response.
 */
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.DEM.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class TransactionDataSource : ListDataSource<AccountData, AccountDataOptions, TransactionsGetListUriParams>
    {
        public TransactionDataSource(IApiClient apiClient) : base(apiClient, "v1/account-data/transactions", null)
        {
        }

        protected override async Task<List<AccountData>> InnerExecuteAsync(AccountDataOptions options)
        {
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));

            // options.Request is passed through unchanged, unlike the statement source, which
            // builds its own request.
            RequestData<TransactionsGetListUriParams> requestData = new(uri, options.Request)
            {
                Paging = GetPaging(options),
                Sorting = GetSorting(options),
                Include = GetIncludeFields(options),
                Exclude = GetExcludeFields(options)
            };

            ResponseData<PagedTransactions> apiResult = await apiClient.GetAsync<PagedTransactions, TransactionsGetListUriParams>(requestData);

            // The page counters are updated only when data came back, so a failed call keeps the
            // previous paging state.
            if (apiResult.HasData())
            {
                CurrentPage = apiResult.Data.Page;
                PageSize = apiResult.Data.PageSize;
                TotalPages = apiResult.Data.TotalPages;
                TotalCount = apiResult.Data.TotalCount;
            }

            // Each row takes the first requested account number. A null response, null
            // transactions or an empty page all give an empty list.
            if (apiResult.Data?.Transactions != null && apiResult.Data.Transactions.Any())
            {
                return apiResult.Data.Transactions.Select(x => new AccountData()
                {
                    AccountNumber = (options.Request.Accounts.FirstOrDefault())?.ToString(),
                    Transaction = x
                }).ToList();
            }
            return new List<AccountData>();
        }
    }
}
