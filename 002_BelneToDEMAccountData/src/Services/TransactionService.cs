/*
 * Fetches account data for the signed-in user and prepares it for display and for follow-up
 * actions. The data covers the five latest transactions of an account or card, the previous year's
 * statements, statement documents, and per-transaction actions. The fetch methods call the API
 * client, run each record through Transform or TransformStatment, pass the collection to an
 * optional onData callback, and return whether data arrived. Transaction actions come in pairs: a
 * Can... check on Transfer.TransferKind or another sub-object, and an action that posts a
 * beneficiary, renders a PDF through a correspondence template, or builds a navigation link. The
 * session's UserId is shared by the cache key and every PDF parameter block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.AccountData.Services
{
    /// <summary>
    /// Every public member is virtual and the loaders and statement mapper are protected virtual,
    /// so a subclass can replace a request or a mapping without touching the callers.
    /// </summary>
    public class TransactionService : ITransactionService, IApplicationService
    {
        #region Construction & Destruction

        /// <summary>
        /// Used for every remote call here: latest transactions, statements, document bytes and PDF
        /// rendering.
        /// </summary>
        protected readonly IApiClient apiClient = null;
        protected readonly IConfiguration config = null;
        /// <summary>
        /// Read and written only by LoadLatestTransactions; the constructor stores it unguarded, so
        /// it may be null.
        /// </summary>
        protected readonly ICache cache = null;
        protected readonly ITranslation translation = null;
        /// <summary>
        /// Supplies UserId for the cache key and the PDF parameters, and User.GetFullName for the
        /// PDF customer name.
        /// </summary>
        protected readonly ISessionState session = null;
        /// <summary>
        /// Optional; when null, CanAddBeneficiary and AddBeneficiary both return false.
        /// </summary>
        protected readonly IBeneficiaryService beneficiaryService = null;
        /// <summary>
        /// Optional; when null, AddBeneficiary posts the payee without any validation step.
        /// </summary>
        protected readonly IBeneficiaryBasicValidate beneficiaryBasicValidate = null;
        
        public TransactionService(IApiClient apiClient, IConfiguration config, ITranslation translation, ISessionState session, IBeneficiaryService beneficiaryService, IBeneficiaryBasicValidate beneficiaryBasicValidate, ICache cache)
        {
            this.apiClient = Guard.ArgumentNotNull<IApiClient>(apiClient, nameof(apiClient));
            this.config = Guard.ArgumentNotNull<IConfiguration>(config, nameof(config));
            this.session = Guard.ArgumentNotNull<ISessionState>(session, nameof(session));
            this.translation = Guard.ArgumentNotNull<ITranslation>(translation, nameof(translation));
            // Unlike the four values above, these three do not go through Guard.ArgumentNotNull,
            // and each member that uses them handles a null value in its own way.
            this.beneficiaryService = beneficiaryService;
            this.beneficiaryBasicValidate = beneficiaryBasicValidate;
            this.cache = cache;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true whenever the response carries a Transactions list, even an empty one, and
        /// also when onData is null. Returns false for a blank account number, because
        /// LoadLatestTransactions then returns null, or when the response has no list.
        /// </summary>
        public virtual async Task<bool> GetLatestTransactionsAsync(string accountNumber, string cardPan = "", Action<RangedObservableCollection<DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction>>> onData = null)
        {
            var transactions = await LoadLatestTransactions(accountNumber, cardPan);

            if (transactions != null && transactions.Transactions != null)
            {   
                // Newest BookDate first; each item is wrapped in a DataObject and enriched by
                // Transform before the callback sees it.
                onData?.Invoke(transactions.Transactions.OrderByDescending(t => t.BookDate).ToList().ToRangedObservableDataCollection(this.Transform));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first page of at most five transactions, using the cache when a fresh entry
        /// exists.
        /// </summary>
        protected virtual async Task<Rest.AccountDataAPI.DataContracts.Models.PagedTransactions> LoadLatestTransactions(string accountNumber, string cardPan = "")
        {
            // A blank account number ends the call here, before the cache or the network is
            // touched.
            if (string.IsNullOrWhiteSpace(accountNumber))
            {
                return null;
            }

            // Both variants ask for page-size=5 and trim=*. A card adds a cards filter, so account
            // "A1" with card "C9" gives "...accounts=A1&cards=C9&trim=*&page-size=5". Values are
            // inserted as given.
            string uri = $"v1/account-data/transactions?accounts={accountNumber}&trim=*&page-size=5";
            if (!string.IsNullOrWhiteSpace(cardPan))
            {
                uri = $"v1/account-data/transactions?accounts={accountNumber}&cards={cardPan}&trim=*&page-size=5";
            }

            // The key joins UserId with ConvertToMD5 of the full uri. Two users asking for the
            // same account get separate entries, while one user repeating the same account and
            // card query hits the same entry.
            var cacheKey = session.UserId + uri.ConvertToMD5();

            try
            {
                // A hit needs the key present, not expired, and TryGetValue to yield a
                // PagedTransactions. Any exception, including one from a null cache, is swallowed
                // and the code falls through to the request.
                if (cache.ContainsKey(cacheKey) && (!cache.IsExpired(cacheKey)) && cache.TryGetValue(cacheKey, out Rest.AccountDataAPI.DataContracts.Models.PagedTransactions cachedTransactions))
                {
                    return cachedTransactions;
                }
            }
            catch { }

            // The network path runs only when the cache gave nothing usable.
            var result = await this.apiClient.GetAsync<Rest.AccountDataAPI.DataContracts.Models.PagedTransactions>(uri);

            try
            {
                // Only non-empty pages are stored, so an empty answer is fetched again on the next
                // call.
                if (result.Data != null && result.Data.Transactions != null && result.Data.Transactions.Any())
                {
                    // The entry lives as long as the configured inactivity logout; a setting of 10
                    // keeps it for 10 minutes. A failing cache write is ignored.
                    cache.AddOrUpdate(cacheKey, result.Data, TimeSpan.FromMinutes(config.FactoryConfig_InActivity_Logout_In_Minutes), true);
                }
            }
            catch { }

            // The fresh data is returned whether or not it was cached, including a null Data.
            return result.Data;
        }

        /// <summary>
        /// Adds display keys to the DataObject and returns the same instance. The first non-null
        /// sub-object in the order StandingOrder, Branch, Transfer, Exchange, Card, Pfm decides
        /// TransactionType and OtherParty. A record with both Transfer and Card is therefore typed
        /// "Transfer", and its card fee is never set.
        /// </summary>
        public virtual DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> Transform(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> data)
        {
            data["BookDateFormat"] = data.Value.BookDate.FormatDate();
            data["FinalAmount"] = data.Value.GetFinalAmount();
            // This default survives only when none of the sub-objects below is present.
            data["TransactionType"] = "Default";

            if (data.Value.StandingOrder != null)
            {
                data["TransactionType"] = "StandingOrder";
                // The order id and friendly name are joined by one space, for example "17 Rent".
                data["OtherParty"] = data.Value.StandingOrder.OrderId + " " + data.Value.StandingOrder.FriendlyName;
            }
            else if (data.Value.Branch != null)
            {
                data["TransactionType"] = "Branch";
                // OtherParty falls back to the transaction's own account number when the branch
                // code is blank; the Transfer and Pfm branches use the same fallback.
                data["OtherParty"] = !string.IsNullOrWhiteSpace(data.Value.Branch.BranchCode) ? data.Value.Branch.BranchCode : (data.Value.AccountNumber);
            }
            else if (data.Value.Transfer != null)
            {
                data["TransactionType"] = "Transfer";
                data["OtherParty"] = !string.IsNullOrWhiteSpace(data.Value.Transfer.CreditorName) ? data.Value.Transfer.CreditorName : (data.Value.AccountNumber);
                // The creditor and debtor keys are set only for transfers, so a template binding
                // them shows nothing for the other types.
                data["CreditorName"] = data.Value.Transfer.CreditorName;
                data["CreditorReference"] = data.Value.Transfer.CreditorReference;
                data["CreditorAccount"] = data.Value.Transfer.CreditorAccount;
                data["DebtorName"] = data.Value.Transfer.DebtorName;
                data["DebtorReference"] = data.Value.Transfer.DebtorReference;
                data["DebtorAccount"] = data.Value.Transfer.DebtorAccount;
                // A blank PurposeCode leaves Purpose alone. Otherwise the two are joined with a
                // space, so PurposeCode "RENT" and Purpose "Flat" give "RENT Flat".
                data["Purpose"] = string.IsNullOrWhiteSpace(data.Value.Transfer.PurposeCode) ? data.Value.Transfer.Purpose : data.Value.Transfer.PurposeCode + " " + data.Value.Transfer.Purpose;
            }
            else if (data.Value.Exchange != null)
            {
                data["TransactionType"] = "Exchange";
                data["StatusDate"] = data.Value.Exchange.StatusDate;
                data["OtherParty"] = data.Value.AccountNumber;
            }
            else if (data.Value.Card != null)
            {
                data["TransactionType"] = "Card";
                // Card is known to be non-null here, so the fallback to Global.GetUnknowValue
                // applies when FormatCurrencyAmount yields null.
                data["FeeAmount"] = data.Value.Card?.FeeAmount.FormatCurrencyAmount(data.Value.Currency)  ?? Global.GetUnknowValue();
                data["OtherParty"] = data.Value.AccountNumber;
            }
            else if (data.Value.Pfm != null)
            {
                data["TransactionType"] = "Pfm";
                data["OtherParty"] = !string.IsNullOrWhiteSpace(data.Value.Pfm.Merchant) ? data.Value.Pfm.Merchant : data.Value.AccountNumber;
            }
            else
            {
                // No recognised sub-object: the type stays "Default" and the account number stands
                // in as the other party.
                data["OtherParty"] = data.Value.AccountNumber;
            }

            return data;
        }
        
        /// <summary>
        /// Returns true for any non-null list, even an empty one. Statements keep the order the API
        /// returned, with no sorting.
        /// </summary>
        public virtual async Task<bool> GetStatementsDataAsync(string accountNumber, Action<RangedObservableCollection<DataObject<Rest.AccountDataAPI.DataContracts.Models.Statement>>> onData = null)
        {
            var result = await this.LoadStatements(accountNumber);

            if (result != null)
            {
                onData?.Invoke(result.ToRangedObservableDataCollection(this.TransformStatment));
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null year becomes the calendar year before the one in DateTime.Today.
        /// GetStatementsDataAsync passes no year, so it always loads the previous year.
        /// </summary>
        protected virtual async Task<List<Rest.AccountDataAPI.DataContracts.Models.Statement>> LoadStatements(string accountNumber,string year = null)
        {
            // The single account and single year are each wrapped in one-element lists for the uri
            // parameters object.
            var result = await this.apiClient.GetAsync<List<Rest.AccountDataAPI.DataContracts.Models.Statement>,Rest.AccountDataAPI.DataContracts.UriParams.StatementsGetListUriParams>(new RequestData<Rest.AccountDataAPI.DataContracts.UriParams.StatementsGetListUriParams>("v1/account-data/statements",new Rest.AccountDataAPI.DataContracts.UriParams.StatementsGetListUriParams()
            {
                Accounts = new List<string>(new string[] { accountNumber }),
                Years = new List<string>() { year ?? DateTime.Today.AddYears(-1).Year.ToString() }
            }));

            return result.Data;
        }

        /// <summary>
        /// Adds a formatted generation date and a closing balance formatted in the statement's own
        /// currency.
        /// </summary>
        protected virtual DataObject<Rest.AccountDataAPI.DataContracts.Models.Statement> TransformStatment(DataObject<Rest.AccountDataAPI.DataContracts.Models.Statement> statement)
        {
            statement["GeneratedFormat"] = statement.Value.Generated.FormatDate();
            statement["ClosingBalanceFormat"] = statement.Value.ClosingBalance.FormatCurrencyAmount(statement.Value.Currency);

            return statement;
        }

        /// <summary>
        /// A blank document id returns null with no request. Otherwise the bytes come from the
        /// configured content folder, with a trailing slash after the id.
        /// </summary>
        public virtual async Task<byte[]> GetStatementDocumentAsync(string document)
        {
            if(string.IsNullOrWhiteSpace(document))
            {
                return null;
            }

            var result = await this.apiClient.GetByteArrayAsync($"v1/content/{config.FactoryConfig_Get_Content_Folder}/documents/{document}/");
            return result.Data;
        }

        /// <summary>
        /// True only with a beneficiary service injected and a Transfer whose TransferKind equals
        /// "credit-transfer". The comparison is ordinal and case-sensitive, so "Credit-Transfer" is
        /// refused.
        /// </summary>
        public virtual bool CanAddBeneficiary(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> transaction)
        {
            if (this.beneficiaryService != null && transaction != null && transaction.Value != null && transaction.Value.Transfer != null)
            {
                if (!string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("credit-transfer"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Repeats the same checks as CanAddBeneficiary, so a transaction that check rejects
        /// returns false without a request. Success means the posted beneficiary came back with a
        /// non-blank Id.
        /// </summary>
        public virtual async Task<bool> AddBeneficiary(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> transaction)
        {
            if (this.beneficiaryService == null || transaction == null || transaction.Value == null)
            {
                return false;
            }

            var newBeneficiary = new BeneficiaryTransferObject();


            if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("credit-transfer"))
            {
                newBeneficiary.Name = transaction.Value.Transfer.CreditorName;
                newBeneficiary.AccountNumber = transaction.Value.Transfer.CreditorAccount;
                // The address object is always created; when the transfer has no creditor address,
                // it is posted with its fields left unset.
                newBeneficiary.Address = new Rest.PaymentAPI.DataContracts.Models.Address();
                if (transaction.Value.Transfer.CreditorAddress != null)
                {
                    newBeneficiary.Address.AddressLine = transaction.Value.Transfer.CreditorAddress.AddressLine;
                    newBeneficiary.Address.Country = transaction.Value.Transfer.CreditorAddress.Country;
                    newBeneficiary.Address.Locality = transaction.Value.Transfer.CreditorAddress.Locality;
                }
            }
            else
            {
                return false;
            }

            // When a validator is injected, a payee it refuses is not posted.
            if (this.beneficiaryBasicValidate != null)
            {
                var validationData = this.beneficiaryBasicValidate.Validate(newBeneficiary);
                if (!validationData.IsValid)
                {
                    return false;
                }
            }

            // Validation, when present, has already passed by this point, so only accepted payees
            // reach the service.
            var result = await this.beneficiaryService.PostBeneficaryAsync(newBeneficiary);

            return !string.IsNullOrWhiteSpace(result.Id);
        }

        /// <summary>
        /// Accepts the same four cases DownloadTransactionPdf branches on: three transfer kinds, or
        /// an exchange that has a CreditedAccount.
        /// </summary>
        public virtual bool CanDownloaddTransactionPdf(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> transaction)
        {
            if (transaction != null && transaction.Value != null)
            {
                if ((transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("credit-transfer")) ||
                    (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("cross-border-transfer")) ||
                    (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("balance-transfer")) ||
                    (transaction.Value.Exchange != null && transaction.Value.Exchange.CreditedAccount != null))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a &lt;parameters&gt; block whose fields and template depend on the transaction
        /// kind, then posts it to the correspondence render endpoint with FormatType "pdf". Values
        /// are concatenated into the markup as they are.
        /// </summary>
        public virtual async Task<byte[]> DownloadTransactionPdf(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> transaction)
        {
            Rest.Common.DataContracts.DownloadResult awaitedResult = null;
            if (transaction != null && transaction.Value != null)
            {
                StringBuilder data = new StringBuilder();

                if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("credit-transfer"))
                {
                    data.Append("<parameters>");

                    data.Append("<Language>" + this.translation.GetActiveLanguage() + "</Language>");
                    data.Append("<TransferId>" + transaction.Value.TransactionId + "</TransferId>");
                    data.Append("<Ctx_CustomerId>" + this.session.UserId + "</Ctx_CustomerId>");
                    data.Append("<Ctx_CustomerName>" + this.session.User.GetFullName() + "</Ctx_CustomerName>");
                    // Every non-digit is removed, so "AB12 3456" becomes "123456".
                    data.Append("<DebtorAccount>" + Regex.Replace(transaction.Value.Transfer.DebtorAccount, "[^0-9]", "") + "</DebtorAccount>");
                    data.Append("<Status>" + transaction.Value.Status.GetTransactionStatus() + "</Status>");

                    data.Append("</parameters>");

                    var downloadResult = await this.apiClient.PostAsync<Rest.Common.DataContracts.DownloadResult, Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>(new RequestData<Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>("v1/correspondence/templates/render/", new Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand()
                    {
                        Template = "AccountData_CreditTransfer",
                        FormatType = "pdf",
                        Data = data.ToString()
                    }));
                    if (downloadResult.HasData())
                    {
                        awaitedResult = downloadResult.Data;
                    }
                }
                else if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("cross-border-transfer"))
                {
                    data.Append("<parameters>");

                    // The cross-border block has a fixed channel code "mobile" and two fresh Guids
                    // per call as request ids. Unlike the other kinds, it sends no DebtorAccount
                    // or Status.
                    data.Append("<Ctx_ChannelCode>mobile</Ctx_ChannelCode>");
                    data.Append("<Ctx_CustomerId>" + this.session.UserId + "</Ctx_CustomerId>");
                    data.Append("<Ctx_ClientRequestId>" + Guid.NewGuid() + "</Ctx_ClientRequestId>");
                    data.Append("<Ctx_ServiceRequestId>" + Guid.NewGuid() + "</Ctx_ServiceRequestId>");

                    data.Append("<Language>" + this.translation.GetActiveLanguage() + "</Language>");
                    data.Append("<Ctx_CustomerName>" + this.session.User.GetFullName() + "</Ctx_CustomerName>");
                    data.Append("<TransferId>" + transaction.Value.TransactionId + "</TransferId>");
                    data.Append("</parameters>");

                    var downloadResult = await this.apiClient.PostAsync<Rest.Common.DataContracts.DownloadResult, Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>(new RequestData<Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>("v1/correspondence/templates/render/", new Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand()
                    {
                        Template = "Payment_CrossBorderTransfer",
                        FormatType = "pdf",
                        Data = data.ToString()
                    }));
                    if (downloadResult.HasData())
                    {
                        awaitedResult = downloadResult.Data;
                    }
                }
                else if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("balance-transfer"))
                {
                    // Balance transfers send the same fields as credit transfers, in a different
                    // order, to a different template.
                    data.Append("<parameters>");

                    data.Append("<Language>" + this.translation.GetActiveLanguage() + "</Language>");
                    data.Append("<TransferId>" + transaction.Value.TransactionId + "</TransferId>");

                    data.Append("<DebtorAccount>" + Regex.Replace(transaction.Value.Transfer.DebtorAccount, "[^0-9]", "") + "</DebtorAccount>");

                    data.Append("<Status>" + transaction.Value.Status.GetTransactionStatus() + "</Status>");
                    data.Append("<Ctx_CustomerId>" + this.session.UserId + "</Ctx_CustomerId>");
                    data.Append("<Ctx_CustomerName>" + this.session.User.GetFullName() + "</Ctx_CustomerName>");
                    data.Append("</parameters>");

                    var downloadResult = await this.apiClient.PostAsync<Rest.Common.DataContracts.DownloadResult, Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>(new RequestData<Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>("v1/correspondence/templates/render/", new Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand()
                    {
                        Template = "AccountData_BalanceTransfer",
                        FormatType = "pdf",
                        Data = data.ToString()
                    }));
                    if (downloadResult.HasData())
                    {
                        awaitedResult = downloadResult.Data;
                    }
                }
                else if (transaction.Value.Exchange?.CreditedAccount != null)
                {
                    data.Append("<parameters>");
                    // This block carries only customer, language and transfer id, with no account
                    // or status.
                    data.Append(string.Format("<Ctx_CustomerId>{0}</Ctx_CustomerId>", this.session.UserId));
                    data.Append(string.Format("<Ctx_CustomerName>{0}</Ctx_CustomerName>", this.session.User.GetFullName()));
                    data.Append(string.Format("<Language>{0}</Language>", this.translation.GetActiveLanguage()));
                    data.Append(string.Format("<TransferId>{0}</TransferId>", transaction.Value.TransactionId));
                    data.Append("</parameters>");


                    var downloadResult = await this.apiClient.PostAsync<Rest.Common.DataContracts.DownloadResult, Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>(new RequestData<Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand>("v1/correspondence/templates/render/", new Rest.CorrespondenceAPI.DataContracts.Models.RenderContentCommand()
                    {
                        Template = "AccountData_FCXTransaction",
                        FormatType = "pdf",
                        Data = data.ToString()
                    }));
                    if (downloadResult.HasData())
                    {
                        awaitedResult = downloadResult.Data;
                    }
                }
            }

            // Null when the transaction is null, no branch matched, or the render call returned no
            // data.
            return awaitedResult?.Content;
        }

        /// <summary>
        /// Accepts five transfer kinds, plus any standing order or any exchange whatever its
        /// fields.
        /// </summary>
        public virtual bool CanRepeatTransaction(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> transaction)
        {
            if (transaction != null && transaction.Value != null)
            {
                if ((((transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("credit-transfer")) ||
                (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("cross-border-transfer")) ||
                (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("balance-transfer")) ||
                (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("p2p-transfer")) ||
                (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("topup-transfer")) ||
                transaction.Value.StandingOrder != null) ||
                transaction.Value.Exchange != null))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a navigation Uri for repeating the transaction, or null, and sets param for
        /// transfers that can be turned into a draft.
        /// </summary>
        public virtual Uri RepeatTransaction(DataObject<Rest.AccountDataAPI.DataContracts.Models.Transaction> transaction, out NavigationParameters param)
        {
            string link = null;
            param = null;

            if (transaction != null && transaction.Value != null)
            {
                // This runs for every transfer of any kind, so param can be set even when no link
                // follows and the method returns null.
                if (transaction.Value.Transfer != null)
                {
                    var draft = transaction.Value.ToDraft();
                    if (draft != null)
                    {
                        var navigationParams = new Core.Models.PaymentNavigationParams();
                        // The draft is loaded into the navigation parameters as a template before
                        // the link is built.
                        navigationParams.PaymentNavigationParamsWithTemplate(draft, true);
                        param = navigationParams;
                    }
                }


                if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("credit-transfer"))
                {
                    // Example: account "A1", amount 25 and creditor "B2" give
                    // "StandardPaymentViewModel?AccountNumber=A1&{amount key}=25&{to key}=B2". The
                    // creditor part is left out when blank.
                    link = $"StandardPaymentViewModel?AccountNumber={transaction.Value.AccountNumber}";

                    link += string.Format("&{0}={1}", Global.NAVIGATION_PARAMETERS_AMOUNT, transaction.Value.Amount);

                    if (!string.IsNullOrWhiteSpace(transaction.Value.Transfer.CreditorAccount))
                    {
                        link += "&" + Global.NAVIGATION_PARAMETERS_ACCOUNT_NUMBER_TO + "=" + transaction.Value.Transfer.CreditorAccount;
                    }
                }
                else if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("cross-border-transfer"))
                {
                    // No query string here; the cross-border details travel only in param.
                    link = $"CrossBorderPaymentViewModel";
                }
                else if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("balance-transfer"))
                {
                    link = $"BalanceTransfer?{Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER}={transaction.Value.AccountNumber}";
                    link += string.Format("&{0}={1}", Global.NAVIGATION_PARAMETERS_AMOUNT, transaction.Value.Amount);

                    if (!string.IsNullOrWhiteSpace(transaction.Value.Transfer.CreditorAccount))
                    {
                        link += "&" + Global.NAVIGATION_PARAMETERS_ACCOUNT_NUMBER_TO + "=" + transaction.Value.Transfer.CreditorAccount;
                    }
                }
                else if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("p2p-transfer"))
                {
                    link = $"P2PPaymentViewModel?{Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER}={transaction.Value.AccountNumber}";
                    link += string.Format("&{0}={1}", Global.NAVIGATION_PARAMETERS_AMOUNT, transaction.Value.Amount);
                }
                else if (transaction.Value.Transfer != null && !string.IsNullOrWhiteSpace(transaction.Value.Transfer.TransferKind) && transaction.Value.Transfer.TransferKind.Equals("topup-transfer"))
                {
                    link = $"TopUpPaymentViewModel?{Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER}={transaction.Value.AccountNumber}";
                    link += string.Format("&{0}={1}", Global.NAVIGATION_PARAMETERS_AMOUNT, transaction.Value.Amount);
                }
                else if (transaction.Value.Exchange != null)
                {
                    // Direction is compared case-sensitively: "purchase" opens
                    // CurrencyExchangeSellViewModel, "conversion" opens
                    // CurrencyConversionViewModel, and "sell" opens
                    // CurrencyExchangePurchaseViewModel.
                    if (transaction.Value.Exchange.Direction == "purchase")
                    {
                        link = "CurrencyExchangeSellViewModel";
                    }
                    else if (transaction.Value.Exchange.Direction == "conversion")
                    {
                        link = "CurrencyConversionViewModel";
                    }
                    else if (transaction.Value.Exchange.Direction == "sell")
                    {
                        link = "CurrencyExchangePurchaseViewModel";
                    }

                    // The exchange link uses the exchange's DebitedAccount, not the transaction's
                    // AccountNumber.
                    link = $"{link}?{Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER}={transaction.Value.Exchange.DebitedAccount}";
                }
                else if (transaction.Value.StandingOrder != null)
                {
                    link = "StandingOrderBalanceTransferViewModel";
                    link = $"{link}?{Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER}={transaction.Value.AccountNumber}";

                    return null;
                }
            }

            // A blank link, for example from a transfer with an unrecognised kind, gives a null
            // Uri.
            if (string.IsNullOrWhiteSpace(link))
            {
                return null;
            }

            // The relative link string goes to NavigationUriParser.Parse to become the Uri the
            // caller navigates with.
            return Core.Services.NavigationUriParser.Parse(link);
        }

        #endregion
    }
}
