/*
 * Tracks a page view by view model name, with an optional action name and with custom and URL
 * parameters as string dictionaries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface ITracker : IApplicationService
    {
        Task<bool> DoTrackPageViewAsync(string viewModel, string actionName = null,
            Dictionary<string, string> customParams = null, Dictionary<string, string> urlParameters = null);
    }
}
