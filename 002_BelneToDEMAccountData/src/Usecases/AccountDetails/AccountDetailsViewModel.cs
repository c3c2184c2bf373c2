/*
 * Drives an account details screen: it loads the user's accounts, the selected account and its
 * statements, shows the account's transactions, and builds toolbar and projection menus that
 * depend on the account kind. InitializeAsync must run first, because it stores the navigation
 * parameters that StartAsync, GetAccountData and GetStatementsData read. StartAsync then runs the
 * three page tasks that the constructor registered. Later account changes come from the pop-up
 * menu, OpenAccountDetails or the selection subscriber, and each of them reaches SetAccount.
 * ShowContainer switches between the transactions, details and statements views, and
 * GetTransactions rebuilds the paged request each time, reusing the last status filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;    
using Xamarin.Forms;
using System.Windows.Input;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using Plugin.Permissions.Abstractions;
using DEMList = BelneTo.DEM.Core.Models.DataListObject<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Statement>;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;
using AccountList = BelneTo.DEM.Core.Models.RangedObservableCollection<BelneTo.DEM.Core.Models.DataObject<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account>>;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class AccountDetailsViewModel : PageListViewModel<Transaction, TransactionDataOptions>, ISelectionAccountChangeSubscriber
    {
        /// <summary>
        /// All commands are assigned in InitiateCommands, not in the constructor; the setters are
        /// protected so a subclass can replace them there.
        /// </summary>
        public Command TappedOnListItemCommand { get; protected set; }
        public Command ShowContainerCommand { get; protected set; }
        public Command SortTransactionsCommand { get; protected set; }
        public Command GotoTransactionListCommand { get; protected set; }        
        public Command GoToCardSwitchesCommand { get; protected set; }
        public Command GoToCardLimitsCommand { get; protected set; }
        public Command GoToCardBlockadeCommand { get; protected set; }
        public Command GoToCardChangePinCommand { get; protected set; }
        public Command GoToCardReIssueCommand { get; protected set; }
        public Command GoToStatementsCommand { get; protected set; }
        public Command CurrencyChangeCommand { get; protected set; }
        public Command OpenSelectAccountCommand { get; protected set; }
        public Command NextInstallmentPayCommand { get; protected set; }
        public Command DownloadPdfCommand { get; protected set; }
        public Command TellFriendCommand { get; protected set; }
        public Command AddBeneficiaryCommand { get; protected set; }
        public Command RepeatTransactionCommand { get; protected set; }        
        public Command GoToChangeImageCommand { get; protected set; }
        public Command GoToChangeNicknameCommand { get; protected set; }
        public Command OpenAccountDetailsCommand { get; protected set; }

        /// <summary>
        /// Filled by InitializeAsync; stays null until then, and StartAsync returns false while it
        /// is null.
        /// </summary>
        protected AccountDetailsNavigationParams navigationParams = null;
        protected readonly ITransactionService transactionService = null;
        protected readonly IPermissionsService permissions = null;        

        /// <summary>
        /// Re-entry guard for SetAccount: raised before the main-thread update is queued and
        /// lowered only inside it, so calls made while an update is pending are ignored.
        /// </summary>
        protected int setAccountCount = 0;
        /// <summary>
        /// Status filters passed to GetTransactions by the executed and pending projections;
        /// allTransactions is an empty list, which is still not null and so replaces any earlier
        /// filter.
        /// </summary>
        protected List<string> executedTransactions = new List<string>() { "b" };
        protected List<string> pandingTransactions = new List<string>() { "p" };
        protected List<string> allTransactions = new List<string>();
        /// <summary>
        /// Backing field for TabPosition; starts at 1.
        /// </summary>
        protected int tabPosition = 1;
        /// <summary>
        /// Account number whose statements were last requested; ShowContainer compares it with the
        /// current account to avoid reloading the same statements.
        /// </summary>
        protected string LastStatmentAccountNumber = null;
        /// <summary>
        /// Last status filter sent by GetTransactions; calls that pass no statuses, such as
        /// sorting, reuse it.
        /// </summary>
        protected List<string> lastStatuses = null;

        public AccountDetailsViewModel() : base()
        {
            PageTitle = App.Translation["accountdata_account_details"];
            PageSubtitle = "";
            AccountCollection = new AccountList();
            Account = new DataObject<Account>(null);
            Statements = new DEMList();
            ToolbarItemList = new List<ToolbarItem>();
            // Transactions are fetched in pages from this endpoint, and the item list is read from
            // the response property named Transactions.
            DataSource = new ListDataSource<Transaction, TransactionDataOptions, TransactionsGetListUriParams>(
                App.ResolveService<IApiClient>(),
                uri: @"v1/account-data/transactions")
            {
                ResultPropertyName = nameof(PagedTransactions.Transactions)
            };
            Transform = App.ResolveService<ITransactionService>().Transform;

            permissions = App.ResolveService<IPermissionsService>();

            // Called while Account is still empty, so the statements projection is included until
            // an account of another kind is set.
            SetProjectionsItems();

            // Registered in this order and run later by ExecuteAllPageTasksAsync in StartAsync.
            // The second and third tasks read navigationParams, which InitiateAsync has not set
            // yet at this point.
            AddPageTask(GetAccountList);
            AddPageTask(GetAccountData);
            AddPageTask(GetStatementsData);

            // Assigned after the tasks are registered; this works because the tasks only run
            // later, from StartAsync.
            transactionService = App.ResolveService<ITransactionService>();
        }

        /// <summary>
        /// Loads the account named in the navigation parameters, passing along any account data
        /// that came with them, and hands the result to SetAccount. The returned flag is the
        /// service's own result.
        /// </summary>
        protected virtual async Task<bool> GetAccountData()
        {
            return await App.ResolveService<IAccountService>().GetDataAsync(navigationParams.AccountNumber,
                                                                            navigationParams.Data,
                                                                            account => {
                                                                                SetAccount(account);
                                                                            });
        }

        /// <summary>
        /// Loads every account of the user. Before the list is published, each entry gets the two
        /// commands its list item binds to.
        /// </summary>
        protected virtual async Task<bool> GetAccountList()
        {
            return await App.ResolveService<IAccountService>()?.GetListAsync(null, null, accounts =>
            {
                foreach (DataObject<Account> account in accounts)
                {
                    account["ItemCommand"] = OpenSelectAccountCommand;
                    account["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                }
                AccountCollection = accounts;
            });
        }

        /// <summary>
        /// Creates the commands. The navigation commands pass both the account number and the whole
        /// account object, so the target page does not have to load the account again.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            TappedOnListItemCommand = CreateAsyncCommand(arg => TappedOnListItem(arg as ItemTappedEventArgs));
            ShowContainerCommand = CreateDelegateCommand<object>(ShowContainer);
            SortTransactionsCommand = CreateDelegateCommand<object>(SortTransactions);
            OpenAccountDetailsCommand = CreateDelegateCommand<object>(OpenAccountDetails);
            NextInstallmentPayCommand = CreateDelegateCommand<object>(NextInstallmentPay, CanNextInstallmentPay);
            GotoTransactionListCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<Transactions.TransactionsViewModel>(
                    new AccountDetailsNavigationParams { 
                    AccountNumber = Account.Value.AccountNumber,
                    Data = Account
                });
            });
            // Asks for storage permission only when it is not already granted, and stops silently
            // if the user still refuses.
            GoToChangeImageCommand = CreateDelegateCommand(async () =>
            {
                if (await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted)
                {
                    if (await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted)
                    {
                        return;
                    }
                }

                await App.ResolveService<IAccountService>().UpdateAccountImage(Account);
            });
            // The dialog gets the account number; a blank or cancelled answer leaves the name as
            // it was.
            GoToChangeNicknameCommand = CreateDelegateCommand(async () =>
            {
                string answer = await App.Device.DisplayModalAsync<string>(NavigationUriParser.Parse("/InputDialogViewModel?Kind=account&AccountNumber=" + Account.Value.AccountNumber));
               
                if (!string.IsNullOrWhiteSpace(answer))
                {
                    // The shown account and its entry in AccountCollection may be separate
                    // objects, so both are renamed. The entry is matched on number and kind,
                    // because a card and its account can share a number.
                    Account["AccountName"] = answer;
                    DataObject<Account> account = AccountCollection.Where(acct => acct.Value.AccountNumber == Account.Value.AccountNumber
                                                                              && acct.Value.Kind == Account.Value.Kind).FirstOrDefault();
                    if (account != null) {
                        account["AccountName"] = answer;
                    }
                }
            });
            GoToCardLimitsCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<CardLimits.CardLimitsViewModel>(
                    new AccountDetailsNavigationParams
                    {
                        AccountNumber = Account.Value.AccountNumber,
                        Data = Account
                    });
            });
            GoToCardSwitchesCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<CardSwitches.CardSwitchesViewModel>(
                    new AccountDetailsNavigationParams
                    {
                        AccountNumber = Account.Value.AccountNumber,
                        Data = Account
                    });
            });
            GoToCardBlockadeCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<CardBlockade.CardBlockadeViewModel>(
                    new AccountDetailsNavigationParams
                    {
                        AccountNumber = Account.Value.AccountNumber,
                        Data = Account
                    });
            });
            GoToCardReIssueCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<CardReIssue.CardReIssueViewModel>(
                    new AccountDetailsNavigationParams
                    {
                        AccountNumber = Account.Value.AccountNumber,
                        Data = Account
                    });
            });
            GoToCardChangePinCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<CardChangePIN.CardChangePINViewModel>(
                    new AccountDetailsNavigationParams
                    {
                        AccountNumber = Account.Value.AccountNumber,
                        Data = Account
                    });
            });
            GoToStatementsCommand = CreateDelegateCommand(async () =>
            {
                await App.Navigation.NavigateToAsync<Statements.StatementsViewModel>(
                    new AccountDetailsNavigationParams
                    {
                        AccountNumber = Account.Value.AccountNumber,
                        Data = Account
                    });
            });
            CurrencyChangeCommand = CreateDelegateCommand<object>(CurrencyChange);
            OpenSelectAccountCommand = CreateDelegateCommand<object>(OpenSelectAccount);
            DownloadPdfCommand = CreateDelegateCommand<object>(DownloadPdf, CanDownloadPdf);
            TellFriendCommand = CreateDelegateCommand<object>(TellFriend);
            AddBeneficiaryCommand = CreateDelegateCommand<object>(AddBeneficiary, CanAddBeneficiary);
            RepeatTransactionCommand = CreateDelegateCommand<object>(RepeatTransaction, CanRepeatTransaction);
        }

        /// <summary>
        /// Shares a transaction PDF through the system share sheet. The permission block runs only
        /// when both storage and contacts are not granted. Because &amp; evaluates both sides, both
        /// requests are made, and the method gives up only when both are refused. A parameter that
        /// is not a transaction still returns true, and nothing is shared.
        /// </summary>
        protected virtual async Task<bool> TellFriend(object parametar)
        {
            if ((await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted)
                & (await permissions.CheckPermissionsAsync(Permission.Contacts) != PermissionStatus.Granted))
            {
                if ((await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted)
                    & (await permissions.RequestPermissionAsync(Permission.Contacts) != PermissionStatus.Granted))
                {
                    return false;
                }
            }

            // The Xamarin.Essentials share-file request used below is gated behind these
            // experimental flags, so they are enabled before it is built.
            Xamarin.Essentials.ExperimentalFeatures.Enable("ShareFileRequest_Experimental");
            Xamarin.Essentials.ExperimentalFeatures.Enable("EmailAttachments_Experimental");
            if (parametar is DataObject<Transaction> transaction)
            {
                byte[] document = await transactionService.DownloadTransactionPdf(transaction);
                if (document == null)
                {
                    await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_export"), null, null);
                    return false;
                }

                IFileLauncher launcher = DEMApplication.Current.ResolveService<IFileLauncher>();
                // The saved file name combines the session user id, the transaction kind and the
                // transaction id, so different transactions get different files.
                string filePath = launcher.SaveFile(document,
                    $"DEM-{DEMApplication.Current.Session.UserId}-{transaction.Value.TransactionKind}-{transaction.Value.TransactionId}.pdf");

                await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareFileRequest
                {
                    Title = App.Translation["accountdata_tell_a_friend"],
                    File = new Xamarin.Essentials.ShareFile(filePath)
                });
            }
            return true;
        }

        public List<MenuItem> PopUpMenuAccountItems { get; protected set; }
        /// <summary>
        /// Shows a menu of the user's accounts. The menu is built once, on the first call after
        /// AccountCollection exists, and reused after that, so accounts loaded later do not appear
        /// in it.
        /// </summary>
        protected virtual async Task OpenSelectAccount(object arg)
        {
            if (PopUpMenuAccountItems == null && AccountCollection != null)
            {
                List<MenuItem> popUpMenuItemsFrom = new List<MenuItem>();
                foreach (DataObject<Account> item in AccountCollection)
                {
                    // Empty entries are skipped, so the menu can have fewer items than the
                    // collection.
                    if (item == null || !item.HasValue())
                        continue;

                    // The title shows the account name and, on a second line, the short number for
                    // cards or the full account number otherwise.
                    popUpMenuItemsFrom.Add(new MenuItem
                    {
                        Title = item.GetStringValue("AccountName") + "\n" + (item.GetBoolValue("IsCard") ? item.GetStringValue("AccountNumberShort") : item.Value.AccountNumber),
                        Action = new Action(async () => { await SelectAccount(item); })
                    });
                }
                PopUpMenuAccountItems = popUpMenuItemsFrom;
            }
            App.Device.DisplayMenu(PopUpMenuAccountItems);
            // Only keeps the method asynchronous; DisplayMenu itself is not awaited.
            await Task.FromResult(true);
        }

        public List<ToolbarItem> ToolbarItemList { get => GetValue<List<ToolbarItem>>(); set => SetValue(value); }
        public string AccountNumber { get => GetValue<string>(); set => SetValue(value); }
        public string AccountKind { get => GetValue<string>(); set => SetValue(value); }
        /// <summary>
        /// Switches the page to another account. Calls are dropped while an earlier switch is still
        /// queued, and also when the account matches the shown number and kind. The UI-bound
        /// changes run on the main thread, so Account is not yet updated when this method returns.
        /// </summary>
        public virtual void SetAccount(DataObject<Account> account)
        {
            if (setAccountCount > 0)
                return;

            if (account != null
             && account.Value.AccountNumber == AccountNumber 
             && account.Value.Kind == AccountKind)
                return;

            setAccountCount++;

            // Cleared before the update is queued, so the number does not match any account until
            // the main-thread block sets it again.
            AccountNumber = null;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                AccountKind = account?.Value?.Kind ?? string.Empty;
                // Toolbar and projections depend on the account kind, so they are rebuilt before
                // the title properties are set.
                SetToolbarItems(account);

                Account = account;

                SetProjectionsItems();

                AccountNumber = Account?.Value?.AccountNumber ?? string.Empty;

                // Falls back to the global unknown value when the account has no AccountKind
                // property value.
                PageSubtitle = Account?.GetPropertyValue<string>("AccountKind") ?? Global.GetUnknowValue();

                SetSubPageTitles(Account?.GetPropertyValue<string>("AccountKind") ?? Global.GetUnknowValue());

                setAccountCount--;
            });
        }
        /// <summary>
        /// Rebuilds the menu in place, keeping the same list instance. An empty account leaves it
        /// empty. For example, a debit-card-account gets seven entries: transactions, five card
        /// actions and statements; a term-loan-account gets only transactions.
        /// </summary>
        protected virtual void SetToolbarItems(DataObject<Account> account)
        {
            if (ToolbarItemList == null)
            {
                ToolbarItemList = new List<ToolbarItem>();
            }
            else
            {
                ToolbarItemList.Clear();
            }

            if (account == null
             || !account.HasValue())
                return;

            ToolbarItemList.Add(new ToolbarItem
            {
                Order = ToolbarItemOrder.Secondary,
                Priority = 1,
                Text = App.Translation.Translate("accountdata_transactions"),
                Command = GotoTransactionListCommand
            });

            switch (account.Value.Kind)
            {
                case "credit-card-account":
                case "debit-card-account":
                    ToolbarItemList.Add(new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 1,
                        Text = App.Translation.Translate("accountdata_command_restrict_card_usage"),
                        Command = GoToCardSwitchesCommand
                    });
                    ToolbarItemList.Add(new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 1,
                        Text = App.Translation.Translate("accountdata_command_card_limit"),
                        Command = GoToCardLimitsCommand
                    });
                    ToolbarItemList.Add(new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 1,
                        Text = App.Translation.Translate("accountdata_command_card_block"),
                        Command = GoToCardBlockadeCommand
                    });
                    ToolbarItemList.Add(new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 1,
                        Text = App.Translation.Translate("accountdata_command_card_change_pin"),
                        Command = GoToCardChangePinCommand
                    });
                    ToolbarItemList.Add(new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 1,
                        Text = App.Translation.Translate("accountdata_command_card_re_issue"),
                        Command = GoToCardReIssueCommand
                    });
                    break;
            }

            // Separate from the card switch: this one decides only about the statements entry,
            // which every kind except these four gets.
            switch (account.Value.Kind)
            {
                case "term-deposit-account":
                case "term-loan-account":
                case "credit-facility-account":
                case "investment-account":
                    break;

                default:
                    ToolbarItemList.Add(new ToolbarItem
                    {
                        Order = ToolbarItemOrder.Secondary,
                        Priority = 1,
                        Text = App.Translation.Translate("accountdata_command_statments"),
                        Command = GoToStatementsCommand
                    });
                    break;
            }
        }
        /// <summary>
        /// The toolbar texts are translated at build time, so the menu is rebuilt to pick up the
        /// new language.
        /// </summary>
        protected override void OnLanguageChanged(LanguageChangedEventArgs args)
        {
            SetToolbarItems(Account);

            base.OnLanguageChanged(args);
        }

        /// <summary>
        /// Returns false for an empty account, or for one that already matches the shown account by
        /// IsTheSameAccount on the number and by kind. Otherwise it goes through the same path as
        /// an external selection change. Exceptions are logged, and the result is false.
        /// </summary>
        protected virtual async Task<bool> SelectAccount(DataObject<Account> account)
        {

            if (account == null
             || !account.HasValue())
                return false;

            if (Account.Value.AccountNumber.IsTheSameAccount(account.Value.AccountNumber)
             && Account.Value.Kind == account.Value.Kind)
                return false;

            try
            {
                // The index is 0 and no direction is set because the choice comes from the menu,
                // not from paging through accounts.
                return await OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(account, 0, AccountDirection.Default));
            }
            catch (Exception ex)
            {
                App.Logger.LogAlways(ex);
            }

            return false;
        }
        /// <summary>
        /// Works only when the registered account service also implements
        /// IMultiCurrencyAccountService; otherwise the command does nothing.
        /// </summary>
        protected virtual async Task CurrencyChange(object arg)
        {
            if (App.ResolveService<IAccountService>() is IMultiCurrencyAccountService service)
            {
                await service.CurrencyChangeAsync(arg as DataObject<Account>);
            }
        }

        /// <summary>
        /// SetAccount applies its changes later on the main thread, so Account is also set here
        /// directly. That way ShowContainer reloads the view from the last used projection for the
        /// new account at once.
        /// </summary>
        public virtual async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            SetAccount(args.NewValue);
            Account = args.NewValue;

            return await ShowContainer(lastUsedItem?.Parametar);
        }

        /// <summary>
        /// Statements are not offered for term-deposit-account; every other kind, and an empty
        /// account, gets all three projections.
        /// </summary>
        protected virtual void SetProjectionsItems()
        {
            List<MenuItem> projectionItems = new List<MenuItem> {
                new MenuItem { Name = "transactions", TitleKey = "accountdata_transactions", Parametar = "transactions" },
                new MenuItem { Name = "accountdetails", TitleKey = "accountdata_details", Parametar = "accountdetails" }
            };
            if (Account?.Value?.Kind != "term-deposit-account")
            {
                projectionItems.Add(new MenuItem { Name = "statements", TitleKey = "accountdata_statements", Parametar = "statements" });
            }
            ProjectionItems = projectionItems;
        }
        public override async Task<bool> OnShowProjections(string parametar)
        {
            return await ShowContainer(parametar);
        }    
        public int TabPosition { get { return tabPosition; } set { SetProperty(ref tabPosition, value); } }
        /// <summary>
        /// Switches the visible projection; the parameter is lowercased, so "Transactions" matches.
        /// The details and statements cases always return false. The transaction cases return the
        /// load result. Any other text clears the list and returns false.
        /// </summary>
        protected virtual async Task<bool> ShowContainer(object parametar)
        {
            bool output = false;

            string content = parametar?.ToString().ToLower();
            if (string.IsNullOrWhiteSpace(content))
            {
                return output;
            }

            switch (content)
            {
                case "accountdetails":
                    {
                        IsLoadingMore = false;
                        CollectionDataClear();
                    }
                    break;
                case "statements":
                    {
                        IsLoadingMore = false;
                        CollectionDataClear();
                        // Statements are reloaded only when the account has changed since the last
                        // load. For example, after loading statements for account A, returning to
                        // the tab for A does not fetch them again, but after switching to B it
                        // does.
                        if (LastStatmentAccountNumber != Account.Value.AccountNumber)
                        {
                            Statements?.CollectionData?.Clear();
                            IsLoadingMore = true;
                            OnPropertyChanged(nameof(ShowEmptyStatements));
                            // The old statements were cleared and IsLoadingMore was raised before
                            // this call, so ShowEmptyStatements is false while loading.
                            await ExecuteDataFuncAsync(()=> GetStatementsData());
                        }
                        
                    }
                    break;
                default:
                    {
                        IsLoadingMore = true;
                        CollectionDataClear();
                        switch (content)
                        {
                            case "transactions": output = await GetTransactions(allTransactions); break;
                            case "executedtransactions": output = await GetTransactions(executedTransactions); break;
                            case "pandingtransactions": output = await GetTransactions(pandingTransactions); break;
                        }
                    }
                    break;
            }

            return output;
        }
        
        /// <summary>
        /// Computed value, so it raises no change notice of its own; the code raises one by hand
        /// after IsLoadingMore or Statements changes.
        /// </summary>
        public bool ShowEmptyStatements { get { return !IsLoadingMore && !Statements.HasCollectionData; } }
        /// <summary>
        /// Fetches statements for the current account, or for the navigation account when none is
        /// set yet. The fetch continues off the UI thread, so the bound properties are updated in a
        /// queued main-thread block.
        /// </summary>
        protected virtual async Task<bool> GetStatementsData()
        {
            DataListObject<Statement> list = new DEMList
            {
                CollectionData = new RangedObservableCollection<DataObject<Statement>>()
            };
            // Recorded before the fetch, so ShowContainer's account check already sees this
            // account while the request is running.
            LastStatmentAccountNumber = Account?.Value?.AccountNumber ?? navigationParams.AccountNumber;
            await transactionService.GetStatementsDataAsync(LastStatmentAccountNumber, (statements) => {
                list.CollectionData = statements;
            }).ConfigureAwait(false);
            // An empty or missing collection counts as no data.
            list.HasCollectionData = list.CollectionData != null && list.CollectionData.Any();
            Xamarin.Forms.Device.BeginInvokeOnMainThread(()=> { 
                IsLoadingMore = false;
                Statements = list;
                OnPropertyChanged(nameof(ShowEmptyStatements));
            });

            await Task.Yield();

            // The result is read from the Statements property, which the queued block replaces
            // with the new list.
            return Statements.HasCollectionData;
        }
        
        /// <summary>
        /// Enables the pay command only for an account whose NextInstallmentValue is above zero.
        /// </summary>
        protected virtual bool CanNextInstallmentPay(object parametar)
        {
            if (parametar is DataObject<Account> dataAccount)
            {
                decimal nextInstallmentValue = dataAccount.GetPropertyValue<decimal>("NextInstallmentValue");
                return nextInstallmentValue > decimal.Zero;
            }
            return false;
        }
        /// <summary>
        /// Finds the account with this number that is not the one shown now: either the number
        /// differs from AccountNumber, or the kind differs. For example, when a card and its
        /// account share number N and the card is shown, passing N selects the account.
        /// </summary>
        protected virtual async Task<bool> OpenAccountDetails(object parametar)
        {
            string accountNumber = parametar?.ToString();
            if (!string.IsNullOrWhiteSpace(accountNumber))
            {
                DataObject<Account> found = AccountCollection.Where(t => (t.Value.AccountNumber == accountNumber)
                                                              && (accountNumber != AccountNumber || t.Value.Kind != AccountKind)).FirstOrDefault();
                if (found != null)
                {
                    return await SelectAccount(found);
                }
            }
            return false;
        }
        /// <summary>
        /// Opens the balance transfer page with the account as target. For account X with an
        /// installment of 150, the uri is BalanceTransfer?{to}=X&amp;{amount}=150, where the amount
        /// is formatted with the current culture. A zero amount is left out.
        /// </summary>
        protected virtual async Task<bool> NextInstallmentPay(object parametar)
        {
            if (parametar is DataObject<Account> dataAccount)
            {
                decimal nextInstallmentValue = dataAccount.GetPropertyValue<decimal>("NextInstallmentValue");
                string uri = "BalanceTransfer?" + Global.NAVIGATION_PARAMETERS_ACCOUNT_NUMBER_TO + "=" + dataAccount.Value.AccountNumber;
                if (nextInstallmentValue != decimal.Zero)
                {
                    uri += string.Format("&{0}={1}", Global.NAVIGATION_PARAMETERS_AMOUNT, nextInstallmentValue);
                }
                var result = await NavigationService.NavigateToAsync(NavigationUriParser.Parse(uri));
                return result.Success;
            }
            return false;
        }
        
        /// <summary>
        /// The sort text is lowercased and mapped to a field and order pair. Statuses are passed as
        /// null, so the last status filter stays in force. For example, sorting after choosing
        /// executed transactions still shows only executed ones.
        /// </summary>
        protected virtual async Task<bool> SortTransactions(object parametar)
        {
            bool output = false;

            if(parametar==null)
            {
                return output;
            }

            KeyValuePair<string, string> pair = GetSortByOrderPair(parametar.ToString().ToLower());

            CollectionDataClear();

            output = await GetTransactions(null, pair.Key, pair.Value);

            return output;
        }
        /// <summary>
        /// Only stores the navigation parameters and resets Account to an empty object; data
        /// loading waits for StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            Account = new DataObject<Account>(null);
            navigationParams = AccountDetailsNavigationParams.GetNavigationParameters(navigationParameters, App.Session);
            return Task.FromResult(true);
        }       
        public DataObject<Account> Account { get => GetValue<DataObject<Account>>(); set => SetValue(value); }
        public AccountList AccountCollection { get => GetValue<AccountList>(); set => SetValue(value); }
        public DEMList Statements { get => GetValue<DEMList>(); set => SetValue(value); }
        /// <summary>
        /// Runs the page tasks and reports whether an account was loaded. It returns false without
        /// loading anything if InitializeAsync did not run.
        /// </summary>
        public override async Task<bool> StartAsync()
        {
            if (navigationParams == null)
            {
                return false;
            }

            await ExecuteAllPageTasksAsync();
            
            return Account.HasValue();
        }
        /// <summary>
        /// Builds a fresh request for the current account on each call and returns false when no
        /// account number is set. For a card, the card number is sent as well. An empty sortBy or
        /// sortOrder leaves the default in the options.
        /// </summary>
        protected virtual async Task<bool> GetTransactions(List<string> statuses = null, string sortBy = "", string sortOrder = "")
        {
            if (string.IsNullOrWhiteSpace(Account?.Value?.AccountNumber))
            {
                return false;
            }

            TransactionDataOptions options = new TransactionDataOptions();
            options.Request.Accounts = new List<string> { Account?.Value.AccountNumber };

            if (Account?.ContainsProperty("IsCard") ?? false)
            {
                if (Account.GetPropertyValue<bool>("IsCard"))
                {
                    options.Request.Cards = new List<string> { Account.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber };
                }
            }

            // Explicit statuses win. Otherwise, the last statuses are reused. lastStatuses then
            // takes the passed value when it is not null.
            if (statuses != null)
            {
                options.Request.Statuses = statuses;
                lastStatuses = statuses;
            }
            else if(lastStatuses != null)
            {
                options.Request.Statuses = lastStatuses;
            }

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            return await ExecuteDataSourceAsync(options);            
        }
        /// <summary>
        /// Shows the tapped transaction on the details page of this same view model. The fields
        /// shown depend on the transaction's TransactionType.
        /// </summary>
        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            Data = arg.Item as DataObject<Transaction>;
            string type = Data.GetPropertyValue<string>("TransactionType");
            Data.DisplaySettings = Transactions.TransactionDetailsDisplaySettingsProvider.GetByType(type);
            Data.BuildDisplayCollection();
            SetSubPageTitles("accountdata_transaction_details", type);
            // The navigation service is used in its wizard form, so the details page stays inside
            // this multi-page view model.
            await ((INavigationServiceWizard<MultiPageViewModel>)App.Navigation).NavigateToAsync(this, "TransactionDetailsPage");
        }
        /// <summary>
        /// Each transaction command asks the transaction service whether the tapped transaction
        /// supports it; a parameter that is not a transaction is passed on as null.
        /// </summary>
        protected virtual bool CanAddBeneficiary(object parametar)
        {
            return transactionService.CanAddBeneficiary(parametar as DataObject<Transaction>);
        }
        /// <summary>
        /// The user always gets a message, whether saving the beneficiary succeeded or failed, and
        /// the service result is returned unchanged.
        /// </summary>
        protected virtual async Task<bool> AddBeneficiary(object parametar)
        {
            bool result = await transactionService.AddBeneficiary(parametar as DataObject<Transaction>);
            if (result)
            {
                await App.Device.DisplayMessageAsync(App.Translation["accountdata_beneficiary_successfully_saved"],
                                                     App.Translation["core_info"],
                                                     App.Translation["core_ok"]);
            } else
            {
                await App.Device.DisplayMessageAsync(App.Translation["accountdata_beneficiary_unsuccessfully_saved"],
                                                     App.Translation["core_info"],
                                                     App.Translation["core_ok"]);
            }

            return result;
        }
        protected virtual bool CanDownloadPdf(object parametar)
        {
            return transactionService.CanDownloaddTransactionPdf(parametar as DataObject<Transaction>);
        }
        /// <summary>
        /// Shows a loading indicator while the PDF is downloaded and opened.
        /// </summary>
        protected virtual async Task<bool> DownloadPdf(object parametar)
        {
            return await App.Device.SetLoadingAsync<bool>(() => DownloadPdfInner(parametar), "Download");
        }
        /// <summary>
        /// Returns false when the parameter is not a transaction or no document came back, and also
        /// when any step throws; the exception is logged.
        /// </summary>
        protected virtual async Task<bool> DownloadPdfInner(object parametar)
        {
            try
            {
                if (parametar is DataObject<Transaction> transaction)
                {
                    byte[] document = await transactionService.DownloadTransactionPdf(transaction);
                    if (document == null)
                    {
                        await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_export"), null, null);
                        return false;
                    }

                    return await OpenByteContentAsync(document, $"DEM-{transaction.Value.TransactionId}-Transaction.pdf");
                }
            }
            catch (Exception excep)
            {
                App.Logger.Log(ADebugLevel.ERROR, nameof(DownloadPdfInner), excep);
            }
            return false;
        }
        protected virtual bool CanRepeatTransaction(object parametar)
        {
            return transactionService.CanRepeatTransaction(parametar as DataObject<Transaction>);
        }
        /// <summary>
        /// The transaction service supplies both the target uri and its parameters; a null uri
        /// means the transaction cannot be repeated, and the method returns false.
        /// </summary>
        protected virtual async Task<bool> RepeatTransaction(object parametar)
        {
            if (parametar is DataObject<Transaction> transaction)
            {
                Uri uri = transactionService.RepeatTransaction(transaction, out NavigationParameters param);
                if (uri == null)
                    return false;

                var result = await NavigationService.NavigateToAsync(uri, param);
                return result.Success;
            }
            return false;
        } 
    }
}
