/*
 * Lets the user choose a default account for each settings scope. StartAsync loads the account
 * list through the account service, takes the user's settings from the session (or fetches them
 * from the API and caches them there), and wraps each setting through Transform with its matched
 * account, a filtered picker list, a translated scope label and the tap command. Tapping an
 * account writes its number into that setting's DefaultAccount. SendChanges PUTs every setting,
 * refreshes the session copy and shows a message; it runs from the save command and whenever the
 * view disappears. AllAccounts must be loaded before Transform runs, since Transform and
 * GetAccountPurpuseType both read it.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Components.Controls;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Settings;
using Experience.DialogAPI.Contracts.V1.QueryParams.UI;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace BelneTo.DEM.Foundation.Usecases.AccoountManagement
{
    public class AccoountManagementViewModel : PageViewModel
    {
        protected readonly IUserSettings userSettings;
        protected readonly IAccountService accountService;
        protected readonly IApiClient Api;

        protected override string PageTitleKey => "foundation_default_account_management";

        public Command SaveChangesCommand { get; protected set; }
        /// <summary>
        /// Full account list, assigned only inside the GetAccountList callback; Transform looks up
        /// each setting's default account here by account number.
        /// </summary>
        public RangedObservableCollection<DataObject<Account>> AllAccounts
        {
            get { return GetValue<RangedObservableCollection<DataObject<Account>>>(); }
            set { SetValue(value); }
        }
        /// <summary>
        /// Filtered account list, rebuilt by each non-blank GetAccountPurpuseType call, so each
        /// wrapped setting holds the collection built during its own Transform call.
        /// </summary>
        public RangedObservableCollection<DataObject<Account>> PickerAccounts
        {
            get { return GetValue<RangedObservableCollection<DataObject<Account>>>(); }
            set { SetValue(value); }
        }
        /// <summary>
        /// One wrapped entry per user setting; assigned only when the settings list is non-empty,
        /// otherwise it keeps its prior value, which may be null.
        /// </summary>
        public ObservableCollection<DataObject<UserSettings>> CollectionData
        {
            get { return GetValue<ObservableCollection<DataObject<UserSettings>>>(); }
            set { SetValue(value); }
        }

        public string AccountName
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }
        /// <summary>
        /// True when CollectionData holds at least one item; StartAsync also returns this value.
        /// </summary>
        public bool HasCollectionData
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }
        public Command TappedOnListItemCommand { get; protected set; }

        public AccoountManagementViewModel()
            : base()
        {
            // The settings provider and the account and API services all come from the
            // application's service resolver, keyed by the current application and session user.
            var provider = this.App.ResolveService<IUserSettingsProvider>();

            userSettings = provider.Get(
                this.App.ApplicationId,
                this.App.Session.UserId);
            accountService = App.ResolveService<IAccountService>();
            Api = App.ResolveService<IApiClient>();

            PageSubtitle = "foundation_set_default_account";
        }

        protected override void InitiateCommands()
        {
            // SaveChangesCommand is created before the base call and TappedOnListItemCommand after
            // it.
            SaveChangesCommand = this.CreateAsyncCommand(
                SendChanges);
            base.InitiateCommands();
            TappedOnListItemCommand = this.CreateAsyncCommand(
                (arg) => TappedOnListItem(arg as ExpanderItemTappedEventArgs));
        }

        /// <summary>
        /// Saving is awaited before the base handler runs, and the command argument is passed as
        /// null, which SendChanges does not read.
        /// </summary>
        public override async void OnViewDisappearing()
        {
            await this.SendChanges(null);
            base.OnViewDisappearing();
        }

        /// <summary>
        /// The DataContext is the settings row that was tapped and Args.Item is the chosen account.
        /// IsItemSelected is reset whenever a row is present, even if no account arrived with the
        /// tap. An account with a blank AccountNumber still becomes the displayed SelectedAccount
        /// but leaves DefaultAccount unchanged.
        /// </summary>
        protected virtual async Task TappedOnListItem(ExpanderItemTappedEventArgs itemTappedEventArgs)
        {
            var dataObject = itemTappedEventArgs?.DataContext as DataObject<UserSettings>;
            if (dataObject != null)
            {
                dataObject["IsItemSelected"] = false;
            }
            var selectedAccount = ((itemTappedEventArgs?.Args)?.Item as DataObject<Account>)?.Value;
            if (dataObject != null && selectedAccount != null)
            {
                dataObject["SelectedAccount"] = selectedAccount;
                if (!string.IsNullOrWhiteSpace(selectedAccount.AccountNumber))
                {
                    // This writes into the UserSettings instance itself, which is what SendChanges
                    // later collects and sends.
                    dataObject.Value.DefaultAccount = selectedAccount.AccountNumber;
                }
            }
            // Awaits an already completed task; its boolean is discarded.
            await Task.FromResult(dataObject != null && selectedAccount != null);
        }

        public async override Task<bool> StartAsync()
        {
            // If loading the accounts fails, StartAsync returns false without touching the
            // settings.
            if (await GetAccountList())
            {
                var sessionUserSettings = App.Session.GetData<List<UserSettings>>();

                // The API is called only when the session has no cached list. Example: no cache
                // and three settings returned means they are cached, CollectionData gets three
                // items, and the method returns true.
                if (sessionUserSettings == null)
                {
                    var res = await Api.GetAsync<List<UserSettings>, UserPartsQueryParams>(
                    new RequestData<UserPartsQueryParams>(
                        $"v1/dialog/fxweb/settings/{App.Session.UserId}/",
                        new UserPartsQueryParams { UserId = App.Session.UserId })
                    );

                    // Only a response with data is cached; otherwise the list stays null and
                    // CollectionData is not reassigned.
                    if (res.HasData())
                    {
                        sessionUserSettings = res.Data;
                        await App.Session.SetDataAsync(sessionUserSettings);
                    }
                }

                if (sessionUserSettings != null && sessionUserSettings.Any())
                {
                    CollectionData = sessionUserSettings.ToObservableDataCollection(Transform);
                }
                HasCollectionData = CollectionData != null && CollectionData.Any();
                return await Task.FromResult(HasCollectionData);
            }
            return false;
        }

        /// <summary>
        /// Matches on AccountNumber equal to DefaultAccount and takes the first hit. With no match,
        /// the DefaultAccount key is null and SelectedAccount is a new empty Account. The ScopeName
        /// key gets the translated label while Value.ScopeName stays unchanged.
        /// </summary>
        protected virtual DataObject<UserSettings> Transform(DataObject<UserSettings> input)
        {
            var selectedAccount = AllAccounts.Where(t => t.Value.AccountNumber ==
            input.Value.DefaultAccount).FirstOrDefault();
            input["DefaultAccount"] = selectedAccount;
            input["SelectedAccount"] = selectedAccount?.Value ?? new Account();
            // This must run before the next line, because it is what rebuilds PickerAccounts for
            // this setting.
            input["ScopeName"] = GetAccountPurpuseType(input.Value.ScopeName);
            input["AllAccounts"] = PickerAccounts;
            input["IsItemSelected"] = false;
            input["TappedOnListItemCommand"] = TappedOnListItemCommand;
            return input;
        }

        protected virtual async Task<bool> GetAccountList()
        {
            // The service's boolean is returned as is; AllAccounts changes only if the service
            // invokes the callback.
            return await accountService?.GetListAsync(null, null,
                (accounts) =>
                {
                    AllAccounts = accounts.ToRangedObservableCollection();
                });
        }

        /// <summary>
        /// Known scopes return a translated label; an unknown non-blank scope is returned
        /// unchanged. Example: "Exchange/ExchangeOrders/Sell" yields the text for
        /// foundation_default_account_for_currency_sell. Every non-blank path sets PickerAccounts
        /// to the same filter.
        /// </summary>
        public virtual string GetAccountPurpuseType(string scope)
        {

            // A blank scope returns early without rebuilding PickerAccounts, so Transform then
            // attaches the collection left by the previous setting, or null if none was built yet.
            if (string.IsNullOrWhiteSpace(scope))
            {
                return "";
            }
            switch (scope)
            {
                case "Payment/Transfers/GetList":
                    // Kind is matched with Contains, so any kind string containing
                    // "current-account" or "credit-card-account" as a substring is kept.
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_account_for_transfers"];
                case "Payment/TopUpTransfers/Index":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_topup"];
                case "Payment/PersonToPersonTransfers/Phone":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_P2P_payment_phone"];
                case "Payment/PersonToPersonTransfers/Index":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_P2P_payment"];
                case "Payment/PersonToPersonTransfers/Email":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_P2P_payment_to_email"];
                case "Payment/CrossBorderTransfers/Index":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_foreign_payment"];
                case "Payment/CreditTransfers/Index":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_standard_payment"];
                case "Payment/BalanceTransfers/Index":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_internal_payment"];
                case "Exchange/ExchangeOrders/Sell":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_currency_sell"];
                case "Exchange/ExchangeOrders/Purchase":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_currency_purchase"];
                case "AccountData/Transactions/List":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_transactions"];
                case "AccountData/Statements/GetList":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_statments"];
                case "AccountData/Accounts/GetList":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_accounts_list"];
                case "/Home/Accounts":
                    PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                        || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
                    return App.Translation["foundation_default_account_for_home_picker"];
            }
            // Fallback for scopes not listed above; the label is the raw scope string.
            PickerAccounts = AllAccounts.Where(x => x.Value.Kind.Contains("current-account")
                || x.Value.Kind.Contains("credit-card-account")).ToRangedObservableCollection();
            return scope;
        }

        /// <summary>
        /// Collects each wrapped setting's Value, including DefaultAccount edits made by
        /// TappedOnListItem. An empty list returns false and sends no request.
        /// </summary>
        protected virtual async Task<bool> SendChanges(object arg)
        {
            var data = new List<UserSettings>();
            CollectionData.ToList().ForEach(x => data.Add(x.Value));

            if (data.Any())
            {
                var res = await Api.PutAsync<CommandResult, object>(
                         "v1/dialog/fxweb/settings/",
                         data);
                if (res.HasData())
                {
                    // Keeping the session copy in step means a later StartAsync reads these values
                    // instead of calling the API.
                    await App.Session.SetDataAsync(data);
                    await App.Device.DisplayMessageAsync("", App.Translation["foundation_set_accounts_message"], "ok");
                }
                return res.HasData();
            }
            return false;
        }
    }
}
