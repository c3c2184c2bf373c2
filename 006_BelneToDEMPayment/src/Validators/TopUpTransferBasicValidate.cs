/*
 * Builds the rule set for top-ups. OperatorCode and Msisdn are mandatory and limited to 1 to 105
 * characters, and InstructedAmount.Amount is checked by the amount comparison with errors bound to
 * InstructedAmount. Validators come from the locator, are guarded against null, and are configured
 * before their rules are added.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using TopUpTransferModel = BelneTo.DEM.Payment.Models.TopUpTransferObject;

namespace BelneTo.DEM.Payment.Validators
{
    /// <inheritdoc cref="ITopUpTransferBasicValidate"/>
    public class TopUpTransferBasicValidate : AbstractValidator, ITopUpTransferBasicValidate
    {
        public TopUpTransferBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator, IConfiguration config) : base(translation)
        {
            IIsNotNullOrEmptyStringValidator isNotNullOrEmptyStringValidator = locator.Get<IIsNotNullOrEmptyStringValidator>();
            Guard.ArgumentNotNull(isNotNullOrEmptyStringValidator, "IsNotNullOrEmptyStringValidator");

            // The same not-null-or-empty instance backs both the OperatorCode and the Msisdn
            // rules.
            AddValidationRule(nameof(TopUpTransferModel.OperatorCode), isNotNullOrEmptyStringValidator, "payment_topup_operatorcode_mandatory");
            AddValidationRule(nameof(TopUpTransferModel.Msisdn), isNotNullOrEmptyStringValidator, "payment_topup_msisdn_mandatory");

            IIsSmallerOrEqualThanDefinedValueValidator isSmallerOrEqual = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqual, "IsSmallerOrEqualThanDefinedValueValidator");

            // The amount comparison keeps its null-or-empty flag on, and InstructedAmount has no
            // separate mandatory rule in this file.
            isSmallerOrEqual.CheckIfInputNullOrEmpty = true;
            // string.Format yields "InstructedAmount.Amount", while bindingLable reports the error
            // under InstructedAmount.
            AddValidationRule(string.Format("{0}.{1}", nameof(TopUpTransferModel.InstructedAmount), "Amount"), isSmallerOrEqual,
                              "payment_amount_can_not_be_less_or_equal_to_zero", bindingLable: nameof(TopUpTransferModel.InstructedAmount));

            IIsStringLengthCorrespondingToDefinedBoundaries isStringLengthCorrespondingToDefinedBoundaries = locator.Get<IIsStringLengthCorrespondingToDefinedBoundaries>();
            Guard.ArgumentNotNull(isStringLengthCorrespondingToDefinedBoundaries, "StringLengthCorrespondingToDefinedBoundariesValidator");

            // The flag is off here because both fields checked for length already have mandatory
            // rules above.
            isStringLengthCorrespondingToDefinedBoundaries.CheckIfInputNullOrEmpty = false;
            isStringLengthCorrespondingToDefinedBoundaries.MinLenght = 1;
            // With bounds 1 and 105, a 106-character OperatorCode lies outside the range named in
            // the message key.
            isStringLengthCorrespondingToDefinedBoundaries.MaxLenght = 105;

            // After these two rules, OperatorCode and Msisdn each carry two rules with separate
            // message keys.
            AddValidationRule(nameof(TopUpTransferModel.OperatorCode), isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
            AddValidationRule(nameof(TopUpTransferModel.Msisdn), isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
        }
    }
}
