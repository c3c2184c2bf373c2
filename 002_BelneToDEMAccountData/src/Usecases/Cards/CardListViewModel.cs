/*
 * Lists the user's card accounts and opens the screen chosen for a card: account details,
 * transactions, limits, switches, blockade, PIN change, reissue or settings. StartAsync loads
 * accounts through IAccountService and keeps the debit and credit card kinds. It attaches the
 * details and currency-change commands to each item, publishes the list and makes the first card
 * the current Account. Each command handler casts its untyped argument to DataObject<Account>.
 * Most handlers pass the card and its number in AccountDetailsNavigationParams, while card
 * settings reuses this view model on a named page.
 */
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.AccountData.Usecases.CardBlockade;
using BelneTo.DEM.AccountData.Usecases.CardChangePIN;
using BelneTo.DEM.AccountData.Usecases.CardLimits;
using BelneTo.DEM.AccountData.Usecases.CardReIssue;
using BelneTo.DEM.AccountData.Usecases.CardSwitches;
using BelneTo.DEM.AccountData.Usecases.Transactions;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.AccountData.Usecases.Cards
{
    public class CardListViewModel : MultiPageViewModel
    {
        protected override string PageTitleKey => "accountdata_card_list";

        public CardListViewModel()
        {
            // The configured bank name serves as both subtitle and first sub-page title until
            // GoToCardSettings replaces the sub-page titles.
            PageSubtitle = App.Config.FactoryConfig_Bank_Name;
            SetSubPageTitles(App.Config.FactoryConfig_Bank_Name, null);

        }

        public Command GoToAccountDetailsCommand { get; protected set; }
        
        protected virtual async Task GoToAccountDetails(object arg)
        {
            // An argument of another type becomes null here, and the null-conditional below then
            // leaves AccountNumber null instead of throwing.
            DataObject<Account> account = arg as DataObject<Account>;
            // The session write is awaited before navigation starts; GotoTransactionList follows
            // the same order.
            await App.Session.SetDataAsync(account);

            AccountDetailsNavigationParams param = new AccountDetailsNavigationParams()
            {
                Data = account,
                AccountNumber = account?.Value.AccountNumber
            };

            await App.Navigation.NavigateToAsync<AccountDetailsViewModel>(param);
        }

        public Command CurrencyChangeCommand { get; protected set; }

        protected virtual async Task CurrencyChange(object arg)
        {
            var service = App.ResolveService<IAccountService>();

            // Only a service that also implements IMultiCurrencyAccountService can change
            // currency; with any other service the command does nothing.
            if (service is IMultiCurrencyAccountService accountService)
            {
                await accountService.CurrencyChangeAsync(arg as DataObject<Account>);
            }
        }

        public Command GotoPaymentCommand { get; protected set; }

        public Command GoToCardSwitchesCommand { get; protected set; }

        protected virtual async Task GoToCardLimits(object arg)
        {
            DataObject<Account> account = arg as DataObject<Account>;
            // account.Value is read without a null check, so the argument must be a
            // DataObject<Account>; the switches, blockade, PIN and reissue handlers below share
            // this precondition.
            await App.Navigation.NavigateToAsync<CardLimitsViewModel>(new AccountDetailsNavigationParams() 
            { 
                AccountNumber = account.Value.AccountNumber,
                Data = account
            });            
        }

        public Command GoToCardLimitsCommand { get; protected set; }


        public Command GoToCardBlockadeCommand { get; protected set; }

        protected virtual async Task GoToCardSwitches(object arg)
        {
            DataObject<Account> account = arg as DataObject<Account>;
            await App.Navigation.NavigateToAsync<CardSwitchesViewModel>(new AccountDetailsNavigationParams()
            {
                AccountNumber = account.Value.AccountNumber,
                Data = account
            });
        }

        protected virtual async Task GoToCardBlockade(object arg)
        {
            DataObject<Account> account = arg as DataObject<Account>;
            await App.Navigation.NavigateToAsync<CardBlockadeViewModel>(new AccountDetailsNavigationParams()
            {
                AccountNumber = account.Value.AccountNumber,
                Data = account
            });
        }

        public Command GoToCardChangePinCommand { get; protected set; }

        protected virtual async Task GoToCardChangePin(object arg)
        {
            DataObject<Account> account = arg as DataObject<Account>;
            await App.Navigation.NavigateToAsync<CardChangePINViewModel>(new AccountDetailsNavigationParams()
            {
                AccountNumber = account.Value.AccountNumber,
                Data = account
            });
        }

        public Command GoToCardReIssueCommand { get; protected set; }

        protected virtual async Task GoToCardReIssue(object arg)
        {
            DataObject<Account> account = arg as DataObject<Account>;
            await App.Navigation.NavigateToAsync<CardReIssueViewModel>(new AccountDetailsNavigationParams()
            {
                AccountNumber = account.Value.AccountNumber,
                Data = account
            });
        }

        public Command GotoTransactionListCommand { get; protected set; }

        protected virtual async Task GotoTransactionList(object arg)
        {
            var account = arg as DataObject<Account>;

            await App.Session.SetDataAsync(account);

            AccountDetailsNavigationParams param = new AccountDetailsNavigationParams()
            {
                Data = account,
                AccountNumber = account?.Value.AccountNumber
            };

            await App.Navigation.NavigateToAsync<TransactionsViewModel>(param);
        }

        public Command GoToCardSettingsCommand { get; protected set; }
        
        /// <summary>
        /// The current card, set to the first listed card by StartAsync and to the chosen card by
        /// GoToCardSettings.
        /// </summary>
        public DataObject<Account> Account
        {
            get => GetValue<DataObject<Account>>();
            set => SetValue(value);
        }

        protected virtual async Task GoToCardSettings(object arg)
        {
            DataObject<Account> account = arg as DataObject<Account>;
            // Account must be assigned before the next line, which reads the card name from it; a
            // null argument makes that read fail.
            this.Account = account;
            SetSubPageTitles("accountdata_card_settings", Account.GetPropertyValue<string>("AccountName"));
            // Navigates to a named page bound to this same instance, so the settings page shows
            // whatever Account now holds.
            await App.Navigation.NavigateToAsync(this, "CardSettingsPage");
        }

        protected override void InitiateCommands()
        {

            GoToAccountDetailsCommand = CreateDelegateCommand<object>(GoToAccountDetails);

            GoToCardSwitchesCommand = CreateDelegateCommand<object>(GoToCardSwitches);
            GoToCardLimitsCommand = CreateDelegateCommand<object>(GoToCardLimits);
            GoToCardBlockadeCommand = CreateDelegateCommand<object>(GoToCardBlockade);
            GoToCardChangePinCommand = CreateDelegateCommand<object>(GoToCardChangePin);
            GoToCardReIssueCommand = CreateDelegateCommand<object>(GoToCardReIssue);
            GotoTransactionListCommand = CreateDelegateCommand<object>(GotoTransactionList);

            GoToCardSettingsCommand = CreateDelegateCommand<object>(GoToCardSettings);

            CurrencyChangeCommand = CreateDelegateCommand<object>(CurrencyChange);

            // The base commands are created after this class's own commands.
            base.InitiateCommands();
        }

        /// <summary>
        /// Ignores the parameters and reports success at once; the account loading happens in
        /// StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        public RangedObservableCollection<DataObject<Account>> AccountList
        {
            get => GetValue<RangedObservableCollection<DataObject<Account>>>();
            set => SetValue(value);
        }

        public override async Task<bool> StartAsync()
        {
            // Starts empty, so if the callback never runs the list stays empty and Account ends up
            // null.
            RangedObservableCollection<DataObject<Account>> accountList = new RangedObservableCollection<DataObject<Account>>();
            // The callback replaces the list with only the accounts whose Kind is exactly
            // "debit-card-account" or "credit-card-account". For example, four accounts with one
            // of each card kind leave two items.
            await App.ResolveService<IAccountService>().GetListAsync(null, null, (accounts) 
                => accountList = (from a in accounts where a.Value.Kind == "debit-card-account" || a.Value.Kind == "credit-card-account" select a).ToRangedObservableCollection()
                );

            foreach (var item in accountList)
            {
                // The commands are stored on each item under these keys, so every row can open
                // details or change currency without reaching back to this view model.
                item["ItemCommand"] = GoToAccountDetailsCommand;
                item["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
            }
            
            // The list is published only after every item has its commands, so bound rows never
            // appear without them.
            AccountList = accountList;
            // FirstOrDefault yields null when no card accounts were returned.
            Account = accountList.FirstOrDefault();
            // The base start runs last, after the list and the current card are in place, and its
            // result is returned.
            return await base.StartAsync();
        }
    }
}
