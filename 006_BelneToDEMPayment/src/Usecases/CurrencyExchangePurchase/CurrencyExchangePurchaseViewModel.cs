/*
 * Specialises the shared currency exchange view model for purchases. It sets the page title key
 * and the two kind strings. It also replaces the messages for empty source and target account
 * lists and for payment success or failure with purchase-specific translations. All services pass
 * unchanged to the base constructor.
 */
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;
using Xamarin.Forms.Internals;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangePurchase
{
    public class CurrencyExchangePurchaseViewModel : CurrencyExchangeViewModel<CurrencyExchangePurchaseTransferObject, ICurrencyExchangePurchaseService>
    {
        protected override string PageTitleKey => "payment_currency_exchange_purchase";
        /// <summary>
        /// Kind ends in "to" and SubKind in "from"; how they are used is decided by the base class.
        /// </summary>
        protected override string Kind => "exchange-purchase-to";
        protected override string SubKind => "exchange-purchase-from";

        public CurrencyExchangePurchaseViewModel(IAccountService accountService,
            ICurrencyExchangePurchaseService paymentService,
            ICurrencyExchangeValidate paymentValidationService,
            IConvertTransferObjectToApiClientModelService convertObjectService,
            IExchangeRateService exchangeRateService)
            : base(accountService, paymentService, paymentValidationService, convertObjectService, exchangeRateService)
        {
        }

        protected override async Task<bool> SetTitlesAndSubtitles()
        {
            // The base runs first, so the messages set below replace any values it assigned to the
            // same properties.
            await base.SetTitlesAndSubtitles();
            NoAccountsFromMessage = App.Translation["payment_currency_exchange_purchase_no_acccounts_from"];
            NoAccountsToMessage = App.Translation["payment_currency_exchange_purchase_no_acccounts_to"];

            SuccessfulPaymentMessage = App.Translation["payment_successful_currency_exchange_purchase_description"];
            FailedPaymentMessage = App.Translation["payment_failed_currency_exchange_purchase_description"];

            // Always yields true once the messages are set.
            return await Task.FromResult(true);
        }

    }
}
