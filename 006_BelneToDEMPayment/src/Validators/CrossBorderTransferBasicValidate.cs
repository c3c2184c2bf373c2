/*
 * Builds the rule set for cross-border transfers and chains several checks per field: mandatory
 * text, a not-null value date plus a date comparison, an amount comparison, name and
 * reference-model regex patterns from configuration, an IBAN check on the creditor account, and a
 * 1–105 length range. Every validator is taken from the locator and guarded against null, then
 * configured before the rules that use it are added. DebtorName and CreditorName collect three
 * rules each; CreditorAccount.AccountNumber, PaymentDescription and ValueDate collect two each.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;

namespace BelneTo.DEM.Payment.Validators
{
    /// <inheritdoc cref="ICrossBorderTransferBasicValidate"/>
    public class CrossBorderTransferBasicValidate : AbstractValidator, ICrossBorderTransferBasicValidate
    {
        public CrossBorderTransferBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator, IConfiguration config) : base(translation)
        {
            // This one instance backs all four mandatory text rules below.
            IIsNotNullOrEmptyStringValidator isNotNullOrEmptyStringValidator = locator.Get<IIsNotNullOrEmptyStringValidator>();
            Guard.ArgumentNotNull(isNotNullOrEmptyStringValidator, "IsNotNullOrEmptyStringValidator");

            AddValidationRule(nameof(CrossBorderTransferModel.DebtorName)       , isNotNullOrEmptyStringValidator, "payment_field_debtor_name_is_madatory");
            AddValidationRule(nameof(CrossBorderTransferModel.CreditorName)     , isNotNullOrEmptyStringValidator, "payment_field_creditor_name_is_madatory");
            // Concatenation gives the nested path CreditorAccount.AccountNumber, the same path the
            // IBAN rule uses further down.
            AddValidationRule(nameof(CrossBorderTransferModel.CreditorAccount) + "."
                               + "AccountNumber", isNotNullOrEmptyStringValidator, "payment_field_creditor_account_is_madatory");
            AddValidationRule(nameof(CrossBorderTransferModel.PaymentDescription), isNotNullOrEmptyStringValidator, "payment_field_payment_description_is_madatory");

            IIsNotNullValidator isNotNullValidator = locator.Get<IIsNotNullValidator>();
            Guard.ArgumentNotNull(isNotNullValidator, "IsNotNullValidator");
            // Presence of ValueDate is covered by this rule, and the date comparison below has its
            // null-or-empty flag turned off.
            AddValidationRule(nameof(CrossBorderTransferModel.ValueDate), isNotNullValidator, "payment_field_value_date_is_madatory");

            IIsEarlierThanDefinedDateValidator earlierThanDefinedDate = locator.Get<IIsEarlierThanDefinedDateValidator>();
            Guard.ArgumentNotNull(earlierThanDefinedDate, "IsEarlierThanDefinedDateValidator");

            earlierThanDefinedDate.CheckIfInputNullOrEmpty = false;
            AddValidationRule(nameof(CrossBorderTransferModel.ValueDate), earlierThanDefinedDate, "payment_value_date_can_not_be_earlier_than_today");

            IIsSmallerOrEqualThanDefinedValueValidator isSmallerOrEqual = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqual, "IsSmallerOrEqualThanDefinedValueValidator");

            // Unlike the other validators in this file, the amount comparison keeps its
            // null-or-empty flag on, and no separate mandatory rule exists for InstructedAmount.
            isSmallerOrEqual.CheckIfInputNullOrEmpty = true;
            // string.Format produces "InstructedAmount.Amount"; bindingLable attaches the message
            // to InstructedAmount rather than to the nested member.
            AddValidationRule(string.Format("{0}.{1}", nameof(CrossBorderTransferModel.InstructedAmount), "Amount"), isSmallerOrEqual,
                              "payment_amount_can_not_be_less_or_equal_to_zero", bindingLable: nameof(CrossBorderTransferModel.InstructedAmount));

            IIsInAccordanceWithRegexPatternValidator isInAccordanceWithNameOrSurnamePatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(isInAccordanceWithNameOrSurnamePatternValidator, "NameOrSurname - InAccordanceWithRegexPatternValidator");

            // One name-pattern instance, read from configuration, is shared by the creditor and
            // debtor name rules below, and each rule has its own message key.
            isInAccordanceWithNameOrSurnamePatternValidator.CheckIfInputNullOrEmpty = false;
            isInAccordanceWithNameOrSurnamePatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_NameOrSurname;

            AddValidationRule(nameof(CrossBorderTransferModel.CreditorName), isInAccordanceWithNameOrSurnamePatternValidator, "payment_field_creditor_name_is_not_valid");
            AddValidationRule(nameof(CrossBorderTransferModel.DebtorName), isInAccordanceWithNameOrSurnamePatternValidator, "payment_field_debtor_name_is_not_valid");

            IIsInAccordanceWithRegexPatternValidator isInAccordanceWithIbanRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(isInAccordanceWithIbanRegexPatternValidator, "AccountNumber - InAccordanceWithRegexPatternValidator");

            // The account number is checked by the dedicated IBAN validator, registered on the
            // same nested path as its mandatory rule.
            IIsValidIBANValidator isValidIBANValidator = locator.Get<IIsValidIBANValidator>();
            Guard.ArgumentNotNull(isValidIBANValidator, "AccountNumber - IsValidIBANValidator");
            AddValidationRule(nameof(CrossBorderTransferModel.CreditorAccount) + "."
                               + "AccountNumber", isValidIBANValidator, "payment_field_creditor_account_is_not_valid");

            IIsInAccordanceWithRegexPatternValidator isInAccordanceWithReferenceModelRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(isInAccordanceWithReferenceModelRegexPatternValidator, "CreditorReferenceModel - InAccordanceWithRegexPatternValidator");

            // CreditorReferenceModel gets only this configured pattern check; no mandatory rule is
            // registered for it.
            isInAccordanceWithReferenceModelRegexPatternValidator.CheckIfInputNullOrEmpty = false;
            isInAccordanceWithReferenceModelRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_ReferenceModel;

            AddValidationRule(nameof(CrossBorderTransferModel.CreditorReferenceModel), isInAccordanceWithReferenceModelRegexPatternValidator, "payment_model_is_not_in_valid_range");


            // One length instance is shared by three fields, so its bounds apply to all of them.
            IIsStringLengthCorrespondingToDefinedBoundaries isStringLengthCorrespondingToDefinedBoundaries = locator.Get<IIsStringLengthCorrespondingToDefinedBoundaries>();
            Guard.ArgumentNotNull(isStringLengthCorrespondingToDefinedBoundaries, "StringLengthCorrespondingToDefinedBoundariesValidator");

            isStringLengthCorrespondingToDefinedBoundaries.CheckIfInputNullOrEmpty = false;
            // The bounds are set before the rules below are added. For example, a 106-character
            // DebtorName lies outside 1 to 105, which matches the _1_105 suffix of the message
            // key.
            isStringLengthCorrespondingToDefinedBoundaries.MinLenght = 1;
            isStringLengthCorrespondingToDefinedBoundaries.MaxLenght = 105;

            AddValidationRule(nameof(CrossBorderTransferModel.DebtorName)         , isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
            AddValidationRule(nameof(CrossBorderTransferModel.CreditorName)       , isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
            AddValidationRule(nameof(CrossBorderTransferModel.PaymentDescription), isStringLengthCorrespondingToDefinedBoundaries, "payment_field_is_not_in_required_range_1_105");
        }
    }
}
