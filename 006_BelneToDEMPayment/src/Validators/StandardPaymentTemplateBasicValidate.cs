/*
 * Registers the field rules for a payment template in the constructor. Each property validator is
 * fetched from the locator, guarded, configured from fixed values or config, and bound with a
 * message key. Only the template Name rule sits outside Instruction. Under Instruction, the value
 * date is compared and the amount and currency code are checked. The creditor and debtor names,
 * account number and reference model are matched to config patterns. The names and the description
 * are held to 1 to 105 characters.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using PaymentTemplateModel = BelneTo.Rest.PaymentAPI.DataContracts.Models.Draft;

namespace BelneTo.DEM.Payment.Validators
{
    /// <summary>
    /// Declares the field rules for a payment template. Most paths point into the nested
    /// Instruction, and each rule passes the label its message is shown under through
    /// bindingLable.
    /// </summary>
    public class StandardPaymentTemplateBasicValidate : AbstractValidator, IStandardPaymentTemplateBasicValidate 
    {
        /// <summary>
        /// Each validator is configured before it is handed to AddValidationRule, and every rule in
        /// this class is added here.
        /// </summary>
        public StandardPaymentTemplateBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator, IConfiguration config  )
            : base(translation)
        {
            #region IsNotNullOrEmptyStringValidator

            // Name is the only rule in this class with a top-level path. Every other path starts
            // with "Instruction.".
            var isNotNullOrEmptyStringValidator = locator.Get<IIsNotNullOrEmptyStringValidator>();
            Guard.ArgumentNotNull(isNotNullOrEmptyStringValidator, "IsNotNullOrEmptyStringValidator");
            // The template name rule is keyed on PaymentTemplateModel.Name, but its message is
            // shown under the NewTemplateName label.
            AddValidationRule(nameof(PaymentTemplateModel.Name), isNotNullOrEmptyStringValidator, "payment_field_template_name_is_madatory", bindingLable: nameof(StandardPaymentTemplateBasicModel.NewTemplateName));
            
            #endregion

            #region IsEarlierThanDefinedDateValidator

            var isEarlierThanDefinedDateValidator = locator.Get<IIsEarlierThanDefinedDateValidator>();
            Guard.ArgumentNotNull(isEarlierThanDefinedDateValidator, "IsEarlierThanDefinedDateValidator");
            isEarlierThanDefinedDateValidator.CheckIfInputNullOrEmpty = false;

            // The path resolves to "Instruction.ValueDate", but the label is "ValueDate", so the
            // message appears under the flat field. In this class the value date has only this
            // comparison and no presence rule.
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.ValueDate),
                isEarlierThanDefinedDateValidator,
                "payment_value_date_can_not_be_earlier_than_today",
                bindingLable: nameof(StandardPaymentTemplateBasicModel.ValueDate)
            );

            #endregion

            #region IsSmallerOrEqualThanDefinedValueValidator

            var isSmallerOrEqualThanDefinedValueValidator = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqualThanDefinedValueValidator, "IsSmallerOrEqualThanDefinedValueValidator");
            isSmallerOrEqualThanDefinedValueValidator.CheckIfInputNullOrEmpty = false;

            // Each nameof gives only its last name, so three parts are joined to form
            // "Instruction.InstructedAmount.Amount". The amount and the currency code both report
            // under the InstructedAmount label.
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.InstructedAmount) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.InstructedAmount.Amount),
                isSmallerOrEqualThanDefinedValueValidator,
                "payment_amount_can_not_be_less_or_equal_to_zero",
                bindingLable: nameof(StandardPaymentTemplateBasicModel.InstructedAmount));

            #endregion

            #region IsDifferentThanDefinedValueValidator

            var isDifferentThanDefinedValueValidator = locator.Get<IIsDifferentThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isDifferentThanDefinedValueValidator, "IsDifferentThanDefinedValueValidator");
            isDifferentThanDefinedValueValidator.CheckIfInputNullOrEmpty = true;
            // DefinedString is the local currency from config. The message key requires
            // Instruction.InstructedAmount.Code to equal it, and the flag here is true.
            isDifferentThanDefinedValueValidator.DefinedString = config.FactoryConfig_Local_Currency;

            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.InstructedAmount) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.InstructedAmount.Code),
                isDifferentThanDefinedValueValidator,
                "payment_currency_code_must_be_equal_to_local_currency_code",
                bindingLable: nameof(StandardPaymentTemplateBasicModel.InstructedAmount));

            #endregion

            #region InAccordanceWithRegexPatternValidator

            var inAccordanceWithRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(inAccordanceWithRegexPatternValidator, "NameOrSurname - InAccordanceWithRegexPatternValidator");
            inAccordanceWithRegexPatternValidator.CheckIfInputNullOrEmpty = false;
            // This one instance and its NameOrSurname pattern are shared by the creditor and
            // debtor name rules.
            inAccordanceWithRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_NameOrSurname;
            // From here on the labels are string literals rather than nameof, so renaming the
            // matching properties will not update them. They have to be kept in step by hand.
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.CreditorName), 
                inAccordanceWithRegexPatternValidator,
                "payment_field_creditor_name_is_not_valid",bindingLable: "CreditorName");
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.DebtorName), 
                inAccordanceWithRegexPatternValidator,
                "payment_field_debtor_name_is_not_valid",bindingLable: "DebtorName");


            // A new fetch is made for each pattern, so the account pattern does not land on the
            // object the name rules hold. The reference-model block below does the same.
            inAccordanceWithRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(inAccordanceWithRegexPatternValidator, "AccountNumber - InAccordanceWithRegexPatternValidator");
            inAccordanceWithRegexPatternValidator.CheckIfInputNullOrEmpty = false;

            inAccordanceWithRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_AccountFormat;
            // The label "CreditorAccountAccountNumber" is the path CreditorAccount.AccountNumber
            // with the Instruction prefix and the dot removed. In this class the account number
            // gets only this format rule, with no required or IBAN rule.
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.CreditorAccount) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.CreditorAccount.AccountNumber),
                inAccordanceWithRegexPatternValidator,
                "payment_field_creditor_account_format_is_not_valid",bindingLable: "CreditorAccountAccountNumber");

            inAccordanceWithRegexPatternValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(inAccordanceWithRegexPatternValidator, "CreditorReferenceModel - InAccordanceWithRegexPatternValidator");
            inAccordanceWithRegexPatternValidator.CheckIfInputNullOrEmpty = false;

            inAccordanceWithRegexPatternValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_ReferenceModel;
            // The path is "Instruction.CreditorReferenceModel", labelled "CreditorReferenceModel".
            // It checks the reference-model pattern from config.
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.CreditorReferenceModel), 
                inAccordanceWithRegexPatternValidator, 
                "payment_model_is_not_in_valid_range", bindingLable: "CreditorReferenceModel");
            #endregion

            #region StringLengthCorrespondingToDefinedBoundariesValidator

            var stringLengthCorrespondingToDefinedBoundariesValidator = locator.Get<IIsStringLengthCorrespondingToDefinedBoundaries>();
            Guard.ArgumentNotNull(stringLengthCorrespondingToDefinedBoundariesValidator, "StringLengthCorrespondingToDefinedBoundariesValidator");
            stringLengthCorrespondingToDefinedBoundariesValidator.CheckIfInputNullOrEmpty = false;

            stringLengthCorrespondingToDefinedBoundariesValidator.MinLenght = 1;
            // The bounds 1 and 105 match the "1_105" in the message key, which is not derived from
            // them, so change them together. One instance covers the debtor name, creditor name
            // and description under Instruction, each labelled by its bare name.
            stringLengthCorrespondingToDefinedBoundariesValidator.MaxLenght = 105;

            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.DebtorName),
                stringLengthCorrespondingToDefinedBoundariesValidator,
                "payment_field_is_not_in_required_range_1_105", bindingLable: "DebtorName");
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.CreditorName),
                stringLengthCorrespondingToDefinedBoundariesValidator,
                "payment_field_is_not_in_required_range_1_105", bindingLable: "CreditorName");
            AddValidationRule(
                nameof(StandardPaymentTemplateBasicModel.Instruction) + "." + nameof(StandardPaymentTemplateBasicModel.Instruction.PaymentDescription),
                stringLengthCorrespondingToDefinedBoundariesValidator,
                "payment_field_is_not_in_required_range_1_105", bindingLable: "PaymentDescription");

            #endregion


        }
    }
}
