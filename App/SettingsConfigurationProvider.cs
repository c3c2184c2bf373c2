using System.Collections.Generic;
using System.IO;
using BelneTo.DEM.Core;
using Newtonsoft.Json;

namespace BelneTo.DEM.App
{
    /// <summary>
    /// The app's initial configuration: the values of the embedded settings.json.
    /// </summary>
    public class SettingsConfigurationProvider : IInitialConfigurationProvider
    {
        public Dictionary<string, object> LoadInitialConfiguration()
        {
            using (var stream = typeof(SettingsConfigurationProvider).Assembly.GetManifestResourceStream("BelneTo.DEM.App.settings.json"))
            using (var reader = new StreamReader(stream))
            {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(reader.ReadToEnd());
            }
        }
    }
}
