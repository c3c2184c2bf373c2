/*
 * Specialises the shared currency exchange view model for selling by supplying only the sell
 * transfer object and service types. Unlike the purchase view model, it overrides no title key,
 * kinds or messages, so it keeps whatever the base class provides.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeSell
{
    public class CurrencyExchangeSellViewModel : CurrencyExchangeViewModel<CurrencyExchangeSellTransferObject, ICurrencyExchangeSellService>
    {
        /// <summary>
        /// All five services pass unchanged to the base constructor.
        /// </summary>
        public CurrencyExchangeSellViewModel(IAccountService accountService, 
            ICurrencyExchangeSellService paymentService, 
            ICurrencyExchangeValidate paymentValidationService, 
            IConvertTransferObjectToApiClientModelService convertObjectService,
            IExchangeRateService exchangeRateService)
            : base(accountService, paymentService, paymentValidationService, convertObjectService, exchangeRateService) 
        {
        }
    }
}
