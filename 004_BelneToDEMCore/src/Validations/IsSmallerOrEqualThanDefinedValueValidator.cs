using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IsValid passes only when the parsed value is strictly above DefinedValue.
    /// </summary>
    public class IsSmallerOrEqualThanDefinedValueValidator : PropertyValidator, IIsSmallerOrEqualThanDefinedValueValidator
    {
        public IsSmallerOrEqualThanDefinedValueValidator(ITranslation translation) : base(translation)
        {
        }

        public decimal DefinedValue { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }

        public override bool IsValid(object propValue)
        {
            // Null passes unless CheckIfInputNullOrEmpty is set. Non-numeric text always fails.
            if (propValue == null)
                return !CheckIfInputNullOrEmpty;

            if (decimal.TryParse(propValue?.ToString(), out decimal convertedInput))
                return !(convertedInput <= DefinedValue);            
            return false;
        }
    }
}
