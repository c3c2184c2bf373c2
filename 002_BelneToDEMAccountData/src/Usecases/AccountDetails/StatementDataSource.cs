/*
 * Loads an account's statements into AccountData rows for a list view. The statement endpoint is
 * called with a request built from the transaction options. Because that endpoint returns a plain
 * list, the paging state is set to fixed values instead of being read from the response.
 */
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.DEM.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class StatementDataSource : ListDataSource<AccountData, AccountDataOptions, TransactionsGetListUriParams>
    {
        protected Command _openDialogCommand;
        protected ITransactionService service;

        public StatementDataSource(IApiClient apiClient, Command openDialogCommand, ITransactionService service) : base(apiClient, "v1/account-data/statements", null)
        {
            this.service = service;
            _openDialogCommand = openDialogCommand;
        }

        protected override async Task<List<AccountData>> InnerExecuteAsync(AccountDataOptions options)
        {
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));

            // Only the accounts are taken from options.Request, and the year filter is hard-coded
            // to last calendar year. When today falls in year N, only "N-1" is requested. Paging,
            // sorting, include and exclude still come from the shared options.
            RequestData<StatementsGetListUriParams> requestData = new(uri, new() { Accounts = options.Request.Accounts, Years = new() { DateTime.Today.AddYears(-1).Year.ToString() } })
            {
                Paging = GetPaging(options),
                Sorting = GetSorting(options),
                Include = GetIncludeFields(options),
                Exclude = GetExcludeFields(options)
            };

            ResponseData<List<Statement>> apiResult = await apiClient.GetAsync<List<Statement>, StatementsGetListUriParams>(requestData);

            // The response carries no page metadata, so a non-empty result is reported as a single
            // page with a count of 1. An empty result leaves the previous values untouched.
            if (apiResult.HasData())
            {
                CurrentPage = 1;
                PageSize = 1;
                TotalPages = 1;
                TotalCount = 1;
            }

            // Null data becomes an empty list. Every row gets the first requested account, or null
            // if no account was requested.
            return (apiResult.Data ?? new List<Statement>()).Select(x => new AccountData()
            {
                AccountNumber = (options.Request.Accounts.FirstOrDefault())?.ToString(),
                Statement = x
            }).ToList();
        }
    }
}
