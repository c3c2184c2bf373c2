/*
 * Options for both account-detail sources, built on transaction list request parameters with
 * PagedTransactions as the result type.
 */
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class AccountDataOptions : DataSourceOptions<AccountData, TransactionsGetListUriParams>
    {
        public StatementsGetListUriParams StatementRequest { get; set; }

        public AccountDataOptions() : base(new TransactionsGetListUriParams(), typeof(PagedTransactions))
        {
        }
    }
}
