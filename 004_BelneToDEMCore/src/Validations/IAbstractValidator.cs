using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IAbstractValidator interface.
    /// </summary>
    public interface IAbstractValidator : IApplicationService
    {
        /// <summary>
        /// Validations the instance.
        /// </summary>
        /// <param name="instanceToValidate">Instance to validate.</param>
        /// <returns>DataValidationObject.</returns>
        DataValidationObject Validate(object instanceToValidate);
    }
}
