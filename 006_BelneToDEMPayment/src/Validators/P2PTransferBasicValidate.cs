/*
 * Builds the rule set for person-to-person transfers. BeneficiaryName and BeneficiaryId must be
 * non-empty and 1 to 105 characters long, and InstructedAmount.Amount goes through the amount
 * comparison with errors bound to InstructedAmount. Each validator is fetched from the locator,
 * guarded against null, and configured before AddValidationRule attaches it to a property path and
 * a translation key.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using P2PTransferModel = BelneTo.DEM.Payment.Models.P2PTransferObject;

namespace BelneTo.DEM.Payment.Validators
{
    /// <inheritdoc cref="IP2PTransferBasicValidate"/>
    public class P2PTransferBasicValidate : AbstractValidator, IP2PTransferBasicValidate
    {
        public P2PTransferBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator, IConfiguration config) : base(translation)
        {
            IIsNotNullOrEmptyStringValidator isNotNullOrEmptyStringValidator = locator.Get<IIsNotNullOrEmptyStringValidator>();
            Guard.ArgumentNotNull(isNotNullOrEmptyStringValidator, "IsNotNullOrEmptyStringValidator");

            // One not-null-or-empty instance covers both beneficiary fields.
            AddValidationRule(nameof(P2PTransferModel.BeneficiaryName), isNotNullOrEmptyStringValidator, "payment_p2p_beneficiary_name_is_madatory");
            AddValidationRule(nameof(P2PTransferModel.BeneficiaryId), isNotNullOrEmptyStringValidator, "payment_p2p_beneficiary_id_is_madatory");

            IIsSmallerOrEqualThanDefinedValueValidator isSmallerOrEqual = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqual, "IsSmallerOrEqualThanDefinedValueValidator");

            // The amount comparison keeps its null-or-empty flag on, and InstructedAmount has no
            // separate mandatory rule. The length check below turns the flag off, and both of its
            // fields already have mandatory rules above.
            isSmallerOrEqual.CheckIfInputNullOrEmpty = true;
            AddValidationRule(string.Format("{0}.{1}", nameof(P2PTransferModel.InstructedAmount), "Amount"), isSmallerOrEqual,
                              "payment_amount_can_not_be_less_or_equal_to_zero", bindingLable: nameof(P2PTransferModel.InstructedAmount));

            IIsStringLengthCorrespondingToDefinedBoundaries isStringLengthCorrespondingToDefinedBoundaries = locator.Get<IIsStringLengthCorrespondingToDefinedBoundaries>();
            Guard.ArgumentNotNull(isStringLengthCorrespondingToDefinedBoundaries, "StringLengthCorrespondingToDefinedBoundariesValidator");

            isStringLengthCorrespondingToDefinedBoundaries.CheckIfInputNullOrEmpty = false;
            // MinLenght 1 and MaxLenght 105 match the _1_105 suffix of the message key; a
            // BeneficiaryId of 0 or 106 characters lies outside this range.
            isStringLengthCorrespondingToDefinedBoundaries.MinLenght = 1;
            isStringLengthCorrespondingToDefinedBoundaries.MaxLenght = 105;

            // Each beneficiary field now carries two rules, mandatory and length, with separate
            // message keys.
            AddValidationRule(nameof(P2PTransferModel.BeneficiaryName), isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
            AddValidationRule(nameof(P2PTransferModel.BeneficiaryId), isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
        }
    }
}
