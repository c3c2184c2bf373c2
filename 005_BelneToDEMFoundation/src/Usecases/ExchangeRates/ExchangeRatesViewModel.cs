/*
 * Backs the exchange-rates page. It holds a header-plus-list of currency rates loaded through the
 * injected exchange-rate service, and offers commands that navigate to the sell, purchase,
 * conversion, orders and transactions pages. StartAsync loads the rates with no date. Setting
 * SelectedDate reloads them for that date in the background. Both paths go through
 * GetExchangeRatesDataAsync, which swaps in the service's data and sets HasExchangeRatesData from
 * whether any rows came back.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.ExchangeRates
{
    public class ExchangeRatesViewModel : PageViewModel
    {
        protected readonly IExchangeRateService exchangeRateService;
        protected DateTime? _selectedDate;
        /// <summary>
        /// Incremented on each date pick. A background load compares its captured value with this
        /// one to skip stale picks. For example, picks A and B in quick succession get versions 1
        /// and 2, so if A's task gets the lock after B's increment, it returns without loading.
        /// </summary>
        private int _dateLoadVersion;
        /// <summary>
        /// Count of one, so at most one date load calls the service at a time.
        /// </summary>
        private readonly SemaphoreSlim _dateLoadLock = new SemaphoreSlim(1, 1);
        protected override string PageTitleKey => "foundation_exchange";

        public ExchangeRatesViewModel(IExchangeRateService exchangeRateService)
        {
            this.exchangeRateService = exchangeRateService;
            _selectedDate = null;
            // Until the first successful load replaces it, ExchangeRatesData is an empty list
            // whose header wraps null.
            DataListObjectWithHeader<CurrencyRate, ExchangeRateList> exchangeRateData = new DataListObjectWithHeader<CurrencyRate, ExchangeRateList>()
            {
                CollectionData = new RangedObservableCollection<DataObject<CurrencyRate>>(),
                Header = new DataObject<ExchangeRateList>(null)
            };
            // This header entry is set only here, from the login state at construction. The
            // ShowFxHistory property is refreshed separately in StartAsync.
            exchangeRateData.Header["ShowFxHistory"] = App.Session.UserIsLoggedIn;
            ExchangeRatesData = exchangeRateData;
            PageSubtitle = "foundation_exchange_subtitle";
        }
        #region Commands

        public Command GoToExchangeSellCommand { get; protected set; }
        public Command GoToTransactionsCommand { get; protected set; }
        public Command GoToExchangePurchaseCommand { get; protected set; }
        public Command GotoCurrencyConversionCommand { get; protected set; }
        public Command GoToExchangeOrdersCommand { get; protected set; }

        /// <summary>
        /// All five commands share CanGoTo, so they can execute only while the session user is
        /// logged in. The commands are assigned before the base initialisation runs.
        /// </summary>
        protected override void InitiateCommands()
        {
            GoToExchangeSellCommand = CreateDelegateCommand<object>(GoToExchangeSellAsync, CanGoTo);
            GoToExchangePurchaseCommand = CreateDelegateCommand<object>(GoToExchangePurchaseAsync, CanGoTo);
            GoToTransactionsCommand = CreateDelegateCommand<object>(GoToTransactionsAsync, CanGoTo);
            GoToExchangeOrdersCommand = CreateDelegateCommand<object>(GoToExchangeOrdersAsync, CanGoTo);
            GotoCurrencyConversionCommand = CreateDelegateCommand<object>(GotoCurrencyConversionAsync, CanGoTo);

            base.InitiateCommands();
        }

        public bool CanGoTo(object arg)
        {
            return App.Session.UserIsLoggedIn;
        }

        protected virtual async Task GotoCurrencyConversionAsync(object parametar)
        {
            await App.Navigation.NavigateToAsync(NavigationUriParser.Parse("CurrencyConversion"), null);
        }
        protected virtual async Task GoToTransactionsAsync(object parametar)
        {
            await App.Navigation.NavigateToAsync(NavigationUriParser.Parse("TransactionsViewModel?AccountNumber=AccountNumber&Kinds=fcx"), default(NavigationParameters));
        }
        protected virtual async Task GoToExchangeOrdersAsync(object parametar)
        {
            await App.Navigation.NavigateToAsync(NavigationUriParser.Parse("CurrencyExchangeOrders"), null);
        }
        protected virtual async Task GoToExchangePurchaseAsync(object parametar)
        {
            await App.Navigation.NavigateToAsync(NavigationUriParser.Parse("CurrencyExchangePurchase"), null);
        }
        protected virtual async Task GoToExchangeSellAsync(object parametar)
        {
            await App.Navigation.NavigateToAsync(NavigationUriParser.Parse("CurrencyExchangeSell"), default(NavigationParameters));
        }
        #endregion

        /// <summary>
        /// Loads nothing and always reports success. The rates are fetched in StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        public DataListObjectWithHeader<CurrencyRate, ExchangeRateList> ExchangeRatesData
        {
            get => GetValue<DataListObjectWithHeader<CurrencyRate, ExchangeRateList>>();
            set => SetValue(value);
        }
        public bool HasExchangeRatesData
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }
        public bool ShowFxHistory { get => GetValue<bool>(); set => SetValue(value); }

        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set => OnSelectedDate(value);
        }

        protected virtual void OnSelectedDate(DateTime? value)
        {
            // Setting null stores it and raises the change, but starts no load, so the previously
            // loaded rates stay in place.
            SetProperty(ref _selectedDate, value, nameof(SelectedDate));
            if (!value.HasValue)
                return;
            // Loaded on a thread-pool task that is not awaited, so the setter returns at once. Loads
            // run one at a time and only the latest picked date is loaded; a failure clears
            // HasExchangeRatesData.
            var version = Interlocked.Increment(ref _dateLoadVersion);
            Task.Run(async () =>
            {
                await _dateLoadLock.WaitAsync();
                try
                {
                    // Checked after the lock is acquired, so a pick queued behind a slower load is
                    // dropped if a newer pick arrived meanwhile.
                    if (version != Volatile.Read(ref _dateLoadVersion))
                        return;
                    HasExchangeRatesData = await GetExchangeRatesDataAsync(value);
                }
                catch (Exception)
                {
                    // Only the latest pick may clear the flag, so an older failing load cannot
                    // overwrite the outcome of a newer one.
                    if (version == Volatile.Read(ref _dateLoadVersion))
                        HasExchangeRatesData = false;
                }
                finally
                {
                    // Released in finally, so a load that throws does not block every later pick.
                    _dateLoadLock.Release();
                }
            });
        }

        public override async Task<bool> StartAsync()
        {
            ShowFxHistory = App.Session.UserIsLoggedIn;
            // A null date is passed to the service.
            HasExchangeRatesData = await ExecuteDataFuncAsync(() => GetExchangeRatesDataAsync());
            return HasExchangeRatesData;
        }

        /// <summary>
        /// Returns false when the service reports failure, leaving ExchangeRatesData unchanged.
        /// Otherwise it assigns the service's ExchangeRatesData, even if that is null, and returns
        /// true only when the collection has at least one row. For example, if the service succeeds
        /// with an empty list, ExchangeRatesData becomes that empty list and the result is false.
        /// </summary>
        protected virtual async Task<bool> GetExchangeRatesDataAsync(DateTime? dateTime = null)
        {
            if (await exchangeRateService.LoadExchangeRatesDataAsync(dateTime))
            {
                var dataListObjectWithHeader = exchangeRateService.ExchangeRatesData;
                ExchangeRatesData = dataListObjectWithHeader;
                return dataListObjectWithHeader != null && dataListObjectWithHeader.CollectionData != null && dataListObjectWithHeader.CollectionData.Any();
            }
            return false;
        }
    }
}
