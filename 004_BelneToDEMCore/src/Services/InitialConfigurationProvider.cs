/*
 * Default initial configuration provider that always returns null, so ConfigurationBase gets no
 * values from it.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Services
{
    public class InitialConfigurationProvider : IInitialConfigurationProvider
    {

        public Dictionary<string, object> LoadInitialConfiguration()
        {
            return null;
        }
    }
}
