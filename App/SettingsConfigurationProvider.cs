using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelneTo.DEM.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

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
                // A setting given as an object (a relation of names) is read as a dictionary of strings.
                Dictionary<string, object> settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(reader.ReadToEnd());
                foreach (var setting in settings.Where(s => s.Value is JObject).ToList())
                    settings[setting.Key] = ((JObject)setting.Value).ToObject<Dictionary<string, string>>();
                return settings;
            }
        }
    }
}
