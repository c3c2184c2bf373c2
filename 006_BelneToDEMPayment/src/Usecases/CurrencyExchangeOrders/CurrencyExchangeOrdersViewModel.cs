/*
 * Drives a paged list of currency exchange orders for one selected account. A list data source
 * sends query options to the exchange orders endpoint, and each returned order is given a status
 * colour and display values. The commands bound to the pages re-query the list with different
 * statuses, sort keys or filter values. Every reload goes through GetOrders, which builds the
 * options from its arguments, the active filter and the statuses remembered from the previous
 * call, then hands them to ExecuteDataSourceAsync. InitializeAsync must run before StartAsync,
 * because StartAsync reads the account number from the navigation parameters that InitializeAsync
 * stores.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ExchangeOrder = BelneTo.Rest.ExchangeAPI.DataContracts.Models.ExchangeOrder;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    /// <summary>
    /// Implements ISelectionAccountChangeSubscriber, so an account change raised elsewhere is
    /// handled by OnSelectionAccountChangeSubscriberAsync, which reloads the list for the new
    /// account.
    /// </summary>
    public class CurrencyExchangeOrdersViewModel : PageListViewModel<ExchangeOrder, CurrencyExchangeOrdersDataOptions>, ISelectionAccountChangeSubscriber, IRefreshable
    {
        protected CurrencyExchangeOrdersNavigationParams navigationParams;
        protected List<MenuItem> popUpMenuItems;
        /// <summary>
        /// Comma-separated status list. When it is not blank, GetOrders splits it on commas and
        /// uses the parts in place of any other status selection. InitializeAsync resets it to
        /// empty.
        /// </summary>
        public string Statuses = string.Empty;
        /// <summary>
        /// Holds the statuses argument of the most recent GetOrders call, null included. A later
        /// call that passes null statuses and no options of its own reuses these, so sorting keeps
        /// the current projection.
        /// </summary>
        protected List<string> lastStatuses;
        /// <summary>
        /// Holds the options of the most recent query; OnExecuteDataSource reads it to decide
        /// whether the total count may be shown.
        /// </summary>
        protected CurrencyExchangeOrdersDataOptions lastUsedOptions;


        protected override string PageTitleKey => "payment_currency_exchange_orders";

        /// <summary>
        /// Holds the single status chosen on the filter page. SetFilterOptions turns it into a
        /// one-item status list, or clears the status list when it is blank.
        /// </summary>
        public string SelectedStatus = string.Empty;

        public CurrencyExchangeOrdersViewModel()
        {
            AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();

            // The data source reads the order list from the response's Orders property, and each
            // item passes through Transform before it is shown.
            DataSource = new ListDataSource<ExchangeOrder, CurrencyExchangeOrdersDataOptions, ExchangeOrdersGetListUriParams>(App.ResolveService<IApiClient>(), "v1/exchange/orders")
            { ResultPropertyName = "Orders" };
            Transform = TransformExchangeOrder;
            FilterOptions = new CurrencyExchangeOrdersDataOptions(App.Session);
            // Each projection's Parametar becomes the only status that OnShowProjections queries
            // with.
            ProjectionItems = new List<MenuItem>()
            {
                new MenuItem() { Name = "all_currency_exchange_orders" , TitleKey = "payment_currency_exchange_orders_all", Parametar = ""},
                new MenuItem() { Name = "executed_currency_exchange_orders" , TitleKey = "payment_currency_exchange_orders_executed", Parametar = "executed"},
                new MenuItem() { Name = "panding_currency_exchange_orders" , TitleKey = "payment_currency_exchange_orders_panding", Parametar = "pending"},
                new MenuItem() { Name = "rejected_currency_exchange_orders" , TitleKey = "payment_currency_exchange_orders_rejected", Parametar = "rejected"},
                new MenuItem() { Name = "draft_currency_exchange_orders" , TitleKey = "payment_currency_exchange_orders_draft", Parametar = "authorization-pending"}
            };
        }

        /// <summary>
        /// Sets StatusColor from the order status. Executed maps to the SuccessGreen resource,
        /// rejected and canceled map to FaildRed, with Green and Red passed as defaults, and any
        /// other status stays black. Also exposes the credited account as OtherParty, and a
        /// FinalAmount string that joins the formatted FromCurrency, ToCurrency and Rate values
        /// with spaces.
        /// </summary>
        protected virtual DataObject<ExchangeOrder> TransformExchangeOrder(DataObject<ExchangeOrder> data)
        {
            data["StatusColor"] = Color.Black;

            if (data.Value.Status == "executed")
            {
                data["StatusColor"] = App.Resources.TryGetValue("SuccessGreen", Color.Green);
            }
            else if (data.Value.Status == "rejected" || data.Value.Status == "canceled")
            {
                data["StatusColor"] = App.Resources.TryGetValue("FaildRed", Color.Red);
            }

            data["OtherParty"] = data.Value.CreditedAccount;
            data["FinalAmount"] = $"{data.Value.FromCurrency.FormatAmount()} {data.Value.ToCurrency.FormatAmount()} {data.Value.Rate.FormatAmount()}";

            return data;
        }

        public Command TappedOnListItemCommand { get; protected set; }
        public Command ShowProjectionsCommand { get; protected set; }
        public Command SortOrderCommand { get; protected set; }
        public Command OpenDialogMenu { get; protected set; }
        public Command ShowFilterCommand { get; protected set; }
        public Command ApplayFilterCommand { get; protected set; }
        public Command ExportToFileCommand { get; protected set; }
        public Command CurrencyChangeCommand { get; protected set; }
        public Command OpenSelectAccountCommand { get; protected set; }
        public Command CloseFilterCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            // The tapped item arrives as ItemTappedEventArgs; any other argument becomes null
            // here.
            TappedOnListItemCommand = CreateAsyncCommand(arg => TappedOnListItem(arg as ItemTappedEventArgs));
            ShowProjectionsCommand = CreateDelegateCommand<object>(ShowProjections);
            SortOrderCommand = CreateDelegateCommand<object>(SortOrders);
            ShowFilterCommand = CreateDelegateCommand<object>(ShowFilter);
            OpenDialogMenu = CreateCommand(OpenDialog);
            ApplayFilterCommand = CreateDelegateCommand<object>(ApplayFilter);

            ExportToFileCommand = CreateDelegateCommand<object>(ExportToFile);
            CurrencyChangeCommand = CreateDelegateCommand<object>(CurrencyChange);
            OpenSelectAccountCommand = CreateDelegateCommand<object>(OpenSelectAccount);
            CloseFilterCommand = CreateDelegateCommand<object>(CloseFilter);
        }

        /// <summary>
        /// Built on first access and cached afterwards, so the Filter entry and its closure are
        /// created only once.
        /// </summary>
        public virtual List<MenuItem> PopUpMenuItems
        {
            get
            {
                if (popUpMenuItems == null)
                {
                    popUpMenuItems = new List<MenuItem>()
                    {
                        new MenuItem() { TitleKey = "Filter", Action = async () => { await (ShowFilter(null)); } }
                    };
                }
                return popUpMenuItems;
            }
        }


        protected virtual void OpenDialog(object param)
        {
            App.Device.DisplayMenu(PopUpMenuItems);
        }

        /// <summary>
        /// Leaves filter mode and reloads with an empty status list and no sort values. Because
        /// IsFilterActive is now false, GetOrders builds fresh default options instead of reusing
        /// FilterOptions.
        /// </summary>
        protected virtual async Task<bool> CloseFilter(object param)
        {
            IsFilterActive = false;

            CollectionDataClear();
            return await GetOrders(AccountNumber, new List<string>(), "", "");
        }

        /// <summary>
        /// Each call replaces Filter with a new instance, so values from an earlier filter are not
        /// carried over; missing dates default to three months ago through now. It then titles the
        /// sub page with the account number and navigates to the filter page, which is bound to
        /// this view model.
        /// </summary>
        protected virtual async Task<bool> ShowFilter(object parametar = null)
        {
            Filter = new CurrencyExchangeOrdersFilterData();

            if (!Filter.FromDate.HasValue)
            {
                Filter.FromDate = DateTime.Now.AddMonths(-3);
            }

            if (!Filter.ToDate.HasValue)
            {
                Filter.ToDate = DateTime.Now;
            }

            SetStatusList();

            this.SetSubPageTitles("payment_currency_exchange_orders_filter_title", AccountNumber);
            var result = await App.Navigation.NavigateToAsync(this, "CurrencyExchangeOrdersFilterPage");
            return result.Success;
        }

        /// <summary>
        /// Runs when a projection is picked. The projection's parameter becomes the only status,
        /// and the empty sort values keep the sort the options already hold.
        /// </summary>
        public override async Task<bool> OnShowProjections(string parametar)
        {
            return await GetOrders(AccountNumber, new List<string>() { parametar }, "", "");
        }

        protected virtual async Task<bool> ExportToFile(object parametar)
        {
            // Runs the export behind the device loading indicator, labelled Exporting.
            return await App.Device.SetLoadingAsync(() => { return ExportToFileInner(parametar); }, "Exporting");
        }

        protected virtual async Task<bool> ExportToFileInner(object parametar)
        {
            // A null parameter defaults the format to pdf; any other value is passed in its string
            // form.
            string formatType = parametar?.ToString() ?? "pdf";

            // With no selected account, export returns false without calling the API.
            if (string.IsNullOrWhiteSpace(AccountNumber))
            {
                return false;
            }

            var apiClient = App.ResolveService<IApiClient>();
            var resource = "v1/correspondence/templates/render/";
            // Asks the correspondence service to render a template with an XML parameter block.
            // For example, page 2 with page size 20 gives PageNumber 2 and PageSize 20, alongside
            // the active language and the account number.
            var command = new RenderContentCommand()
            {
                Template = "Payment_Currency_Exchange_Orders",
                FormatType = formatType,
                Data = $"<parameters><PageNumber>{DataSource.CurrentPage}</PageNumber><PageSize>{DataSource.PageSize}</PageSize><Language>{App.Translation.GetActiveLanguage()}</Language><AccountNumber>{AccountNumber}</AccountNumber></parameters>"
            };

            var result = await apiClient.PostAsync<BelneTo.Rest.Common.DataContracts.DownloadResult, RenderContentCommand>(new RequestData<RenderContentCommand>(resource, command));
            // An empty response, or one without content, shows a translated error message and
            // returns false.
            if (!result.HasData() || result.Data.Content == null)
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("payment_currency_exchange_orders_invalid_export"));
                return false;
            }

            // The file name combines user id and account number; for example, user 42 and account
            // 123 give DEM-42-123-Currency-Exchange-Orders.pdf.
            return await OpenByteContentAsync(result.Data.Content, $"DEM-{App.Session.UserId}-{AccountNumber}-Currency-Exchange-Orders.pdf");
        }

        public virtual CurrencyExchangeOrdersDataOptions FilterOptions { get => GetValue<CurrencyExchangeOrdersDataOptions>(); set => SetValue(value); }
        /// <summary>
        /// Bounds for the filter date pickers, from one year back through now, computed again on
        /// each read.
        /// </summary>
        public DateTime MinFilterDate => DateTime.Now.AddYears(-1);
        public DateTime MaxFilterDate => DateTime.Now;

        public CurrencyExchangeOrdersFilterData Filter { get => GetValue<CurrencyExchangeOrdersFilterData>(); set => SetValue(value); }
        public string TotalNumber { get => GetValue<string>(); set => SetValue(value); }

        /// <summary>
        /// Copies the filter page's choices into FilterOptions. The status comes from
        /// SelectedStatus rather than Filter, and the dates and amounts are copied only when Filter
        /// exists. Setting IsFilterActive makes later GetOrders calls without explicit options
        /// reuse FilterOptions.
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
                FilterOptions.Request.FromDate = Filter.FromDate;
                FilterOptions.Request.ToDate = Filter.ToDate;

                FilterOptions.Request.FromAmount = Filter.FromAmount;
                FilterOptions.Request.ToAmount = Filter.ToAmount;
            }
            IsFilterActive = true;
        }

        /// <summary>
        /// Applies the filter and reloads, then clears the filter page titles and navigates back to
        /// the list page. The result returned is that of the load, not the navigation.
        /// </summary>
        protected virtual async Task<bool> ApplayFilter(object parametar)
        {
            SetFilterOptions();

            CollectionDataClear();
            // Statuses, sortBy and sortOrder are passed as null so the prepared FilterOptions is
            // used as is, including the status set by SetFilterOptions.
            bool output = await GetOrders(AccountNumber, null, null, null, FilterOptions);

            this.ClearSubPageTitles();
            await App.Navigation.NavigateToAsync(this, "CurrencyExchangeOrdersPage");
            return output;
        }

        /// <summary>
        /// A null parameter is ignored. Otherwise GetSortByOrderPair maps the lower-cased parameter
        /// to a sort field (Key) and order (Value). The list is then reloaded with null statuses,
        /// so the last projection's statuses stay in effect.
        /// </summary>
        protected virtual async Task<bool> SortOrders(object parametar)
        {
            bool output = false;

            if (parametar == null)
            {
                return output;
            }

            var pair = GetSortByOrderPair(parametar.ToString().ToLower());

            CollectionDataClear();
            return await GetOrders(AccountNumber, null, pair.Key, pair.Value);

        }

        /// <summary>
        /// Resets the Statuses override and parses the navigation parameters. Initialization fails
        /// when no parameters can be built, and StartAsync depends on the stored result.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            Statuses = string.Empty;
            navigationParams = CurrencyExchangeOrdersNavigationParams.GetNavigationParameters(navigationParameters, App.Session);
            return Task.FromResult(navigationParams != null);
        }

        public RangedObservableCollection<DataObject<Account>> AccountCollectionFrom { get => GetValue<RangedObservableCollection<DataObject<Account>>>(); set => SetValue(value); }
        public string AccountNumber { get => GetValue<string>(); set => SetValue(value); }

        /// <summary>
        /// Loads the account list without debit card accounts and gives each account the commands
        /// its row binds to. Only then does it set AccountNumber from the navigation parameters.
        /// The orders query itself uses the navigation account number directly.
        /// </summary>
        public override async Task<bool> StartAsync()
        {
            await App.ResolveService<IAccountService>()?.GetListAsync(null, null, (accounts) =>
            {
                foreach (var acc in accounts.Where(x => x.Value.Kind != "debit-card-account").ToList())
                {
                    acc["ItemCommand"] = OpenSelectAccountCommand;
                    acc["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                }
                AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>(accounts.Where(x => x.Value.Kind != "debit-card-account").ToList());
                AccountNumber = navigationParams.AccountNumber;
            });

            return await GetOrders(navigationParams.AccountNumber, new List<string>(), "", "");
        }

        public List<MenuItem> PopUpMenuAccountItems { get; protected set; }
        /// <summary>
        /// Builds the menu once from AccountCollectionFrom and caches it, so accounts loaded later
        /// do not appear unless PopUpMenuAccountItems is reset. Entries without a value are
        /// skipped, and each title shows the account name above its number.
        /// </summary>
        protected virtual async Task OpenSelectAccount(object arg)
        {

            if (PopUpMenuAccountItems == null && AccountCollectionFrom != null)
            {
                var popUpMenuItemsFrom = new List<MenuItem>();
                foreach (var item in AccountCollectionFrom)
                {
                    if (item == null || !item.HasValue())
                    {
                        continue;
                    }

                    popUpMenuItemsFrom.Add(new MenuItem()
                    {
                        Title = $"{item.GetPropertyValue<string>("AccountName")}\n{item.Value.AccountNumber}",
                        Action = async () => { await SelectAccount(item); }
                    });
                }

                PopUpMenuAccountItems = popUpMenuItemsFrom;
            }

            App.Device.DisplayMenu(PopUpMenuAccountItems);
            await Task.FromResult(true);
        }

        /// <summary>
        /// Does nothing for the account already selected. For a different account it delegates to
        /// OnSelectionAccountChangeSubscriberAsync, which sets AccountNumber and reloads the list.
        /// Only when that call throws is the error logged and AccountNumber set here, without a
        /// reload.
        /// </summary>
        protected virtual async Task<bool> SelectAccount(DataObject<Account> account)
        {
            if (account == null || !account.HasValue())
            {
                return false;
            }

            if (!AccountNumber.IsTheSameAccount(account.Value.AccountNumber))
            {
                try
                {
                    return await OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(account, 0));
                }
                catch (Exception ex)
                {
                    App.Logger.LogAlways(ex);
                }
                AccountNumber = account.Value.AccountNumber;
            }
            return false;
        }

        /// <summary>
        /// Currency change happens only when the resolved account service also implements
        /// IMultiCurrencyAccountService; otherwise the command does nothing.
        /// </summary>
        protected virtual async Task CurrencyChange(object arg)
        {
            if (App.ResolveService<IAccountService>() is IMultiCurrencyAccountService multiCurrencyAccountService)
            {
                await multiCurrencyAccountService.CurrencyChangeAsync(arg as DataObject<Account>);
            }
        }

        protected virtual async Task<bool> GetOrders(string accountNumber, List<string> statuses = null, string sortBy = "", string sortOrder = "", CurrencyExchangeOrdersDataOptions filterOptions = null)
        {
            // Explicit options take priority. Otherwise an active filter reuses FilterOptions, and
            // without one a fresh default set is built for this call.
            var options = filterOptions ?? (IsFilterActive ? FilterOptions : new CurrencyExchangeOrdersDataOptions(App.Session));

            // Status precedence: the statuses argument first, then the statuses from the previous
            // call when the argument is null and no filterOptions is given. A non-empty
            // comma-separated Statuses string overrides both.
            if (statuses != null)
            {
                options.Request.Statuses = statuses;
            }
            else if (lastStatuses != null && filterOptions == null)
            {
                options.Request.Statuses = lastStatuses;
            }


            if (!string.IsNullOrWhiteSpace(Statuses))
            {
                options.Request.Statuses = new List<string>(Statuses.Split(new char[] { ',' }));
            }

            // Records this call's statuses argument, null included, for the next call.
            lastStatuses = statuses;

            // Blank sort values leave the sort already held by the options unchanged.
            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            lastUsedOptions = options;
            return await ExecuteDataSourceAsync(options);
        }

        /// <summary>
        /// Updates TotalNumber from the base count only while a filter is active or when the last
        /// query had no statuses, null or empty. After a single-status projection, TotalNumber
        /// keeps its previous value.
        /// </summary>
        protected override void OnExecuteDataSource()
        {
            if (IsFilterActive || (lastUsedOptions != null && (lastUsedOptions.Request.Statuses == null || !lastUsedOptions.Request.Statuses.Any())))
            {
                TotalNumber = base.TotalCountNumber;
            }
        }

        public bool IsFilterActive { get => GetValue<bool>(); set => SetValue(value); }

        /// <summary>
        /// Stores the tapped order as Data and picks display settings by the order's runtime type
        /// name. It then builds the display collection and opens the details page, titled with the
        /// order's customer id.
        /// </summary>
        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            Data = arg.Item as DataObject<ExchangeOrder>;
            string type = Data.Value.GetType().Name;
            Data.DisplaySettings = CurrencyExchangeOrdersDetailsDisplaySettingsProvider.GetByType(type);
            Data.BuildDisplayCollection();

            this.SetSubPageTitles("payment_currency_exchange_orders_details", Data.Value.CustomerId);
            await App.Navigation.NavigateToAsync(this, "CurrencyExchangeOrdersDetailsPage");
        }

        /// <summary>
        /// Reloads with an empty status list and default sort only when the account actually
        /// changes. For the same account it returns false without querying.
        /// </summary>
        public async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            if (!AccountNumber.IsTheSameAccount(args.AccountNumber))
            {
                AccountNumber = args.AccountNumber;
                return await GetOrders(AccountNumber, new List<string>(), "", "");
            }
            return false;
        }

        public List<string> StatusList { get => GetValue<List<string>>(); set => SetValue(value); }

        /// <summary>
        /// Fills the list once with four display labels for the filter page; an existing list is
        /// left as it is.
        /// </summary>
        protected virtual void SetStatusList()
        {
            if (StatusList == null)
            {
                StatusList = new List<string>()
                {
                    "Executed",
                    "Pending",
                    "Rejected",
                    "Drafts",
                };
            }
        }
    }
}
