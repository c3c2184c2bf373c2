namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsGreaterThanDefinedValueValidator interface.
    /// </summary>
    public interface IIsGreaterThanDefinedValueValidator : IPropertyValidator, IApplicationService
    {
        /// <summary>
        /// Gets or sets the defined value.
        /// </summary>
        /// <value>The defined value.</value>
        decimal DefinedValue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check if input null or empty].
        /// </summary>
        /// <value><c>true</c> if [check if input null or empty]; otherwise, <c>false</c>.</value>
        bool CheckIfInputNullOrEmpty { get; set; }
    }
}
