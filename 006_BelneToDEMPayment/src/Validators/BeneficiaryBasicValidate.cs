/*
 * Builds the rule set for beneficiary data: four mandatory text fields, then regex format checks
 * on account number, email and phone, each using a pattern read from configuration. Each validator
 * comes from the locator, is guarded against null, is configured, and is then passed to
 * AddValidationRule with a property path and a translation key. Dotted paths such as
 * Address.Locality reach members of the nested Address object.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Validators
{
    /// <inheritdoc cref="IBeneficiaryBasicValidate"/>
    public class BeneficiaryBasicValidate : AbstractValidator, IBeneficiaryBasicValidate
    {
        public BeneficiaryBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator, IConfiguration config) : base(translation)
        {
            // One not-null-or-empty instance serves all four mandatory rules, since it needs no
            // per-field settings.
            IIsNotNullOrEmptyStringValidator isNotNullOrEmptyStringValidator = locator.Get<IIsNotNullOrEmptyStringValidator>();
            Guard.ArgumentNotNull(isNotNullOrEmptyStringValidator, "IsNotNullOrEmptyStringValidator");

            AddValidationRule("Name", isNotNullOrEmptyStringValidator, "payment_field_beneficiary_name_is_mandatory");
            AddValidationRule("Address.AddressLine", isNotNullOrEmptyStringValidator, "payment_field_address_is_mandatory");
            AddValidationRule("Address.Locality", isNotNullOrEmptyStringValidator, "payment_field_city_is_mandatory");
            AddValidationRule("AccountNumber", isNotNullOrEmptyStringValidator, "payment_field_beneficiary_account_number_is_mandatory");

            IIsInAccordanceWithRegexPatternValidator isValidAccountFormatValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(isValidAccountFormatValidator, "AccountNumber - InAccordanceWithRegexPatternValidator");
            // The format checks turn the null-or-empty flag off. Presence of AccountNumber is
            // covered by its mandatory rule above, while EmailAddress and PhoneNumber get no
            // mandatory rule here.
            isValidAccountFormatValidator.CheckIfInputNullOrEmpty = false;
            isValidAccountFormatValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_AccountFormat;

            AddValidationRule("AccountNumber", isValidAccountFormatValidator, "payment_field_benificiary_account_format_is_not_valid");

            // This is fetched separately from the account validator because each regex validator
            // carries its own RegexPattern.
            IIsInAccordanceWithRegexPatternValidator emailValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(emailValidator, "Email - InAccordanceWithRegexPatternValidator");
            emailValidator.CheckIfInputNullOrEmpty = false;
            emailValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_Email;

            AddValidationRule("EmailAddress", emailValidator, "payment_field_email_is_not_valid");

            IIsInAccordanceWithRegexPatternValidator phoneValidator = locator.Get<IIsInAccordanceWithRegexPatternValidator>();
            Guard.ArgumentNotNull(phoneValidator, "Phone - InAccordanceWithRegexPatternValidator");
            phoneValidator.CheckIfInputNullOrEmpty = false;
            phoneValidator.RegexPattern = config.FactoryConfig_Regex_Pattern_MsIsdn;

            AddValidationRule("PhoneNumber", phoneValidator, "payment_field_phone_is_not_valid");
        }
    }
}
