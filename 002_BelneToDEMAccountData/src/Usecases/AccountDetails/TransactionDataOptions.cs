/*
 * Builds the default options for listing transactions: ten per page, newest book-date first, and
 * limited to a single status value.
 */
using System;
using System.Collections.Generic;
using BelneTo.DEM.Core;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class TransactionDataOptions : DataSourceOptions<Transaction, TransactionsGetListUriParams>
    {
        public TransactionDataOptions() : base(new TransactionsGetListUriParams(), typeof(PagedTransactions))
        {
            this.PageSize = 10;
            this.SortBy = "book-date";
            this.SortOrder = "desc";
            // Assigns a new one-entry list, so callers wanting other statuses must replace or
            // extend Statuses after construction.
            this.Request.Statuses = new List<String>() { "b" };
        }
    }
}
