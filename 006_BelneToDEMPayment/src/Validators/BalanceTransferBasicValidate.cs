/*
 * Registers a single amount rule for balance transfers. The injected comparison validator is
 * attached to the nested path InstructedAmount.Amount, and its message is bound to
 * InstructedAmount.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using InitiateBalanceTransferModel = BelneTo.DEM.Payment.Models.BalanceTransferTransferObject;

namespace BelneTo.DEM.Payment.Validators
{
    /// <inheritdoc cref="IBalanceTransferBasicValidate"/>
    public class BalanceTransferBasicValidate : AbstractValidator, IBalanceTransferBasicValidate
    {
        public BalanceTransferBasicValidate(ITranslation translation, IIsSmallerOrEqualThanDefinedValueValidator isSmallerOrEqual) : base(translation)
        {
            Guard.ArgumentNotNull(isSmallerOrEqual, "IsSmallerOrEqualThanDefinedValueValidator");

            // The flag is set on the injected instance before the rule is registered, so the
            // validator is fully configured when it is handed over.
            isSmallerOrEqual.CheckIfInputNullOrEmpty = true;

            // string.Format yields "InstructedAmount.Amount"; bindingLable ties the error to
            // InstructedAmount instead of the nested member.
            AddValidationRule(string.Format("{0}.{1}", nameof(InitiateBalanceTransferModel.InstructedAmount), "Amount"), isSmallerOrEqual,
                              "payment_amount_can_not_be_less_or_equal_to_zero", bindingLable: nameof(InitiateBalanceTransferModel.InstructedAmount));
        }
    }
}
