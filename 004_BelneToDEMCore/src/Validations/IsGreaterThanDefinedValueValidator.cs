/*
 * Property validator returning true when the input parses as a decimal at most DefinedValue. With
 * DefinedValue 10, input 10 returns true and 11 returns false. Null returns true unless
 * CheckIfInputNullOrEmpty is set; unparseable text returns false.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsGreaterThanDefinedValueValidator : PropertyValidator, IIsGreaterThanDefinedValueValidator
    {
        public IsGreaterThanDefinedValueValidator(ITranslation translation) : base(translation)
        {
        }

        public decimal DefinedValue { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }

        public override bool IsValid(object propValue)
        {
            if (propValue == null)
                return !CheckIfInputNullOrEmpty;

            if (decimal.TryParse(propValue?.ToString(), out decimal convertedInput))
                return !(convertedInput > DefinedValue);
            return false;
        }
    }
}
