/*
 * Declares the transaction reads: a paged list, one transaction, a sync call returning a plain
 * list, and a search returning a page. Each has an awaitable form and a blocking twin with the
 * same parameters, led by the ClientOperationContext and ending with include/trim field selection.
 * Results are the Transaction and PagedTransactions contracts, whose nested blocks may be absent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.AccountDataAPI.Interface
{
    public interface ITransactionsManager
    {
        /// <summary>
        /// Only GetList takes explicit Paging and Sorting objects; the page size and order of its
        /// result come from these rather than from the URI parameters.
        /// </summary>
        Task<PagedTransactions> GetListAsync (ClientOperationContext operationContext, TransactionsGetListUriParams transactionsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
  
        PagedTransactions GetList (ClientOperationContext operationContext, TransactionsGetListUriParams transactionsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        Task<Transaction> GetAsync (ClientOperationContext operationContext, TransactionsGetUriParams transactionsGetUriParams, IncludeFields include, ExcludeFields trim);
  
        Transaction Get (ClientOperationContext operationContext, TransactionsGetUriParams transactionsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Returns an unpaged List rather than PagedTransactions, so the whole result set arrives
        /// in one response; each Transaction carries its SyncTimestamp as a raw string.
        /// </summary>
        Task<List<Transaction>> SyncAsync (ClientOperationContext operationContext, TransactionsSyncUriParams transactionsSyncUriParams, IncludeFields include, ExcludeFields trim);
  
        List<Transaction> Sync (ClientOperationContext operationContext, TransactionsSyncUriParams transactionsSyncUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Returns a page like GetList but has no Paging or Sorting parameters, so any criteria
        /// must come from TransactionsSearchUriParams.
        /// </summary>
        Task<PagedTransactions> SearchAsync (ClientOperationContext operationContext, TransactionsSearchUriParams transactionsSearchUriParams, IncludeFields include, ExcludeFields trim);
  
        PagedTransactions Search (ClientOperationContext operationContext, TransactionsSearchUriParams transactionsSearchUriParams, IncludeFields include, ExcludeFields trim);
    }
}
