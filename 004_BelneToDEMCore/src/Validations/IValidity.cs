namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IValidity interface.
    /// </summary>
    public interface IValidity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        bool IsValid { get; set; }
    }
}
