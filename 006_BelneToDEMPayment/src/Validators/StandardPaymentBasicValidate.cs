/*
 * Builds the rules for a standard payment transfer object in its constructor. Each property
 * validator is fetched from the locator, guarded, configured from fixed values or config, and then
 * bound to a property path and a message key through AddValidationRule. Nested fields are
 * addressed as dotted paths such as CreditorAccount.AccountNumber. The amount and currency-code
 * rules pass InstructedAmount as their display label. Config supplies the local currency and three
 * regex patterns, while the length bounds are fixed here. DebtorName and CreditorName each get a
 * required rule, a pattern rule and a length rule, and the creditor account number gets required,
 * format and IBAN rules.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using StandardPaymentBasicModel = BelneTo.DEM.Payment.Models.StandardPaymentTransferObject;

namespace BelneTo.DEM.Payment.Validators
{
    public class StandardPaymentBasicValidate : AbstractValidator, IStandardPaymentBasicValidate 
    {
        /// <summary>
        /// Every rule for this class is registered here, and the class adds none after
        /// construction. Each validator is configured before it is passed to AddValidationRule.
        /// </summary>
        public StandardPaymentBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator, IConfiguration config  )
            : base(translation)
        {
            #region IsNotNullOrEmptyStringValidator

            var isNotNullOrEmptyStringValidator = locator.Get<IIsNotNullOrEmptyStringValidator>();
            // The guard's second argument is only a label naming the lookup being checked. The
            // three regex lookups below each use a different label, so a failing lookup names its
            // field group.
            Guard.ArgumentNotNull(isNotNullOrEmptyStringValidator, "IsNotNullOrEmptyStringValidator");

            // One validator instance serves all five required-string rules. Only the path and the
            // message key differ between them.
            AddValidationRule(nameof(StandardPaymentBasicModel.DebtorName), isNotNullOrEmptyStringValidator, "payment_field_debtor_name_is_madatory");
            AddValidationRule(nameof(StandardPaymentBasicModel.CreditorName), isNotNullOrEmptyStringValidator, "payment_field_creditor_name_is_madatory");
            // nameof on a member access yields only the last name, so
            // nameof(CreditorAccount.AccountNumber) is just "AccountNumber". Joining the two parts
            // with "." gives the path "CreditorAccount.AccountNumber". The same path gets a format
            // rule and an IBAN rule further down.
            AddValidationRule(nameof(StandardPaymentBasicModel.CreditorAccount) + "." + nameof(StandardPaymentBasicModel.CreditorAccount.AccountNumber), isNotNullOrEmptyStringValidator, "payment_field_creditor_account_is_madatory");
            AddValidationRule(nameof(StandardPaymentBasicModel.PaymentDescription), isNotNullOrEmptyStringValidator, "payment_field_payment_description_is_madatory");
            AddValidationRule(nameof(StandardPaymentBasicModel.PurposeCode) + "." + nameof(StandardPaymentBasicModel.PurposeCode.Code), isNotNullOrEmptyStringValidator, "payment_field_purpose_code_is_madatory");

            #endregion


            #region IsNotNullValidator

            var IsNotNullValidator = locator.Get<IIsNotNullValidator>();
            Guard.ArgumentNotNull(IsNotNullValidator, nameof(IsNotNullValidator));

            // ValueDate carries two rules: this presence check and the date comparison below.
            AddValidationRule(nameof(StandardPaymentBasicModel.ValueDate), IsNotNullValidator, "payment_field_value_date_is_madatory");
            
            #endregion

            #region IsEarlierThanDefinedDateValidator

            var isEarlierThanDefinedDateValidator = locator.Get<IIsEarlierThanDefinedDateValidator>();
            Guard.ArgumentNotNull(isEarlierThanDefinedDateValidator, "IsEarlierThanDefinedDateValidator");
            // Only the null-or-empty flag is configured on this validator before it is bound. No
            // reference date is set on it in this class.
            isEarlierThanDefinedDateValidator.CheckIfInputNullOrEmpty = false;

            AddValidationRule(nameof(StandardPaymentBasicModel.ValueDate), isEarlierThanDefinedDateValidator, "payment_value_date_can_not_be_earlier_than_today");

            #endregion

            #region IsSmallerOrEqualThanDefinedValueValidator

            // The amount and currency validators set CheckIfInputNullOrEmpty to true. The date,
            // regex and length validators in this class set it to false. The required and IBAN
            // validators leave it unset.
            var isSmallerOrEqualThanDefinedValueValidator = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqualThanDefinedValueValidator, "IsSmallerOrEqualThanDefinedValueValidator");
            isSmallerOrEqualThanDefinedValueValidator.CheckIfInputNullOrEmpty = true;

            // The message key says the amount must be above zero. The message is shown under the
            // InstructedAmount label.
            AddValidationRule(
            nameof(StandardPaymentBasicModel.InstructedAmount) + "." + nameof(StandardPaymentBasicModel.InstructedAmount.Amount),
                    isSmallerOrEqualThanDefinedValueValidator,
                    "payment_amount_can_not_be_less_or_equal_to_zero",
                    bindingLable: nameof(StandardPaymentBasicModel.InstructedAmount));

            #endregion

            #region IsDifferentThanDefinedValueValidator

            var isDifferentThanDefinedValueValidator = locator.Get<IIsDifferentThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isDifferentThanDefinedValueValidator, "IsDifferentThanDefinedValueValidator");
            isDifferentThanDefinedValueValidator.CheckIfInputNullOrEmpty = true;
            // DefinedString holds the local currency from config, and the message key requires the
            // instructed code to equal it. The path resolves to "InstructedAmount.Code" and, like
            // the amount rule, reports under the InstructedAmount label.
            isDifferentThanDefinedValueValidator.DefinedString = config.FactoryConfig_Local_Currency;

            AddValidationRule(
                    nameof(StandardPaymentBasicModel.InstructedAmount) + "." + nameof(StandardPaymentBasicModel.InstructedAmount.Code),
                    isDifferentThanDefinedValueValidator,
                    "payment_currency_code_must_be_equal_to_local_currency_code",
                    bindingLable: nameof(StandardPaymentBasicModel.InstructedAmount));

            #endregion

            #region InAccordanceWithRegexPatternValidator

            var inAccordanceWithRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(inAccordanceWithRegexPatternValidator, "NameOrSurname - InAccordanceWithRegexPatternValidator");
            inAccordanceWithRegexPatternValidator.CheckIfInputNullOrEmpty = false;

            // Both name rules share this one instance, so both are matched against the
            // NameOrSurname pattern.
            inAccordanceWithRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_NameOrSurname;
            AddValidationRule(nameof(StandardPaymentBasicModel.CreditorName), inAccordanceWithRegexPatternValidator, "payment_field_creditor_name_is_not_valid");
            AddValidationRule(nameof(StandardPaymentBasicModel.DebtorName), inAccordanceWithRegexPatternValidator, "payment_field_debtor_name_is_not_valid");
           

            // The variable is reassigned from a new locator call before the account pattern is
            // set. Setting RegexPattern on the earlier object instead would put the account
            // pattern on the object already bound to the two name rules.
            inAccordanceWithRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(inAccordanceWithRegexPatternValidator, "AccountNumber - InAccordanceWithRegexPatternValidator");
            inAccordanceWithRegexPatternValidator.CheckIfInputNullOrEmpty = false;

            inAccordanceWithRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_AccountFormat;
            AddValidationRule(
                    nameof(StandardPaymentBasicModel.CreditorAccount) + "." + nameof(StandardPaymentBasicModel.CreditorAccount.AccountNumber),
                    inAccordanceWithRegexPatternValidator, "payment_field_creditor_account_format_is_not_valid");

            #endregion

            #region IsValidIBANValidator

            // No flag or setting is changed on this validator before it is bound. Its rule shares
            // the account path with the required rule and the format rule.
            var isValidIBANValidator = locator.Get<IIsValidIBANValidator>();
            Guard.ArgumentNotNull(isValidIBANValidator, "AccountNumber - IsValidIBANValidator");
            AddValidationRule(
                    nameof(StandardPaymentBasicModel.CreditorAccount) + "." + nameof(StandardPaymentBasicModel.CreditorAccount.AccountNumber),
                    isValidIBANValidator,
                    "payment_field_creditor_account_is_not_valid");

            #endregion

            #region InAccordanceWithRegexPatternValidator

            // A separate fetch carries the reference-model pattern. CreditorReferenceModel has no
            // required rule in this class, only this pattern rule.
            inAccordanceWithRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(inAccordanceWithRegexPatternValidator, "CreditorReferenceModel - InAccordanceWithRegexPatternValidator");
            inAccordanceWithRegexPatternValidator.CheckIfInputNullOrEmpty = false;
            inAccordanceWithRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_ReferenceModel;
            AddValidationRule(nameof(StandardPaymentBasicModel.CreditorReferenceModel), inAccordanceWithRegexPatternValidator, "payment_model_is_not_in_valid_range");

            #endregion

            #region StringLengthCorrespondingToDefinedBoundariesValidator

            var stringLengthCorrespondingToDefinedBoundariesValidator = locator.Get<IIsStringLengthCorrespondingToDefinedBoundaries>();
            Guard.ArgumentNotNull(stringLengthCorrespondingToDefinedBoundariesValidator, "StringLengthCorrespondingToDefinedBoundariesValidator");

            stringLengthCorrespondingToDefinedBoundariesValidator.CheckIfInputNullOrEmpty = false;
            stringLengthCorrespondingToDefinedBoundariesValidator.MinLenght = 1;
            // The bounds 1 and 105 mirror the "1_105" in the message key. That key is a fixed
            // string, not built from these fields, so change both together. This single instance
            // covers DebtorName, CreditorName and PaymentDescription.
            stringLengthCorrespondingToDefinedBoundariesValidator.MaxLenght = 105;

            AddValidationRule(
                    nameof(StandardPaymentBasicModel.DebtorName),
                    stringLengthCorrespondingToDefinedBoundariesValidator,
                    "payment_field_is_not_in_required_range_1_105");

            AddValidationRule(
                    nameof(StandardPaymentBasicModel.CreditorName),
                    stringLengthCorrespondingToDefinedBoundariesValidator,
                    "payment_field_is_not_in_required_range_1_105");

            AddValidationRule(
                nameof(StandardPaymentBasicModel.PaymentDescription),
                stringLengthCorrespondingToDefinedBoundariesValidator,
                "payment_field_is_not_in_required_range_1_105");

            #endregion
        }
       

    }
}
