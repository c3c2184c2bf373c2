/*
 * Drives a paged list of transactions for one selected account, with status projections,
 * filtering, sorting, export and per-transaction actions. Every reload goes through
 * GetTransactions, which picks or builds a TransactionDataOptions, stamps it with the account,
 * card, statuses, kinds and sort, and passes it to ExecuteDataSourceAsync. State shared across
 * calls (lastStatuses, IsFilterActive, the mutable FilterOptions, AccountNumber and CardPan)
 * decides what the next reload sends. InitializeAsync must run before StartAsync, because
 * StartAsync reads the navigationParams it stores. Per-transaction checks and actions (PDF,
 * sharing, beneficiary, repeat) are delegated to ITransactionService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.AccountData.Usecases.Accounts;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using Xamarin.Essentials;
using Plugin.Permissions.Abstractions;
using BelneTo.Rest.Common.DataContracts;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    /// <summary>
    /// Binds a list of DataObject&lt;Transaction&gt; items queried with TransactionDataOptions, and
    /// reloads when another part of the app changes the selected account.
    /// </summary>
    public class TransactionsViewModel : PageListViewModel<Transaction, TransactionDataOptions>, ISelectionAccountChangeSubscriber, IRefreshable
    {

        /// <summary>
        /// Supplies the item Transform and every per-transaction check and action used by the
        /// commands below.
        /// </summary>
        protected readonly ITransactionService transactionService;
        protected readonly IPermissionsService permissions;

        protected AccountDetailsNavigationParams navigationParams;

        /// <summary>
        /// Comma-separated kind codes. When not blank, GetTransactions overrides Request.Kinds with
        /// them. The constructor and InitializeAsync reset it to empty.
        /// </summary>
        public string Kinds;
        /// <summary>
        /// The status list from the last call that passed one. GetTransactions falls back to it
        /// when called with null statuses, so a sort keeps the projection chosen before it.
        /// </summary>
        protected List<string> lastStatuses;
        /// <summary>
        /// Read by OnExecuteDataSource to decide whether the total count should be refreshed.
        /// </summary>
        protected TransactionDataOptions lastUsedOptions;
        protected MenuItem lastUsedMenuItem;
        /// <summary>
        /// A single status that SetFilterOptions copies into FilterOptions. When blank, the status
        /// restriction is cleared to null.
        /// </summary>
        public string SelectedStatus;

        public TransactionsViewModel()
        {
            Filter = new TransactionsFilterData();

            Kinds = string.Empty;
            SelectedStatus = string.Empty;

            AccountCollection = new RangedObservableCollection<DataObject<Account>>();

            // Queries the transactions endpoint and reads the items from the response's
            // "Transactions" property.
            DataSource = new ListDataSource<Transaction, TransactionDataOptions, TransactionsGetListUriParams>(App.ResolveService<IApiClient>(), "v1/account-data/transactions")
            {
                ResultPropertyName = "Transactions"
            };

            transactionService = App.ResolveService<ITransactionService>();
            permissions = App.ResolveService<IPermissionsService>();

            // Each loaded transaction is passed through the service's Transform before it is
            // shown.
            Transform = transactionService.Transform;

            FilterOptions = new TransactionDataOptions();

            // Each Parametar becomes a one-element status list through OnShowProjections. For
            // example, "p" sends ["p"] and the all-transactions item sends [""], a list holding an
            // empty string rather than an empty list.
            ProjectionItems = new List<MenuItem>()
            {
                new MenuItem(){ Name = "alltransactions", TitleKey = "accountdata_transactions_alltransactions", Parametar = "" },
                 new MenuItem(){ Name = "executedtransactions", TitleKey = "accountdata_transactions_executedtransactions" , Parametar = "b" },
                 new MenuItem(){ Name = "pandingtransactions", TitleKey = "accountdata_transactions_pandingtransactions", Parametar = "p" }
            };
        }

        #region Commands

        public Command TappedOnListItemCommand { get; protected set; }
        public Command ShowProjectionsCommand { get; protected set; }
        public Command SortTransactionsCommand { get; protected set; }
        public Command OpenDialogMenu { get; protected set; }
        public Command ShowFilterCommand { get; protected set; }
        public Command ApplayFilterCommand { get; protected set; }
        public Command ExportToFileCommand { get; protected set; }
        public Command CurrencyChangeCommand { get; protected set; }
        public Command OpenSelectAccountCommand { get; protected set; }
        public Command AddBeneficiaryCommand { get; protected set; }
        public Command CloseFilterCommand { get; protected set; }
        public Command DownloadPdfCommand { get; protected set; }
        public Command TellFriendCommand { get; protected set; }
        public Command RepeatTransactionCommand { get; protected set; }

        #endregion

        #region Override Methods

        /// <inheritdoc/>
        protected override string PageTitleKey => "accountdata_transactions";

        /// <inheritdoc/>
        protected override void InitiateCommands()
        {
            // Runs first so commands created by the base class exist before this class adds its
            // own.
            base.InitiateCommands();

            // The argument is cast with as, so anything other than ItemTappedEventArgs arrives as
            // null.
            TappedOnListItemCommand = this.CreateAsyncCommand(async (arg) => await TappedOnListItemAsync(arg as ItemTappedEventArgs));

            ShowProjectionsCommand = (Command<object>)this.CreateDelegateCommand<object>(ShowProjections);

            SortTransactionsCommand = (Command<object>)this.CreateDelegateCommand<object>(SortTransactions);

            ShowFilterCommand = (Command<object>)this.CreateDelegateCommand<object>(ShowFilter);

            OpenDialogMenu = this.CreateCommand(OpenDialog);

            ApplayFilterCommand = (Command<object>)this.CreateDelegateCommand<object>(ApplayFilter);

            ExportToFileCommand = (Command<object>)this.CreateDelegateCommand<object>(ExportToFile);

            CurrencyChangeCommand = (Command<object>)this.CreateDelegateCommand<object>(CurrencyChange);

            OpenSelectAccountCommand = (Command<object>)this.CreateDelegateCommand<object>(OpenSelectAccount);

            CloseFilterCommand = (Command<object>)this.CreateDelegateCommand<object>(CloseFilter);

            // The command is enabled only when the service reports that a PDF can be downloaded
            // for the bound transaction.
            DownloadPdfCommand = (Command<object>)this.CreateDelegateCommand<object>(DownloadPdf, CanDownloadPdf);

            // Shows the "Download" loading indicator while TellFriend runs.
            TellFriendCommand = (Command<object>)this.CreateDelegateCommand<object>(async (arg) => await App.Device.SetLoadingAsync(async () => await TellFriend(arg as DataObject<Transaction>), "Download"));
            AddBeneficiaryCommand = (Command<object>)this.CreateDelegateCommand<object>(AddBeneficiary, CanAddBeneficiary);
            RepeatTransactionCommand = (Command<object>)this.CreateDelegateCommand<object>(RepeatTransaction, CanRepeatTransaction);
        }

        #region PopUp Menu

        protected List<MenuItem> popUpMenuItems;
        public virtual List<MenuItem> PopUpMenuItems
        {
            get
            {
                // Built once and cached. Each sort entry passes a "field;order" string that
                // SortTransactions splits into a key and a value.
                if (popUpMenuItems == null)
                {
                    popUpMenuItems = new List<MenuItem>()
                    {
                        new MenuItem(){TitleKey = "Filter", Action = async () => {
                            await ShowFilter();
                        }},

                        new MenuItem(){TitleKey = "SortByAmount", Action = async () => {
                            await SortTransactions("amount;desc");
                        }},
                        new MenuItem(){TitleKey = "SortByDirection", Action = async () => {
                            await SortTransactions("direction;asc");
                        }},
                        new MenuItem(){TitleKey = "SortByDate", Action = async () => {
                            await SortTransactions("book-date;desc");
                        }}
                    };
                }

                return popUpMenuItems;
            }
        }

        protected virtual void OpenDialog(object param)
        {
            // Shows the cached popup menu through the device layer. Selecting an entry runs that
            // item's Action.
            App.Device.DisplayMenu(PopUpMenuItems);
        }

        #endregion

        /// <summary>
        /// Clears IsFilterActive before fetching, so GetTransactions builds fresh options instead
        /// of reusing FilterOptions. The empty status list also replaces lastStatuses.
        /// </summary>
        protected virtual async Task<bool> CloseFilter(object param)
        {
            IsFilterActive = false;

            CollectionDataClear();

            return await GetTransactions(AccountNumber, new List<string>());
        }

        protected virtual async Task<bool> ShowFilter(object parametar = null)
        {
            // A new filter object is created on every opening, so earlier filter inputs are not
            // kept between openings.
            Filter = new TransactionsFilterData();

            // Default dates apply only when the new object leaves them unset. For example, opened
            // on 10 June, the range becomes 10 March to 10 June.
            if (Filter.DateFrom == null)
            {
                Filter.DateFrom = DateTime.Now.AddMonths(-3);
            }

            if (Filter.DateTo == null)
            {
                Filter.DateTo = DateTime.Now;
            }

            // Fills the status dropdown before the filter page binds to it.
            SetStatusList();

            this.SetSubPageTitles("accountdata_transactions_filter_title", AccountNumber);

            // Navigates with this instance as the page's view model and reports whether navigation
            // succeeded.
            var result = await App.Navigation.NavigateToAsync(this, "TransactionFilterPage");

            return result.Success;
        }

        /// <inheritdoc/>
        public override async Task<bool> OnShowProjections(string parametar)
        {
            // Replaces any earlier status choice with the chosen projection code. The code is also
            // stored in lastStatuses for later sorts.
            return await GetTransactions(AccountNumber, new List<string> { parametar });
        }

        protected virtual async Task<bool> DownloadPdf(object parametar)
        {
            return await App.Device.SetLoadingAsync(() => DownloadPdfInner(parametar), "Download");
        }

        protected virtual bool CanAddBeneficiary(object parametar)
        {
            return transactionService.CanAddBeneficiary(parametar as DataObject<Transaction>);
        }

        /// <summary>
        /// Shows a success or failure message depending on the service result, then returns that
        /// result.
        /// </summary>
        protected virtual async Task<bool> AddBeneficiary(object parametar)
        {
            var result = await transactionService.AddBeneficiary(parametar as DataObject<Transaction>);

            if (result)
            {
                await App.Device.DisplayMessageAsync(App.Translation["accountdata_beneficiary_successfully_saved"], App.Translation["core_info"], App.Translation["core_ok"]);
            }
            else
            {
                await App.Device.DisplayMessageAsync(App.Translation["accountdata_beneficiary_unsuccessfully_saved"], App.Translation["core_info"], App.Translation["core_ok"]);
            }

            return result;
        }

        protected virtual bool CanRepeatTransaction(object parametar)
        {
            return transactionService.CanRepeatTransaction(parametar as DataObject<Transaction>);
        }

        protected virtual async Task<bool> RepeatTransaction(object parametar)
        {
            // Any other argument type returns false without calling the service.
            if (parametar is DataObject<Transaction> transaction)
            {
                // The service returns the target page and fills the navigation parameters. A null
                // target aborts with false.
                var uri = transactionService.RepeatTransaction(transaction, out NavigationParameters param);
                if (uri == null)
                    return false;

                var result = await NavigationService.NavigateToAsync(uri, param);

                return result.Success;
            }

            return false;
        }

        protected virtual bool CanDownloadPdf(object parametar)
        {
            return transactionService.CanDownloaddTransactionPdf(parametar as DataObject<Transaction>);
        }

        /// <summary>
        /// Wrapped by DownloadPdf under a loading indicator. Exceptions are logged and reported as
        /// false, and a non-transaction argument also gives false.
        /// </summary>
        protected virtual async Task<bool> DownloadPdfInner(object parametar)
        {
            try
            {
                if (parametar is DataObject<Transaction> transaction)
                {
                    var document = await transactionService.DownloadTransactionPdf(transaction);
                    if (document == null)
                    {
                        await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_export"));
                        return false;
                    }

                    // The file name uses the transaction id. An id of 123 gives
                    // "DEM-123-Transaction.pdf".
                    return await OpenByteContentAsync(document, $"DEM-{transaction.Value.TransactionId}-Transaction.pdf");
                }
            }
            catch (Exception exc)
            {
                App.Logger.Log(ADebugLevel.Error, nameof(DownloadPdfInner), exc);
            }

            return false;
        }

        protected virtual async Task<bool> TellFriend(object parametar)
        {
            // Permissions are requested only when neither storage nor contacts is granted, and the
            // share proceeds if either one is granted after that.
            var storageStatus = await permissions.CheckPermissionsAsync(Permission.Storage);
            var contactsStatus = await permissions.CheckPermissionsAsync(Permission.Contacts);
            if (storageStatus != PermissionStatus.Granted && contactsStatus != PermissionStatus.Granted)
            {
                storageStatus = await permissions.RequestPermissionAsync(Permission.Storage);
                contactsStatus = await permissions.RequestPermissionAsync(Permission.Contacts);
                if (storageStatus != PermissionStatus.Granted && contactsStatus != PermissionStatus.Granted)
                {
                    return false;
                }
            }

            // Turns on the Xamarin.Essentials experimental file-sharing and email-attachment
            // features before Share is used.
            Xamarin.Essentials.ExperimentalFeatures.Enable("ShareFileRequest_Experimental");
            Xamarin.Essentials.ExperimentalFeatures.Enable("EmailAttachments_Experimental");

            if (parametar is DataObject<Transaction> transaction)
            {

                var document = await transactionService.DownloadTransactionPdf(transaction);
                if (document == null)
                {
                    await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_export"));
                    return false;
                }

                var launcher = DEMApplication.Current.ResolveService<IFileLauncher>();
                // Writes the PDF through the platform file launcher. The name combines the session
                // user id, the transaction kind and the transaction id.
                var filePath = launcher.SaveFile(document, $"DEM-{DEMApplication.Current.Session.UserId}-{transaction.Value.TransactionKind}-{transaction.Value.TransactionId}.pdf");

                // Opens the platform share sheet with the saved file and a translated title.
                await Share.RequestAsync(new ShareFileRequest
                {
                    Title = App.Translation["accountdata_tell_a_friend"],
                    File = new ShareFile(filePath)
                });
            }
            
            // Also reached when the argument is not a transaction, in which case nothing is
            // shared.
            return true;
        }

        protected virtual async Task<bool> ExportToFile(object parametar)
        {
            // Shows the "Exporting" loading indicator while the export runs.
            return await App.Device.SetLoadingAsync(() => ExportToFileInner(parametar), "Exporting");
        }

        protected virtual async Task<bool> ExportToFileInner(object parametar)
        {
            // A null argument means "pdf". Otherwise the argument's string form is sent as the
            // render format.
            string formatType = parametar?.ToString() ?? "pdf";
            // Without a selected account there is nothing to render, so the export stops with
            // false.
            if (string.IsNullOrWhiteSpace(AccountNumber))
                return false;

            var apiClient = App.ResolveService<IApiClient>();

            var path = "v1/correspondence/templates/render/";
            // Asks the correspondence service to render a template for the page currently shown.
            // Data is an XML string; for example, page 2 of size 20 for account X sends PageNumber
            // 2, PageSize 20, the active language and AccountNumber X.
            var command = new RenderContentCommand
            {
                Template = "AccountData_Transactions",
                FormatType = formatType,
                Data = $"<parameters><PageNumber>{DataSource.CurrentPage}</PageNumber><PageSize>{DataSource.PageSize}</PageSize><Language>{App.Translation.GetActiveLanguage()}</Language><AccountNumber>{AccountNumber}</AccountNumber></parameters>"
            };

            var result = await apiClient.PostAsync<DownloadResult, RenderContentCommand>(new RequestData<RenderContentCommand>(path, command));
            // A missing result or empty content shows the invalid-export message and returns
            // false.
            if (!result.HasData() || result.Data.Content == null)
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_export"));
                return false;
            }

            return await OpenByteContentAsync(result.Data.Content, $"DEM-{App.Session.UserId}-{AccountNumber}-Transactions.pdf");
        }

        #endregion

        #region Data Binding Test & Properties

        /// <summary>
        /// Options for filter transactions
        /// </summary>
        public virtual TransactionDataOptions FilterOptions
        {
            // The persistent options object that GetTransactions reuses, and mutates, whenever
            // IsFilterActive is true.
            get => GetValue<TransactionDataOptions>();
            set => SetValue(value);
        }

        /// <summary>
        /// Min filter date value.
        /// </summary>
        public DateTime MinFilterDate => DateTime.Now.AddYears(-1);

        /// <summary>
        /// Max filter date value.
        /// </summary>
        public DateTime MaxFilterDate => DateTime.Now;

        public TransactionsFilterData Filter
        {
            get => GetValue<TransactionsFilterData>();
            set => SetValue(value);
        }

        /// <summary>
        /// Transactions Total Number
        /// </summary>
        public string TotalNumber
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        /// <summary>
        /// Sets the filter options.
        /// </summary>
        protected virtual void SetFilterOptions()
        {
            if (!string.IsNullOrWhiteSpace(SelectedStatus))
            {
                FilterOptions.Request.Statuses = new List<string>() { SelectedStatus };
            }
            else
            {
                FilterOptions.Request.Statuses = null;
            }

            if (Filter != null)
            {
                FilterOptions.Request.DateFrom = Filter.DateFrom;
                FilterOptions.Request.DateTo = Filter.DateTo;
                FilterOptions.Request.AmountHigh = Filter.AmountHigh;
                FilterOptions.Request.AmountLow = Filter.AmountLow;
                FilterOptions.Request.Kinds = Filter.AllKinds == true ? new List<string>() : Filter.GetSelectedItems()?.Select(t => t.Parametar).ToList();
            }

            IsFilterActive = true;
        }

        /// <summary>
        /// Applays the filter.
        /// </summary>
        /// <param name="parametar">The parametar.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        protected virtual async Task<bool> ApplayFilter(object parametar)
        {
            SetFilterOptions();

            // Clears the list first so pages loaded under the old options are not mixed with the
            // filtered results.
            CollectionDataClear();

            // filterOptions is passed explicitly while statuses is null, so the statuses set by
            // SetFilterOptions stay because lastStatuses is cleared first.
            lastStatuses = null;
            var output = await GetTransactions(AccountNumber, null, null, null, FilterOptions);

            // Clears the sub-page titles set when the filter page opened, then returns to the list
            // page after the fetch.
            this.ClearSubPageTitles();

            await App.Navigation.NavigateToAsync(this, "TransactionsPage");
            return output;
        }

        /// <summary>
        /// Sorts the transactions.
        /// </summary>
        /// <param name="parametar">The sort by and order value.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        protected virtual async Task<bool> SortTransactions(object parametar)
        {
            bool output = false;
            // Without a sort argument nothing is reloaded.
            if (parametar == null)
            {
                return output;
            }

            // The key is lower-cased before it is split. For example, "amount;desc" yields the
            // sort field and the order passed below.
            var orderPair = GetSortByOrderPair(parametar.ToString().ToLower());

            CollectionDataClear();

            // Passes null statuses so the previously chosen projection, kept in lastStatuses,
            // stays applied.
            return await GetTransactions(AccountNumber, null, orderPair.Key, orderPair.Value);
        }

        /// <inheritdoc/>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            Kinds = string.Empty;
            // Resolves account details from the navigation parameters and the session. The method
            // reports success only when this yields a value.
            navigationParams = AccountDetailsNavigationParams.GetNavigationParameters(navigationParameters, App.Session);

            // A "Kinds" parameter switches the filter on. For example, "a,b" becomes ["a","b"] in
            // FilterOptions and is preselected in the filter page.
            if (navigationParameters != null && navigationParameters.ContainsKey("Kinds"))
            {
                SetFilterOptions();
                FilterOptions.Request.Kinds = new List<string>(navigationParameters.GetValue<string>("Kinds").Split(new Char[] { ',' }));

                Filter?.SelectKinds(FilterOptions.Request.Kinds);
            }

            return Task.FromResult(navigationParams != null);
        }

        /// <summary>
        /// The loaded accounts.
        /// </summary>
        public RangedObservableCollection<DataObject<Account>> AccountCollection
        {
            get => GetValue<RangedObservableCollection<DataObject<Account>>>();
            set => SetValue(value);
        }

        public string CardPan
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string AccountNumber
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string AccountKind
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        /// <summary>
        /// Loads the accounts for the account picker, then fetches transactions for the account
        /// from the navigation parameters. The fetch uses that number directly rather than the
        /// AccountNumber property.
        /// </summary>
        public async override Task<bool> StartAsync()
        {
            // Load accounts
            await App.ResolveService<IAccountService>()?.GetListAsync(null, null, (RangedObservableCollection<DataObject<Account>> accounts) =>
            {
                foreach (var account in accounts)
                {
                    // Each account item carries its own commands so the account list template can
                    // bind taps and currency changes per item.
                    account["ItemCommand"] = OpenSelectAccountCommand;
                    account["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                }

                this.AccountCollection = accounts;

                // Applies the navigated account once the accounts have arrived.
                this.SetAccount(navigationParams.Data, navigationParams.AccountNumber);
            });

            return await GetTransactions(navigationParams.AccountNumber, new List<string>());
        }

        public List<MenuItem> PopUpMenuAccountItems { get; protected set; }
        /// <summary>
        /// The account menu is built only on first use, so later changes to AccountCollection do
        /// not rebuild it. Empty items are skipped, and cards show their short number instead of
        /// the account number.
        /// </summary>
        protected virtual async Task OpenSelectAccount(object arg)
        {
            if (PopUpMenuAccountItems == null && this.AccountCollection != null)
            {
                List<MenuItem> popUpMenuItemsFrom = new List<MenuItem>();

                foreach (var item in this.AccountCollection)
                {
                    if (item == null || !item.HasValue()) { continue; }

                    popUpMenuItemsFrom.Add(new MenuItem
                    {
                        Title = item.GetStringValue("AccountName") + "\n" + (item.GetBoolValue("IsCard") == true ? item.GetStringValue("AccountNumberShort") : item.Value.AccountNumber),
                        Action = async () =>
                        {
                            await this.SelectAccount(item);
                        }
                    });
                }

                PopUpMenuAccountItems = popUpMenuItemsFrom;
            }

            App.Device.DisplayMenu(PopUpMenuAccountItems);
            await Task.FromResult(true);
        }

        /// <summary>
        /// Reloads only when the account number differs (by IsTheSameAccount) or the kind differs.
        /// Fetch exceptions are logged and reported as false.
        /// </summary>
        protected virtual async Task<bool> SelectAccount(DataObject<Account> account)
        {
            if (account == null || !account.HasValue())
            {
                return false;
            }

            if (!this.AccountNumber.IsTheSameAccount(account.Value.AccountNumber) || account.Value.Kind != this.AccountKind)
            {
                SetAccount(account);

                try
                {
                    return await GetTransactions(AccountNumber, new List<string>());
                }
                catch (Exception exc)
                {
                    App.Logger.LogAlways(exc, null);
                }
            }

            return false;
        }

        /// <summary>
        /// With a null account but a number, only AccountNumber changes, and AccountKind and
        /// CardPan are kept.
        /// </summary>
        protected virtual void SetAccount(DataObject<Account> account, string accountNumber = null)
        {
            if (account == null && accountNumber != null)
            {
                this.AccountNumber = accountNumber;
            }

            if (account == null || account.Value == null) { return; }

            this.AccountKind = account.Value.Kind;
            // AccountNumber is cleared here and written again last, so its final change happens
            // after AccountKind and CardPan already hold the new account's values.
            this.AccountNumber = null;

            // For cards, the card number is kept so GetTransactions can restrict the query to that
            // card.
            if (account.GetPropertyValue<bool>("IsCard"))
            {
                var card = account.GetPropertyValue<PaymentCard>("PaymentCard");
                this.CardPan = card.CardNumber;
            }
            else
            {
                this.CardPan = null;
            }

            this.AccountNumber = account.Value.AccountNumber;
        }

        /// <summary>
        /// Does nothing unless the resolved account service also supports multiple currencies.
        /// </summary>
        protected virtual async Task CurrencyChange(object arg)
        {
            var accountService = App.ResolveService<IAccountService>();
            if (accountService is IMultiCurrencyAccountService multiCurrencyAccountService)
            {
                await multiCurrencyAccountService.CurrencyChangeAsync(arg as DataObject<Account>);
            }
        }

        /// <summary>
        /// Gets the transactions.
        /// </summary>
        /// <param name="accountNumber">The account number.</param>
        /// <param name="statuses">The statuses.</param>
        /// <param name="sortBy">Sort by.</param>
        /// <param name="sortOrder">Sort order.</param>
        /// <returns></returns>
        protected virtual async Task<bool> GetTransactions(string accountNumber, List<string> statuses = null, string sortBy = "", string sortOrder = "", TransactionDataOptions filterOptions = null)
        {
            // Without an account number nothing is fetched and false is returned.
            if (string.IsNullOrWhiteSpace(accountNumber))
            {
                return false;
            }

            var options = filterOptions ?? ((IsFilterActive == true) ? FilterOptions : new TransactionDataOptions());

            options.Request.Accounts = new List<string> { accountNumber };

            if (!string.IsNullOrWhiteSpace(CardPan))
            {
                options.Request.Cards = new List<string>() { CardPan };
            }
            else
            {
                options.Request.Cards = null;
            }

            // Get statuses as:
            // 1. parameter
            // 2. last statuses
            // 3. from options
            if (statuses != null)
            {
                // An empty list is stored too, and being non-null it is what later calls with null
                // statuses reuse.
                options.Request.Statuses = statuses;
                lastStatuses = statuses;
            }
            else if (lastStatuses != null)
            {
                options.Request.Statuses = lastStatuses;
            }

            if (!string.IsNullOrWhiteSpace(Kinds))
            {
                options.Request.Kinds = new List<string>(Kinds.Split(new Char[] { ',' }));
            }

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            // Kept so OnExecuteDataSource can inspect the statuses of the request just sent.
            lastUsedOptions = options;

            return await ExecuteDataSourceAsync(options);
        }

        /// <inheritdoc/>
        protected override void OnExecuteDataSource()
        {
            if (IsFilterActive == true || (lastUsedOptions != null && !(lastUsedOptions.Request.Statuses?.Any() == true)))
            {
                this.TotalNumber = TotalCountNumber;
            }
        }

        /// <summary>
        /// Is filter active
        /// </summary>
        public bool IsFilterActive
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        /// <summary>
        /// Taped on list item handler.
        /// </summary>
        /// <param name="arg">The argument.</param>
        protected virtual async Task TappedOnListItemAsync(ItemTappedEventArgs arg)
        {
            // The tapped item becomes Data, the object the details page binds to.
            Data = arg.Item as DataObject<Transaction>;


            string type = Data.GetPropertyValue<string>("TransactionType");
            // Display settings are chosen by the item's TransactionType and the display collection
            // is built before navigation, so the details page opens with its rows ready.
            Data.DisplaySettings = TransactionDetailsDisplaySettingsProvider.GetByType(type);
            Data.BuildDisplayCollection();

            this.SetSubPageTitles("accountdata_transaction_details", type);
            await App.Navigation.NavigateToAsync(this, "TransactionDetailsPage");
        }

        /// <inheritdoc/>
        public virtual async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            if (this.AccountNumber.IsTheSameAccount(args.AccountNumber))
            {
                return false;
            }

            SetAccount(args.NewValue, args.AccountNumber);

            return await GetTransactions(AccountNumber, new List<string>());
        }

        #endregion

        #region Status dropdown

        /// <summary>
        /// Gets or sets the status list.
        /// </summary>
        /// <value>
        /// The status list.
        /// </value>
        public List<string> StatusList
        {
            get
            {
                return GetValue<List<string>>();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Fills the fixed three-status dropdown only once. Later calls keep the existing list.
        /// </summary>
        protected virtual void SetStatusList()
        {
            if (StatusList == null)
            {
                List<String> statusList = new List<String>();
                statusList.Add("Executed");
                statusList.Add("Pending");
                statusList.Add("Rejected");
                StatusList = statusList;
            }
        }
        #endregion
    }
}
