namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsStringLengthCorrespondingToDefinedBoundaries interface.
    /// </summary>
    public interface IIsStringLengthCorrespondingToDefinedBoundaries : IPropertyValidator, IApplicationService
    {
        /// <summary>
        /// Gets or sets the minimum lenght.
        /// </summary>
        /// <value>The minimum lenght.</value>
        int MinLenght { get; set; }

        /// <summary>
        /// Gets or sets the maximum lenght.
        /// </summary>
        /// <value>The maximum lenght.</value>
        int MaxLenght { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check if input null or empty].
        /// </summary>
        /// <value><c>true</c> if [check if input null or empty]; otherwise, <c>false</c>.</value>
        bool CheckIfInputNullOrEmpty { get; set; }
    }
}
