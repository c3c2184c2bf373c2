/*
 * Account transaction and statement operations: loading statements and latest transactions for an
 * account number, with optional onData callbacks over observable collections, and fetching
 * statement and transaction documents as bytes. It pairs a Can check with an action for PDF
 * download, adding a beneficiary and repeating a transaction. RepeatTransaction returns a Uri and
 * outputs NavigationParameters, the two inputs INavigationService.NavigateToAsync(Uri,
 * NavigationParameters) takes.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.Context;
using System;

namespace BelneTo.DEM.Core
{
    using System.Threading.Tasks;

    public interface ITransactionService : IApplicationService
    {
        Task<byte[]> GetStatementDocumentAsync(string document);

        Task<bool> GetStatementsDataAsync(string accountNumber,
                                          Action<RangedObservableCollection<DataObject<Statement>>> onData = null);

        Task<bool> GetLatestTransactionsAsync(string accountNumber, string cardPan = "",
                                              Action<RangedObservableCollection<DataObject<Transaction>>> onData = null);

        DataObject<Transaction> Transform(DataObject<Transaction> data);

        bool CanDownloaddTransactionPdf(DataObject<Transaction> transaction);

        Task<byte[]> DownloadTransactionPdf(DataObject<Transaction> transaction);

        bool CanAddBeneficiary(DataObject<Transaction> transaction);

        Task<bool> AddBeneficiary(DataObject<Transaction> transaction);

        bool CanRepeatTransaction(DataObject<Transaction> transaction);

        Uri RepeatTransaction(DataObject<Transaction> transaction, out NavigationParameters param);
    }
}
