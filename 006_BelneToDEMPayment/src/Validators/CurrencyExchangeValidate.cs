/*
 * Registers one rule for currency exchange. The comparison validator from the locator checks
 * InstructedAmount.Amount and reports under InstructedAmount with its own currency-exchange
 * message key. The validator is guarded against null and has its null-or-empty flag switched on
 * before the rule is added.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using FxRateTransferModel = BelneTo.DEM.Payment.Models.CurrencyExchangeTransferObject;

namespace BelneTo.DEM.Payment.Validators
{
    /// <inheritdoc cref="ICurrencyExchangeValidate"/>
    public class CurrencyExchangeValidate : AbstractValidator, ICurrencyExchangeValidate
    {
        public CurrencyExchangeValidate(ITranslation translation, IPropertyValidatorServiceLocator locator) : base(translation)
        {
            IIsSmallerOrEqualThanDefinedValueValidator isSmallerOrEqual = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqual, "IsSmallerOrEqualThanDefinedValueValidator");
            isSmallerOrEqual.CheckIfInputNullOrEmpty = true;

            // The dotted path reaches the Amount member, and bindingLable points the message at
            // the parent InstructedAmount property.
            AddValidationRule(string.Format("{0}.{1}", nameof(FxRateTransferModel.InstructedAmount), "Amount"), isSmallerOrEqual,
                              "payment_currency_exchange_amount_can_not_be_less_or_equal_to_zero", bindingLable: nameof(FxRateTransferModel.InstructedAmount));
        }
    }
}
