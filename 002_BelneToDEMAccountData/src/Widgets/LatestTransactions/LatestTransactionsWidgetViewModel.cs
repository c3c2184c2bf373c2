/*
 * Shows the latest transactions for the account or card selected in the session, as a list widget.
 * The constructor captures the session's initial account and subscribes to account-change
 * messages. A change reloads only when its account number or card number differs from the one last
 * loaded. LoadCollectionDataAsync records those two values and fills the collection through a
 * service callback. OnLoadAsync then sizes the view by whether any transactions arrived, and two
 * commands navigate to the full list or to a URI-given page.
 */
#region Using Directives
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.AccountData.Usecases.Transactions;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
#endregion

namespace BelneTo.DEM.AccountData.Widgets.LatestTransactions
{
    public class LatestTransactionsWidgetViewModel : WidgetViewModel<LatestTransactionsWidgetView, Transaction>
    {
        /// <summary>
        /// Set by each LoadCollectionDataAsync and compared in the subscription handler; cardPan
        /// stays null when the loaded selection is not a card.
        /// </summary>
        protected string accountNumber;
        protected string cardPan;
        public override ViewType WidgetType
        {
            get { return ViewType.List; }
        }
        protected readonly bool IsMessagingCenterSubscribed = false;
        protected readonly Account FirstAccount = null;

        public LatestTransactionsWidgetViewModel()
        {
            IsCollectionData = true;
            // Fallback source of the account number when the session holds no selected DataObject.
            FirstAccount = App.Session.GetData<Account>();

            if (!IsMessagingCenterSubscribed) 
            {
                MessagingCenter.Subscribe<ISessionState, SelectionAccountChangeEventArgs>(this, Global.MESSAGE_EVENT_SESSION_DATA_ACCOUNT_CHANGED, async (sender, args) =>
                {
                    // A differing account number reloads unless the new selection is a card whose
                    // number matches cardPan. A matching account number reloads only for a card
                    // with a different number; for example, the same account switching from card A
                    // to card B reloads, while the same non-card account does not.
                    if (args.AccountNumber != accountNumber)
                    {
                        if(args.NewValue != null && args.NewValue.GetPropertyValue<bool>("IsCard"))
                        {
                            if (cardPan != args.NewValue.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber)
                            {
                                await LoadAsync();
                            }
                        }
                        else
                        {
                            await LoadAsync();
                        }
                    }
                    else if (args.NewValue != null && args.NewValue.GetPropertyValue<bool>("IsCard"))
                    {
                        if (cardPan != args.NewValue.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber)
                        {
                            await LoadAsync();
                        }
                    }
                });
                IsMessagingCenterSubscribed = true;
            }


        }

        #region Visual commands

        public Command GotoTransactionListCommand { get; protected set; }
        public Command GotoPaymentCommand { get; protected set; }
        #endregion
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            GotoTransactionListCommand = CreateDelegateCommand(async () =>
            {
                // Prefers the selected DataObject's account number and falls back to the session's
                // plain Account.
                await App.Navigation.NavigateToAsync<TransactionsViewModel>(new AccountDetailsNavigationParams()
                {
                    AccountNumber = App.Session.GetData<DataObject<Account>>()?.Value?.AccountNumber ?? App.Session.GetData<Account>()?.AccountNumber,
                    Data = App.Session.GetData<DataObject<Account>>()
                });
            });
            GotoPaymentCommand = CreateDelegateCommand<object>(GotoPage);
        }
        protected async virtual Task<bool> GotoPage(object parametar)
        {
            // A null parameter becomes an empty string before parsing, so the parser always
            // receives a string.
            var query = parametar?.ToString() ?? string.Empty;
            var result = await NavigationService.NavigateToAsync(NavigationUriParser.Parse(query));
            // The navigation's Success flag becomes the task result.
            return result.Success;
        }
        protected override async Task<RangedObservableCollection<DataObject<Transaction>>> LoadCollectionDataAsync()
        {
            RangedObservableCollection<DataObject<Transaction>> output = new RangedObservableCollection<DataObject<Transaction>>();
            DataObject<Account> currentAccount = App.Session.GetData<DataObject<Account>>();
            accountNumber = currentAccount?.Value?.AccountNumber ?? FirstAccount?.AccountNumber;
            // Cleared before each load so that a non-card selection does not request the previous
            // card's transactions.
            cardPan = null;
            if (currentAccount != null && currentAccount.GetPropertyValue<bool>("IsCard"))
            {
                cardPan = currentAccount.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber;
            }
            // With a blank account number no service call is made and the empty collection is
            // returned.
            if (!string.IsNullOrWhiteSpace(accountNumber))
            {
                bool success = await App.ResolveService<ITransactionService>().GetLatestTransactionsAsync(accountNumber, cardPan, (transactions) =>
                {
                    // The callback replaces output, so the collection returned is the service's
                    // own instance when it is invoked.
                    output = transactions;
                });
                if (success)
                {
                    return output;
                }
            }
            // Reached for a failed call as well, returning whatever output holds at that point.
            return output;
        }
        protected override async Task OnLoadAsync()
        {
            await base.OnLoadAsync();
            if(this.GetView() is LatestTransactionsWidgetView view)
            {
                // SetHeight gets true only when the collection is non-null and has at least one
                // item.
                view.SetHeight(CollectionData != null && CollectionData.Any());
            }

        }
    }
}
