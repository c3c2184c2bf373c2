/*
 * Property validator that fails on null and on any value whose ToString is empty or whitespace;
 * every other value passes, including non-strings such as the number 0.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsNotNullOrEmptyStringValidator : PropertyValidator, IIsNotNullOrEmptyStringValidator
    {
        public IsNotNullOrEmptyStringValidator(ITranslation translation) : base(translation)
        {
        }

        public override bool IsValid(object propValue)
        {
            if (propValue == null)
                return false;

            return !string.IsNullOrWhiteSpace(propValue.ToString());
        }
    }
}
