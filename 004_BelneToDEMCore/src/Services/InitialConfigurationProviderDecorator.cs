/*
 * Wraps another provider and passes LoadInitialConfiguration straight through. It exposes the
 * wrapped provider's runtime type name, which ConfigurationBase compares with registered
 * implementation names to pick providers in priority order.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Services
{
    public class InitialConfigurationProviderDecorator : IInitialConfigurationProvider
    {
        protected readonly IInitialConfigurationProvider _provider;

        public string ProviderFullName 
        { 
            get => _provider.GetType().FullName; 
        }

        public InitialConfigurationProviderDecorator(IInitialConfigurationProvider provider)
        {
            _provider = provider;
        }

        public Dictionary<string, object> LoadInitialConfiguration()
        {
            return _provider.LoadInitialConfiguration();
        }
    }
}
