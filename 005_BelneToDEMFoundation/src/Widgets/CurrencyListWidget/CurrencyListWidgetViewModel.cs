/*
 * Lists currency exchange rates and offers navigation to the exchange, order, conversion and
 * transaction screens. Rates come from the exchange rate service, which is resolved once when the
 * widget is built. Each command navigates by parsing a fixed route string, so none of them uses
 * its command parameter.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Widgets.CurrencyListWidget
{
    public class CurrencyListWidgetViewModel : WidgetViewModel<CurrencyListWidgetView, CurrencyRate>
    {
        #region Properties

        protected readonly IExchangeRateService exchangeRateService;
        public override ViewType WidgetType => ViewType.Widget;

        #endregion

        #region Init Data Methods
        public CurrencyListWidgetViewModel() : base()
        {
            exchangeRateService = App.ResolveService<IExchangeRateService>();
            // Marks the widget as collection data, so its content comes from
            // LoadCollectionDataAsync.
            IsCollectionData = true;
        }

        protected override void InitiateCommands()
        {
            GoToExchangeSellCommand = CreateDelegateCommand<object>(GoToExchangeSellAsync);
            GoToExchangePurchaseCommand = CreateDelegateCommand<object>(GoToExchangePurchaseAsync);
            GoToTransactionsCommand = CreateDelegateCommand<object>(GoToTransactionsAsync);
            GoToExchangeOrdersCommand = CreateDelegateCommand<object>(GoToExchangeOrdersAsync);
            GotoCurrencyConversionCommand = CreateDelegateCommand<object>(GotoCurrencyConversionAsync);
            // The commands are created before the base call runs.
            base.InitiateCommands();
        }

        protected virtual async Task GotoCurrencyConversionAsync(object parametar)
        {
            string uri = "CurrencyConversion";
            await base.App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri));
        }
        
        protected virtual async Task GoToTransactionsAsync(object parametar)
        {
            // The query values are fixed literals, with the transaction kind set to "fcx".
            string uri = "TransactionsViewModel?AccountNumber=AccountNumber&Kinds=fcx";
            await base.App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri));
        }

        protected virtual async Task GoToExchangeOrdersAsync(object parametar)
        {
            string uri = "CurrencyExchangeOrders";
            await base.App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri));
        }

        protected virtual async Task GoToExchangePurchaseAsync(object parametar)
        {
            string uri = "CurrencyExchangePurchase";
            await base.App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri));
        }

        protected virtual async Task GoToExchangeSellAsync(object parametar)
        {
            string uri = "CurrencyExchangeSell";
            await base.App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri));
        }
        #endregion        

        #region Load Data Methods

        /// <summary>
        /// Starts with an empty collection, so a failed service load shows an empty list rather
        /// than null.
        /// </summary>
        protected override async Task<RangedObservableCollection<DataObject<CurrencyRate>>> LoadCollectionDataAsync()
        {
            RangedObservableCollection<DataObject<CurrencyRate>> output = new RangedObservableCollection<DataObject<CurrencyRate>>();

            if (await exchangeRateService.LoadExchangeRatesDataAsync())
            {
                // Hands back the service's own collection of rate objects, which replaces the
                // empty one.
                output =  exchangeRateService.ExchangeRatesData.CollectionData;
            }

            return output;
        }
        #endregion

        #region Commands

        public Command GoToExchangeSellCommand { get; protected set; }

        public Command GoToTransactionsCommand { get; protected set; }

        public Command GoToExchangePurchaseCommand { get; protected set; }

        public Command GotoCurrencyConversionCommand { get; protected set; }

        public Command GoToExchangeOrdersCommand { get; protected set; }
        #endregion
    }
}
