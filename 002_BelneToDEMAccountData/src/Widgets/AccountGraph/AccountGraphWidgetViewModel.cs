/*
 * Shows the selected account's recent transactions as a balance graph. LoadCollectionDataAsync
 * takes the current account from the session, falling back to the first account held at
 * construction, and records its number and card PAN. It then fetches the latest transactions into
 * the collection. OnLoadAsync turns that collection into chart points running backwards from the
 * available balance. A session message handler compares the new selection with the recorded number
 * and PAN and reloads only when they differ.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using Xamarin.Forms;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.AccountData.Widgets.AccountGraph
{
    /// <summary>
    /// One graph point: a running balance, which may be null, at a point in time.
    /// </summary>
    public class ChartEntry
    {
        public Decimal? Value { get; set; }
        public DateTime Time { get; set; }
        public String Text { get; set; }
    }

    public class AccountGraphWidgetViewModel : WidgetViewModel<AccountGraphWidgetView, Transaction>
    {
        public override ViewType WidgetType => ViewType.Default;

        protected readonly Boolean IsMessagingCenterSubscribed = false;
        protected String accountNumber;
        protected String cardPan;
        /// <summary>
        /// Account taken from the session when the view model is created; used whenever no account
        /// is currently selected.
        /// </summary>
        protected Account FirstAccount = null;

        public AccountGraphWidgetViewModel()
        {
            IsCollectionData = true;

            this.FirstAccount = this.App.Session.GetData<Account>();
            if (!IsMessagingCenterSubscribed)
            {
                // The handler reloads when the account number changes, unless the new selection is
                // a card with the same PAN. For the same account number it reloads only when a
                // card's PAN differs.
                MessagingCenter.Subscribe<ISessionState, SelectionAccountChangeEventArgs>(this, Global.MESSAGE_EVENT_SESSION_DATA_ACCOUNT_CHANGED, async (sender, args) =>
                {
                    //Refresh widget if the selected account is changed
                    if (args.AccountNumber != this.accountNumber)
                    {
                        if (args.NewValue != null && args.NewValue.GetPropertyValue<bool>("IsCard"))
                        {
                            var pan = args.NewValue.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber;
                            if (this.cardPan != pan)
                            {
                                await this.LoadAsync();
                            }
                        }
                        else
                        {
                            await this.LoadAsync();
                        }
                    }
                    else
                    {
                        if (args.NewValue != null && args.NewValue.GetPropertyValue<bool>("IsCard"))
                        {
                            var pan = args.NewValue.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber;
                            if (this.cardPan != pan)
                            {
                                await this.LoadAsync();
                            }
                        }
                    }
                });
                IsMessagingCenterSubscribed = true;
            }

        }

        public Command GotoPaymentCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            this.GotoPaymentCommand = this.CreateDelegateCommand<Object>(this.GotoPage);
        }

        /// <summary>
        /// A null parameter parses as an empty string; the result reports whether navigation
        /// succeeded.
        /// </summary>
        protected virtual async Task<Boolean> GotoPage(Object parametar)
        {
            var uri = NavigationUriParser.Parse(parametar?.ToString() ?? String.Empty);
            var result = await this.NavigationService.NavigateToAsync(uri);
            return result.Success;
        }

        public Boolean HasAvailableBalanceCalculated
        {
            get
            {
                return this.GetValue<bool>();
            }
            set
            {
                this.SetValue(value);
            }
        }

        public String AvailableBalanceCalculated
        {
            get { return this.GetValue<String>(); }
            set
            {
                this.SetValue(value);
            }
        }

        protected async override Task<RangedObservableCollection<DataObject<Transaction>>> LoadCollectionDataAsync()
        {
            var output = new RangedObservableCollection<DataObject<Transaction>>();

            var currentAccount = this.App.Session.GetData<DataObject<Account>>();
            this.accountNumber = currentAccount?.Value?.AccountNumber;
            if (this.accountNumber == null)
                this.accountNumber = this.FirstAccount?.AccountNumber;
            // Reset on every load so a later non-card selection does not keep the previous card's
            // PAN.
            this.cardPan = null;
            if (currentAccount != null && currentAccount.GetPropertyValue<Boolean>("IsCard"))
            {
                this.cardPan = currentAccount.GetPropertyValue<PaymentCard>("PaymentCard").CardNumber;
            }

            if (currentAccount != null)
            {
                this.AvailableBalanceCalculated = currentAccount.GetPropertyValue<String>("AvailableBalanceCalculated");
                // The flag is true only when the session account supplies a non-blank calculated
                // balance string.
                this.HasAvailableBalanceCalculated = !String.IsNullOrWhiteSpace(this.AvailableBalanceCalculated);
            }
            else
            {
                this.HasAvailableBalanceCalculated = false;
            }

            // With no usable account number, no service call is made and an empty collection is
            // returned.
            if (!String.IsNullOrWhiteSpace(this.accountNumber))
            {
                // The service hands its transactions to the callback, which replaces output; both
                // branches return output, so a false result yields whatever the callback set, or
                // the empty collection.
                var result = await this.App.ResolveService<ITransactionService>().GetLatestTransactionsAsync(this.accountNumber, this.cardPan,
                     transactions => output = transactions);

                if (result)
                {
                    return output;
                }
            }

            return output;
        }

        protected override Task OnLoadAsync()
        {
            if (this.GetView() is AccountGraphWidgetView view)
            {
                var data = this.App.Session.GetData<DataObject<Account>>()?.Value ?? this.FirstAccount;

                var entries = new List<ChartEntry>();
                // The newest point is the current available amount at the current time. It comes
                // from the session account's AvailableAmount, or else the first "available"
                // balance of FirstAccount.
                var startPoint = new ChartEntry
                {
                    Value = this.App.Session.GetData<DataObject<Account>>()?.GetPropertyValue<Decimal>("AvailableAmount") ??
                    this.FirstAccount?.Balances.Where(b => b.BalanceKind == "available").Select(b => b.Amount).FirstOrDefault(),
                    Time = DateTime.Now
                };
                entries.Add(startPoint);
                var actValue = startPoint.Value;
                // Walks from newest to oldest and derives each earlier balance from the later one.
                foreach (var transaction in this.CollectionData.OrderByDescending(t => t.Value.BookDate))
                {
                    if (transaction.Value == null)
                        continue;

                    var entry = new ChartEntry();
                    // A "d" transaction is subtracted from the running value, and any other
                    // direction is added back; a missing amount counts as zero. Example: starting
                    // at 100, a "d" of 20 gives 80, then another kind of 5 gives 85.
                    var amount = transaction.Value.Direction == "d" ? transaction.Value.Amount ?? Decimal.Zero : -transaction.Value.Amount ?? Decimal.Zero;

                    actValue = actValue - amount;
                    entry.Value = actValue;
                    // An undated transaction adds no point, but its amount has already changed the
                    // running value, so later points still include it.
                    if (!transaction.Value.BookDate.HasValue)
                        continue;
                    entry.Time = transaction.Value.BookDate.Value;

                    entries.Add(entry);
                }
                // Puts the points in oldest-first order, so the current-balance point ends up
                // last.
                entries.Reverse();

                view.SetGraph(entries);
            }

            return base.OnLoadAsync();
        }
    }
}
