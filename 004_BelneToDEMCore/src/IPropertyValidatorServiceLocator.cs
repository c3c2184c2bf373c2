/*
 * Returns a property validator of the requested IPropertyValidator type.
 */
using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Core
{
    public interface IPropertyValidatorServiceLocator : IApplicationService
    {
        T Get<T>() where T : IPropertyValidator;
    }
}
