/*
 * Specializes the generic currency exchange view model for conversions, supplying its own page
 * title key, kind values and translated messages while the base class does the rest with the
 * injected services.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;
using System.Threading.Tasks;

namespace BelneTo.DEM.Payment.Usecases.CurrencyConversion
{
    public class CurrencyConversionViewModel : CurrencyExchangeViewModel<CurrencyConversionTransferObject, ICurrencyConversionService>
    {
        /// <summary>
        /// Each of these overrides returns a fixed key; Kind and SubKind both return
        /// "exchange-conversion".
        /// </summary>
        protected override string PageTitleKey { get => "payment_currency_conversion"; }
        protected override string Kind { get => "exchange-conversion"; }
        protected override string SubKind { get => "exchange-conversion"; }

        /// <summary>
        /// All five services pass straight to the base constructor unchanged.
        /// </summary>
        public CurrencyConversionViewModel(IAccountService accountService,
                    ICurrencyConversionService paymentService,
                    ICurrencyExchangeValidate paymentValidationService,
                    IConvertTransferObjectToApiClientModelService convertObjectService,
                    IExchangeRateService exchangeRateService)
            : base(accountService, paymentService, paymentValidationService, convertObjectService, exchangeRateService) { }

        /// <summary>
        /// Awaits the base version first, so any value it sets for these four messages is replaced
        /// by the conversion-specific translation; it always reports true.
        /// </summary>
        protected async override Task<bool> SetTitlesAndSubtitles()
        {
            await base.SetTitlesAndSubtitles();

            NoAccountsFromMessage = App.Translation["payment_currency_exchange_conversion_no_acccounts_from"];
            NoAccountsToMessage = App.Translation["payment_currency_exchange_conversion_no_acccounts_to"];
            SuccessfulPaymentMessage = App.Translation["payment_successful_currency_exchange_conversion_description"];
            FailedPaymentMessage = App.Translation["payment_failed_currency_exchange_conversion_description"];

            return await Task.FromResult(true);
        }
    }
}
