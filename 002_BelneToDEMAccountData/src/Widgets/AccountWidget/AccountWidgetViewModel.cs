/*
 * Shows the user's accounts as a filterable collection widget. LoadCollectionDataAsync fetches
 * accounts from the resolved IAccountService and attaches the per-item navigation and currency
 * commands. OnLoadAsync then restores the selected position from the session account and drops
 * groups that match no account. GroupAccounts narrows the list by kind, using expression
 * predicates over a snapshot of the unfiltered list kept in AllAccounts. A language-change message
 * triggers a reload, and selection changes are written to the session and rebroadcast.
 */
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.AccountData.Widgets.AccountWidget
{
    public class AccountWidgetViewModel : WidgetViewModel<AccountWidgetView, Account>, ISelectionAccountChangeSubscriber
    {
        #region Properties

        /// <summary>
        /// Madatory: Each widget needs implement a view type 
        /// </summary>
        public override ViewType WidgetType => ViewType.AccountView;

        /// <summary>
        /// Readonly, so it can only be assigned during construction; a new instance starts with
        /// false, so the constructor subscribes once per instance.
        /// </summary>
        protected readonly bool IsMessagingCenterSubscribed = false;

        #endregion Properties

        #region Constructors

        public AccountWidgetViewModel()
        {
            #region 1
            this.IsCollectionData = true;
            #endregion

            #region 2
            if (!IsMessagingCenterSubscribed)
            {
                // The handler is registered against this instance and reloads only while a user is
                // logged in.
                MessagingCenter.Subscribe<PageViewModel, LanguageChangedEventArgs>(this, Global.MESSAGE_EVENT_TRANSLATION_LANGUAGE_CHANGED, async (PageViewModel sender, LanguageChangedEventArgs args) =>
                {
                    if (App.Session.UserIsLoggedIn)
                    {
                        await OnLanguageChanged(sender, args);
                    }
                });
                IsMessagingCenterSubscribed = true;
            }
            #endregion
        }

        #endregion

        #region Commands

        public Command GoToAccountDetailsCommand { get; protected set; }
        public Command CurrencyChangeCommand { get; protected set; }
        public Command GroupAccountsCommand { get; protected set; }

        /// <summary>
        /// Both delegate commands receive the tapped item as an object, and the handlers cast it to
        /// DataObject&lt;Account&gt;.
        /// </summary>
        protected override void InitiateCommands()
        {
            GoToAccountDetailsCommand = CreateDelegateCommand<object>(GoToAccountDetails);
            GroupAccountsCommand = this.CreateCommand(GroupAccounts);
            CurrencyChangeCommand = CreateDelegateCommand<object>(CurrencyChange);

            base.InitiateCommands();
        }

        /// <summary>
        /// Built lazily and cached in groupAccountItems. The "All" key maps to a null predicate,
        /// which means no filter. OnLoadAsync may remove keys, so the set of groups depends on the
        /// loaded data.
        /// </summary>
        public virtual Dictionary<string, Expression<Func<DataObject<Account>, bool>>> GroupAccountItems
        {
            get
            {
                if (groupAccountItems != null)
                    return groupAccountItems;

                var dict = new Dictionary<string, Expression<Func<DataObject<Account>, bool>>>();
                dict.Add("All", null);
                dict.Add("Cards", PredicateBuilder.Build<DataObject<Account>>(x => x.Value.Kind == "credit-card-account" || x.Value.Kind == "debit-card-account"));
                dict.Add("Savings", PredicateBuilder.Build<DataObject<Account>>(x => x.Value.Kind == "term-deposit-account" || x.Value.Kind == "demand-deposit-account"));
                dict.Add("Loans", PredicateBuilder.Build<DataObject<Account>>(x => x.Value.Kind == "term-loan-account"));
                groupAccountItems = dict;
                return dict;
            }
        }

        private Dictionary<string, Expression<Func<DataObject<Account>, bool>>> groupAccountItems;

        public virtual void GroupAccounts(object arg)
        {
            // A null argument falls back to the "All" group.
            var where = arg?.ToString() ?? "All";

            this.CollectionData = new RangedObservableCollection<DataObject<Account>>(GroupAccountsBy(where));
        }

        public virtual IQueryable<DataObject<Account>> GroupAccountsBy(string where)
        {
            // Only the first call snapshots the unfiltered CollectionData. Because GroupAccounts
            // then replaces CollectionData, grouping by "Cards" and then by "All" still returns
            // every account from the snapshot.
            if (AllAccounts == null && CollectionData != null)
                AllAccounts = CollectionData.AsQueryable();

            // Starting from True means an unknown key or "All" leaves every account in. The result
            // is null if no snapshot exists.
            Expression<Func<DataObject<Account>, bool>> predicate = PredicateBuilder.True<DataObject<Account>>();
            where = where ?? "All";

            if (GroupAccountItems != null && GroupAccountItems.ContainsKey(where))
            {
                var additionalPredicate = GroupAccountItems[where];
                if (additionalPredicate != null)
                    predicate = PredicateBuilder.And(predicate, additionalPredicate);
            }

            return AllAccounts?.Where(predicate);
        }

        protected virtual async Task CurrencyChange(object arg)
        {
            // Does nothing unless the resolved service also implements
            // IMultiCurrencyAccountService. An argument of another type is passed on as null.
            if (App.ResolveService<IAccountService>() is IMultiCurrencyAccountService service)
                await service.CurrencyChangeAsync(arg as DataObject<Account>);
        }

        protected virtual async Task GoToAccountDetails(object arg)
        {
            var account = (arg as DataObject<Account>);

            // The session is updated before navigating, and the same item is also passed in the
            // navigation params.
            await App.Session.SetDataAsync(account);

            var param = new AccountDetailsNavigationParams()
            {
                Data = account,
                AccountNumber = account?.Value.AccountNumber
            };

            await App.Navigation.NavigateToAsync<AccountDetailsViewModel>(param);
        }

        #endregion Commands

        #region Methods

        #region Predefined Methods

        protected IQueryable<DataObject<Account>> AllAccounts { get; set; }

        public int Position
        {
            get
            {
                return GetValue<int>();
            }
            set
            {
                SetValue<int>(value);
            }
        }

        /// <summary>
        /// Load CollectionData
        /// </summary>
        protected override async Task<RangedObservableCollection<DataObject<Account>>> LoadCollectionDataAsync()
        {
            // Stays empty when no service is resolved or the callback receives null.
            var output = new RangedObservableCollection<DataObject<Account>>();

            var service = App.ResolveService<IAccountService>();
            if (service != null)
                await service.GetListAsync(null, null, (accounts) =>
            {
                if (accounts != null)
                {
                    foreach (var account in accounts)
                    {
                        // Each item carries both commands under these keys, so a single item can
                        // trigger navigation or a currency change for itself.
                        account["ItemCommand"] = GoToAccountDetailsCommand;
                        account["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                    }

                    output = accounts;
                }
            });

            return output;
        }

        protected override async Task OnLoadAsync()
        {
            // Nothing is restored or pruned when the collection is null or empty.
            if (CollectionData?.Any() == true)
            {
                await SetSelectedAccount(CollectionData);

                // Clearing the cache rebuilds every group before testing, so a group removed on an
                // earlier load can return. For example, with no term-loan accounts, "Loans" is
                // removed, while "All" is always kept because its null predicate is skipped.
                groupAccountItems = null;
                var keysToRemove = new List<string>();
                foreach (var item in GroupAccountItems.Where(i => i.Value != null))
                {
                    if (!CollectionData.AsQueryable().Where(item.Value).Any())
                    {
                        keysToRemove.Add(item.Key);
                    }
                }

                foreach (var key in keysToRemove)
                {
                    GroupAccountItems.Remove(key);
                }
            }
        }

        /// <summary>
        /// Returns true only when the session holds an account that matches one in the list.
        /// Matching uses the same Kind and IsTheSameAccount on the account number, and Position is
        /// set to that item's index.
        /// </summary>
        protected virtual async Task<bool> SetSelectedAccount(RangedObservableCollection<DataObject<Account>> accounts)
        {
            if (accounts == null || !accounts.Any())
                return false;

            var account = App.Session.GetData<Account>();
            if (account != null)
            {
                var accountData = accounts.Where(a => a.HasValue() && a.Value.Kind == account.Kind && a.Value.AccountNumber.IsTheSameAccount(account.AccountNumber)).FirstOrDefault();
                if (accountData != null)
                {
                    var index = accounts.IndexOf(accountData);
                    if (index != -1)
                    {
                        this.Position = index;
                        return true;
                    }
                }
            }

            return await Task.FromResult(false);
        }

        #endregion Predefined Methods

        /// <summary>
        /// Errors are logged rather than rethrown, so a failed reload does not escape the message
        /// handler.
        /// </summary>
        protected virtual async Task OnLanguageChanged(object sender, LanguageChangedEventArgs args)
        {
            try
            {
                await LoadAsync();
            }
            catch (Exception ex)
            {
                App.Logger.Log(ADebugLevel.Error, "OnLanguageChanged", ex);
            }
        }

        /// <summary>
        /// check & set if new value of the subject changed
        /// </summary>
        public async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            // The session is updated first, and the original args are then broadcast with the
            // session as sender. The result of the session write is returned.
            var output = await App.Session.SetDataAsync(args.NewValue);
            MessagingCenter.Send(App.Session, Global.MESSAGE_EVENT_SESSION_DATA_ACCOUNT_CHANGED, args);
            return output;
        }

        #endregion
    }

}
