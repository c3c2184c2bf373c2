/*
 * Loads standing orders from the payment API into a paged list, lets the user narrow them by
 * status projection, and opens one order for details, nickname change, cancel or skip. The
 * constructor wires a list data source with a per-item transform that adds display keys such as
 * status colour, formatted amount, accounts and period. StartAsync and OnShowProjections both go
 * through GetStandingOrders, which builds the request options from filter state and remembered
 * statuses before running the data source; OnExecuteDataSource then copies the total count into
 * TotalNumber. Tapping an item stores it in Data, which the nickname command later updates.
 */
namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    using Core;
    using Core.Models;
    using Core.Services;
    using Core.ViewModels;
    using FormsControls.Base;
    using Rest.PaymentAPI.DataContracts.Models;
    using Rest.PaymentAPI.DataContracts.UriParams;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using MenuItem = Core.Models.MenuItem;

    public class StandingOrdersViewModel : PageListViewModel<StandingOrder, StandingOrdersDataOptions>, IRefreshable
    {
        /// <summary>
        /// Set to whatever statuses the latest GetStandingOrders call received, null included, so a
        /// remembered list carries over only to the next call that passes none.
        /// </summary>
        protected List<string> lastStatuses;
        /// <summary>
        /// Holds the options object sent with the most recent load.
        /// </summary>
        protected StandingOrdersDataOptions lastUsedOptions;

        protected override string PageTitleKey => "payment_standing_orders";

        public Command GoToChangeNicknameCommand { get; protected set; }

        public StandingOrdersViewModel()
        {
            // ResultPropertyName names the response property that holds the list of orders.
            DataSource = new ListDataSource<StandingOrder, StandingOrdersDataOptions, StandingOrdersGetListUriParams>(App.ResolveService<IApiClient>(), "v1/payment/standing-orders")
            {
                ResultPropertyName = "Items"
            };

            // Runs on each loaded order to attach the extra display keys.
            Transform = TransformStandingOrder;
            // Default filter options are built from the current session.
            this.FilterOptions = new StandingOrdersDataOptions(this.App.Session);

            // Each Parametar is passed to OnShowProjections, which splits it on commas into the
            // status list for the request.
            this.ProjectionItems = new List<MenuItem>()
            {
                new MenuItem { Name = "payment_standing_orders_all", TitleKey = "payment_standing_orders_all", Parametar = "all" },
                new MenuItem { Name = "payment_standing_orders_active", TitleKey = "payment_standing_orders_active", Parametar = "active" },
                new MenuItem { Name = "payment_standing_orders_suspended", TitleKey = "payment_standing_orders_suspended", Parametar = "suspended" },
                new MenuItem { Name = "payment_standing_orders_expired", TitleKey = "payment_standing_orders_expired", Parametar = "expired" },
                new MenuItem { Name = "payment_standing_orders_canceled", TitleKey = "payment_standing_orders_canceled", Parametar = "canceled" }
            };

            // Shown until the first load completes and OnExecuteDataSource overwrites it.
            this.TotalNumber = "0";
            this.Position = 0;
        }

        /// <summary>
        /// Colour starts black, becomes the SuccessGreen resource (falling back to Green) for
        /// "active", and the FaildRed resource (falling back to Red) for "suspended" or "canceled";
        /// "expired" and any other status stay black.
        /// </summary>
        protected virtual DataObject<StandingOrder> TransformStandingOrder(DataObject<StandingOrder> data)
        {
            data["StatusColor"] = Color.Black;

            if (data.Value.Status == "active")
            {
                data["StatusColor"] = this.App.Resources.TryGetValue<Color>("SuccessGreen", Color.Green);
            }

            if (data.Value.Status == "suspended" || data.Value.Status == "canceled")
            {
                data["StatusColor"] = this.App.Resources.TryGetValue<Color>("FaildRed", Color.Red);
            }

            data["FinalAmount"] = data.Value.DebitedAmount.FormatAmount();
            // Only BalanceTransfer instruction details add the account, reference and
            // payment-detail keys; other instruction types leave them unset.
            switch(data.Value.InstructionDetails)
            {
                case BalanceTransfer bt:
                    data["CreditorAccount"] = bt.CreditorAccount;
                    data["DebtorAccount"] = bt.DebtorAccount;
                    data["TransferReference"] = bt.TransferReference;
                    data["PaymentDetails"] = bt.PaymentDetails;
                    break;
                default:
                    break;
            }

            // ToPeriodNumber returns a number and also outputs a text value, and both are stored
            // as separate keys.
            data["PeriodNumber"] = data.Value.Period.ToPeriodNumber(out string value);
            data["PeriodValue"] = value;

            return data;
        }

        public Command TappedOnListItemCommand { get; protected set; }
        public Command CancelStandingOrderCommand { get; protected set; }
        public Command SkipStandingOrderCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            TappedOnListItemCommand = CreateAsyncCommand(async arg => await TappedOnListItem(arg as ItemTappedEventArgs));
            CancelStandingOrderCommand = CreateDelegateCommand<object>(CancelStandingOrder);
            // Skip is enabled only when the command parameter is a DataObject<StandingOrder>,
            // through CanSkipStandingOrder.
            SkipStandingOrderCommand = CreateDelegateCommand<object>(SkipStandingOrder, CanSkipStandingOrder);
            GoToChangeNicknameCommand = CreateDelegateCommand<object>(GoToChangeNickname);
            base.InitiateCommands();
        }

        /// <summary>
        /// Expects arg to be a DataObject&lt;StandingOrder&gt;, Data to be set, and a displayed
        /// item with the same order number to exist. A blank or whitespace answer from the dialog
        /// changes nothing.
        /// </summary>
        protected virtual async Task GoToChangeNickname(object arg)
        {
            DataObject<StandingOrder> so = arg as DataObject<StandingOrder>;

            string answer = await App.Device.DisplayModalAsync<string>(NavigationUriParser.Parse("/InputDialogViewModel?Kind=standingorder&StandingOrderNumber=" + so.Value.OrderNumber));

            if (!String.IsNullOrWhiteSpace(answer))
            {
                // The nickname is written both to the detail object and to the matching list item,
                // so the details view and the list agree.
                this.Data.Value.Nickname = answer;
                this.DataSource.DisplayItems.Where(s => s.OrderNumber.Equals(so.Value.OrderNumber)).FirstOrDefault().Nickname = answer;
            }
        }

        protected virtual bool CanCancelStandingOrder(object parametar)
        {
            return parametar is DataObject<StandingOrder>;
        }

        /// <summary>
        /// Returns false without calling the API when the parameter is not a standing order, and
        /// returns true only when the response carries data.
        /// </summary>
        protected virtual async Task<bool> CancelStandingOrder(object parametar)
        {
            DataObject<StandingOrder> standingOrder;

            if ((standingOrder = parametar as DataObject<StandingOrder>) != null)
            {
                var apiClient = App.ResolveService<IApiClient>();
                var uriParams = new StandingOrdersCancelUriParams()
                {
                    OrderNumber = standingOrder.Value.OrderNumber
                };

                // The same params object also supplies RouteParams, which fills the {order-number}
                // placeholder in the route.
                var result = await apiClient.PostAsync<Rest.Common.DataContracts.CommandResult, StandingOrdersCancelUriParams>(new RequestData<StandingOrdersCancelUriParams>("v1/payment/standing-orders/{order-number}/cancel", uriParams) { RouteParams = uriParams });

                if (result.HasData())
                {
                    return true;
                }
            }

            return false;
        }

        protected virtual bool CanSkipStandingOrder(object parametar)
        {
            return parametar is DataObject<StandingOrder>;
        }

        /// <summary>
        /// Same flow as CancelStandingOrder, against the skip route.
        /// </summary>
        protected virtual async Task<bool> SkipStandingOrder(object parametar)
        {
            DataObject<StandingOrder> standingOrder;

            if ((standingOrder = parametar as DataObject<StandingOrder>) != null)
            {
                var apiClient = App.ResolveService<IApiClient>();
                var uriParams = new StandingOrdersSkipUriParams()
                {
                    OrderNumber = standingOrder.Value.OrderNumber
                };

                var result = await apiClient.PostAsync<Rest.Common.DataContracts.CommandResult, StandingOrdersSkipUriParams>(new RequestData<StandingOrdersSkipUriParams>("v1/payment/standing-orders/{order-number}/skip", uriParams) { RouteParams = uriParams });

                if (result.HasData())
                {
                    return true;
                }
            }

            return false;
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Completes at once; the actual loading happens in StartAsync.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Used as the request options only while IsFilterActive is true and no explicit options
        /// are passed, and in that case GetStandingOrders writes statuses and sort values straight
        /// into it.
        /// </summary>
        public virtual StandingOrdersDataOptions FilterOptions
        {
            get => GetValue<StandingOrdersDataOptions>();
            set => SetValue<StandingOrdersDataOptions>(value);
        }

        public string TotalNumber
        {
            get => GetValue<string>();
            set => SetValue<string>(value);
        }

        public int Position
        {
            get => GetValue<int>();
            set => SetValue<int>(value);
        }


        public override async Task<bool> StartAsync()
        {
            // Passing null statuses makes this load reuse any status list remembered from the
            // previous call.
            return await GetStandingOrders(String.Empty, null, "", "");
        }

        protected virtual async Task<bool> GetStandingOrders(string accountNumber, List<string> statuses = null, string sortBy = "", string sortOrder = "", StandingOrdersDataOptions filterOptions = null)
        {
            // Explicit filterOptions take priority, then FilterOptions when a filter is active,
            // otherwise fresh options from the session.
            StandingOrdersDataOptions options = filterOptions == null ? this.IsFilterActive ? this.FilterOptions : new StandingOrdersDataOptions(this.App.Session) : filterOptions;

            // Example: OnShowProjections("active") sends ["active"] and remembers it; a following
            // StartAsync reuses ["active"], then clears lastStatuses to null.
            if (statuses != null)
            {
                options.Request.Statuses = statuses;
            }
            else if (this.lastStatuses != null)
            {
                options.Request.Statuses = this.lastStatuses;
            }

            lastStatuses = statuses;

            // Blank sort values keep whatever sorting the options already have.
            if (!String.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!String.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            this.lastUsedOptions = options;

            return await ExecuteDataSourceAsync(options);
        }

        protected override void OnExecuteDataSource()
        {
            // Copies the count into a bindable property after each data source run.
            TotalNumber = TotalCountNumber;
        }

        public override async Task<bool> OnShowProjections(string parametar)
        {
            // parametar must not be null; "active,suspended" becomes two status entries, and "all"
            // is sent as-is.
            return await GetStandingOrders(String.Empty, new List<string>(parametar.Split(',')));
        }

        public bool IsFilterActive
        {
            get => GetValue<bool>();
            set => SetValue<bool>(value);
        }

        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            this.Data = arg.Item as DataObject<StandingOrder>;

            var type = Data.Value.GetType();
            // Display settings are chosen by the runtime type name of the order value, so
            // subclasses can get their own layout.
            this.Data.DisplaySettings = StandingOrdersDetailsDisplaySettingsProvider.GetByType(type.Name);
            this.Data.BuildDisplayCollection();

            SetSubPageTitles("payment_standing_orders_details", Data.Value.Nickname);
            // Navigates with this same view model, so the details page works from the Data set
            // above.
            await this.App.Navigation.NavigateToAsync(this, "StandingOrdersDetailsPage");
        }
    }
}
