using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Sends page views to the tracker at FactoryConfig_Tracker_Url, for the site
    /// FactoryConfig_Tracker_Id. Without a tracker address nothing is sent.
    /// </summary>
    public class PiwikTracker : ITracker
    {
        protected static readonly HttpClient client = new HttpClient();
        protected readonly IConfiguration configuration;
        protected readonly IDebugService debug;

        public PiwikTracker(IConfiguration configuration, IDebugService debug)
        {
            this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.debug = debug;
        }

        /// <summary>
        /// The view is reported as "viewModel" or "viewModel/actionName". urlParameters go into
        /// the request as they are (e.g. res, uid), customParams as the page's custom variables.
        /// True when the tracker accepted it.
        /// </summary>
        public virtual async Task<bool> DoTrackPageViewAsync(string viewModel, string actionName = null,
            Dictionary<string, string> customParams = null, Dictionary<string, string> urlParameters = null)
        {
            var trackerUrl = configuration.FactoryConfig_Tracker_Url;
            if (string.IsNullOrWhiteSpace(trackerUrl))
            {
                return false;
            }

            var actionPath = string.IsNullOrWhiteSpace(actionName) ? viewModel : $"{viewModel}/{actionName}";
            var parameters = new Dictionary<string, string>
            {
                ["idsite"] = configuration.FactoryConfig_Tracker_Id.ToString(),
                ["rec"] = "1",
                ["action_name"] = actionPath,
                ["url"] = $"app://{configuration.FactoryConfig_App_Name}/{actionPath}"
            };

            if (customParams != null && customParams.Count > 0)
            {
                // Custom variables are numbered from 1: {"1":["name","value"], ...}.
                var variables = customParams.Select((item, index) => new { Index = (index + 1).ToString(), Pair = new[] { item.Key, item.Value } })
                    .ToDictionary(t => t.Index, t => t.Pair);
                parameters["cvar"] = JsonConvert.SerializeObject(variables);
            }

            if (urlParameters != null)
            {
                foreach (var item in urlParameters)
                {
                    parameters[item.Key] = item.Value;
                }
            }

            var query = string.Join("&", parameters.Select(t => $"{Uri.EscapeDataString(t.Key)}={Uri.EscapeDataString(t.Value ?? string.Empty)}"));
            try
            {
                using (var response = await client.GetAsync($"{trackerUrl}{(trackerUrl.Contains("?") ? "&" : "?")}{query}"))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                debug?.Log(ADebugLevel.Diagnostic, nameof(DoTrackPageViewAsync), ex);
                return false;
            }
        }
    }
}
