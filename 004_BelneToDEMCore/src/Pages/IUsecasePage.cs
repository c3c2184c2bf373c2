/*
 * Binds a Xamarin.Forms page to a view model set through SetViewModel, with an IsStarted flag and
 * a hook for starting the view model.
 */
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Pages
{
    public interface IUsecasePage
    {
        ViewModel ViewModel { get; }

        void SetViewModel(ViewModel viewModel);

        Page Page { get; }
        bool IsStarted { get; set; }

        void OnViewModelStart();
    }
}
