using BelneTo.DEM.Core;

namespace BelneTo.DEM.Foundation.Services
{
    /// <summary>
    /// The parameters a view model is initialized with when it is opened without any.
    /// </summary>
    public class DefaultNavigationParameters : NavigationParameters
    {
    }
}
