/*
 * Receives navigation parameters when navigated away from and when navigated to.
 */
using BelneTo.DEM.Core.ViewModels;

namespace BelneTo.DEM.Core
{
    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }
}
