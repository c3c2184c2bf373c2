using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IsValid passes when the parsed value is at least DefinedValue. For example, with
    /// DefinedValue 0, the input 0 passes.
    /// </summary>
    public class IsSmallerThanDefinedValueValidator : PropertyValidator, IIsSmallerThanDefinedValueValidator
    {
        public IsSmallerThanDefinedValueValidator(ITranslation translation) : base(translation)
        {
        }

        public decimal DefinedValue { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }

        public override bool IsValid(object propValue)
        {
            // Null passes unless CheckIfInputNullOrEmpty is set. Text that TryParse rejects always
            // fails.
            if (propValue == null)
                return !CheckIfInputNullOrEmpty;

            if (decimal.TryParse(propValue?.ToString(), out decimal convertedInput))
                return !(convertedInput < DefinedValue);
            return false;
        }
    }
}
