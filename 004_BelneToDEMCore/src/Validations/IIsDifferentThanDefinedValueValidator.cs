namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsDifferentThanDefinedValueValidator interface.
    /// </summary>
    public interface IIsDifferentThanDefinedValueValidator : IPropertyValidator, IApplicationService
    {
        /// <summary>
        /// Gets or sets the defined string.
        /// </summary>
        /// <value>The defined string.</value>
        string DefinedString { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check if input null or empty].
        /// </summary>
        /// <value><c>true</c> if [check if input null or empty]; otherwise, <c>false</c>.</value>
        bool CheckIfInputNullOrEmpty { get; set; }
    }
}
