/*
 * Returns the starting configuration in the Dictionary<string, object> shape that
 * IConfigurationBase.Update accepts.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    public interface IInitialConfigurationProvider : IApplicationService
    {
        Dictionary<string, object> LoadInitialConfiguration();
    }
}
