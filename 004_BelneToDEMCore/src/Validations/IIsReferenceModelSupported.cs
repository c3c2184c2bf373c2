namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsReferenceModelSupported interface.
    /// </summary>
    public interface IIsReferenceModelSupported : IPropertyValidator, IApplicationService
    {
        /// <summary>
        /// Gets or sets a value indicating whether [check if input null or empty].
        /// </summary>
        /// <value><c>true</c> if [check if input null or empty]; otherwise, <c>false</c>.</value>
        bool CheckIfInputNullOrEmpty { get; set; }
    }
}
