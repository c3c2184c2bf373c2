using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Navigation parameters that carry one record of type T to the next screen.
    /// </summary>
    public class NavigationParameters<T> : NavigationParameters
    {
        public DataObject<T> Data { get; set; }
    }
}
