/*
 * A page view model that adds nothing to PageViewModel.
 */
namespace BelneTo.DEM.Core.Pages
{
    public class DefaultViewModel : BelneTo.DEM.Core.ViewModels.PageViewModel
    {
    }
}
