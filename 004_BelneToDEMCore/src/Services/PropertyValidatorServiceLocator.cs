/*
 * Resolves a property validator of type T through the current DEMApplication's service resolver.
 */
using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Core.Services
{
    public class PropertyValidatorServiceLocator : IPropertyValidatorServiceLocator
    {
        public T Get<T>() where T : IPropertyValidator
        {
            return DEMApplication.Current.ResolveServiceAs<T>(typeof(T));
        }
    }
}
