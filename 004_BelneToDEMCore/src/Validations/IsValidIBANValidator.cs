/*
 * Property validator that turns the input into text and hands it to the injected IIBANValidator,
 * so the rule applied depends on which implementation is supplied; null fails before that
 * validator is called.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsValidIBANValidator : PropertyValidator, IIsValidIBANValidator
    {
        protected readonly IIBANValidator validator;

        public IsValidIBANValidator(ITranslation translation, IIBANValidator validator) : base(translation)
        {
            this.validator = validator;
        }

        public override bool IsValid(object propValue)
        {
            if (propValue == null)
            {
                return false;
            }
            return validator.Validate(propValue.ToString());
        }
    }
}
