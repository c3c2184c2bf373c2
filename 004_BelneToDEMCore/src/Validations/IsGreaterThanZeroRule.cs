/*
 * Validation rule that accepts only values whose text parses as a decimal above zero; null, zero,
 * negatives and unparseable text fail.
 */
namespace BelneTo.DEM.Core.Validations
{
    public class IsGreaterThanZeroRule<T> : IValidationRule 
    {
        public string ValidationMessage { get; set; }

        public bool Check(object value)
        {
            if (value == null)
            {
                return false;
            }

            if (decimal.TryParse(value.ToString(), out var convertedInput))
            {
                return convertedInput > decimal.Zero;
            }

            return false;
        }
    }
}
