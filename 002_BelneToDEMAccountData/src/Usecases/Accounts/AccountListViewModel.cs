/*
 * Backs the account list screen. StartAsync loads accounts through the account service, removes
 * the card kinds, attaches row commands and publishes the list, then picks the selected Account.
 * Row commands store the chosen account in the session and navigate to details or transactions.
 * Other commands change currency when the service supports it, rename through a modal dialog, open
 * settings, or update the image after a storage permission check. StartAsync copies whatever
 * command objects exist at that moment into every item.
 */
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.AccountData.Usecases.Accounts
{
    public class AccountListViewModel : MultiPageViewModel
    {
        #region Protected members

        protected readonly IPermissionsService permissions;
        /// <summary>
        /// Used by StartAsync for loading and default selection; the command handlers resolve their
        /// own service from App instead.
        /// </summary>
        protected readonly IAccountService accountService;

        #endregion

        #region Public members

        protected override string PageTitleKey => "accountdata_accounts";

        #endregion

        #region Constructor

        /// <summary>
        /// Subtitle and sub-page title both start as the configured bank name, with a null second
        /// title until settings navigation replaces them.
        /// </summary>
        public AccountListViewModel(IAccountService accountService, IPermissionsService permissions)
        {
            this.accountService = accountService;
            this.permissions = permissions;
            PageSubtitle = App.Config.FactoryConfig_Bank_Name;

            SetSubPageTitles(App.Config.FactoryConfig_Bank_Name, null);
        }

        #endregion

        #region Commands
        public Command GoToAccountDetailsCommand { get; protected set; }
        public Command CurrencyChangeCommand { get; protected set; }
        public Command GotoPaymentCommand { get; protected set; }
        public Command GotoTransactionListCommand { get; protected set; }
        public Command GoToAccountSettingsCommand { get; protected set; }
        public Command GoToChangeNicknameCommand { get; protected set; }
        public Command GoToChangeImageCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            GoToAccountDetailsCommand = CreateDelegateCommand<object>(GoToAccountDetails);
            GotoTransactionListCommand = CreateDelegateCommand<object>(GotoTransactionList);
            CurrencyChangeCommand = CreateDelegateCommand<object>(CurrencyChange);
            GoToAccountSettingsCommand = CreateDelegateCommand<object>(GoToAccountSettings);
            GoToChangeNicknameCommand = CreateDelegateCommand<object>(GoToChangeNickname);

            // Permission is requested only when the check is not Granted; a denied request ends
            // the command silently. The image is updated for the selected Account, not a command
            // argument.
            GoToChangeImageCommand = CreateDelegateCommand(async () =>
            {
                if (await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted)
                {
                    if (await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted)
                        return;
                }

                var accountApi = App.ResolveService<IAccountService>();
                await accountApi.UpdateAccountImage(Account);
            });

            base.InitiateCommands();
        }

        /// <summary>
        /// Does nothing unless the resolved service also implements IMultiCurrencyAccountService; a
        /// non-DataObject argument reaches it as null through the as cast.
        /// </summary>
        protected async virtual Task CurrencyChange(object arg)
        {
            var accountApi = App.ResolveService<IAccountService>();

            if (accountApi is IMultiCurrencyAccountService z)
                await z.CurrencyChangeAsync(arg as DataObject<Account>);
        }

        /// <summary>
        /// The dialog is keyed by the argument's account number, but the result is written to the
        /// selected Account; a null, empty or whitespace reply leaves the name unchanged.
        /// </summary>
        protected async virtual Task GoToChangeNickname(object arg)
        {
            var account = arg as DataObject<Account>;
            var s = await App.Device.DisplayModalAsync<string>(NavigationUriParser.Parse($"/InputDialogViewModel?Kind=account&AccountNumber={account.Value.AccountNumber}"));
            if (!string.IsNullOrWhiteSpace(s))
            {
                Account["AccountName"] = s;
            }
        }

        /// <summary>
        /// The account goes into the session before navigation, and also travels in the parameters;
        /// AccountNumber becomes null when the argument is not a DataObject&lt;Account&gt;.
        /// </summary>
        protected async virtual Task GotoTransactionList(object arg)
        {
            var account = arg as DataObject<Account>;
            await App.Session.SetDataAsync(account);
            var param = new AccountDetailsNavigationParams()
            {
                Data = account,
                AccountNumber = account?.Value.AccountNumber
            };
            await App.Navigation.NavigateToAsync<Transactions.TransactionsViewModel>(param);
        }


        public DataObject<Account> Account
        {
            get { return GetValue<DataObject<Account>>(); }
            set { SetValue<DataObject<Account>>(value); }
        }

        protected async virtual Task GoToAccountSettings(object arg)
        {
            // Titles are set before navigating so the settings page, which shares this view model,
            // shows the settings key and the current account name.
            SetSubPageTitles("accountdata_card_settings", Account.GetPropertyValue<string>("AccountName"));
            await App.Navigation.NavigateToAsync(this, "AccountSettingsPage");
        }

        /// <summary>
        /// Same session and parameter steps as GotoTransactionList, but targets the account details
        /// view model.
        /// </summary>
        protected async virtual Task GoToAccountDetails(object arg)
        {
            var account = arg as DataObject<Account>;
            await App.Session.SetDataAsync(account);
            var param = new AccountDetailsNavigationParams()
            {
                Data = account,
                AccountNumber = account?.Value.AccountNumber
            };
            await App.Navigation.NavigateToAsync<Usecases.AccountDetails.AccountDetailsViewModel>(param);
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Ignores the parameters and reports success at once; all loading happens in StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        #endregion Protected methods

        #region Public properties
        public RangedObservableCollection<DataObject<Account>> AccountList
        {
            get { return GetValue<RangedObservableCollection<DataObject<Account>>>(); }
            set { SetValue<RangedObservableCollection<DataObject<Account>>>(value); }
        }
        #endregion

        #region Public methods
        
        public async override Task<bool> StartAsync()
        {
            // Starts empty so the list stays empty, not null, if the callback never runs.
            var accountList = new RangedObservableCollection<DataObject<Account>>() ;
            await accountService.GetListAsync(null, null,
                (accounts) =>
                {
                    // Keeps every kind except the two card kinds; for example three accounts with
                    // one "credit-card-account" leave two.
                    accountList = accounts.Where(a=> a.Value.Kind != "debit-card-account"&& a.Value.Kind != "credit-card-account").ToRangedObservableCollection();
                });

            foreach (var item in accountList)
            {
                // Stored through the item indexer so each row template can bind its own tap and
                // currency commands.
                item["ItemCommand"] = GoToAccountDetailsCommand;
                item["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
            }

            AccountList = accountList;

            // Falls back to the first listed account when no default is found, and to null when
            // the filtered list is empty.
            Account = accountService.GetDefaultAccount("AccountData/Accounts/GetList", accountList) ?? accountList.FirstOrDefault();

            // Base start runs only after AccountList and Account are assigned.
            return await base.StartAsync();
        }
        #endregion Public methods
    }
}
