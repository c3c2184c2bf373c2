/*
 * Validation rule that fails on null and on values whose text is empty or only whitespace, so "  "
 * fails while "0" passes.
 */
namespace BelneTo.DEM.Core.Validations
{
    public class IsNotNullOrEmptyRule<T> : IValidationRule
    {
        public string ValidationMessage { get; set; }
        
        public bool Check(object value)
        {
            if (value == null)
            {
                return false;
            }
            var stringValue = value.ToString();
            return !string.IsNullOrWhiteSpace(stringValue);
        }
    }
}
