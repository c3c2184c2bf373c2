/*
 * Supplies a fixed starting configuration: one string entry, "AccountDataConfigItemTest" set to
 * "test", in a dictionary built fresh on every call.
 */
using System.Collections.Generic;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.AccountData.Services
{
    public class ConfigurationProviderAccountData : IInitialConfigurationProvider, IApplicationService
    {
        public Dictionary<string, object> LoadInitialConfiguration()
        {
            // A new instance per call lets callers change the result without affecting later
            // loads.
            Dictionary<string, object> properties = new Dictionary<string, object>();
            properties.Add("AccountDataConfigItemTest", "test");
            return properties;
        }
    }
}
