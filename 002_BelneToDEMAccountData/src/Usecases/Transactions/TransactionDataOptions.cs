/*
 * Sets the transaction list query defaults, ten items per page sorted by book-date descending, and
 * pairs the query parameters with the paged transactions result type.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    public class TransactionDataOptions : DataSourceOptions<Transaction, TransactionsGetListUriParams>
    {
        public TransactionDataOptions() : base(new TransactionsGetListUriParams(), typeof(PagedTransactions))
        {
            this.PageSize = 10;
            this.SortBy = "book-date";
            this.SortOrder = "desc";
        }
    }
}
