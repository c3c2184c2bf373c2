/*
 * Validator whose IsValid compares a value's string form with DefinedString, while
 * CheckIfInputNullOrEmpty decides how null or blank input is treated.
 */
namespace BelneTo.DEM.Core.Validations
{
    public class IsDifferentThanDefinedValueValidator : PropertyValidator, IIsDifferentThanDefinedValueValidator
    {

        #region Constructors
        public IsDifferentThanDefinedValueValidator(ITranslation translation) : base(translation)
        {
        }
        #endregion Constructors




        #region Interface implementation

        public string DefinedString { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }
        public override bool IsValid(object propValue)
        {
            // Null or whitespace input is valid only when CheckIfInputNullOrEmpty is false. Any
            // other input is valid exactly when its ToString result equals DefinedString, compared
            // ordinally and case-sensitively.
            if (propValue == null || string.IsNullOrWhiteSpace(propValue.ToString())) return !CheckIfInputNullOrEmpty;
            return (propValue.ToString() == DefinedString);
        }

        #endregion Interface implementation
    }
}
