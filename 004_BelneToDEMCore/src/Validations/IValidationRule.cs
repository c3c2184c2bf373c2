namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IValidationRule interface.
    /// </summary>
    public interface IValidationRule
    {
        /// <summary>
        /// Gets or sets the validation message.
        /// </summary>
        /// <value>The validation message.</value>
        string ValidationMessage { get; set; }

        /// <summary>
        /// Checks the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if check validation, <c>false</c> otherwise.</returns>
        bool Check(object value);
    }
}
