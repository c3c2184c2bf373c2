namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IPropertyValidator interface.
    /// </summary>
    public interface IPropertyValidator : IApplicationService
    {
        /// <summary>
        /// Determines whether the specified property value is valid.
        /// </summary>
        /// <param name="propValue">The property value.</param>
        /// <returns><c>true</c> if the specified property value is valid; otherwise, <c>false</c>.</returns>
        bool IsValid(object propValue);
    }
}
