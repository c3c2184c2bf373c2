/*
 * Property validator returning true only when the input parses as a decimal strictly below
 * DefinedValue. With DefinedValue 10, input 9 returns true and 10 returns false. Null returns true
 * unless CheckIfInputNullOrEmpty is set, and unparseable text returns false.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsGreaterOrEqualThanDefinedValueValidator : PropertyValidator, IIsGreaterOrEqualThanDefinedValueValidator
    {
        public IsGreaterOrEqualThanDefinedValueValidator(ITranslation translation) : base(translation)
        {
        }

        public decimal DefinedValue { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }

        public override bool IsValid(object propValue)
        {
            if (propValue == null)
                return !CheckIfInputNullOrEmpty;

            // Parsing follows the current culture's number format.
            if (decimal.TryParse(propValue?.ToString(), out decimal convertedInput))
                return !(convertedInput >= DefinedValue);
            return false;
        }
    }
}
